/*
 * Declares a sealed class whose public constructor and static GetNamedViewImage, taking an
 * ObjectId, an image width and height and a Colors.Color and typed to return an IntPtr, both throw
 * a Runtime.Exception with ErrorStatus.NotImplementedYet.
 */
using System;

namespace Solvania.Renvevel.Internal
{
    public sealed class NamedViewUtilities
    {
        public NamedViewUtilities()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public static IntPtr GetNamedViewImage(Solvania.Renvevel.DatabaseServices.ObjectId objectId, int imageWidth, int imageHeight, Colors.Color backgroundColor)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
    }
}

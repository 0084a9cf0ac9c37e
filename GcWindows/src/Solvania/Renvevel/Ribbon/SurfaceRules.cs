/*
 * Declares bool predicates, each taking a Selection, for the surface kinds named in the method
 * names, plus one predicate over an arbitrary data item, reached through a static Instance
 * property. Every member, including the Instance getter, throws a Runtime.Exception with
 * ErrorStatus.NotImplementedYet. As a result, no predicate ever returns true or false, and any
 * caller receives that exception instead of a result.
 */
using System;

using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.ApplicationServices.Core;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Internal;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Windows.Data;

namespace Solvania.Renvevel.Ribbon
{
    public class SurfaceRules
    {
        /// <summary>
        /// Every read of this getter throws, so Instance never yields an object. The implicit
        /// public constructor still lets new SurfaceRules() succeed, but each method on that object
        /// throws in turn.
        /// </summary>
        public static SurfaceRules Instance
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }
        /// <summary>
        /// Each Selection predicate from here through GenericSurfaceSelected has the same shape: it
        /// ignores its selection argument, null or not, and throws before any value is returned.
        /// </summary>
        public bool ExtrudedSurfaceSelected(Selection selection)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
        public bool OffsetSurfaceSelected(Selection selection)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
        public bool BlendSurfaceSelected(Selection selection)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
        public bool PatchSurfaceSelected(Selection selection)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
        public bool FilletSurfaceSelected(Selection selection)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
        public bool NetworkSurfaceSelected(Selection selection)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
        public bool ExtendSurfaceSelected(Selection selection)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
        public bool SweptSurfaceSelected(Selection selection)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
        public bool RevolvedSurfaceSelected(Selection selection)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
        public bool PlanarSurfaceSelected(Selection selection)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
        public bool NurbSurfaceSelected(Selection selection)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
        public bool LoftedSurfaceSelected(Selection selection)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
        public bool GenericSurfaceSelected(Selection selection)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Unlike the others, this predicate takes an untyped object rather than a Selection, so
        /// any item can be passed in; it also throws regardless of the argument.
        /// </summary>
        public bool BlockWithSolidOrSurfaceSelected(object dataItem)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
    }

}

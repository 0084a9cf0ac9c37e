/*
 * Carries four public fields: a ulong file size, a revision id string, and a DateTime modification
 * time next to a hasModificationTime bool. Both constructors, the copying one included, throw a
 * Runtime.Exception with ErrorStatus.NotImplementedYet.
 */
using System;

namespace Solvania.Renvevel.Internal
{
    public class NavisworksFileInfo
    {
        public NavisworksFileInfo()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public NavisworksFileInfo(NavisworksFileInfo obj)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public ulong fileSize;
        public bool hasModificationTime;
        public DateTime modificationTime;
        public string revisionId;
    }
}

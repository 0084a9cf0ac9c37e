/*
 * Holds attribute and block lists as non-generic ArrayList properties, alongside a LoadFromFile
 * method that takes a file name. The constructor, LoadFromFile and both expression-bodied
 * properties throw Solvania.Renvevel.Runtime.Exception with NotImplementedYet, so an instance
 * can't be created and no file is read.
 */
using System;
using System.Collections;
using Solvania.Renvevel;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;

#pragma warning disable 1591

namespace Solvania.Renvevel.Internal
{
    public class DxLegacyBinaryTemplate
    {
        public DxLegacyBinaryTemplate()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public void LoadFromFile(string filename)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public System.Collections.ArrayList AttributeList => throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);

        public System.Collections.ArrayList BlockList => throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }
}
#pragma warning restore 1591

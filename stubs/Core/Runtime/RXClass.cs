// Stand-in for the host's RXClass: the runtime class of a native object, known by its name.
using System;

namespace Solvania.Renvevel.Runtime
{
    public class RXClass : RXObject
    {
        public RXClass(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}

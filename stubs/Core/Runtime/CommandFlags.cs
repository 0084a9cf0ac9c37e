// Stand-in for the host's command registration flags.
using System;

namespace Solvania.Renvevel.Runtime
{
    [Flags]
    public enum CommandFlags
    {
        Modal = 0,
        Transparent = 1,
        UsePickSet = 2,
        Redraw = 4,
        NoHistory = 8,
        Session = 0x200000,
    }
}

// Stand-in for the host's answer to "what is this command name already used for".
using System;

namespace Solvania.Renvevel.Runtime
{
    [Flags]
    public enum CommandTypeFlags
    {
        NoneCommand = 0,
        BuiltInCommand = 1,
        ManagedCommand = 2,
        ScriptCommand = 4,
        AliasCommand = 8,
    }
}

// Stand-in for the host's event data of a changed variable.
using System;

namespace Solvania.Renvevel.Runtime
{
    public class VariableChangedEventArgs : EventArgs
    {
    }
}

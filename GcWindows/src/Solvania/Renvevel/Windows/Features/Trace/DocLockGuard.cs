using System;
using Solvania.Renvevel.ApplicationServices;

namespace Solvania.Renvevel.Windows.Features.Trace
{
    public partial class DocLockGuard : IDisposable
    {
    }
}

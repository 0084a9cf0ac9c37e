/*
 * The other half of DocLockGuard: the guard holds no lock of its own, so disposing it releases
 * nothing.
 */
namespace Solvania.Renvevel.Windows.Features.Trace
{
    public partial class DocLockGuard
    {
        public void Dispose()
        {
        }
    }
}

using System;

namespace Solvania.Renvevel.Windows.Data
{
    public partial class InplaceTextEditor
    {
        /// <summary>
        /// Brings the editor's state up to date once the host is idle.
        /// </summary>
        private void OnApplicationIdle(object sender, EventArgs e)
        {
            Notify();
        }
    }
}

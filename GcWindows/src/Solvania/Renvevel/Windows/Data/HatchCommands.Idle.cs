using System;
using System.ComponentModel;

namespace Solvania.Renvevel.Windows.Data
{
    public partial class HatchCommands
    {
        /// <summary>
        /// Lets the bindings read the hatch-creation state again once the host is idle.
        /// </summary>
        private void OnApplicationIdle(object sender, EventArgs e)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("IsHatchCreation"));
        }
    }
}

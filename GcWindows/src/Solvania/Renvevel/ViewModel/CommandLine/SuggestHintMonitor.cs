/*
 * Waits between typing and looking up hints: the INPUTSEARCHDELAY system variable, in
 * milliseconds (300 when it cannot be read).
 */
using System.Windows.Threading;

namespace Solvania.Renvevel.ViewModel.CommandLine
{
    /// <summary>
    /// Waits after each key before the hints are looked up: StartTimer restarts the wait, and when
    /// it runs out Tick is raised with InputText holding the command line's input at that moment.
    /// </summary>
    internal class SuggestHintMonitor
    {
        private readonly DispatcherTimer _timer = new DispatcherTimer();

        public SuggestHintMonitor()
        {
            _timer.Tick += (sender, e) =>
            {
                _timer.Stop();
                InputText = CmdLineBarVM.Instance?.InputText ?? string.Empty;
                Tick?.Invoke(this, e);
            };
        }

        public event System.EventHandler Tick;

        public string InputText { get; private set; } = string.Empty;

        /// <summary>
        /// While the list is shown a running wait is left to finish unless forced; otherwise the
        /// wait starts again.
        /// </summary>
        public void StartTimer(bool hintViewerVisible, bool forceRestart)
        {
            if (hintViewerVisible && _timer.IsEnabled && !forceRestart)
                return;
            _timer.Stop();
            _timer.Interval = System.TimeSpan.FromMilliseconds(Util.GetSysVariableSafely<short>("INPUTSEARCHDELAY", 300));
            _timer.Start();
        }

        public void StopTimer()
        {
            _timer.Stop();
        }
    }
}

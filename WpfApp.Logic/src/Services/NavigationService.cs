/*
 * Opens a URL through the shell (UseShellExecute), so the system's default handler shows it; null
 * or empty input is ignored.
 */
using System.Diagnostics;

namespace WpfApp.Services
{
    public interface INavigationService
    {
        void OpenUrl(string url);
    }

    /// <summary>Opens a URL in the user's browser.</summary>
    public class NavigationService : INavigationService
    {
        public void OpenUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
                return;
            Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
        }
    }
}

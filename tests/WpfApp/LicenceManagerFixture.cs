using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using CppBridge;
using WpfApp.Logic;
using WpfApp.Services;

namespace Solvania.Tests.WpfApp
{
    /// <summary>Records the messages the view-model shows and answers file dialogs with a set path.</summary>
    internal class RecordingDialogService : IDialogService
    {
        public readonly List<string> Messages = new List<string>();
        public readonly List<string> Filters = new List<string>();
        public string ChosenPath;

        public void ShowError(string message, string caption) => Messages.Add(message);
        public void ShowMessage(string message, string caption) => Messages.Add(message);
        public void ShowWarning(string message, string caption) => Messages.Add(message);

        public string ShowSaveFileDialog(string fileName, string filter, string defaultExt)
        {
            Filters.Add(filter);
            return ChosenPath;
        }

        public string ShowOpenFileDialog(string filter, string defaultExt)
        {
            Filters.Add(filter);
            return ChosenPath;
        }

        public string Last => Messages.Count > 0 ? Messages[Messages.Count - 1] : null;
    }

    /// <summary>
    /// The licence manager's view-model as the program joins it (its own services and the licensing library),
    /// with the licence files under a temporary folder and recorded dialogs.
    /// </summary>
    public abstract class LicenceManagerFixture : IDisposable
    {
        internal readonly string Root = Path.Combine(Path.GetTempPath(), "licence-manager-" + Guid.NewGuid().ToString("N"));
        internal readonly RecordingDialogService Dialogs = new RecordingDialogService();

        internal GenericProductLogic Create(ManagedLicenseInfo licenseInfo = null, string edition = "Professional")
        {
            var info = new ProductInfo { product = "DalveraCAD", language = "zh-CN", edition = edition, version = "2026", bShowReturnTab = true };
            return new GenericProductLogic(info, licenseInfo, Dialogs, new NavigationService(), new LicenseService(),
                                           new LocalizationService(), new ConfigurationService(Root), new FileService());
        }

        internal string LicenseIniPath => Path.Combine(Root, "DalveraCAD", "2026", "zh-CN", "license.ini");

        /// <summary>The licence ini points the licence server at this machine.</summary>
        internal void WriteServerSetting(string port)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(LicenseIniPath));
            File.WriteAllText(LicenseIniPath, "[Server]\nIp=127.0.0.1\nPort=" + port + "\n");
        }

        internal string WriteFile(string name, string text)
        {
            Directory.CreateDirectory(Root);
            string path = Path.Combine(Root, name);
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// Runs what a command runs inside its wait cursor (the cursor itself is WPF, which does not run here).
        /// </summary>
        internal static void Run(GenericProductLogic logic, string method)
        {
            MethodInfo m = typeof(GenericProductLogic).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic);
            m.Invoke(logic, m.GetParameters().Length == 0 ? null : new object[] { null });
        }

        public void Dispose()
        {
            if (Directory.Exists(Root))
                Directory.Delete(Root, true);
        }
    }
}

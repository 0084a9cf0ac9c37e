using System;
using System.Linq;
using System.Windows;
using CppBridge;
using WpfApp.Logic;

namespace WpfApp
{
    /// <summary>
    /// The licence manager's start. Command line: [product] [language] [version] [edition] [plug-in ...];
    /// the plug-ins are listed as trial plug-ins. No licence info is passed, so the window shows the product as an expired
    /// trial; the licensing library is called only by the window's commands (activate, return, borrow, dongle).
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            var info = new ProductInfo
            {
                product = args.Length > 0 ? args[0] : "DalveraCAD",
                language = args.Length > 1 ? args[1] : "zh-CN",
                version = args.Length > 2 ? args[2] : "2026",
                edition = args.Length > 3 ? args[3] : "N/A",
                bShowReturnTab = true
            };
            var plugins = new ManagedProductDataArray();
            foreach (string name in args.Skip(4))
                plugins.Add(new ManagedProductData { pluginInfo = { productName = name, showPrompts = true } });

            var window = new MainWindow();
            window.Open(info, null, plugins);
            new Application().Run(window);
        }
    }
}

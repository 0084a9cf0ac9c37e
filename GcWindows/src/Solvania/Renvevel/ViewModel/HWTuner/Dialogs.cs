namespace Solvania.Renvevel.ViewModel.HWTuner
{
	public static class Dialogs
	{
		public static void InvokeConfigurationDialog(int tabIndex = 0)
		{
#if RENVEVEL_BUILD_CAD_ARX
            if (Solvania.Renvevel.ApplicationServices.Core.WinApp.Instance == null)
                return;

            ApplicationServices.ComponentManager.CommandLineAcess.PostCommandAsync("ConfigurationWindow");
#endif
		}

		public static void NotifyConfigurationChanged()
		{
#if RENVEVEL_BUILD_CAD_ARX
            if (Solvania.Renvevel.ApplicationServices.Core.WinApp.Instance == null)
                return;
            Ed.Editor ed = Util.GetEditor();
            if (ed != null)
                ed.uiPrefChanged(Solvania.Renvevel.EditorInput.UiPref.ConfigSave);
#endif
		}

        public static void InvokeConfigurationLog()
        {
#if RENVEVEL_BUILD_CAD_ARX
            if (Solvania.Renvevel.ApplicationServices.Core.WinApp.Instance == null)
                return;

            ApplicationServices.ComponentManager.CommandLineAcess.PostCommandAsync("ShowLogParser");
#endif
        }
	}

        
}

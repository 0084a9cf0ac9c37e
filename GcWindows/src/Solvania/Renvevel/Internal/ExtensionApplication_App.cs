/*
 * Hooks the Application class into the IExtensionApplication lifecycle: Initialize forwards to
 * Application.Initialize and Terminate to Application.CleanUp, and both are virtual so a subclass
 * can add steps.
 */
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.DatabaseServices;

#pragma warning disable 1591

namespace Solvania.Renvevel.Internal

{
	public class ExtensionApplication_App : IExtensionApplication
	{
        public virtual void Initialize()
		{
            Application.Initialize();
        }

		public virtual void Terminate()
		{
            Application.CleanUp();
        }
	}
}
#pragma warning restore 1591

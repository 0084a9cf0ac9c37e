/*
 * Checks how the licence logic builds the trial plug-in list, hides a plug-in whose ignore flag is
 * set through the ignore command, and turns the trial and activate commands into view events. Each
 * test takes a fresh logic object from the fixture's Create.
 */
using System.Linq;
using CppBridge;
using WpfApp.Logic;
using Xunit;

namespace Solvania.Tests.WpfApp
{
    // The trial plug-in list, "don't prompt", and the trial / activate requests to the view.
    public class TrialPluginTests : LicenceManagerFixture
    {
        /// <summary>
        /// Sets prompts on so entries differ only in licence info, which may be null.
        /// </summary>
        private static ManagedProductData Plugin(string name, ManagedLicenseInfo license)
        {
            return new ManagedProductData { pluginInfo = { productName = name, showPrompts = true }, licenseInfo = license };
        }

        [Fact]
        public void TrialPluginsAreListedByDaysLeftAndDontPromptHidesThem()
        {
            var data = new ManagedProductDataArray();
            data.Add(Plugin("Render", new ManagedLicenseInfo { isTrial = true, daysRemain = 9 }));
            data.Add(Plugin("Survey", null));
            // Negative days drop this entry, while the null licence above is still listed with
            // zero days.
            data.Add(Plugin("Mesh", new ManagedLicenseInfo { daysRemain = -1 }));
            var logic = Create();

            logic.LoadPluginData(data);
            // Zero before nine: the list is ordered by days left ascending.
            Assert.Equal(new[] { "Survey:0", "Render:9" }, logic.mPlugins.Select(p => p.name + ":" + p.daysLeft));
            Assert.True(logic.mNeedShowPlugin);

            PluginItem render = logic.mPlugins[1];
            render.isIgnore = true;
            // The command runs with the flag set, and the reload below shows the plug-in filtered
            // out; clearing the flag restores both entries.
            logic.OnIgnoreCheckCommand.Execute(render);
            logic.LoadPluginData(data);
            Assert.Equal(new[] { "Survey" }, logic.mPlugins.Select(p => p.name));

            render.isIgnore = false;
            logic.OnIgnoreCheckCommand.Execute(render);
            logic.LoadPluginData(data);
            Assert.Equal(2, logic.mPlugins.Count);
        }

        [Fact]
        public void TrialClosesTheWindowAndActivateOpensTheRegistrationOfThePlugin()
        {
            var logic = Create();
            CloseRequestEventArgs close = null;
            OpenRegisterEventArgs open = null;
            bool tabClosed = false;
            logic.RequestCloseWindow += (s, e) => close = e;
            logic.RequestOpenRegister += (s, e) => open = e;
            logic.CloseTabRequested += (s, e) => tabClosed = true;

            logic.OnTrialCommand.Execute(null);
            // Only the name is set, yet the registration info carries a product and edition,
            // checked below.
            logic.OnAuthCommand.Execute(new PluginItem { name = "Render" });

            Assert.Equal(CloseCause.Trial, close.Cause);
            Assert.True(tabClosed);
            Assert.Equal("Render", open.ProductName);
            Assert.Equal("DalveraCAD", open.Info.product);
            Assert.Equal("Professional", open.Info.edition);
        }
    }
}

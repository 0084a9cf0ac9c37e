/*
 * Checks what the licence window shows for licence info supplied when the view-model is created:
 * an expired trial when none is given, a trial with its date and days left, or a permanent dongle
 * licence. It also checks how the edition is picked from the product versions.
 */
using CppBridge;
using Xunit;

namespace Solvania.Tests.WpfApp
{
    // The licence state the window shows.
    public class LicenceStateTests : LicenceManagerFixture
    {
        [Fact]
        public void ShowsTrialPermanentOrExpiryFromTheLicenceInfo()
        {
            // Without licence info the view-model reports an expired trial.
            var none = Create();
            Assert.True(none.mIsTrial);
            Assert.Equal("Trial (Expired)", none.mShowDate);

            // A trial shows its expiry date as given and its 12 remaining days, hides the
            // licence-code title and is not permanent.
            var trial = Create(new ManagedLicenseInfo { productName = "DalveraCAD", productEdition = "Professional", productLanguage = "zh-CN", licenseType = ManagedLicenseType.Standalone, isTrial = true, daysRemain = 12, expirateDate = "31-dec-2030", serial = "S1" });
            Assert.Equal("Trial", trial.mShowType);
            Assert.False(trial.mLicenseCodeTitle);
            Assert.Equal("31-dec-2030", trial.mShowDate);
            Assert.Equal(12, trial.mDaysRemain);
            Assert.False(trial.mIsPermanent);

            // A daysRemain of -1 marks the licence permanent, and the USB standalone type shows
            // the dongle label with its id and serial.
            var permanent = Create(new ManagedLicenseInfo { productName = "DalveraCAD", productEdition = "Professional", productLanguage = "zh-CN", licenseType = ManagedLicenseType.UsbStandalone, daysRemain = -1, dongleid = "D7", serial = "S2" });
            Assert.False(permanent.mIsTrial);
            Assert.True(permanent.mIsPermanent);
            Assert.Equal("永久", permanent.mShowDate);
            Assert.Equal("单机锁", permanent.mShowType);
            Assert.Equal("D7", permanent.mShowDongleID);
            Assert.Equal("S2", permanent.mShowSerial);
        }

        [Fact]
        public void TheEditionIsFoundInTheProductVersionsByItsLocalName()
        {
            // The localised edition name is matched to the "Professional" entry in the product
            // versions.
            var logic = Create(edition: "专业版");

            Assert.True(logic.mHasProductVersions);
            Assert.Equal("Professional", logic.mStrSelEdition);
            // Selecting another version by name changes the selected edition.
            logic.SelectProductVersionCommand.Execute("Standard");
            Assert.Equal("Standard", logic.mStrSelEdition);
        }
    }
}

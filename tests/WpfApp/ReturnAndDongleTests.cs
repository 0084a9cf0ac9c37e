/*
 * Runs the return and USB dongle upgrade commands where no licence or dongle can be found. It
 * checks that refreshes empty the lists and that each command reports its failure. The ini file is
 * compared against a snapshot, and the chosen output path is checked so that no file is written.
 */
using System.IO;
using WpfApp.Logic;
using Xunit;

namespace Solvania.Tests.WpfApp
{
    // Return; USB dongle upgrade. No licence and no dongle is found here.
    public class ReturnAndDongleTests : LicenceManagerFixture
    {
        [Fact]
        public void ReturnsFindNoLicenceAndAreRefused()
        {
            WriteServerSetting("27002");
            string ini = File.ReadAllText(LicenseIniPath);
            var logic = Create();
            // A placeholder entry is added so the refresh below shows it clears what the list held
            // before.
            logic.mReturnBorrowedLicenses.Add(new ReturnableLicense());
            Run(logic, "updateLocalLicense");
            Run(logic, "UpdateRentLicense");
            Assert.Empty(logic.mOnlineReturnableLicenses);
            Assert.Empty(logic.mReturnBorrowedLicenses);

            // No online licence is selected, so the command stops with its selection message.
            Run(logic, "ExecuteReturnLicenseOnline");
            Assert.Contains("选择一个要返回的许可", Dialogs.Last);

            var license = new ReturnableLicense { licenseCode = "E2", fulfillmentId = "F2" };
            logic.mSelectedBorrowedReturnLicense = license;
            logic.mReturnBorrowServerIp = "127.0.0.1";
            logic.mReturnBorrowServerPort = "27003";
            Run(logic, "ExecuteReturnBorrowedLicense");
            Assert.Contains("返回许可码错误:Unauthorized", Dialogs.Last);
            // A failed return leaves the ini as it was.
            Assert.Equal(ini, File.ReadAllText(LicenseIniPath));

            logic.mSelectedManualReturnLicense = license;
            Dialogs.ChosenPath = Path.Combine(Root, "E2-return.xml");
            Run(logic, "ExecuteGenerateManualReturnFile");
            Assert.Contains("返回许可码信息创建失败", Dialogs.Last);
            // The failed creation writes no return file at the chosen path.
            Assert.False(File.Exists(Dialogs.ChosenPath));

            logic.mManualReturnFilePath = WriteFile("return-response.xml", "<response/>");
            Run(logic, "ExecuteReturnLicenseManually");
            Assert.Contains("返回许可码文件导入失败", Dialogs.Last);
        }

        [Fact]
        public void WithoutADongleTheUpgradeFilesAreThirdPartyOnesAndTheUpgradeIsRefused()
        {
            var logic = Create();

            // Without a dongle the upgrade file cannot be generated, and the device error is part
            // of the message.
            Run(logic, "ExecuteGenerateUsbUpgradeFile");
            Assert.Contains("获取锁信息失败:DeviceNotFound", Dialogs.Last);

            // The open dialog answers with this file.
            Dialogs.ChosenPath = WriteFile("D1.livx", "upgrade");
            Run(logic, "ExecuteLoadUsbUpgradeFile");
            // The first dialog filter recorded is the one for .livx files.
            Assert.Equal("(*.livx)|*.livx", Dialogs.Filters[0]);
            Assert.Equal(Dialogs.ChosenPath, logic.mUsbUpgradeFilePath);

            // Writing the upgrade package fails because no dongle is present.
            Run(logic, "ExecuteUpgradeUsbLock");
            Assert.Contains("更新数据包写锁失败", Dialogs.Last);
        }
    }
}

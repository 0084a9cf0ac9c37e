/*
 * Drives the licence manager's activation commands through the fixture. The fixture builds the
 * view-model with its real services and keeps licence files in a temporary folder. Each private
 * command body is run by reflection, and the test reads the last recorded dialog message. Codes
 * that fail the format check never reach the licensing library. Other requests come back with the
 * library's refusal. The tests check the message and that the ini file, output files and trial
 * state stay unchanged.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using CppBridge;
using WpfApp.Logic;
using WpfApp.Services;
using Xunit;

namespace Solvania.Tests.WpfApp
{
    // Activation; the licensing library refuses every request.
    public class ActivationTests : LicenceManagerFixture
    {
        /// <summary>
        /// Expected whenever a request gets past the view-model's own checks and is refused by the
        /// licensing library.
        /// </summary>
        private const string Refused = "许可不适用于当前产品";

        /// <summary>
        /// Empty, eight-character and over-long codes fail the format check and are left as typed.
        /// A 32-character code is split into eight dashed groups of four, and an already dashed
        /// code is kept.
        /// </summary>
        [Theory]
        [InlineData("", "", "许可码不能为空")]
        [InlineData("ABCD1234", "ABCD1234", "许可码输入格式错误")]
        [InlineData("ABCD-1234-ABCD-1234-ABCD-1234-ABCD-12345", "ABCD-1234-ABCD-1234-ABCD-1234-ABCD-12345", "许可码输入格式错误")]
        [InlineData("abcd1234ABCD1234abcd1234ABCD1234", "abcd-1234-ABCD-1234-abcd-1234-ABCD-1234", Refused)]
        [InlineData("abcd-1234-ABCD-1234-abcd-1234-ABCD-1234", "abcd-1234-ABCD-1234-abcd-1234-ABCD-1234", Refused)]
        public void TheLicenceCodeIsCheckedAndDashedBeforeItIsSent(string code, string codeAfter, string message)
        {
            var logic = Create();
            logic.mOnlineLicenseCode = code;

            // Run invokes the private method by reflection, passing a null argument if the method
            // takes one.
            Run(logic, "ExecuteActivateOnline");

            Assert.Equal(codeAfter, logic.mOnlineLicenseCode);
            Assert.Contains(message, Dialogs.Last);
        }

        [Fact]
        public void ARefusedActivationLeavesTheStateAsItWas()
        {
            WriteServerSetting("27001");
            // This snapshot is compared at the end to show that no refused command rewrote the
            // ini.
            string ini = File.ReadAllText(LicenseIniPath);
            var logic = Create();
            bool closed = false;
            logic.RequestTryClose += (s, e) => closed = true;

            // Switching to tab 2 loads the network server address from the ini, as the next two
            // asserts check.
            logic.mActivationTabIndex = 2;
            Assert.Equal("127.0.0.1", logic.mNetworkServerIp);
            Assert.Equal("27001", logic.mNetworkServerPort);
            logic.mNetworkServerIp = "localhost";
            logic.mOnlineLicenseCode = "abcd1234ABCD1234abcd1234ABCD1234";
            logic.mManualActivationLicenseCode = logic.mOnlineLicenseCode;
            logic.mManualActivationRequestFilePath = WriteFile("response.xml", "<response/>");
            logic.mActivateUsbOnlineIp = "127.0.0.1";
            // The save dialog answers with this path, so the request-file command would write
            // here.
            Dialogs.ChosenPath = Path.Combine(Root, "request.xml");

            Run(logic, "ExecuteActivateOnline");
            Assert.Contains(Refused, Dialogs.Last);
            Run(logic, "ExecuteActivateWithNetwork");
            Assert.Contains(Refused, Dialogs.Last);
            Run(logic, "ExecuteGenerateManualActivationFile");
            Assert.Contains("生成请求文件失败", Dialogs.Last);
            Run(logic, "ExecuteActivateManually");
            Assert.Contains("许可文件导入失败", Dialogs.Last);
            Run(logic, "ExecuteActivateUsbOnline");
            Assert.Contains(Refused, Dialogs.Last);
            Run(logic, "ExecuteActivateStandaloneUsb");
            Assert.Contains("USB锁信息读取失败", Dialogs.Last);
            Run(logic, "HighVersionActivation");
            Assert.Contains("没有找到高版本许可", Dialogs.Last);

            Assert.False(closed);
            Assert.Equal(ini, File.ReadAllText(LicenseIniPath));
            // The failed request generation leaves no file at the chosen path.
            Assert.False(File.Exists(Dialogs.ChosenPath));
            Assert.True(logic.mIsTrial);
            // With no licence info the view-model stays in the expired trial state.
            Assert.Equal("Trial (Expired)", logic.mShowDate);
        }

        [Fact]
        public void ASavedServerAddressIsReadBackWhateverTheSectionsCase()
        {
            WriteServerSetting("27001");
            // The section header is made lower case with a leading space to check it is still
            // found.
            File.WriteAllText(LicenseIniPath, File.ReadAllText(LicenseIniPath).Replace("[Server]", " [server]"));

            // The configuration service writes the new address and port over the altered section.
            new ConfigurationService(Root).UpdateNetworkConfig(LicenseIniPath, "localhost", "27002");
            var logic = Create();
            logic.mActivationTabIndex = 2;

            Assert.Equal("localhost", logic.mNetworkServerIp);
            Assert.Equal("27002", logic.mNetworkServerPort);
        }

        /// <summary>
        /// These libc imports resolve only where a libc library is present, so this test depends on
        /// such a platform.
        /// </summary>
        [DllImport("libc")] private static extern int chmod(string path, int mode);
        [DllImport("libc")] private static extern int setfsuid(int uid);

        [Fact]
        public void AnUnreadableLicenceFileGivesTheReadError()
        {
            var logic = Create();
            logic.mManualActivationRequestFilePath = WriteFile("response.xml", "<response/>");
            // Mode 0 removes every permission from the response file.
            chmod(logic.mManualActivationRequestFilePath, 0);
            // setfsuid returns the previous filesystem uid, which is kept to restore it; 65534 is
            // the nobody account.
            int user = setfsuid(65534); // root reads any file: read as nobody
            try
            {
                Run(logic, "ExecuteActivateManually");
            }
            finally
            {
                // Restored in finally, so later tests keep the original user's file access even if
                // the command throws.
                setfsuid(user);
            }
            Assert.Contains("读取许可文件内容错误", Dialogs.Last);
        }

        /// <summary>
        /// 26999 and 27010 lie just outside the range and get the range message; 27009 is inside
        /// and goes through to the library's refusal.
        /// </summary>
        [Theory]
        [InlineData("26999", "端口号:27000-27009")]
        [InlineData("27010", "端口号:27000-27009")]
        [InlineData("27009", Refused)]
        public void TheLicenceServerPortIs27000To27009(string port, string message)
        {
            var logic = Create();
            logic.mNetworkServerIp = "127.0.0.1";
            logic.mNetworkServerPort = port;

            Run(logic, "ExecuteActivateWithNetwork");

            Assert.Contains(message, Dialogs.Last);
        }

        /// <summary>
        /// Per the cases, zh-CN with version 2026 and 180 days reaches the server and fails as
        /// unauthorized. A language list without zh-CN, or version 2025, is refused by the library.
        /// 181 days and -1 days each get their own term message.
        /// </summary>
        [Theory]
        [InlineData("zh-CN", 2026, "180", "租借许可失败:Unauthorized")]
        [InlineData("en-US", 2026, "180", Refused)]
        [InlineData("en-US;zh-CN", 2025, "30", Refused)]
        [InlineData("en-US;zh-CN", 2027, "181", "租借许可的最大天数为180天")]
        [InlineData("en-US;zh-CN", 2027, "-1", "租借日期错误")]
        public void ABorrowNeedsTheProductLanguageEditionAndVersionAndATermUpTo180Days(string languages, int version, string days, string message)
        {
            var logic = Create();
            logic.mBorrowServerIp = "127.0.0.1";
            logic.mBorrowServerPort = "27000";
            var license = new BorrowableLicense { entitlementId = "E1" };
            license.features.Add(new FeatureInfo { strProduct = "dalveracad", strEdition = "Professional", strLanguages = languages, nVersion = version });
            logic.mSelectedLicense = license;
            // The days string sets the expiry date before the borrow runs, and -1 gives yesterday.
            logic.SetExpiryDateCommand.Execute(days);

            Run(logic, "ExecuteBorrowLicense");

            // The expiry date is today plus the term even when the borrow is refused.
            Assert.Equal(DateTime.Today.AddDays(int.Parse(days)), logic.mBorrowExpiryDate);
            Assert.Contains(message, Dialogs.Last);
        }
    }
}

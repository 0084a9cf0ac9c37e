/*
 * Drives one product's licensing panel. It shows the current license, activates the product by
 * online code, manual request/response files, a license server, a borrowed server license or a USB
 * dongle, returns local or borrowed licenses, and upgrades a dongle. Every action goes through
 * ILicenseService, and each outcome is reported with IDialogService using localized text from
 * ILocalizationService. The constructor copies the product identity, loads the edition list,
 * resolves the selected edition and fills the display fields. Tab-index setters reload server
 * addresses from the license ini file or rebuild license lists as the user moves between pages. A
 * successful activation raises RequestTryClose, and the plugin panel raises RequestOpenRegister or
 * RequestCloseWindow, leaving window handling to the view.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows.Input;
using CppBridge;
using WpfApp.Mvvm;
using WpfApp.Services;

namespace WpfApp.Logic
{
    /// <summary>
    /// 通用产品逻辑 - 许可信息显示、激活、返回与USB锁管理
    /// </summary>
    public class GenericProductLogic : ViewModelBase
    {
        private readonly IDialogService mDialogService;
        private readonly INavigationService mNavigationService;
        private readonly ILicenseService mLicenseService;
        private readonly ILocalizationService mLocService;
        private readonly IConfigurationService mConfigService;
        private readonly IFileService mFileService;

        // ==================== Tab 索引 ====================

        private int _mainTabIndex = 0;
        /// <summary>主页签索引：0=详细信息, 1=激活, 2=USB锁升级, 3=返回</summary>
        public int mMainTabIndex
        {
            // Main tab 0 (details) and tab 1 (activation) only store the value; tabs 2 and 3 also
            // reload data before PropertyChanged is raised.
            get => _mainTabIndex;
            set
            {
                // Reselecting the current tab is a no-op, so its list is not refreshed again until
                // the user leaves the tab and comes back.
                if (_mainTabIndex != value)
                {
                    _mainTabIndex = value;
                    if (_mainTabIndex == 1)
                    {
                        // 激活页签 - 不需要额外操作
                    }
                    else if (_mainTabIndex == 2)
                    {
                        // USB锁升级页签 - 刷新USB列表
                        ExecuteWithWaitCursor(() => RefreshtandaloneUsbList());
                    }
                    else if (_mainTabIndex == 3)
                    {
                        // 返回页签 - 根据子页签刷新
                        if (mReturnTabIndex == 2)
                        {
                            // The return page reopens on whichever sub-tab was last used, so that
                            // sub-tab's data is reloaded here as well, not only when
                            // mReturnTabIndex changes. The server address comes from
                            // mStrLicenseIniPath, so initLicInfo must have run first.
                            var (ip, port) = mConfigService.ReadNetworkConfig(mStrLicenseIniPath);
                            mReturnBorrowServerIp = ip;
                            mReturnBorrowServerPort = port;
                            ExecuteWithWaitCursor(() => UpdateRentLicense());
                        }
                        else
                        {
                            // Sub-tabs 0 and 1 both show local licenses; updateLocalLicense fills
                            // both of their lists in one enumeration.
                            ExecuteWithWaitCursor(() => updateLocalLicense());
                        }
                    }
                    // Raised after the refresh has finished, so bindings see the new tab only once
                    // its list is already rebuilt.
                    OnPropertyChanged(nameof(mMainTabIndex));
                }
            }
        }

        /// <summary>执行耗时操作时显示等待光标，操作结束后自动恢复</summary>
        private void ExecuteWithWaitCursor(Action action)
        {
            // The previous override is saved, not reset to null, so a nested call (a tab setter
            // triggered while a command runs) restores the outer wait cursor instead of clearing
            // it. The work runs synchronously on the calling thread.
            var oldCursor = Mouse.OverrideCursor;
            Mouse.OverrideCursor = Cursors.Wait;
            try
            {
                action();
            }
            finally
            {
                // The finally block restores the cursor even when the action throws, for example
                // an exception other than IOException escaping a file import.
                Mouse.OverrideCursor = oldCursor;
            }
        }

        /// <summary>
        /// Sub-tab of the activation page. Switching to 2 or 3 preloads the server fields for
        /// network activation or borrowing.
        /// </summary>
        private int _activationTabIndex = 0;
        /// <summary>激活子页签索引：0=在线激活, 1=手动激活, 2=网络激活, 3=租借许可</summary>
        public int mActivationTabIndex
        {
            get => _activationTabIndex;
            set
            {
                if (_activationTabIndex != value)
                {
                    _activationTabIndex = value;

                    // The config is read on every change of sub-tab, but its values are only
                    // applied for tabs 2 and 3. Switching back to one of those tabs overwrites
                    // anything the user typed in its IP and port fields with the stored values.
                    var (ip, port) = mConfigService.ReadNetworkConfig(mStrLicenseIniPath);
                    if (_activationTabIndex == 2)
                    {
                        mNetworkServerIp = ip;
                        mNetworkServerPort = port;
                    }
                    else if (_activationTabIndex == 3)
                    {
                        mBorrowServerIp = ip;
                        mBorrowServerPort = port;
                    }
                    OnPropertyChanged(nameof(mActivationTabIndex));
                }
            }
        }

        /// <summary>
        /// Sub-tab of the USB page. Its setter raises PropertyChanged before the refresh work runs,
        /// unlike the other tab setters.
        /// </summary>
        private int _usbTabIndex = 0;
        /// <summary>USB子页签索引：0=单机锁激活, 1=网络锁激活, 2=单机锁升级</summary>
        public int mUsbTabIndex
        {
            get => _usbTabIndex;
            set
            {
                if (_usbTabIndex != value)
                {
                    _usbTabIndex = value;
                    OnPropertyChanged(nameof(mUsbTabIndex));

                    // Rebuilds mStandaloneUsbLicenses. ExecuteActivateStandaloneUsb refuses to run
                    // while that list is empty, so this refresh must happen before the activate
                    // button is usable.
                    if (_usbTabIndex == 0)
                    {
                        ExecuteWithWaitCursor(() => RefreshtandaloneUsbList());
                    }
                    else if (_usbTabIndex == 1)
                    {
                        // Only the IP is used. Network-dongle activation passes port 0 to the
                        // license service and never asks for a port.
                        var (ip, port) = mConfigService.ReadNetworkConfig(mStrLicenseIniPath);
                        mActivateUsbOnlineIp = ip;
                    }
                    else if (_usbTabIndex == 2)
                    {
                        ExecuteWithWaitCursor(() =>
                        {
                            // One ManagedDongleInfo instance is passed to both queries; only the
                            // two result codes matter here, not the info contents.
                            var dongleInfo = new ManagedDongleInfo();
                            var resultMoway = mLicenseService.GlmDongleGetInfo(ref dongleInfo, ManagedDeviceType.DeviceMoway);
                            var resultThirdParty = mLicenseService.GlmDongleGetInfo(ref dongleInfo, ManagedDeviceType.DeviceThirdparty);
                            // When both device types answer, the user is told which dongle the
                            // upgrade will target. This matches ExecuteGenerateUsbUpgradeFile,
                            // which tries DeviceMoway first.
                            if (resultMoway == ManagedGlmResult.Success && resultThirdParty == ManagedGlmResult.Success)
                            {
                                string _szInfo = mLocService.GetMessage("IDC_ACTIVATE_MULTI_TYPE_LOCK", "When two types of USB Dongle are plugged in, the software upgrades the Moway Dongle by default.");
                                mDialogService.ShowMessage(_szInfo, mStrCaption);
                            }
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Sub-tab of the return page. Sub-tabs 0 and 1 show local licenses, and 2 shows licenses
        /// borrowed from a server.
        /// </summary>
        private int _returnTabIndex = 0;
        /// <summary>返回子页签索引：0=联网返回, 1=手动返回, 2=返回租借的许可</summary>
        public int mReturnTabIndex
        {
            get => _returnTabIndex;
            set
            {
                if (_returnTabIndex != value)
                {
                    _returnTabIndex = value;
                    if (_returnTabIndex == 0)
                    {
                        ExecuteWithWaitCursor(() => updateLocalLicense());
                    }
                    else if (_returnTabIndex == 1)
                    {
                        ExecuteWithWaitCursor(() => updateLocalLicense());
                    }
                    else if (_returnTabIndex == 2)
                    {
                        // The return-borrow server fields are filled from the license ini file
                        // before the list is built, so the return command has a default address to
                        // send to.
                        var (ip, port) = mConfigService.ReadNetworkConfig(mStrLicenseIniPath);
                        mReturnBorrowServerIp = ip;
                        mReturnBorrowServerPort = port;
                        ExecuteWithWaitCursor(() => UpdateRentLicense());
                    }
                    OnPropertyChanged(nameof(mReturnTabIndex));
                }
            }
        }

        // ==================== 事件 ====================

        public event EventHandler<CloseRequestEventArgs>? RequestCloseWindow;
        /// <summary>
        /// Raised by ExecuteActivate after CloseTabRequested, carrying the product identity,
        /// current license and plugin data to the registration view.
        /// </summary>
        public event EventHandler<OpenRegisterEventArgs>? RequestOpenRegister;
        /// <summary>
        /// Raised after every successful activation path; the view decides how to close.
        /// </summary>
        public event EventHandler? RequestTryClose;
        /// <summary>
        /// Raised by ExecuteActivate before RequestOpenRegister, so the current tab is closed
        /// first.
        /// </summary>
        public event EventHandler? CloseTabRequested;

        // ==================== 标题栏属性 ====================

        private bool _mIsSingleTabMode = true;
        /// <summary>
        /// Stored only for the view; nothing in this class reads it.
        /// </summary>
        public bool mIsSingleTabMode
        {
            get => _mIsSingleTabMode;
            set => SetProperty(ref _mIsSingleTabMode, value);
        }

        private string? _mShowFeatureName = "DalveraCAD";
        /// <summary>
        /// Title text built by initLicInfo from the localized product name, version display and
        /// edition.
        /// </summary>
        public string? mShowFeatureName
        {
            get => _mShowFeatureName;
            set
            {
                // Like the other nullable string properties here, null assignments are silently
                // ignored. A binding or caller can therefore never clear the value back to null;
                // only an empty string clears it.
                if (value != null)
                    SetProperty(ref _mShowFeatureName, value);
            }
        }

        private string? _mShowLang = "zh-CN";
        public string? mShowLang
        {
            get => _mShowLang;
            set
            {
                if (value != null)
                    SetProperty(ref _mShowLang, value);
            }
        }

        /// <summary>
        /// Copied from the license in the constructor; mIsPermanent is derived from its sign there
        /// and not updated when this changes later.
        /// </summary>
        private int _mDaysRemain = 0;
        /// <summary>
        /// 剩余天数，负数表示永久许可。
        /// </summary>
        public int mDaysRemain
        {
            get => _mDaysRemain;
            set => SetProperty(ref _mDaysRemain, value);
        }

        private ManagedLicenseInfo? _mlicenseInfo = null;
        /// <summary>
        /// Null assignments are ignored, so when the constructor receives a null license this stays
        /// null and initLicInfo falls back to the constructor values.
        /// </summary>
        public ManagedLicenseInfo? mLicenseInfo
        {
            get => _mlicenseInfo;
            set
            {
                if (value != null)
                    SetProperty(ref _mlicenseInfo, value);
            }
        }

        private string? _mstrProduct = "DalveraCAD";
        public string? mStrProduct
        {
            get => _mstrProduct;
            set
            {
                if (value != null)
                    SetProperty(ref _mstrProduct, value);
            }
        }

        private string? _mShowDate = "Trial (Expired)";
        public string? mShowDate
        {
            get => _mShowDate;
            set
            {
                if (value != null)
                    SetProperty(ref _mShowDate, value);
            }
        }

        /// <summary>
        /// Localized license type set by initLicInfo; it stays empty when there is no license or
        /// when the type matches no case of its switch.
        /// </summary>
        private string? _mShowType = "";
        public string? mShowType
        {
            get => _mShowType;
            set
            {
                if (value != null)
                    SetProperty(ref _mShowType, value);
            }
        }

        /// <summary>
        /// Only filled for the two USB license types, together with the two visibility flags below.
        /// </summary>
        private string? _mShowDongleID = "";
        public string? mShowDongleID
        {
            get => _mShowDongleID;
            set
            {
                if (value != null)
                    SetProperty(ref _mShowDongleID, value);
            }
        }

        /// <summary>
        /// Copied from ProductInfo.bShowReturnTab in the constructor; ExecuteActivate passes false
        /// into the registration view it opens.
        /// </summary>
        private bool _mReturnTabShow = true;
        public bool mReturnTabShow
        {
            get => _mReturnTabShow;
            set => SetProperty(ref _mReturnTabShow, value);
        }

        private bool _mLicenseCodeTitle = false;
        /// <summary>是否显示"许可码:"前缀</summary>
        public bool mLicenseCodeTitle
        {
            get => _mLicenseCodeTitle;
            set => SetProperty(ref _mLicenseCodeTitle, value);
        }

        /// <summary>
        /// Set to true for both USB license types. For UsbNetwork it is the only title shown,
        /// because mLicenseCodeTitle is not set in that case.
        /// </summary>
        private bool _mDongleIDTitle = false;
        public bool mDongleIDTitle
        {
            get => _mDongleIDTitle;
            set => SetProperty(ref _mDongleIDTitle, value);
        }

        private bool _mDongleIDText = false;
        public bool mDongleIDText
        {
            get => _mDongleIDText;
            set => SetProperty(ref _mDongleIDText, value);
        }

        private string? _mShowSerial = "";
        public string? mShowSerial
        {
            get => _mShowSerial;
            set
            {
                if (value != null)
                    SetProperty(ref _mShowSerial, value);
            }
        }

        private string? _mStrEdition = "N/A";
        public string? mStrEdition
        {
            get => _mStrEdition;
            set
            {
                if (value != null)
                    SetProperty(ref _mStrEdition, value);
            }
        }

        private string? _mStrSelEdition = "";
        public string? mStrSelEdition
        {
            get => _mStrSelEdition;
            set
            {
                if (value != null)
                    SetProperty(ref _mStrSelEdition, value);
            }
        }

        private string? _mStrLang = "zh-CN";
        public string? mStrLang
        {
            get => _mStrLang;
            set
            {
                if (value != null)
                    SetProperty(ref _mStrLang, value);
            }
        }

        private string? _mStrVersion = "2026";
        public string? mStrVersion
        {
            get => _mStrVersion;
            set
            {
                if (value != null)
                    SetProperty(ref _mStrVersion, value);
            }
        }

        /// <summary>
        /// Resolved by initLicInfo, and shared by every network config read and write, and by the
        /// "no prompt" path in LoadPluginData.
        /// </summary>
        private string? _mStrLicenseIniPath = "";
        public string? mStrLicenseIniPath
        {
            get => _mStrLicenseIniPath;
            set
            {
                if (value != null)
                    SetProperty(ref _mStrLicenseIniPath, value);
            }
        }

        /// <summary>
        /// Derived from mStrLicenseIniPath in LoadPluginData; ExecuteIgnoreCheck writes to it, so
        /// it is empty until plugin data has been loaded.
        /// </summary>
        private string? _mStrNoPromptConfigPath = "";
        public string? mStrNoPromptConfigPath
        {
            get => _mStrNoPromptConfigPath;
            set
            {
                if (value != null)
                    SetProperty(ref _mStrNoPromptConfigPath, value);
            }
        }

        /// <summary>
        /// Title passed to every dialog; replaced with a localized caption in the constructor.
        /// </summary>
        private string? _mStrCaption = "DalveraCAD";
        public string? mStrCaption
        {
            get => _mStrCaption;
            set
            {
                if (value != null)
                    SetProperty(ref _mStrCaption, value);
            }
        }

        /// <summary>
        /// True only when LoadPluginData kept at least one plugin after filtering.
        /// </summary>
        private bool _mNeedShowPlugin = false;
        public bool mNeedShowPlugin
        {
            get => _mNeedShowPlugin;
            set => SetProperty(ref _mNeedShowPlugin, value);
        }

        private bool _mIsPermanent = false;
        public bool mIsPermanent
        {
            get => _mIsPermanent;
            set => SetProperty(ref _mIsPermanent, value);
        }

        /// <summary>
        /// Defaults to true so that a window built with a null license behaves as a trial.
        /// </summary>
        private bool _mIsTrial = true;
        public bool mIsTrial
        {
            get => _mIsTrial;
            set => SetProperty(ref _mIsTrial, value);
        }

        /// <summary>
        /// Filtered and sorted view of mPluginData; rebuilt in place by LoadPluginData rather than
        /// replaced, so existing bindings keep working.
        /// </summary>
        public ObservableCollection<PluginItem> mPlugins { get; set; } = new ObservableCollection<PluginItem>();
        /// <summary>
        /// Kept unfiltered and passed on unchanged to the registration view in ExecuteActivate.
        /// </summary>
        public ManagedProductDataArray mPluginData { get; set; } = new ManagedProductDataArray();
        /// <summary>
        /// Set once in the constructor from the edition list count; the view can use it to hide
        /// edition selection.
        /// </summary>
        private bool _mHasProductVersions = false;
        public bool mHasProductVersions
        {
            get => _mHasProductVersions;
            set => SetProperty(ref _mHasProductVersions, value);
        }

        private ObservableCollection<ProductVersionModel>? _productVersions;
        public ObservableCollection<ProductVersionModel> mProductVersions
        {
            // Created on first read, and recreated if someone assigns null, so callers such as
            // LoadProductVersions and GetEditionGlobalName always receive a collection.
            get => _productVersions ??= new ObservableCollection<ProductVersionModel>();
            set => SetProperty(ref _productVersions, value);
        }

        // ==================== 激活属性 ====================

        private string? _onlineLicenseCode;
        /// <summary>
        /// Getters of the input properties in this group turn null into an empty string, so
        /// validation code can call string methods without null checks.
        /// </summary>
        public string? mOnlineLicenseCode
        {
            get => _onlineLicenseCode ?? string.Empty;
            set => SetProperty(ref _onlineLicenseCode, value);
        }

        private string? _networkServerIp;
        public string? mNetworkServerIp
        {
            get => _networkServerIp ?? string.Empty;
            set => SetProperty(ref _networkServerIp, value);
        }

        private string? _networkServerPort;
        public string? mNetworkServerPort
        {
            get => _networkServerPort ?? string.Empty;
            set => SetProperty(ref _networkServerPort, value);
        }

        private string? _manualActivationLicenseCode;
        public string? mManualActivationLicenseCode
        {
            get => _manualActivationLicenseCode ?? string.Empty;
            set => SetProperty(ref _manualActivationLicenseCode, value);
        }

        private string? _manualActivationRequestFilePath;
        public string? mManualActivationRequestFilePath
        {
            get => _manualActivationRequestFilePath ?? string.Empty;
            set => SetProperty(ref _manualActivationRequestFilePath, value);
        }

        private string? _borrowServerIp;
        public string? mBorrowServerIp
        {
            get => _borrowServerIp ?? string.Empty;
            set => SetProperty(ref _borrowServerIp, value);
        }

        private string? _borrowServerPort;
        public string? mBorrowServerPort
        {
            get => _borrowServerPort ?? string.Empty;
            set => SetProperty(ref _borrowServerPort, value);
        }

        /// <summary>
        /// Starts at today, which means a borrow period of zero days unless the user picks a date
        /// or uses ExecuteSetExpiryDate.
        /// </summary>
        private DateTime _borrowExpiryDate = DateTime.Today;
        public DateTime mBorrowExpiryDate
        {
            get => _borrowExpiryDate;
            set
            {
                // DateTime.MinValue is dropped, so an emptied date picker leaves the previous date
                // in place.
                if (value != DateTime.MinValue)
                    SetProperty(ref _borrowExpiryDate, value);
            }
        }

        /// <summary>
        /// Replaced with an empty collection in the constructor and cleared, not replaced, by each
        /// query.
        /// </summary>
        private ObservableCollection<BorrowableLicense>? _borrowableLicenses;
        public ObservableCollection<BorrowableLicense> mBorrowableLicenses
        {
            get => _borrowableLicenses ??= new ObservableCollection<BorrowableLicense>();
            set => SetProperty(ref _borrowableLicenses, value);
        }

        /// <summary>
        /// Row chosen in the borrowable list; ExecuteBorrowLicense checks its features against the
        /// current product.
        /// </summary>
        private BorrowableLicense? _selectedLicense;
        public BorrowableLicense? mSelectedLicense
        {
            get => _selectedLicense;
            set => SetProperty(ref _selectedLicense, value);
        }

        // ==================== 返回属性 ====================

        public ObservableCollection<ReturnableLicense> mOnlineReturnableLicenses { get; set; } = new ObservableCollection<ReturnableLicense>();

        /// <summary>
        /// Holds the same ReturnableLicense instances as mOnlineReturnableLicenses, because
        /// updateLocalLicense adds each item to both collections.
        /// </summary>
        public ObservableCollection<ReturnableLicense> mManualReturnableLicenses { get; set; } = new ObservableCollection<ReturnableLicense>();

        /// <summary>
        /// Filled by UpdateRentLicense with licenses received from a server; their fulfillmentId is
        /// what ExecuteReturnBorrowedLicense sends back.
        /// </summary>
        public ObservableCollection<ReturnableLicense> mReturnBorrowedLicenses { get; set; } = new ObservableCollection<ReturnableLicense>();

        private ReturnableLicense? _selectedOnlineReturnLicense;
        public ReturnableLicense? mSelectedOnlineReturnLicense
        {
            get => _selectedOnlineReturnLicense;
            set => SetProperty(ref _selectedOnlineReturnLicense, value);
        }

        private ReturnableLicense? _selectedManualReturnLicense;
        public ReturnableLicense? mSelectedManualReturnLicense
        {
            get => _selectedManualReturnLicense;
            set => SetProperty(ref _selectedManualReturnLicense, value);
        }

        /// <summary>
        /// Response file chosen by ExecuteLoadManualReturnFile and imported by
        /// ExecuteReturnLicenseManually.
        /// </summary>
        private string? _manualReturnFilePath;
        public string? mManualReturnFilePath
        {
            get => _manualReturnFilePath ?? string.Empty;
            set => SetProperty(ref _manualReturnFilePath, value);
        }

        /// <summary>
        /// A null selection is rejected by ExecuteReturnBorrowedLicense before any server call is
        /// made.
        /// </summary>
        private ReturnableLicense? _selectedBorrowedReturnLicense;
        public ReturnableLicense? mSelectedBorrowedReturnLicense
        {
            get => _selectedBorrowedReturnLicense;
            set => SetProperty(ref _selectedBorrowedReturnLicense, value);
        }

        /// <summary>
        /// Filled from config when the borrowed-return sub-tab is opened, and written back after a
        /// successful return.
        /// </summary>
        private string? _returnBorrowServerIp;
        public string? mReturnBorrowServerIp
        {
            get => _returnBorrowServerIp ?? string.Empty;
            set => SetProperty(ref _returnBorrowServerIp, value);
        }

        private string? _returnBorrowServerPort;
        public string? mReturnBorrowServerPort
        {
            get => _returnBorrowServerPort ?? string.Empty;
            set => SetProperty(ref _returnBorrowServerPort, value);
        }

        // ==================== USB属性 ====================

        private string? _mActivateUsbOnlineIp;
        /// <summary>
        /// Server address for network-dongle activation; saved with UpdateNetworkIpConfig, without
        /// a port, after a successful activation.
        /// </summary>
        public string? mActivateUsbOnlineIp
        {
            get => _mActivateUsbOnlineIp ?? string.Empty;
            set => SetProperty(ref _mActivateUsbOnlineIp, value);
        }

        /// <summary>
        /// Display rows built by RefreshtandaloneUsbList; each row holds one dongle license with
        /// its products joined by CRLF.
        /// </summary>
        public ObservableCollection<UsbLicense> mStandaloneUsbLicenses { get; set; } = new ObservableCollection<UsbLicense>();

        private UsbLicense? _selectedStandaloneUsbLicense;
        public UsbLicense? mSelectedStandaloneUsbLicense
        {
            get => _selectedStandaloneUsbLicense;
            set => SetProperty(ref _selectedStandaloneUsbLicense, value);
        }

        /// <summary>
        /// Path of the dongle response file. Its name decides the device type used for the import
        /// in ExecuteUpgradeUsbLock.
        /// </summary>
        private string? _usbUpgradeFilePath;
        public string? mUsbUpgradeFilePath
        {
            get => _usbUpgradeFilePath ?? string.Empty;
            set => SetProperty(ref _usbUpgradeFilePath, value);
        }

        // ==================== 命令 ====================

        private void SelectProductVersion(object? parameter)
        {
            // Non-string or empty parameters are ignored, so a stray command parameter cannot
            // clear the current selection.
            if (parameter is string editionValue && !string.IsNullOrEmpty(editionValue))
            {
                mStrSelEdition = editionValue;
            }
        }

        /// <summary>
        /// Assigned only in the constructor despite the private setter.
        /// </summary>
        public ICommand SelectProductVersionCommand { get; private set; }
        public ICommand SetExpiryDateCommand { get; }
        public ICommand OpenUrlCommand { get; }
        public ICommand HighVersionActivationCommand { get; }

        public ICommand ActivateOnlineCommand { get; }
        public ICommand ActivateWithNetworkCommand { get; }
        public ICommand QueryBorrowLicenseCommand { get; }
        public ICommand BorrowLicenseCommand { get; }
        public ICommand GenerateManualActivationFileCommand { get; }
        public ICommand LoadManualActivationFileCommand { get; }
        public ICommand ActivateManuallyCommand { get; }
        public ICommand ReturnLicenseOnlineCommand { get; }
        public ICommand GenerateManualReturnFileCommand { get; }
        public ICommand LoadManualReturnFileCommand { get; }
        public ICommand ReturnLicenseManuallyCommand { get; }
        public ICommand ReturnBorrowedLicenseCommand { get; }
        public ICommand ActivateUsbOnlineCommand { get; }
        public ICommand ActivateStandaloneUsbCommand { get; }
        public ICommand GenerateUsbUpgradeFileCommand { get; }
        public ICommand LoadUsbUpgradeFileCommand { get; }
        public ICommand UpgradeUsbLockCommand { get; }
        public ICommand OnAuthCommand { get; }
        public ICommand OnTrialCommand { get; }
        public ICommand OnIgnoreCheckCommand { get; }

        // ==================== 私有辅助方法 ====================

        private string analysisLanguage(string languageInfo)
        {
            // Localizes each ';'-separated language code. With two or more codes every name is
            // followed by ';', so "zh-CN;en-US" becomes "name1;name2;" with a trailing separator.
            // A single code gets no separator.
            string resultLanguageInfo = "";
            // StringSplitOptions.None keeps empty entries, so "a;;b" yields three parts and
            // GetLanguage is also asked about the empty one.
            string[] languages = languageInfo.Split(";", StringSplitOptions.None);
            for (int index = 0; index < languages.Count(); index++)
            {
                resultLanguageInfo += mLocService.GetLanguage(languages[index]);
                // The check is on the total count, not on the position, which is why the last name
                // also gets a ';' when there are several.
                if (languages.Count() != 1)
                {
                    resultLanguageInfo += ";";
                }
            }
            return resultLanguageInfo;
        }

        private bool isContainLanguage(string languageInfo)
        {
            // Tests whether mStrLang equals one whole entry of a ';'-separated list, ignoring
            // case: "EN-us;zh-CN" contains "en-US", but "en" does not match "en-US".
            bool bContainLanguage = false;
            // An empty list or an empty current language always gives false, so such licenses
            // never count as covering the product.
            if (string.IsNullOrEmpty(languageInfo))
                return bContainLanguage;

            if (string.IsNullOrEmpty(mStrLang))
                return bContainLanguage;

            string[] languages = languageInfo.Split(";", StringSplitOptions.None);
            for (int index = 0; index < languages.Count(); index++)
            {
                if (string.Equals(mStrLang, languages[index], StringComparison.OrdinalIgnoreCase))
                {
                    bContainLanguage = true;
                    break;
                }
            }
            return bContainLanguage;
        }

        private void initLicInfo()
        {
            // This must run first, because every later config read and write, including the ones
            // in the tab setters, uses this path.
            mStrLicenseIniPath = mConfigService.GetLicenseIniPath(mStrProduct, mStrLang, mStrVersion, mLicenseService);
            // 使用许可信息或传入参数获取本地化显示名称
            string productDisplayName = mLocService.GetProductName(mLicenseInfo == null ? mStrProduct : mLicenseInfo.productName);
            // Each display field prefers the value from the license and falls back to the
            // constructor argument when no license was supplied.
            string productEditionName = mLocService.GetEdition(mLicenseInfo == null ? mStrEdition : mLicenseInfo.productEdition);
            mShowLang = mLocService.GetLanguage(mLicenseInfo == null ? mStrLang : mLicenseInfo.productLanguage);
            // The version display is always built from the product being run, not from the
            // license's own version.
            mShowFeatureName = productDisplayName + " " + mConfigService.GetProductVersionDisplay(mStrProduct, mStrVersion) + " " + productEditionName;
            // Without a license only the title and language are filled; type, serial and date keep
            // their defaults.
            if (mLicenseInfo == null)
                return;

            // The switch decides which optional labels the view shows. Both software types show
            // the license-code prefix, a standalone dongle shows code and dongle ID, and a network
            // dongle shows only the dongle ID.
            switch (mLicenseInfo.licenseType)
            {
                case ManagedLicenseType.Standalone:
                    mShowType = mLocService.GetMessage("KSOFTSTANDALONE", "单机许可");
                    mLicenseCodeTitle = true;
                    break;
                case ManagedLicenseType.Network:
                    mShowType = mLocService.GetMessage("KSOFTNETWORK", "网络许可");
                    mLicenseCodeTitle = true;
                    break;
                case ManagedLicenseType.UsbStandalone:
                    mShowType = mLocService.GetMessage("KUSBDONGLE", "单机锁");
                    mLicenseCodeTitle = true;
                    mDongleIDTitle = true;
                    mDongleIDText = true;
                    mShowDongleID = mLicenseInfo.dongleid;
                    break;
                case ManagedLicenseType.UsbNetwork:
                    mShowType = mLocService.GetMessage("KNETWORkDONGLE", "网络锁");
                    mDongleIDTitle = true;
                    mDongleIDText = true;
                    mShowDongleID = mLicenseInfo.dongleid;
                    break;
            }

            // 试用许可覆盖显示类型
            if (mLicenseInfo.isTrial)
            {
                // A trial hides the license-code prefix even for types that turned it on above,
                // and replaces the localized type with a fixed English word.
                mShowType = "Trial";
                mLicenseCodeTitle = false;
            }

            mShowSerial = mLicenseInfo.serial;
            // A negative daysRemain marks a permanent license and shows the localized "permanent"
            // text; zero or more shows the license's expiry string unchanged.
            if (0 > mLicenseInfo.daysRemain)
                mShowDate = mLocService.GetMessage("IDC_PERMANENT", "永久");
            else
                mShowDate = mLicenseInfo.expirateDate;
        }

        private void GetEditionGlobalName()
        {
            // mProductVersions is created by its getter when needed, so this test does not return
            // in practice.
            if (mProductVersions == null)
                return;
            // The constructor edition may be either the local or the global name of an entry, and
            // both are compared case-insensitively. The first match wins.
            var candidate = mProductVersions.FirstOrDefault(v => v.localName.Equals(mStrEdition!, StringComparison.OrdinalIgnoreCase) ||
                                                                 v.globalName.Equals(mStrEdition!, StringComparison.OrdinalIgnoreCase));
            // Writes the backing field directly, so no PropertyChanged is raised. With no match
            // the field becomes null, and the edition fallbacks in the command methods then use
            // mStrEdition or "N/A".
            _mStrSelEdition = candidate?.globalName;
        }

        // ==================== 构造函数 ====================

        public GenericProductLogic(ProductInfo info, ManagedLicenseInfo licenseInfo, IDialogService dialogService, INavigationService navigationService, ILicenseService licenseService, ILocalizationService locService, IConfigurationService configService, IFileService fileService)
        {
            // Every service is required; a null argument throws here before any state is set.
            mDialogService = dialogService ?? throw new ArgumentNullException(nameof(dialogService));
            mNavigationService = navigationService ?? throw new ArgumentNullException(nameof(navigationService));
            mLicenseService = licenseService ?? throw new ArgumentNullException(nameof(licenseService));
            mLocService = locService ?? throw new ArgumentNullException(nameof(locService));
            mConfigService = configService ?? throw new ArgumentNullException(nameof(configService));
            mFileService = fileService ?? throw new ArgumentNullException(nameof(fileService));

            // These copies must precede LoadProductVersions, GetEditionGlobalName and initLicInfo,
            // which all read them. The setters drop nulls, so a null field in info leaves the
            // default value.
            mStrProduct = info.product;
            mStrLang = info.language;
            mStrEdition = info.edition;
            mStrVersion = info.version.ToString();
            // A null license is dropped by the setter, so mLicenseInfo stays null and the
            // license-dependent fields keep their defaults.
            mLicenseInfo = licenseInfo;

            // Fills the existing collection in place; its count then decides whether the edition
            // selector is shown.
            mConfigService.LoadProductVersions(mStrProduct, mProductVersions);
            mHasProductVersions = mProductVersions.Count > 0;
            mStrCaption = mLocService.GetMessage("IDC_ERROR_DLG_CAPTION", "DalveraCAD");
            // Needs both mStrEdition and the loaded edition list, so it runs after both.
            GetEditionGlobalName();
            // Uses the parameter rather than mLicenseInfo, but the result is the same because the
            // setter ignores null.
            if (licenseInfo != null)
            {
                mIsTrial = licenseInfo.isTrial;
                mDaysRemain = licenseInfo.daysRemain;
                mIsPermanent = mDaysRemain < 0; // 负数剩余天数表示永久许可
            }
            // Runs after the license fields are set, because it reads mLicenseInfo and derives the
            // ini path used by later steps.
            initLicInfo();

            mReturnTabShow = info.bShowReturnTab;
            // Replaces any collection created lazily during the steps above with an empty one.
            mBorrowableLicenses = new ObservableCollection<BorrowableLicense>();

            SelectProductVersionCommand = new RelayCommand(SelectProductVersion);
            SetExpiryDateCommand = new RelayCommand(ExecuteSetExpiryDate);
            // A null parameter becomes an empty string before reaching the navigation service.
            OpenUrlCommand = new RelayCommand((object url) =>
            {
                string urlStr = url?.ToString() ?? "";
                OpenUrl(urlStr);
            });
            // Every command that calls the license service runs inside ExecuteWithWaitCursor; the
            // selection, date, URL and plugin-panel commands do not.
            HighVersionActivationCommand = new RelayCommand((object p) => ExecuteWithWaitCursor(() => HighVersionActivation(p)));
            ActivateOnlineCommand = new RelayCommand(p => ExecuteWithWaitCursor(() => ExecuteActivateOnline(p)));
            ActivateWithNetworkCommand = new RelayCommand(p => ExecuteWithWaitCursor(() => ExecuteActivateWithNetwork(p)));
            QueryBorrowLicenseCommand = new RelayCommand(p => ExecuteWithWaitCursor(() => ExecuteQueryBorrowLicense(p)));
            BorrowLicenseCommand = new RelayCommand(p => ExecuteWithWaitCursor(() => ExecuteBorrowLicense(p)));
            GenerateManualActivationFileCommand = new RelayCommand(p => ExecuteWithWaitCursor(() => ExecuteGenerateManualActivationFile(p)));
            LoadManualActivationFileCommand = new RelayCommand(p => ExecuteWithWaitCursor(() => ExecuteLoadManualActivationFile(p)));
            ActivateManuallyCommand = new RelayCommand(p => ExecuteWithWaitCursor(() => ExecuteActivateManually(p)));
            ReturnLicenseOnlineCommand = new RelayCommand(p => ExecuteWithWaitCursor(() => ExecuteReturnLicenseOnline(p)));
            GenerateManualReturnFileCommand = new RelayCommand(p => ExecuteWithWaitCursor(() => ExecuteGenerateManualReturnFile(p)));
            LoadManualReturnFileCommand = new RelayCommand(p => ExecuteWithWaitCursor(() => ExecuteLoadManualReturnFile(p)));
            ReturnLicenseManuallyCommand = new RelayCommand(p => ExecuteWithWaitCursor(() => ExecuteReturnLicenseManually(p)));
            ReturnBorrowedLicenseCommand = new RelayCommand(p => ExecuteWithWaitCursor(() => ExecuteReturnBorrowedLicense(p)));
            ActivateUsbOnlineCommand = new RelayCommand(p => ExecuteWithWaitCursor(() => ExecuteActivateUsbOnline(p)));
            ActivateStandaloneUsbCommand = new RelayCommand(p => ExecuteWithWaitCursor(() => ExecuteActivateStandaloneUsb(p)));
            GenerateUsbUpgradeFileCommand = new RelayCommand(p => ExecuteWithWaitCursor(() => ExecuteGenerateUsbUpgradeFile(p)));
            LoadUsbUpgradeFileCommand = new RelayCommand(p => ExecuteWithWaitCursor(() => ExecuteLoadUsbUpgradeFile(p)));
            UpgradeUsbLockCommand = new RelayCommand(p => ExecuteWithWaitCursor(() => ExecuteUpgradeUsbLock(p)));
            OnAuthCommand = new RelayCommand(ExecuteActivate);
            OnTrialCommand = new RelayCommand(ExecuteTrial);
            OnIgnoreCheckCommand = new RelayCommand(ExecuteIgnoreCheck);
        }

        /// <summary>
        /// 加载插件数据
        /// 两步过滤：排除用户已选择忽略的产品 + 排除已激活的产品
        /// 最后按 daysLeft 升序排序
        /// </summary>
        public void LoadPluginData(ManagedProductDataArray pluginData)
        {
            // The unfiltered data is kept for ExecuteActivate; only mPlugins is filtered.
            mPluginData = pluginData;
            mPlugins.Clear();

            // 初始化"不再提示"配置文件路径
            mStrNoPromptConfigPath = mFileService.GetAppStatsPath(mStrLicenseIniPath ?? "");
            // The directory is created before the list file is read, so a first run finds no list
            // and shows every trial plugin.
            mFileService.EnsureDirectoryExists(Path.GetDirectoryName(mStrNoPromptConfigPath));
            // The stored names are compared case-insensitively with pluginInfo.productName below.
            var noPromptTrialProductList = mConfigService.GetNoPromptTrialProducts(mStrNoPromptConfigPath);

            // A plugin is kept only when it is not on the list and is a trial; a missing license
            // counts as a trial.
            for (int pluginID = 0; pluginID < pluginData.Count(); pluginID++)
            {
                // 步骤1: 排除用户忽略的产品
                bool bNeedSelNoPromptPlugin = noPromptTrialProductList.Any(p => p.Equals(pluginData[pluginID].pluginInfo.productName, StringComparison.OrdinalIgnoreCase));

                // 步骤2: 排除已激活的产品（无许可信息视为试用）
                bool bIsTrial = pluginData[pluginID].licenseInfo == null || pluginData[pluginID].licenseInfo.isTrial;
                // A plugin without a license gets 0 days, so it sorts before any plugin that still
                // has trial days left.
                int daysLeft = (pluginData[pluginID].licenseInfo != null) ? pluginData[pluginID].licenseInfo.daysRemain : 0;

                // 只显示未被忽略 且 是试用产品 的插件
                if (!bNeedSelNoPromptPlugin && bIsTrial)
                {
                    // The display name kept in PluginItem.name is the localized product name;
                    // ExecuteIgnoreCheck stores that name in the list.
                    string msgProductName = mLocService.GetProductName(pluginData[pluginID].pluginInfo.productName);
                    mPlugins.Add(new PluginItem
                    {
                        name = msgProductName,
                        daysLeft = daysLeft,
                        showIgnoreOption = pluginData[pluginID].pluginInfo.showPrompts,
                        LocService = mLocService
                    });
                }
            }

            // 按daysLeft排序后清空并重新填充
            var sortedPlugins = mPlugins.OrderBy(p => p.daysLeft).ToList();
            // OrderBy is stable, so plugins with equal daysLeft keep their original order. The
            // collection is refilled in place instead of replaced, to keep bindings attached. For
            // example daysLeft 5, 0, 12 end up as 0, 5, 12.
            mPlugins.Clear();
            foreach (var plugin in sortedPlugins)
            {
                mPlugins.Add(plugin);
            }

            mNeedShowPlugin = mPlugins.Count > 0;
        }

        // ==================== 业务方法 ====================

        private void OpenUrl(string url)
        {
            // The URL string is passed through unchanged; an empty parameter reaches the
            // navigation service as an empty string.
            mNavigationService.OpenUrl(url);
        }

        private void HighVersionActivation(object parameter)
        {
            // Edition fallback used by every activation command: the selected edition, then the
            // constructor edition, then "N/A" when both are empty.
            if (string.IsNullOrEmpty(mStrSelEdition))
            {
                mStrSelEdition = mStrEdition;
            }
            if (string.IsNullOrEmpty(mStrSelEdition))
            {
                mStrSelEdition = "N/A";
            }

            // Only switches the activation mode to standalone, with no code or file, so it
            // succeeds only when a suitable license is already present on the machine.
            var result = mLicenseService.GlmClientActStandalone(mStrProduct!, mStrSelEdition!, mStrLang!, mStrVersion!);
            if (result != ManagedGlmResult.Success)
            {
                string szInfo = mLocService.GetMessage("IDC_ACTIVATE_NO_LIC", "没有找到高版本许可");
                mDialogService.ShowError(szInfo, mStrCaption);
                return;
            }
            {
                // This success block runs only because the failure branch above returns.
                string szInfo = mLocService.GetMessage("IDC_ACTIVATE_ACT_FINSH", "产品已激活，请重新启动产品。");
                mDialogService.ShowMessage(szInfo, mStrCaption);
                AlreadyRegisterTryCloseWindows();
            }
        }

        /// <summary>
        /// 校验并格式化许可码
        /// - 若32位纯字母数字 → 每4字符添加分隔符
        /// - 若带连接符 → 正则验证格式
        /// </summary>
        private bool UpdateAndCheckCode(ref string code)
        {
            // Formats and validates a license code in place. The caller's variable is changed only
            // on the undashed path.
            if (string.IsNullOrEmpty(code))
            {
                return false;
            }
            // Codes without dashes are accepted only when they are exactly 32 letters or digits;
            // anything else, including spaces, is rejected.
            if (!code.Contains("-"))
            {
                if (code.Length == 32 && System.Text.RegularExpressions.Regex.IsMatch(code, "^[a-zA-Z0-9]+$"))
                {
                    // The pattern appends '-' after every 4 characters, giving 8 groups ending in
                    // a dash, and TrimEnd removes that last one. For example 32 chars become
                    // "AAAA-BBBB-...-HHHH", 39 chars in total.
                    code = Regex.Replace(code, ".{4}", "$0-").TrimEnd('-');
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // A dashed code is validated but not changed: it must be exactly eight groups of
                // four letters or digits joined by single dashes.
                return Regex.IsMatch(code, "^[a-zA-Z0-9]{4}(-[a-zA-Z0-9]{4}){7}$");
            }
        }

        /// <summary>
        /// 在线激活：先激活许可，再设置激活方式为standalone。
        /// </summary>
        private void ExecuteActivateOnline(object parameter)
        {
            // The edition is resolved before validation, so even a rejected code can leave
            // mStrSelEdition set to the fallback.
            if (string.IsNullOrEmpty(mStrSelEdition))
            {
                mStrSelEdition = mStrEdition;
            }
            if (string.IsNullOrEmpty(mStrSelEdition))
            {
                mStrSelEdition = "N/A";
            }

            string szInfo = "";

            // 许可码不能为空
            if (string.IsNullOrWhiteSpace(mOnlineLicenseCode))
            {
                szInfo = mLocService.GetMessage("IDC_ACTIVATE_ERR_SN_NULL", "许可码不能为空");
                mDialogService.ShowError(szInfo, mStrCaption);
                return;
            }

            // 格式化并校验许可码
            string formattedCode = mOnlineLicenseCode;
            // The check runs on a copy, so a rejected code leaves the user's text as typed.
            if (!UpdateAndCheckCode(ref formattedCode))
            {
                szInfo = mLocService.GetMessage("IDC_ACTIVATE_ERR_SN", "许可码输入格式错误，格式为包含连接符-或不包含连接符的32位字符，如****-****-****-****-****-****-****-****。");
                mDialogService.ShowError(szInfo, mStrCaption);
                return;
            }
            // The dashed form is written back, so the field shows the normalized code that was
            // sent.
            mOnlineLicenseCode = formattedCode;

            // 先激活在线许可
            var result = mLicenseService.GlmClientActivateAuto(mStrProduct!, mStrSelEdition!, mStrLang!, mStrVersion!, mOnlineLicenseCode);
            // Unauthorized gets a dedicated message naming product, language and edition; other
            // codes get the generic failure text with the service error message.
            if (result != ManagedGlmResult.Success)
            {
                if (result == ManagedGlmResult.Unauthorized)
                {
                    string msgProductName = mLocService.GetProductName(mStrProduct!);
                    string msgEdition = mLocService.GetEdition(mStrSelEdition!);
                    string msgLang = mLocService.GetLanguage(mStrLang!);
                    mDialogService.ShowError(mLocService.TransformUnauthorizedTips(msgProductName, msgLang, msgEdition), mStrCaption);
                }
                else
                {
                    szInfo = mLocService.GetMessage("IDC_ACTIVATE_FAILED", "激活软件失败:") + mLocService.GetErrorMessage(result);
                    mDialogService.ShowError(szInfo, mStrCaption);
                }
                return;
            }

            // 然后将激活方式设置为standalone
            result = mLicenseService.GlmClientActStandalone(mStrProduct!, mStrSelEdition!, mStrLang!, mStrVersion!);
            // The second step runs only after the code was accepted. If it fails, the code is
            // already activated but the mode is not set to standalone, and the user sees a
            // separate message.
            if (result != ManagedGlmResult.Success)
            {
                szInfo = mLocService.GetMessage("IDC_ACTIVATE_SETACT_DAILED", "设置激活方式失败");
                mDialogService.ShowError(szInfo, mStrCaption);
                return;
            }

            szInfo = mLocService.GetMessage("IDC_ACTIVATE_ACT_FINSH", "产品已激活，请重新启动产品。");
            mDialogService.ShowMessage(szInfo, mStrCaption);
            AlreadyRegisterTryCloseWindows();
        }

        /// <summary>
        /// Activates against a license server. The address is validated first, then the port, and
        /// the edition is resolved only after both checks pass.
        /// </summary>
        private void ExecuteActivateWithNetwork(object parameter)
        {
            string szInfo = "";
            if (string.IsNullOrWhiteSpace(mNetworkServerIp))
            {
                szInfo = mLocService.GetMessage("IDC_ACTIVATE_IP", "输入服务器名称或IP");
                mDialogService.ShowError(szInfo, mStrCaption);
                return;
            }
            // 端口必须是27000~27009之间的数值
            int portValue;
            // TryParse with the range check accepts 27000 to 27009 inclusive; "27010", "" or "abc"
            // all produce the port message.
            if (!int.TryParse(mNetworkServerPort, out portValue) || portValue < 27000 || portValue > 27009)
            {
                szInfo = mLocService.GetMessage("IDC_ACTIVATE_PORT", "端口号:27000-27009。");
                mDialogService.ShowError(szInfo, mStrCaption);
                return;
            }

            // Resolved after validation, so a rejected address or port leaves mStrSelEdition
            // unchanged.
            if (string.IsNullOrEmpty(mStrSelEdition))
            {
                mStrSelEdition = mStrEdition;
            }
            if (string.IsNullOrEmpty(mStrSelEdition))
            {
                mStrSelEdition = "N/A";
            }

            // The parsed port is sent to the server, while the original text is what gets stored
            // in config.
            var result = mLicenseService.GlmClientActNetwork(mStrProduct!, mStrSelEdition!, mStrLang!, mStrVersion!, mNetworkServerIp, portValue);
            if (result != ManagedGlmResult.Success)
            {
                if (result == ManagedGlmResult.Unauthorized)
                {
                    string msgProductName = mLocService.GetProductName(mStrProduct!);
                    string msgEdition = mLocService.GetEdition(mStrSelEdition!);
                    string msgLang = mLocService.GetLanguage(mStrLang!);
                    mDialogService.ShowError(mLocService.TransformUnauthorizedTips(msgProductName, msgLang, msgEdition), mStrCaption);
                }
                else
                {
                    szInfo = mLocService.GetMessage("IDC_ACTIVATE_FAILED", "激活软件失败:") + mLocService.GetErrorMessage(result);
                    mDialogService.ShowError(szInfo, mStrCaption);
                }
                return;
            }

            // The server address is saved only after a successful activation, so a failed attempt
            // keeps the old config.
            mConfigService.UpdateNetworkConfig(mStrLicenseIniPath!, mNetworkServerIp!, mNetworkServerPort!);
            szInfo = mLocService.GetMessage("IDC_ACTIVATE_ACT_FINSH", "产品已激活，请重新启动产品。");
            mDialogService.ShowMessage(szInfo, mStrCaption);
            AlreadyRegisterTryCloseWindows();
        }

        /// <summary>
        /// Queries the server for licenses that can be borrowed and rebuilds mBorrowableLicenses
        /// with those covering the current product and language.
        /// </summary>
        private void ExecuteQueryBorrowLicense(object parameter)
        {
            string szInfo = "";
            if (string.IsNullOrWhiteSpace(mBorrowServerIp))
            {
                szInfo = mLocService.GetMessage("IDC_ACTIVATE_IP", "输入服务器名称或IP。");
                mDialogService.ShowError(szInfo, mStrCaption);
                return;
            }
            // 端口必须为27000~27009的整数
            int portValue;
            // Same 27000–27009 rule as network activation.
            if (!int.TryParse(mBorrowServerPort, out portValue) || portValue < 27000 || portValue > 27009)
            {
                szInfo = mLocService.GetMessage("IDC_ACTIVATE_PORT", "端口号:27000-27009。");
                mDialogService.ShowError(szInfo, mStrCaption);
                return;
            }

            // The list is cleared only after the server query succeeds, so a failed query keeps
            // the rows from the previous query.
            var serverLicInfo = new LicenseInfoArray();
            var result = mLicenseService.GlmClientNetEnumLicense(mBorrowServerIp!, portValue, ref serverLicInfo);
            if (result != ManagedGlmResult.Success)
            {
                szInfo = mLocService.GetMessage("IDC_ACTIVATE_ERR_GETLIC", "获取服务器的许可错误") + mLocService.GetErrorMessage(result);
                mDialogService.ShowError(szInfo, mStrCaption);
                return;
            }

            mBorrowableLicenses.Clear();

            for (int index = 0; index < serverLicInfo.Count(); index++)
            {
                // count is taken from countHybrid; name and version are built below only for
                // licenses that pass the product check.
                var theInfo = new BorrowableLicense
                {
                    entitlementId = serverLicInfo[index].entitlementId,
                    name = "",
                    version = "",
                    count = serverLicInfo[index].countHybrid
                };
                string strAllName = "";
                string strAllVersion = "";
                // First pass: a license is listed only if at least one feature has the current
                // product, compared case-insensitively, and its language list contains mStrLang as
                // a whole entry.
                bool isExist = false;

                // 先检查是否包含当前产品及语言，再构建name/version字符串
                for (int featureIndex = 0; featureIndex < serverLicInfo[index].features.Count(); featureIndex++)
                {
                    if (string.Equals(mStrProduct, serverLicInfo[index].features[featureIndex].strProduct, StringComparison.OrdinalIgnoreCase))
                    {
                        if (isContainLanguage(serverLicInfo[index].features[featureIndex].strLanguages!))
                        {
                            isExist = true;
                            break;
                        }
                    }
                }
                // Licenses with no such feature are skipped completely, including their features
                // for other products.
                if (!isExist)
                {
                    continue;
                }

                // Second pass: every feature of a matching license is copied and displayed,
                // including features for other products.
                int featureCount = serverLicInfo[index].features.Count();
                for (int featureIndex = 0; featureIndex < featureCount; featureIndex++)
                {
                    // 构建FeatureInfo副本
                    theInfo.features.Add(new FeatureInfo
                    {
                        nVersion = serverLicInfo[index].features[featureIndex].nVersion,
                        strEdition = serverLicInfo[index].features[featureIndex].strEdition,
                        strFeatureName = serverLicInfo[index].features[featureIndex].strFeatureName,
                        strLanguages = serverLicInfo[index].features[featureIndex].strLanguages,
                        strProduct = serverLicInfo[index].features[featureIndex].strProduct
                    });

                    // 构建显示名称
                    string _szInfo = mLocService.GetProductName(serverLicInfo[index].features[featureIndex].strProduct!);
                    strAllName += _szInfo;
                    strAllName += "/";

                    // The edition segment and its '/' are omitted when the localized edition is
                    // empty, giving "Product/Languages" instead of "Product/Edition/Languages".
                    string _szEdtion = mLocService.GetEdition(serverLicInfo[index].features[featureIndex].strEdition!);
                    if (!string.IsNullOrEmpty(_szEdtion))
                    {
                        strAllName += _szEdtion;
                        strAllName += "/";
                    }

                    strAllName += analysisLanguage(serverLicInfo[index].features[featureIndex].strLanguages!);
                    // Features are separated by '\n' with no trailing break. The version string
                    // uses the same breaks, so its lines line up with the name lines: two features
                    // give names "A/E/L\nB/L" and versions "3\n4".
                    if (featureIndex != featureCount - 1)
                    {
                        strAllName += "\n";
                    }

                    // 构建版本字符串
                    string _szVersion = serverLicInfo[index].features[featureIndex].nVersion.ToString();
                    if (featureIndex != featureCount - 1)
                    {
                        _szVersion += "\n";
                    }
                    strAllVersion += _szVersion;
                }

                theInfo.name = strAllName;
                theInfo.version = strAllVersion;
                mBorrowableLicenses.Add(theInfo);
            }

            // Saved after any successful enumeration, even when no license matched, so the same
            // server is offered next time.
            mConfigService.UpdateNetworkConfig(mStrLicenseIniPath!, mBorrowServerIp, mBorrowServerPort);
        }

        /// <summary>
        /// Borrows the selected server license until mBorrowExpiryDate. It then sets standalone
        /// mode so the borrowed license is used.
        /// </summary>
        private void ExecuteBorrowLicense(object parameter)
        {
            string szInfo = "";
            if (mSelectedLicense == null)
            {
                szInfo = mLocService.GetMessage("IDC_ACTIVATE_SELECT_LIC", "选择要租借的许可。");
                mDialogService.ShowWarning(szInfo, mStrCaption);
                return;
            }

            if (string.IsNullOrEmpty(mStrSelEdition))
            {
                mStrSelEdition = mStrEdition;
            }
            if (string.IsNullOrEmpty(mStrSelEdition))
            {
                mStrSelEdition = "N/A";
            }

            if (string.IsNullOrEmpty(mBorrowServerIp))
            {
                szInfo = mLocService.GetMessage("IDC_ACTIVATE_IP", "输入服务器名称或IP");
                mDialogService.ShowError(szInfo, mStrCaption);
                return;
            }

            // Here the port only has to parse as an integer; no range is enforced in this method.
            if (!int.TryParse(mBorrowServerPort, out int portValue))
            {
                szInfo = mLocService.GetMessage("IDC_ACTIVATE_PORT", "端口号:27000-27009。");
                mDialogService.ShowError(szInfo, mStrCaption);
                return;
            }

            // 验证选中的租借许可中是否包含当前产品的目标版本
            bool bSameVersion = false;
            // The license must have a feature with the same product, one of its languages equal to
            // mStrLang, the same selected edition, and a version at least mStrVersion. For
            // example, feature version 5 covers product version 4 but not 6.
            for (int index = 0; index < mSelectedLicense.features.Count(); index++)
            {
                if (string.Equals(mSelectedLicense.features[index].strProduct, mStrProduct, StringComparison.OrdinalIgnoreCase) &&
                    isContainLanguage(mSelectedLicense.features[index].strLanguages!) &&
                    string.Equals(mSelectedLicense.features[index].strEdition, mStrSelEdition, StringComparison.OrdinalIgnoreCase) &&
                    int.TryParse(mStrVersion, out var ver) &&
                    mSelectedLicense.features[index].nVersion >= ver)
                {
                    bSameVersion = true;
                    break;
                }
            }
            // Without a matching feature nothing is borrowed, and the user gets the same
            // unauthorized message as a failed activation.
            if (!bSameVersion)
            {
                string msgProductName = mLocService.GetProductName(mStrProduct!);
                string msgEdition = mLocService.GetEdition(mStrSelEdition!);
                string msgLang = mLocService.GetLanguage(mStrLang!);
                mDialogService.ShowError(mLocService.TransformUnauthorizedTips(msgProductName, msgLang, msgEdition), mStrCaption);
                return;
            }

            // 租借前先查找并退还本机已过期的租借许可
            var licExist = new LicenseInfoArray();
            // An enumeration failure is reported but not fatal; the scan below then works on the
            // array as the call left it.
            var result = mLicenseService.GlmClientEnumLicense(ref licExist);
            if (result != ManagedGlmResult.Success)
            {
                szInfo = mLocService.GetMessage("IDC_ACTIVATE_ERR_FINDLOCALLIC", "查找本机许可错误:") + mLocService.GetErrorMessage(result);
                mDialogService.ShowError(szInfo, mStrCaption);
                // 枚举失败时继续执行
            }

            // Only server-issued licenses on this machine are examined; local activations are
            // never returned or compared here.
            for (int index = 0; index < licExist.Count(); index++)
            {
                // 只处理来自许可服务器的租借许可
                if (!licExist[index].isFromServer)
                {
                    continue;
                }
                // Product is matched exactly, but language by substring on the raw list, unlike
                // the whole-entry match used in the borrowable-list query.
                for (int featureIndex = 0; featureIndex < licExist[index].features.Count(); featureIndex++)
                {
                    // 步骤1：产品匹配
                    if (!string.Equals(mStrProduct, licExist[index].features[featureIndex].strProduct, StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }
                    // 步骤2：语言匹配
                    if (!(licExist[index].features[featureIndex].strLanguages?.Contains(mStrLang!, StringComparison.OrdinalIgnoreCase) ?? false))
                    {
                        continue;
                    }
                    // 步骤3：已过期 -> 退还该许可
                    if (DateTime.TryParseExact(licExist[index].expirateDate, "dd-MMM-yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime expDate) && expDate < DateTime.Today)
                    {
                        // Expired borrowed licenses for this product are returned to the server
                        // now being used, and the result of that return is ignored.
                        mLicenseService.GlmClientNetReturn(mBorrowServerIp!, portValue, licExist[index].fulfillmentId!);
                    }
                    // 步骤4：解析失败或未过期 -> 检查重复租借
                    else
                    {
                        // An unexpired, or unparseable, local copy of the same entitlement stops
                        // the borrow with "already borrowed". Expired ones never trigger this.
                        if (string.Equals(licExist[index].entitlementId, mSelectedLicense.entitlementId, StringComparison.OrdinalIgnoreCase))
                        {
                            szInfo = mLocService.GetMessage("IDC_ACTIVATE_ERR_RENTYET", "当前许可已被本机租借。");
                            mDialogService.ShowError(szInfo, mStrCaption);
                            return;
                        }
                    }
                }
            }

            // Only the date part counts: a pick of today gives 0 days, which is allowed. Tomorrow
            // gives 1, and 181 days ahead is rejected.
            DateTime dt = mBorrowExpiryDate;
            int Validity = (dt.Date - DateTime.Today).Days;
            if (Validity < 0)
            {
                szInfo = mLocService.GetMessage("IDC_ACTIVATE_BORROW_MIN_LIC", "租借日期错误:");
                mDialogService.ShowError(szInfo, mStrCaption);
                return;
            }
            else if (Validity > 180)
            {
                szInfo = mLocService.GetMessage("IDC_ACTIVATE_BORROW_MAX_LIC", "租借许可的最大天数为180天。");
                mDialogService.ShowError(szInfo, mStrCaption);
                return;
            }

            // The date is rebuilt from today plus the day count, dropping any time of day carried
            // in the picked value.
            dt = DateTime.Today.AddDays(Validity);
            // en-US is fixed so the month abbreviation is English regardless of the UI culture,
            // for example "dd-MMM-yyyy" with "Mar" rather than a localized name.
            string szDatetime = dt.ToString("dd-MMM-yyyy", CultureInfo.CreateSpecificCulture("en-US"));
            string fulfillmentId = "";
            // fulfillmentId is filled by the service but not used afterwards; returns later use
            // the ID from enumeration.
            result = mLicenseService.GlmClientNetBorrow(mBorrowServerIp!, portValue, mSelectedLicense.entitlementId!, szDatetime, ref fulfillmentId);
            if (result != ManagedGlmResult.Success)
            {
                szInfo = mLocService.GetMessage("IDC_ACTIVATE_BORROW_LIC", "租借许可失败:") + mLocService.GetErrorMessage(result);
                mDialogService.ShowError(szInfo, mStrCaption);
                return;
            }

            szInfo = mLocService.GetMessage("IDC_ACTIVATE_BORROW_FINISH", "租借许可成功。");
            mDialogService.ShowMessage(szInfo, mStrCaption);

            // Runs after the success message. If it fails the license stays borrowed, and the
            // message tells the user to return it before trying again.
            result = mLicenseService.GlmClientActStandalone(mStrProduct!, mStrSelEdition!, mStrLang!, mStrVersion!);
            if (result != ManagedGlmResult.Success)
            {
                szInfo = mLocService.GetMessage("IDC_ACTIVATE_SETACT_DAILED", "设置激活方式失败:") + mLocService.GetErrorMessage(result);
                szInfo += mLocService.GetMessage("IDC_ACTIVATE_SETACT_DO", "当前选择产品信息与租借的许可信息不符，请返回当前选择的许可后，再进行租借操作。");
                mDialogService.ShowError(szInfo, mStrCaption);
                return;
            }

            // This success message is the second dialog; the borrow success was already shown
            // above.
            szInfo = mLocService.GetMessage("IDC_ACTIVATE_SETACT_FINISH", "设置租借方式成功，请重新启动软件。");
            mDialogService.ShowMessage(szInfo, mStrCaption);
            AlreadyRegisterTryCloseWindows();
        }

        /// <summary>
        /// Quick-pick handler: the parameter is a day count as a string, and non-numeric or
        /// non-string parameters are ignored.
        /// </summary>
        private void ExecuteSetExpiryDate(object? parameter)
        {
            // "30" gives midnight today plus 30 days; a negative value is accepted here and later
            // rejected by ExecuteBorrowLicense.
            if (parameter is string daysStr && int.TryParse(daysStr, out int days))
            {
                mBorrowExpiryDate = DateTime.Now.Date.AddDays(days); // 天数从今天(零时)起算，而非当前时刻
            }
        }

        /// <summary>
        /// Creates an offline activation request for the entered code and saves it as XML for the
        /// administrator.
        /// </summary>
        private void ExecuteGenerateManualActivationFile(object parameter)
        {
            string szInfo = "";

            if (string.IsNullOrWhiteSpace(mManualActivationLicenseCode))
            {
                szInfo = mLocService.GetMessage("IDC_ACTIVATE_ERR_SN_NULL", "许可码不能为空。");
                mDialogService.ShowError(szInfo, mStrCaption);
                return;
            }

            // Validation and write-back of the formatted code match the online path, so the dashed
            // code is also used in the default file name.
            string formattedCode = mManualActivationLicenseCode;
            if (!UpdateAndCheckCode(ref formattedCode))
            {
                szInfo = mLocService.GetMessage("IDC_ACTIVATE_ERR_SN", "许可码输入格式错误，格式为包含连接符-或不包含连接符的32位字符，如****-****-****-****-****-****-****-****。");
                mDialogService.ShowError(szInfo, mStrCaption);
                return;
            }
            mManualActivationLicenseCode = formattedCode;

            // The request content lives in memory owned by the license service; GlmClientCharpFree
            // releases it once the dialog and the write are done.
            nint pContent = IntPtr.Zero;
            // On failure the method returns at once, before the save dialog or the free call.
            var result = mLicenseService.GlmClientActivateCreateReq(mManualActivationLicenseCode, ref pContent);
            if (result != ManagedGlmResult.Success)
            {
                szInfo = mLocService.GetMessage("IDC_ACTIVATE_ERR_REQFILE_FAILED", "生成请求文件失败。");
                mDialogService.ShowError(szInfo, mStrCaption);
                return;
            }

            // The default file name is the dashed license code with ".xml".
            string? filePath = mDialogService.ShowSaveFileDialog(mManualActivationLicenseCode + ".xml", "(*.xml)|*.xml", ".xml");
            if (!string.IsNullOrEmpty(filePath))
            {
                // A cancelled dialog skips the write but still reaches the free call below.
                if (mFileService.WriteFlexnetFile(filePath, pContent))
                {
                    szInfo = mLocService.GetMessage("IDC_ACTIVATE_SENDFILE", "请求文件保存成功，请发送给管理员获取许可文件。");
                    mDialogService.ShowMessage(szInfo, mStrCaption);
                }
                else
                {
                    szInfo = mLocService.GetMessage("IDC_ACTIVATE_FAILED_SAVEFILE", "请求文件保存失败");
                    mDialogService.ShowError(szInfo, mStrCaption);
                }
            }
            mLicenseService.GlmClientCharpFree(ref pContent);
        }

        /// <summary>
        /// 将非托管内存 IntPtr 指向的以 '\0' 结尾的 UTF-8 字符串转换为托管字符串。
        /// </summary>
        private string ptrToStringUTF8(nint ptr)
        {
            // Reads a NUL-terminated UTF-8 string from native memory: the length is counted byte
            // by byte up to the first zero, then that many bytes are copied and decoded.
            if (ptr == IntPtr.Zero) return string.Empty;
            int len = 0;
            while (System.Runtime.InteropServices.Marshal.ReadByte(ptr, len) != 0) len++;
            // A pointer to an immediate NUL gives an empty string without allocating an array.
            if (len == 0) return string.Empty;
            byte[] data = new byte[len];
            System.Runtime.InteropServices.Marshal.Copy(ptr, data, 0, len);
            return System.Text.Encoding.UTF8.GetString(data);
        }

        /// <summary>
        /// Only records the chosen path; cancelling keeps the previous one. The import happens in
        /// ExecuteActivateManually.
        /// </summary>
        private void ExecuteLoadManualActivationFile(object parameter)
        {
            string? filePath = mDialogService.ShowOpenFileDialog("(*.xml)|*.xml", "*.xml");
            if (!string.IsNullOrEmpty(filePath))
            {
                mManualActivationRequestFilePath = filePath;
            }
        }

        /// <summary>
        /// Imports the administrator's response file and then switches to standalone mode,
        /// mirroring the two steps of online activation.
        /// </summary>
        private void ExecuteActivateManually(object parameter)
        {
            string szInfo = "";
            // An empty path and a missing file both give the same "cannot read license file"
            // error.
            if (string.IsNullOrWhiteSpace(mManualActivationRequestFilePath) || !mFileService.FileExists(mManualActivationRequestFilePath))
            {
                szInfo = mLocService.GetMessage("IDC_ACTIVATE_ERR_LICFILE", "读取许可文件内容错误。");
                mDialogService.ShowError(szInfo, mStrCaption);
                return;
            }

            // Only IOException is caught here; other exceptions from reading or importing pass to
            // the caller.
            try
            {
                // UTF-8读取并移除BOM
                string szContent = mFileService.ReadTextFileUtf8WithoutBom(mManualActivationRequestFilePath);
                    // The BOM is stripped before the import, so the service receives the file text
                    // without a leading BOM.
                    var result = mLicenseService.GlmClientActivateImportResp(szContent);
                    if (result != ManagedGlmResult.Success)
                    {
                        szInfo = mLocService.GetMessage("IDC_ACTIVATE_ERR_LICIMPORT", "许可文件导入失败：") + mLocService.GetErrorMessage(result);
                        mDialogService.ShowError(szInfo, mStrCaption);
                        return;
                    }

                    if (string.IsNullOrEmpty(mStrSelEdition))
                    {
                        mStrSelEdition = mStrEdition;
                    }
                    if (string.IsNullOrEmpty(mStrSelEdition))
                    {
                        mStrSelEdition = "N/A";
                    }

                    // The edition is resolved only after the import succeeds. A failure here means
                    // the imported license does not fit this product, edition, language and
                    // version.
                    result = mLicenseService.GlmClientActStandalone(mStrProduct!, mStrSelEdition!, mStrLang!, mStrVersion!);
                    if (result != ManagedGlmResult.Success)
                    {
                        szInfo = mLocService.GetMessage("IDC_ACTIVATE_HAND_ERR", "许可信息与当前软件不符，请返回许可，重新激活。");
                        mDialogService.ShowError(szInfo, mStrCaption);
                        return;
                    }

                    szInfo = mLocService.GetMessage("IDC_ACTIVATE_ACT_FINSH", "产品已激活，请重新启动产品。");
                    mDialogService.ShowMessage(szInfo, mStrCaption);
                    AlreadyRegisterTryCloseWindows();
                }
                catch (IOException)
                {
                    szInfo = mLocService.GetMessage("IDC_ACTIVATE_ERR_LICFILE", "读取许可文件内容错误。");
                    mDialogService.ShowError(szInfo, mStrCaption);
                    return;
                }
            }

        /// <summary>
        /// Returns the selected local license over the network, identified by its licenseCode,
        /// which updateLocalLicense fills from entitlementId.
        /// </summary>
        private void ExecuteReturnLicenseOnline(object parameter)
        {
            string szInfo;
            if (mSelectedOnlineReturnLicense == null)
            {
                szInfo = mLocService.GetMessage("IDC_RETURN_LIC", "选择一个要返回的许可。");
                mDialogService.ShowError(szInfo, mStrCaption);
                return;
            }

            // A null selection was rejected above, so only licenseCode can be null here.
            var result = mLicenseService.GlmClientReturnAuto(mSelectedOnlineReturnLicense.licenseCode!);
            if (result != ManagedGlmResult.Success)
            {
                szInfo = mLocService.GetMessage("IDC_RETURN_ERR", "返回许可码错误:") + mLocService.GetErrorMessage(result);
                mDialogService.ShowError(szInfo, mStrCaption);
                return;
            }

            // Both local return lists are rebuilt before the success message, so the returned
            // license disappears from both sub-tabs.
            updateLocalLicense();
            szInfo = mLocService.GetMessage("IDC_RETURN_FINISH", "返回许可成功。");
            mDialogService.ShowMessage(szInfo, mStrCaption);
        }

        /// <summary>
        /// Asks for the file name before creating the request, so cancelling makes no license
        /// service call.
        /// </summary>
        private void ExecuteGenerateManualReturnFile(object parameter)
        {
            string szInfo = "";
            if (mSelectedManualReturnLicense == null)
            {
                szInfo = mLocService.GetMessage("IDC_RETURN_LIC", "选择一个要返回的许可。");
                mDialogService.ShowError(szInfo, mStrCaption);
                return;
            }

            // The default name is the license code with "-return.xml".
            string? filePath = mDialogService.ShowSaveFileDialog(mSelectedManualReturnLicense.licenseCode + "-return.xml", "(*.xml)|*.xml", "*.xml");
            if (!string.IsNullOrEmpty(filePath))
            {
                nint pContent = IntPtr.Zero;
                // Native memory is allocated only if this call succeeds; on failure it returns
                // before the free call below.
                var result = mLicenseService.GlmClientReturnCreateReq(mSelectedManualReturnLicense.licenseCode!, ref pContent);
                if (result != ManagedGlmResult.Success)
                {
                    szInfo = mLocService.GetMessage("IDC_RETURN_CREATE_ERR", "返回许可码信息创建失败:") + mLocService.GetErrorMessage(result);
                    mDialogService.ShowError(szInfo, mStrCaption);
                    return;
                }

                bool bSaveOk = mFileService.WriteFlexnetFile(filePath, pContent);
                if (bSaveOk)
                {
                    szInfo = mLocService.GetMessage("IDC_RETURN_CREATE_FINISH", "返回许可码文件保存成功，请发送给管理员获取许可文件。");
                    mDialogService.ShowMessage(szInfo, mStrCaption);
                }
                else
                {
                    szInfo = mLocService.GetMessage("IDC_RETURN_SAVE_ERR", "返回许可码文件保存失败。");
                    mDialogService.ShowError(szInfo, mStrCaption);
                }
                // Freed after the write, whether the write succeeded or not.
                mLicenseService.GlmClientCharpFree(ref pContent);
            }
        }

        /// <summary>
        /// Only records the chosen file; cancelling keeps the previous path.
        /// </summary>
        private void ExecuteLoadManualReturnFile(object parameter)
        {
            string? filePath = mDialogService.ShowOpenFileDialog("(*.xml)|*.xml", "*.xml");
            if (!string.IsNullOrEmpty(filePath))
            {
                mManualReturnFilePath = filePath;
            }
        }

        /// <summary>
        /// Completes an offline return by importing the administrator's response. Empty and missing
        /// paths give different messages.
        /// </summary>
        private void ExecuteReturnLicenseManually(object parameter)
        {
            string szInfo = "";
            if (string.IsNullOrWhiteSpace(mManualReturnFilePath))
            {
                szInfo = mLocService.GetMessage("IDC_RETURN_LICFILE_NULL", "返回许可码文件为空。");
                mDialogService.ShowError(szInfo, mStrCaption);
                return;
            }
            else if (!mFileService.FileExists(mManualReturnFilePath))
            {
                szInfo = mLocService.GetMessage("IDC_RETURN_LICFILE_READFAILED", "读取返回许可码文件发生错误。");
                mDialogService.ShowError(szInfo, mStrCaption);
                return;
            }

            try
            {
                // UTF-8读取并移除BOM
                string szContent = mFileService.ReadTextFileUtf8WithoutBom(mManualReturnFilePath);
                // The text is read with its BOM removed, as in the manual activation import.
                var result = mLicenseService.GlmClientReturnImportResp(szContent);
                if (result != ManagedGlmResult.Success)
                {
                    szInfo = mLocService.GetMessage("IDC_RETURN_LICFILE_IMPORTAILED", "返回许可码文件导入失败:") + mLocService.GetErrorMessage(result);
                    mDialogService.ShowError(szInfo, mStrCaption);
                    return;
                }

                // The local lists are rebuilt so the returned license no longer appears.
                updateLocalLicense();
                szInfo = mLocService.GetMessage("IDC_RETURN_FINISH", "返回许可成功。");
                mDialogService.ShowMessage(szInfo, mStrCaption);
            }
            catch (IOException)
            {
                szInfo = mLocService.GetMessage("IDC_RETURN_LICFILE_READFAILED", "读取返回许可码文件发生错误。");
                mDialogService.ShowError(szInfo, mStrCaption);
                return;
            }
        }

        /// <summary>
        /// Returns a borrowed license to the server using its fulfillmentId rather than the
        /// entitlement code.
        /// </summary>
        private void ExecuteReturnBorrowedLicense(object parameter)
        {
            string szInfo = "";
            if (mSelectedBorrowedReturnLicense == null)
            {
                szInfo = mLocService.GetMessage("IDC_RETURN_LIC", "选择一个要返回的许可。");
                mDialogService.ShowError(szInfo, mStrCaption);
                return;
            }

            if (string.IsNullOrWhiteSpace(mReturnBorrowServerIp))
            {
                szInfo = mLocService.GetMessage("IDC_ACTIVATE_IP", "输入服务器名称或IP。");
                mDialogService.ShowError(szInfo, mStrCaption);
                return;
            }

            // 端口必须是27000~27009之间的数值
            int portValue;
            // Same 27000–27009 rule as the other server forms.
            if (!int.TryParse(mReturnBorrowServerPort, out portValue) || portValue < 27000 || portValue > 27009)
            {
                szInfo = mLocService.GetMessage("IDC_ACTIVATE_PORT", "端口号:27000-27009。");
                mDialogService.ShowError(szInfo, mStrCaption);
                return;
            }

            var result = mLicenseService.GlmClientNetReturn(mReturnBorrowServerIp, portValue, mSelectedBorrowedReturnLicense.fulfillmentId!);
            if (result != ManagedGlmResult.Success)
            {
                szInfo = mLocService.GetMessage("IDC_RETURN_ERR", "返回许可码错误:") + mLocService.GetErrorMessage(result);
                mDialogService.ShowError(szInfo, mStrCaption);
                return;
            }

            szInfo = mLocService.GetMessage("IDC_RETURN_FINISH", "返回许可成功。");
            mDialogService.ShowMessage(szInfo, mStrCaption);
            // Rebuilt only after a successful return, then the address is saved so the next return
            // defaults to it.
            UpdateRentLicense();
            mConfigService.UpdateNetworkConfig(mStrLicenseIniPath!, mReturnBorrowServerIp, mReturnBorrowServerPort!);
        }

        /// <summary>
        /// Rebuilds the dongle license rows and returns whether the dongle query succeeded.
        /// </summary>
        private bool RefreshtandaloneUsbList()
        {
            // Cleared before querying, so a failed query leaves an empty list and
            // ExecuteActivateStandaloneUsb then refuses to run.
            mStandaloneUsbLicenses.Clear();
            var dokeyLicenses = new ManagedDongleLicenseArray();
            // DeviceAll asks for licenses from every dongle type together.
            var result = mLicenseService.GlmDongleGetLicenses(ref dokeyLicenses, ManagedDeviceType.DeviceAll);
            if (result != ManagedGlmResult.Success)
            {
                return false;
            }

            for (int index = 0; index < dokeyLicenses.Count(); index++)
            {
                string formatProduct = "";
                // Each product becomes "Name/Edition/Versions/Languages", with products joined by
                // CRLF and no break after the last one.
                int licenseProductSize = dokeyLicenses[index].products.Count();
                for (int productIndex = 0; productIndex < licenseProductSize; productIndex++)
                {
                    string _szProductName = mLocService.GetProductName(dokeyLicenses[index].products[productIndex].product);
                    string _szEditionName = mLocService.GetEdition(dokeyLicenses[index].products[productIndex].edition);
                    string _szLanguague = analysisLanguage(dokeyLicenses[index].products[productIndex].language);

                    // A range shows "start-end", for example 3 and 5 give "3-5"; equal bounds show
                    // a single number.
                    if (dokeyLicenses[index].products[productIndex].startVersion != dokeyLicenses[index].products[productIndex].endVersion)
                    {
                        // The edition segment and its '/' are left out when the localized edition
                        // is empty.
                        if (string.IsNullOrEmpty(_szEditionName))
                        {
                            formatProduct = $"{_szProductName}/{dokeyLicenses[index].products[productIndex].startVersion}-{dokeyLicenses[index].products[productIndex].endVersion}/{_szLanguague}";
                        }
                        else
                        {
                            formatProduct = $"{_szProductName}/{_szEditionName}/{dokeyLicenses[index].products[productIndex].startVersion}-{dokeyLicenses[index].products[productIndex].endVersion}/{_szLanguague}";
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(_szEditionName))
                        {
                            formatProduct = $"{_szProductName}/{dokeyLicenses[index].products[productIndex].endVersion}/{_szLanguague}";
                        }
                        else
                        {
                            formatProduct = $"{_szProductName}/{_szEditionName}/{dokeyLicenses[index].products[productIndex].endVersion}/{_szLanguague}";
                        }
                    }
                    if (productIndex != licenseProductSize - 1)
                    {
                        formatProduct += "\r\n";
                    }
                }
                // licenseCode comes from the dongle's licenseserial, not from an entitlement ID.
                UsbLicense usbInfo = new UsbLicense
                {
                    product = formatProduct,
                    licenseCode = dokeyLicenses[index].licenseserial
                };
                mStandaloneUsbLicenses.Add(usbInfo);
            }
            return true;
        }

        /// <summary>
        /// Activates through a network dongle server: only the IP is checked and port 0 is sent.
        /// </summary>
        private void ExecuteActivateUsbOnline(object parameter)
        {
            string szInfo = "";
            if (string.IsNullOrEmpty(mActivateUsbOnlineIp))
            {
                szInfo = mLocService.GetMessage("IDC_ACTIVATE_IP", "输入服务器名称或IP。");
                mDialogService.ShowError(szInfo, mStrCaption);
                return;
            }

            if (string.IsNullOrEmpty(mStrSelEdition))
            {
                mStrSelEdition = mStrEdition;
            }
            if (string.IsNullOrEmpty(mStrSelEdition))
            {
                mStrSelEdition = "N/A";
            }

            // Port 0 is fixed; no port field is read for this path.
            var result = mLicenseService.GlmClientActNetDongle(mStrProduct!, mStrSelEdition!, mStrLang!, mStrVersion!, mActivateUsbOnlineIp, 0);
            if (result != ManagedGlmResult.Success)
            {
                if (result == ManagedGlmResult.Unauthorized)
                {
                    string msgProductName = mLocService.GetProductName(mStrProduct!);
                    string msgEdition = mLocService.GetEdition(mStrSelEdition!);
                    string msgLang = mLocService.GetLanguage(mStrLang!);
                    mDialogService.ShowError(mLocService.TransformUnauthorizedTips(msgProductName, msgLang, msgEdition), mStrCaption);
                }
                else
                {
                    szInfo = mLocService.GetMessage("IDC_ACTIVATE_FAILED", "激活软件失败:") + mLocService.GetErrorMessage(result);
                    mDialogService.ShowError(szInfo, mStrCaption);
                }
                return;
            }

            // Only the IP is stored, via UpdateNetworkIpConfig, so any stored port stays as it
            // was.
            mConfigService.UpdateNetworkIpConfig(mStrLicenseIniPath!, mActivateUsbOnlineIp!);
            szInfo = mLocService.GetMessage("IDC_ACTIVATE_ACT_FINSH", "产品已激活，请重新启动产品。");
            mDialogService.ShowMessage(szInfo, mStrCaption);
            AlreadyRegisterTryCloseWindows();
        }

        /// <summary>
        /// Activates from a locally plugged dongle. The list must already be filled and must
        /// refresh successfully.
        /// </summary>
        private void ExecuteActivateStandaloneUsb(object parameter)
        {
            string szInfo = "";
            // The count check comes first, so an empty list fails without querying again; with
            // rows present the list is refreshed and the refresh result decides.
            if (mStandaloneUsbLicenses.Count() == 0 || !RefreshtandaloneUsbList())
            {
                szInfo = mLocService.GetMessage("IDC_ACTIVATE_USBLOCK_READ_FAILED", "USB锁信息读取失败。");
                mDialogService.ShowError(szInfo, mStrCaption);
                return;
            }

            if (string.IsNullOrEmpty(mStrSelEdition))
            {
                mStrSelEdition = mStrEdition;
            }
            if (string.IsNullOrEmpty(mStrSelEdition))
            {
                mStrSelEdition = "N/A";
            }

            // No code or file is involved; the license service reads the dongle itself.
            var result = mLicenseService.GlmClientActUsbDongle(mStrProduct!, mStrSelEdition!, mStrLang!, mStrVersion!);
            if (result != ManagedGlmResult.Success)
            {
                if (result == ManagedGlmResult.Unauthorized)
                {
                    string msgProductName = mLocService.GetProductName(mStrProduct!);
                    string msgEdition = mLocService.GetEdition(mStrSelEdition!);
                    string msgLang = mLocService.GetLanguage(mStrLang!);
                    mDialogService.ShowError(mLocService.TransformUnauthorizedTips(msgProductName, msgLang, msgEdition), mStrCaption);
                }
                else
                {
                    szInfo = mLocService.GetMessage("IDC_ACTIVATE_FAILED", "激活软件失败:") + mLocService.GetErrorMessage(result);
                    mDialogService.ShowError(szInfo, mStrCaption);
                }
                return;
            }

            szInfo = mLocService.GetMessage("IDC_ACTIVATE_ACT_FINSH", "产品已激活，请重新启动产品。");
            mDialogService.ShowMessage(szInfo, mStrCaption);
            AlreadyRegisterTryCloseWindows();
        }

        /// <summary>
        /// Writes an upgrade request for the plugged dongle, preferring DeviceMoway and falling
        /// back to DeviceThirdparty when that dongle is absent.
        /// </summary>
        private void ExecuteGenerateUsbUpgradeFile(object parameter)
        {
            string szInfo = "";
            var dongleInfo = new ManagedDongleInfo();
            // Success here picks the first branch even when both types are present, as warned when
            // the upgrade sub-tab opens.
            var result = mLicenseService.GlmDongleGetInfo(ref dongleInfo, ManagedDeviceType.DeviceMoway);
            if (result == ManagedGlmResult.Success)
            {
                nint pContent = IntPtr.Zero;
                // The request content is held in service memory referenced by pContent until it is
                // saved or freed.
                result = mLicenseService.GlmDongleContent(ref pContent, ManagedDeviceType.DeviceMoway);
                if (result != ManagedGlmResult.Success)
                {
                    szInfo = mLocService.GetMessage("IDC_ACTIVATE_ERR_GETUSBINFO", "获取锁信息失败:") + mLocService.GetErrorMessage(result);
                    mDialogService.ShowError(szInfo, mStrCaption);
                    return;
                }
                // The default file name is the dongle ID plus a device-specific extension:
                // ".mowayreq" here, ".lovx" in the fallback branch.
                string filename = dongleInfo.szId + ".mowayreq";
                string? filePath = mDialogService.ShowSaveFileDialog(filename, "(*.mowayreq)|*.mowayreq", "*.mowayreq");
                if (!string.IsNullOrEmpty(filePath))
                {
                    // Saving takes the content by reference; GlmDongleContentFree is called only
                    // on the failure path shown.
                    result = mLicenseService.GlmDongleContentSave(ref pContent, filePath);
                    if (result != ManagedGlmResult.Success)
                    {
                        mLicenseService.GlmDongleContentFree(ref pContent);
                        szInfo = mLocService.GetMessage("IDC_ACTIVATE_ERR_SAVEUSBINFO", "保存请求文件失败:") + mLocService.GetErrorMessage(result);
                        mDialogService.ShowError(szInfo, mStrCaption);
                        return;
                    }

                    szInfo = mLocService.GetMessage("IDC_ACTIVATE_SENDFILE", "请求文件保存成功，请发送给管理员获取许可文件。");
                    mDialogService.ShowMessage(szInfo, mStrCaption);
                }
            }
            else
            {
                // Reached only when the first query failed; a failure here too means no supported
                // dongle answered.
                var dongleInfoT = new ManagedDongleInfo();
                result = mLicenseService.GlmDongleGetInfo(ref dongleInfoT, ManagedDeviceType.DeviceThirdparty);
                if (result != ManagedGlmResult.Success)
                {
                    szInfo = mLocService.GetMessage("IDC_ACTIVATE_ERR_GETUSBINFO", "获取锁信息失败:") + mLocService.GetErrorMessage(result);
                    mDialogService.ShowError(szInfo, mStrCaption);
                    return;
                }

                nint pContentT = IntPtr.Zero;
                result = mLicenseService.GlmDongleContent(ref pContentT, ManagedDeviceType.DeviceThirdparty);
                if (result != ManagedGlmResult.Success)
                {
                    szInfo = mLocService.GetMessage("IDC_ACTIVATE_ERR_GETUSBINFO", "获取锁信息失败:") + mLocService.GetErrorMessage(result);
                    mDialogService.ShowError(szInfo, mStrCaption);
                    return;
                }
                // The third-party request uses the ".lovx" extension.
                string filenameT = dongleInfoT.szId + ".lovx";
                string? filePathT = mDialogService.ShowSaveFileDialog(filenameT, "(*.lovx)|*.lovx", "*.lovx");
                if (!string.IsNullOrEmpty(filePathT))
                {
                    result = mLicenseService.GlmDongleContentSave(ref pContentT, filePathT);
                    if (result != ManagedGlmResult.Success)
                    {
                        mLicenseService.GlmDongleContentFree(ref pContentT);
                        szInfo = mLocService.GetMessage("IDC_ACTIVATE_ERR_SAVEUSBINFO", "保存请求文件失败:") + mLocService.GetErrorMessage(result);
                        mDialogService.ShowError(szInfo, mStrCaption);
                        return;
                    }

                    szInfo = mLocService.GetMessage("IDC_ACTIVATE_SENDFILE", "请求文件保存成功，请发送给管理员获取许可文件。");
                    mDialogService.ShowMessage(szInfo, mStrCaption);
                }
            }
        }

        /// <summary>
        /// Picks the response-file filter by querying which dongle type is plugged in, then records
        /// the chosen path.
        /// </summary>
        private void ExecuteLoadUsbUpgradeFile(object parameter)
        {
            var dongleInfo = new ManagedDongleInfo();
            var result = mLicenseService.GlmDongleGetInfo(ref dongleInfo, ManagedDeviceType.DeviceMoway);
            string filter = "";
            string defaultExt = "";
            // ".mowayresp" when the DeviceMoway query succeeds, ".livx" otherwise; the extension
            // later decides the import device.
            if (result == ManagedGlmResult.Success)
            {
                filter = "(*.mowayresp)|*.mowayresp";
                defaultExt = "*.mowayresp";
            }
            else
            {
                filter = "(*.livx)|*.livx";
                defaultExt = "*.livx";
            }

            // Cancelling keeps the previous path.
            string? filePath = mDialogService.ShowOpenFileDialog(filter, defaultExt);
            if (!string.IsNullOrEmpty(filePath))
            {
                mUsbUpgradeFilePath = filePath;
            }
        }

        /// <summary>
        /// Switches from this license panel to the registration view for the same product, or for a
        /// plugin chosen in the plugin list.
        /// </summary>
        private void ExecuteActivate(object? parameter)
        {
            // 复制基本产品信息
            ProductInfo basicInfo = new ProductInfo();
            basicInfo.product = mStrProduct;
            basicInfo.language = mStrLang;
            // The edition falls back to the constructor edition when none is selected, but not
            // further to "N/A".
            basicInfo.edition = string.IsNullOrEmpty(mStrSelEdition) ? mStrEdition : mStrSelEdition;
            basicInfo.version = mStrVersion;
            // The registration view opened from here never shows the return tab.
            basicInfo.bShowReturnTab = false;

            // 关闭当前产品Tab
            CloseTabRequested?.Invoke(this, EventArgs.Empty);

            // 选中插件时使用插件名称
            string szProductName = mStrProduct!;
            // A PluginItem parameter replaces the product name with the plugin's localized name;
            // any other parameter keeps mStrProduct.
            if (parameter is PluginItem plugin)
            {
                szProductName = plugin.name;
            }
            // The view is opened after the tab-close request; mLicenseInfo may be null if the
            // window was built without a license.
            RequestOpenRegister?.Invoke(this, new OpenRegisterEventArgs(basicInfo, mLicenseInfo, mPluginData, szProductName));
        }

        /// <summary>
        /// Asks the view to close with the Trial cause, so the product continues in trial mode.
        /// </summary>
        private void ExecuteTrial(object? parameter)
        {
            RequestCloseWindow?.Invoke(this, new CloseRequestEventArgs(CloseCause.Trial));
        }

        /// <summary>
        /// Shared end of every successful activation; returns and USB upgrades do not call it.
        /// </summary>
        private void AlreadyRegisterTryCloseWindows()
        {
            // 触发激活成功事件，通知View保存IsRegistered并关闭
            RequestTryClose?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Persists the plugin's "do not prompt again" checkbox in the file at
        /// mStrNoPromptConfigPath.
        /// </summary>
        private void ExecuteIgnoreCheck(object? parameter)
        {
            // A null or non-PluginItem parameter does nothing.
            if (parameter is not null and PluginItem plugin)
            {
                string productName = plugin.name;
                // A checked box adds the name and an unchecked box removes it, so toggling twice
                // leaves the list as before.
                if (plugin.isIgnore)
                {
                    mConfigService.AddNoPromptTrialProduct(mStrNoPromptConfigPath!, productName);
                }
                else
                {
                    mConfigService.RemoveNoPromptTrialProduct(mStrNoPromptConfigPath!, productName);
                }
            }
        }

        /// <summary>
        /// USB锁升级
        /// </summary>
        private void ExecuteUpgradeUsbLock(object parameter)
        {
            string szInfo = "";

            // An empty path and a missing file both show the "cannot read license file" error.
            if (string.IsNullOrWhiteSpace(mUsbUpgradeFilePath) || !mFileService.FileExists(mUsbUpgradeFilePath))
            {
                szInfo = mLocService.GetMessage("IDC_ACTIVATE_ERR_LICFILE", "读取许可文件内容错误。");
                mDialogService.ShowError(szInfo, mStrCaption);
                return;
            }

            try
            {
                // UTF-8读取并移除BOM
                string szContent = mFileService.ReadTextFileUtf8WithoutBom(mUsbUpgradeFilePath);
                // The device is chosen from the file path, not from the dongle: any path
                // containing "mowayresp", ignoring case, uses DeviceMoway, and everything else
                // uses DeviceThirdparty.
                ManagedDeviceType device = ManagedDeviceType.DeviceMoway;
                if (mUsbUpgradeFilePath.Contains("mowayresp", StringComparison.OrdinalIgnoreCase))
                {
                    device = ManagedDeviceType.DeviceMoway;
                }
                else
                {
                    device = ManagedDeviceType.DeviceThirdparty;
                }
                // The content is passed by reference, so the service may change the local string.
                var result = mLicenseService.GlmDongleUpdateImport(ref szContent, device);
                if (result != ManagedGlmResult.Success)
                {
                    szInfo = mLocService.GetMessage("IDC_ACTIVATE_ERR_UPDATEUSBPAK", "更新数据包写锁失败:") + mLocService.GetErrorMessage(result);
                    mDialogService.ShowError(szInfo, mStrCaption);
                    return;
                }

                szInfo = mLocService.GetMessage("IDC_ACTIVATE_USBLOCK_UPDATE", "USB锁升级成功。");
                mDialogService.ShowMessage(szInfo, mStrCaption);
            }
            catch (IOException)
            {
                szInfo = mLocService.GetMessage("IDC_ACTIVATE_ERR_LICFILE", "读取许可文件内容错误。");
                mDialogService.ShowError(szInfo, mStrCaption);
                return;
            }
        }

        /// <summary>
        /// Rebuilds the borrowed-license list from the licenses stored on this machine; an
        /// enumeration failure leaves it empty.
        /// </summary>
        private void UpdateRentLicense()
        {
            // Cleared first, so the list is never shown with stale rows after a refresh.
            mReturnBorrowedLicenses.Clear();
            // 枚举许可
            ManagedGlmResult eResult = ManagedGlmResult.Success;
            var licInfo = new LicenseInfoArray();
            eResult = mLicenseService.GlmClientEnumLicense(ref licInfo);
            if (eResult != ManagedGlmResult.Success)
            {
                return;
            }
            string licenseProductInfo;
            string licenseProductState;
            string licenseProductFlag;
            // Only licenses with isFromServer set are shown, since only those have a fulfillmentId
            // for the server to take back.
            for (int index = 0; index < licInfo.Count(); index++)
            {
                // 步骤1：排除本地许可，只收集来自许可服务器的借用许可
                if (!licInfo[index].isFromServer)
                {
                    continue;
                }
                // 步骤2：遇到试用许可时结束枚举
                if (licInfo[index].isTrial)
                {
                    // The first server-issued trial license ends the whole scan, so server
                    // licenses listed after it are not shown. updateLocalLicense skips trials
                    // instead.
                    break;
                }
                licenseProductInfo = "";
                int totalFeatureCount = licInfo[index].features.Count();
                // Each feature line is "Product/Edition/Languages/Version"; the edition part
                // disappears when empty, and lines are CRLF-separated. Unlike the local list, the
                // version is the raw number.
                for (int featureIndex = 0; featureIndex < totalFeatureCount; featureIndex++)
                {
                    string _szInfo = mLocService.GetProductName(licInfo[index].features[featureIndex].strProduct!);
                    licenseProductInfo += _szInfo;
                    licenseProductInfo += "/";
                    string _szEdition = mLocService.GetEdition(licInfo[index].features[featureIndex].strEdition!);
                    if (!string.IsNullOrEmpty(_szEdition))
                    {
                        licenseProductInfo += _szEdition;
                        licenseProductInfo += "/";
                    }
                    licenseProductInfo += analysisLanguage(licInfo[index].features[featureIndex].strLanguages!);
                    licenseProductInfo += "/";

                    string _szVersion = licInfo[index].features[featureIndex].nVersion.ToString();
                    licenseProductInfo += _szVersion;

                    if (featureIndex != totalFeatureCount - 1)
                    {
                        licenseProductInfo += "\r\n";
                    }
                }
                // The initial value is always replaced by "Disabled" or "Enabled".
                licenseProductState = "正常";
                if (licInfo[index].isDisabled)
                {
                    licenseProductState = "Disabled";
                }
                else
                {
                    licenseProductState = "Enabled";
                }
                licenseProductFlag = "";
                // The label is chosen from 7 minus trustFlags. For example 7 gives 0 ("Fully
                // Trusted"), 6 gives 1, 5 gives 2 and 3 gives 4. Any other value leaves the flag
                // empty.
                int flagResult = 7 - licInfo[index].trustFlags;
                switch (flagResult)
                {
                    case 1:
                        licenseProductFlag = "**BROKEN**RESTORE";
                        break;
                    case 2:
                        licenseProductFlag = "**BROKEN**HOST";
                        break;
                    case 4:
                        licenseProductFlag = "**BROKEN**TIME";
                        break;
                    case 0:
                        licenseProductFlag = "Fully Trusted";
                        break;
                    default:
                        break;
                }
                // fulfillmentId is what ExecuteReturnBorrowedLicense sends, while licenseCode
                // carries the entitlement ID for display.
                ReturnableLicense info = new ReturnableLicense
                {
                    productVersion = licenseProductInfo,
                    fulfillmentId = licInfo[index].fulfillmentId,
                    licenseCode = licInfo[index].entitlementId,
                    status = licenseProductState,
                    expiryDate = licInfo[index].expirateDate,
                    licenseFlag = licenseProductFlag
                };
                mReturnBorrowedLicenses.Add(info);
            }
        }

        /// <summary>
        /// Rebuilds both local return lists in one enumeration; an enumeration failure leaves both
        /// empty.
        /// </summary>
        private void updateLocalLicense()
        {
            // Both lists are cleared before the query, so the two sub-tabs always show the same
            // set.
            mOnlineReturnableLicenses.Clear();
            mManualReturnableLicenses.Clear();
            var licInfo = new LicenseInfoArray();
            // 枚举许可
            ManagedGlmResult eResult = ManagedGlmResult.Success;
            eResult = mLicenseService.GlmClientEnumLicense(ref licInfo);
            if (eResult != ManagedGlmResult.Success)
            {
                return;
            }
            string licenseProductInfo;
            string licenseProductState;
            string licenseProductFlag;
            for (int index = 0; index < licInfo.Count(); index++) // 遍历每个授权标签
            {
                // 步骤1：排除来自许可服务器的许可（这些许可通过网络租借获得，不在本地返回）
                if (licInfo[index].isFromServer)
                {
                    continue;
                }
                // 步骤2：排除试用许可
                if (licInfo[index].isTrial) { continue; }
                licenseProductInfo = "";

                for (int featureIndex = 0; featureIndex < licInfo[index].features.Count(); featureIndex++)
                {
                    string productDisplayName = mLocService.GetProductName(licInfo[index].features[featureIndex].strProduct!);
                    licenseProductInfo += productDisplayName;
                    licenseProductInfo += "/";
                    string editionDisplayName = mLocService.GetEdition(licInfo[index].features[featureIndex].strEdition!);
                    if (!string.IsNullOrEmpty(editionDisplayName))
                    {
                        licenseProductInfo += editionDisplayName;
                        licenseProductInfo += "/";
                    }
                    licenseProductInfo += analysisLanguage(licInfo[index].features[featureIndex].strLanguages!);
                    licenseProductInfo += "/";

                    // The version is shown through the product's version display, always using
                    // mStrProduct even for features of other products.
                    licenseProductInfo += mConfigService.GetProductVersionDisplay(mStrProduct, licInfo[index].features[featureIndex].nVersion.ToString());
                    if (featureIndex != licInfo[index].features.Count() - 1)
                    {
                        licenseProductInfo += "\r\n";
                    }
                }
                licenseProductState = "正常";
                if (licInfo[index].isDisabled)
                {
                    licenseProductState = "Disabled";
                }
                else
                {
                    licenseProductState = "Enabled";
                }
                licenseProductFlag = "";
                // Same trust-flag mapping as UpdateRentLicense: 7 gives "Fully Trusted", and
                // unmapped results leave the flag empty.
                int flagResult = 7 - licInfo[index].trustFlags;
                switch (flagResult)
                {
                    case 1:
                        licenseProductFlag = "**BROKEN**RESTORE";
                        break;
                    case 2:
                        licenseProductFlag = "**BROKEN**HOST";
                        break;
                    case 4:
                        licenseProductFlag = "**BROKEN**TIME";
                        break;
                    case 0:
                        licenseProductFlag = "Fully Trusted";
                        break;
                    default:
                        break;
                }
                ReturnableLicense info = new ReturnableLicense
                {
                    productVersion = licenseProductInfo,
                    fulfillmentId = licInfo[index].fulfillmentId,
                    licenseCode = licInfo[index].entitlementId,
                    status = licenseProductState,
                    expiryDate = licInfo[index].expirateDate,
                    licenseFlag = licenseProductFlag
                };
                // The same instance goes into both lists, so a change made through one sub-tab
                // shows in the other.
                mOnlineReturnableLicenses.Add(info);
                mManualReturnableLicenses.Add(info);
            }
        }

        /// <summary>
        /// Assigns and raises PropertyChanged only when the value differs under the default
        /// equality comparer; the return value tells the caller whether anything changed.
        /// </summary>
        protected bool SetProperty<T>(ref T field, T value, [CallerMemberName] string? propertyName = null)
        {
            // Setting an equal value returns false with no notification, which is why the tab
            // setters and null-ignoring setters do not re-trigger bindings on repeated values.
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }
    }
}

/*
 * Declares the shared vocabulary for the host's managed interop layer: enums, bit-flag sets,
 * delegate signatures, small interfaces, and fixed-size opaque structs that stand in for native
 * objects. Nothing here runs on its own. Other code passes these types across the managed and
 * native boundary, so their numeric values, byte sizes and marshalling attributes are part of that
 * contract. Flag enums are combined with bitwise OR and tested with AND. Sequential enums keep
 * their implicit values only while member order stays unchanged.
 */
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Runtime;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Solvania.Renvevel.Internal
{
	/// <summary>
	/// Each member is a separate bit, so several can be OR-ed into one mask; BoldFlag | ColorFlag
	/// gives 0x41. The enum has no [Flags] attribute, so ToString on a combined value prints the
	/// number rather than the names.
	/// </summary>
	public enum IPECharFlags
	{
		BoldFlag = 1,
		ItalicFlag = 2,
		UnderlineFlag = 4,
		OverlineFlag = 8,
		FontFlag = 0x10,
		HeightFlag = 0x20,
		ColorFlag = 0x40,
		LanguageFlag = 0x80,
		ObliqueAngleFlag = 0x100,
		WidthScaleFlag = 0x200,
		TrackingFactorFlag = 0x400,
		FlowAlignFlag = 0x800,
	}
	public enum IPECharFlowType
	{
		FlowBase,
		FlowCenter,
		FlowTop,
	}
	public enum IPECallbackType
	{
		IPECallbackUpdateUI,
		IPECallbackEnableUI,
		IPECallbackCreateUI,
		IPECallbackRemoveUI,
		IPECallbackCreateToolbar,
		IPECallbackRemoveToolbar,
	}
	/// <summary>
	/// Values are implicit and count up from IPEUnknownCmd = 0 to IPESetLayerCmd = 46. Inserting or
	/// reordering a member renumbers every member after it.
	/// </summary>
	public enum IPECommands
	{
		IPEUnknownCmd,
		IPESuspendEditorCmd,
		IPEReinstateEditorCmd,
		IPEUndoCmd,
		IPERedoCmd,
		IPEStackCmd,
		IPECloseCmd,
		IPEToggleRulerCmd,
		IPEContextMenuCmd,
		IPESetStyleCmd,
		IPESetFontCmd,
		IPEToggleAnnotativeCmd,
		IPESetTextHeightCmd,
		IPESetColorCmd,
		IPEToggleBoldCmd,
		IPEToggleItalicCmd,
		IPEToggleUnderlineCmd,
		IPEToggleOverlineCmd,
		IPESetObliqueAngleCmd,
		IPESetTrackingFactorCmd,
		IPESetWidthScaleCmd,
		IPEColumnsMenuCmd,
		IPEAttachmentMenuCmd,
		IPELineSpacingMenuCmd,
		IPENumberingMenuCmd,
		IPESymbolMenuCmd,
		IPEParagraphDialogCmd,
		IPEFieldDialogCmd,
		IPESetParagraphAlignmentCmd,
		IPEChangeCaseCmd,
		IPEReplaceContentsCmd,
		IPEInsertMTextCmd,
		IPEToggleDimPrimaryCmd,
		IPEToggleDimAlternateCmd,
		IPEToggleDimUnderlineCmd,
		IPEToggleDimParenthesesCmd,
		IPETweakDimensionCmd,
		IPESetCustomStringCmd,
		IPEInsertCustomStringCmd,
		IPERemoveCustomStringCmd,
		IPEHandleColumnsCmd,
		IPEHandleJustificationCmd,
		IPEHandleLineSpacingCmd,
		IPEHandleSymbolCmd,
		IPEHandleNumberingCmd,
		IPEHandleOptionsCmd,
		IPESetLayerCmd,
	}
	public enum IPEControlIconType
	{
		IPEBoldButtonIcon,
		IPEItalicButtonIcon,
		IPEOverlineButtonIcon,
		IPEUnderlineButtonIcon,
		IPEObliqueAngleSpinnerIcon,
	}
	public enum IPEExitType
	{
		ExitQuit,
		ExitSave,
		ExitSaveAndGoRight,
		ExitSaveAndGoLeft,
		ExitSaveAndGoBelow,
		ExitSaveAndGoAbove,
	}
	public enum IPEColumnCommandType
	{
		IPENoColumnsCommand,
		IPEStaticColumnsCommand,
		IPEDynamicColumnsCommand,
		IPEMoreStaticColumnsCommand,
		IPEInsertColumnBreakCommand,
		IPEColumnSettingsCommand,
	}
	public enum IPELineSpacingCommandType
	{
		IPEMultiLineSpaceCommand,
		IPEMoreLineSpaceCommand,
		IPEClearLineSpaceCommand,
	}
	public enum IPENumberingCommandType
	{
		IPENumberingOffCommand,
		IPENumberingBulletCommand,
		IPENumberingLetterLowCaseCommand,
		IPENumberingLetterUpperCaseCommand,
		IPENumberingNumberedCommand,
		IPENumberingRestartCommand,
		IPENumberingContinueCommand,
		IPENumberingAutoListCommand,
		IPENumberingTabOnlyDelimiterCommand,
		IPENumberingEnabledCommand,
	}
	public enum IPESymbolCommandType
	{
		IPEStandardSymbolCommand,
		IPECustomSymbolCommand,
	}
	public enum IPEOptionsCommandType
	{
		IPEInsertFieldCommand,
		IPEEditFieldCommand,
		IPEUpdateFieldCommand,
		IPEConvertFieldCommand,
		IPEImportTextCommand,
		IPEConvertCustomCommand,
		IPEStackCommand,
		IPEUnstackCommand,
		IPEStackPropertyCommand,
		IPEOpaqueBackgroundCommand,
		IPEParagraphCommand,
		IPEFindReplaceCommand,
		IPEUpperCaseCommand,
		IPELowerCaseCommand,
		IPEAutoCAPSCommand,
		IPECombineParagraphsCommand,
		IPERemoveCharaterFormattingCommand,
		IPERemoveParagraphFormattingCommand,
		IPERemoveAllFormattingCommand,
		IPEBackgroundMaskCommand,
		IPEWYSIWYGCommand,
		IPEShowToolbarCommand,
		IPEShowOptionsCommand,
		IPEShowRulerCommand,
		IPEShowRibbonCommand,
		IPECheckSpellingCommand,
		IPECheckSpellingSettingsCommand,
		IPEDictionariesCommand,
		IPETextHeightlightColorCommand,
		IPENewFeaturesCommand,
		IPEHelpCommand,
		IPEParagraphAlignCommand,
		IPECharaterSetCommand,
	}
	/// <summary>
	/// NumAlignmentTypes is 6, the count of the real alignments before it, so it can size arrays or
	/// bound range checks instead of naming an alignment.
	/// </summary>
	public enum IPEParagraphAlignmentType
	{
		AlignmentDefault,
		AlignmentLeft,
		AlignmentCenter,
		AlignmentRight,
		AlignmentJustify,
		AlignmentDistribute,
		NumAlignmentTypes,
	}
	/// <summary>
	/// Powers of two, so several paragraph attributes can be carried in one int mask;
	/// FirstIndentFlag | AlignmentFlag gives 0x41.
	/// </summary>
	public enum IPEParagraphFlags
	{
		FirstIndentFlag = 1,
		LeftIndentFlag = 2,
		RightIndentFlag = 4,
		SpaceBeforeFlag = 8,
		SpaceAfterFlag = 0x10,
		LineSpacingFlag = 0x20,
		AlignmentFlag = 0x40,
		NumberingFlag = 0x80,
	}
	/// <summary>
	/// NumberingNumTypes is 5, the number of real numbering kinds listed before it.
	/// </summary>
	public enum IPENumberingType
	{
		NumberingOff,
		NumberingBullet,
		NumberingNumber,
		NumberingLetterLower,
		NumberingLetterUpper,
		NumberingNumTypes,
	}
	/// <summary>
	/// NumLineSpacingStyles is 4 and acts as the count sentinel after the four real styles.
	/// </summary>
	public enum IPELineSpacingStyle
	{
		LineSpacingDefault,
		LineSpacingExactly,
		LineSpacingAtLeast,
		LineSpacingMultiple,
		NumLineSpacingStyles,
	}
	/// <summary>
	/// Bits 0x40 and 0x80 are unassigned, so the flag after TableGoAboveFlag jumps to 0x100. Any
	/// new member needs a bit that no existing one uses.
	/// </summary>
	public enum IPETableFlags
	{
		TableSubsequentCellFlag = 1,
		StartInOpaqueBackground = 2,
		TableGoRightFlag = 4,
		TableGoLeftFlag = 8,
		TableGoBelowFlag = 0x10,
		TableGoAboveFlag = 0x20,
		TableFlipFlag = 0x100,
		DisableAutoStackFlag = 0x200,
		SelectAllFlag = 0x400,
		CursorAtEndFlag = 0x800,
		kForceNoUIWhenScript = 0x1000,
	}
	/// <summary>
	/// Members are distinct bits but are not listed in numeric order; SubCommandWall (0x800) sits
	/// between 4 and 8. Compare by value, not by position in the list.
	/// </summary>
	public enum UndoBoundaryEnum
	{
		SubCommandBoundary = 4,
		SubCommandWall = 0x800,
		CommandBoundaryStart = 8,
		CommandBoundaryEnd = 0x10,
	}
	public enum OPMStatus
	{
		OK,
		InvalidProperty,
		InvalidPropertyValue,
		InvalidPropertyType,
		InvalidPropertyCategory,
		Failed,
	}
	public enum HttpMethod
	{
		Get,
		Post,
		Head,
		Put,
		Delete,
	}
	/// <summary>
	/// Bit 0x40 is skipped between ShowButtonBorder and ShowOpaqueImage.
	/// </summary>
	[Flags]
	public enum GroupControlStyles
	{
		ShowChevron = 1,
		ShowButtonForce = 2,
		ShowNonActive = 4,
		ShowNoBorder = 8,
		ShowTransparentButton = 0x10,
		ShowButtonBorder = 0x20,
		ShowOpaqueImage = 0x80,
	}
	[Flags]
	public enum GroupControlEventIndex
	{
		Show,
		Hide,
		ChevronClick,
		TitleButtonClick,
		FocusChange,
		Resize,
	}
	public enum ItemTypeEnum
	{
		kBlock,
		kDrawingAsBlock,
		kDrawing,
		kFolder,
	}
	public enum ConsentStateEnum
	{
		kUnspecified,
		kGranted,
		kRevoked,
		kRevokePending,
	}
	public enum NavisworksFileType
	{
		Aggregate,
		Model,
		Error,
	}
	public enum TableItem
	{
		TableItemInvalid,
		TableItemCell,
		TableItemRow,
		TableItemColumn,
	}
	/// <summary>
	/// Values are explicit and not contiguous, kCancel = 2 and then kYes = 6. Casting a raw int
	/// only gives a named member for 0, 1, 2, 6 or 7.
	/// </summary>
	public enum MessageResultEnum
	{
		kNone,
		kOK,
		kCancel = 2,
		kYes = 6,
		kNo = 7,
	}
	/// <summary>
	/// Explicit values 16, 48 and 64. A cast from any other nonzero int yields an unnamed value.
	/// </summary>
	public enum MessageIconEnum
	{
		kNone,
		kError = 16,
		kWarning = 48,
		kInformation = 64,
	}
	/// <summary>
	/// Value 2 is not named here; kYesNoCancel is 3 and kYesNo is 4.
	/// </summary>
	public enum MessageButtonEnum
	{
		kOK,
		kOKCancel,
		kYesNoCancel = 3,
		kYesNo = 4,
	}
	public enum HPPrinterPlotQuality
	{
		Normal,
		Fast,
		Best,
	}
	public enum LocalServerUsage
	{
		kDisabled,
		kForActivity,
		kForMetaData,
		kForBothActivityAndMetadata,
	}
	public enum ThumbnailGenerateState
	{
		kRaw,
		kRequired,
		kGenerating,
		kGenerated,
	}
	public enum RecentBlockSerializeState
	{
		kInMemory,
		kSerializable,
		kSerializing,
		kSerialized,
		kDeleted,
	}
	public enum OnBoardingStateContextEnum
	{
		kRecent,
		kFavorites,
	}
	/// <summary>
	/// kPreViewValue is pinned to 0, so a default-initialised field of this type reads as
	/// kPreViewValue.
	/// </summary>
	public enum PreviewControlType
	{
		kPreViewValue = 0,
		RibbonItemControl = 1,
		PropertyPaletteControl = 2,
	}
	[Flags]
	public enum OPMModeFlags
	{
		Selection = 1,
		ZeroSelection = 2,
		FromCommand = 4,
		InvokeDialog = 8,
		HatchPattern = 16,
		/// <summary>
		/// InvokeHatchDialog is 0x18, the same bits as InvokeDialog (8) | HatchPattern (16). A test
		/// such as (mode &amp; InvokeDialog) != 0 is therefore also true for it.
		/// </summary>
		InvokeHatchDialog = 0x18,
	}
	public delegate void IPETestingHandler(object sender, IPETestingEventArgs e);
	public delegate void UpdateUIEventHandler(object sender, IPEUpdateUIEventArgs e);
	/// <summary>
	/// Marshals to a native function pointer with the cdecl convention. The delegate instance must
	/// stay referenced for as long as native code may call through the pointer; otherwise the
	/// garbage collector can reclaim it.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate void UiCallback();
	internal interface IRecentDocumentActionCollection
	{
		RecentDocumentAction Add(string id);

		void Clear();

		void Iterate();
	}
	public delegate void FocusChangedEventHandler(GroupControl sender);
	public delegate void GroupResizedEventHandler(GroupControl sender);
	public delegate void GroupControlEventHandler(object sender, EventArgs e);
	/// <summary>
	/// bHidden is marshalled as a single byte rather than the default four-byte Win32 BOOL.
	/// </summary>
	public delegate void HiddenChangedEventHandler(GroupControl sender, [MarshalAs(UnmanagedType.U1)] bool bHidden);
	/// <summary>
	/// Callers work through a handle. OpenFile returns an IntPtr that is then passed to ReadFile
	/// and finally to CloseFile.
	/// </summary>
	public interface INavisworksFileProtocol
	{
		NavisworksFileInfo GetFileInfo(string filename);

		IntPtr OpenFile(string filename);

		void CloseFile(IntPtr filehandle);

		/// <summary>
		/// Reads up to numbytes bytes from offset into the caller-supplied array, which must
		/// already be large enough. The one-byte bool result reports success.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool ReadFile(IntPtr filehandle, ulong offset, ulong numbytes, byte[] bytes);

		/// <summary>
		/// Returns the file's classification and writes a JSON description back through the ref
		/// parameter. The caller's string is replaced, not appended to.
		/// </summary>
		NavisworksFileType GetAggregateInfo(string filename, ref string aggregateJson);
	}
	public interface IPreviewContext
	{
		string Description { get; set; }

		string Name { get; set; }
	}
	public interface IPreviewContextProvider
	{
		ILivePreviewControl GetPreviewControl(string name);

		ILivePreviewRule GetPreviewRule(string name);
	}
	public interface ILivePreviewControl : IPreviewContext
	{
		short PreviewDelay { get; set; }

		string Rule { get; set; }

		PreviewControlType ControlType { get; set; }
	}
	public interface ILivePreviewRule
	{
		/// <summary>
		/// The getter's bool is returned to native callers as one byte.
		/// </summary>
		bool IsPreviewAble
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}
	}
	public interface INavisworksService
	{
		void RegisterFileProtocol(string scheme, INavisworksFileProtocol fileprotocol);
	}
	public interface ICloudPrintingService
	{
		/// <summary>
		/// The login result crosses the boundary as a one-byte bool.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool ShowHPUserLoginDialog();

		HPPrinter[] ListHPPrinters();

		HPPrinterPlotResult PlotHPPrinter(string pdfFilePath, HPPrinter printer, HPPrinterPlotOption option);
	}
	/// <summary>
	/// The Size attribute reserves 24 bytes for a native object that managed code treats as opaque.
	/// The single long field only gives the struct 8-byte alignment and does not describe its
	/// contents, so Size must match the native object.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	[NativeCppClass]
	internal struct stExecutMouseDownParam
	{
		private long _storage;
	}
	/// <summary>
	/// Takes raw pointers, so it can only be invoked from unsafe code, and the pointed-to native
	/// objects must outlive the call.
	/// </summary>
	public unsafe delegate void GetTheAnswerDelegate(GcString* pngFilePath, GcBlockPreviewInfo* previewTaskInfo);
	public delegate void UpdateTitleBarEventHandler();
	public delegate void ThemeChangedEventHandler();
	public delegate void WebMobileRecentDocsCallback(string filePath);
	public delegate void ShareRecentFileCallback(string path, int nAccessTime);
	public delegate void GetSharedRecentFilesCallback(List<SharedRecentFileData> data, int nItems);
	/// <summary>
	/// Returns a one-byte bool to native code.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public delegate bool GetDMFileItemCallback(string filePath, DMFileData fileData);
	public delegate string getBlockSyncFolderFromServerHandler(int A_0);
	public delegate int getConsentStatusHandler(int A_0);
	public delegate void setConsentStatusHandler(int A_0);
	[return: MarshalAs(UnmanagedType.U1)]
	public delegate bool getOnBoardingCompletedHandler();
	public delegate void setOnBoardingCompletedHandler();
	public delegate string getValueAsStringHandler();
	public delegate void setValueAsStringHandler(string val);
	/// <summary>
	/// The handler's return value is the MessageResultEnum reported back to the caller, so it
	/// should be one of that enum's named values.
	/// </summary>
	public delegate MessageResultEnum outputMessageHandler(string A_0, string A_1, MessageIconEnum A_2, MessageButtonEnum A_3);
}
namespace Solvania.Renvevel.Internal.DatabaseServices
{
	/// <summary>
	/// The Wrapper attribute ties this enum to the native enum it names. Member order gives the
	/// values 0 to 3 and must line up with that native enum.
	/// </summary>
	[Wrapper("AcDbBlkParamPropertyDescriptor::UnitsType")]
	public enum UnitsType
	{
		NoUnits,
		Angular,
		Distance,
		Area,
	}
	[Wrapper("AcDbBlockUserParameter::UserParameterType")]
	public enum UserParameterType
	{
		Distance,
		Area,
		Volume,
		Scalar,
		Angle,
		String,
	}
}
namespace Solvania.Renvevel.Internal.PreviousInput
{
	/// <summary>
	/// A bit set of the input kinds a prompt accepts. Bit 0x400 is unassigned, as are 0x200000 and
	/// 0x400000.
	/// </summary>
	[Flags]
	public enum InputModes
	{
		None = 0x0,
		Point = 1,
		Angle = 2,
		Distance = 4,
		Orientation = 8,
		Corner = 0x10,
		ScaleFactor = 0x20,
		String = 0x40,
		kword = 0x80,
		Integer = 0x100,
		Color = 0x200,
		Real = 0x800,
		EntSel = 0x1000,
		Nentsel = 0x2000,
		SSGet = 0x4000,
		Drag = 0x8000,
		Cmd = 0x10000,
		UnknownCmd = 0x20000,
		Vector = 0x40000,
		ScaleFactor2 = 0x80000,
		DynDimGetPoint = 0x100000,
		RawAngle = 0x800000,
		/// <summary>
		/// 0xf87bff contains every flag from Point through SSGet except bit 0x400, plus
		/// ScaleFactor2, DynDimGetPoint, RawAngle and the two unassigned bits 0x200000 and
		/// 0x400000. It leaves out Drag, Cmd, UnknownCmd and Vector.
		/// </summary>
		AllGetInput = 0xf87bff,
	}
	public delegate void InputStringEventHandler(object sender, InputStringEventArgs e);
	/// <summary>
	/// Per-prompt control bits filling the whole 32-bit int, from bit 0 (udBASE) to bit 31
	/// (udXCTL).
	/// </summary>
	[Flags]
	public enum InputControlFlags
	{
		udNONE = 0x0,
		udBASE = 1,
		/// <summary>
		/// udORTHO and udWNOSORT share bit 2, so a value alone cannot tell which one was meant, and
		/// ToString returns only one of the two names.
		/// </summary>
		udORTHO = 2,
		udWNOSORT = 2,
		udNULLOK = 4,
		udKWORD = 8,
		udDRAG = 0x10,
		udSILENTETX = 0x20,
		udCURSOR = 0x40,
		udMSG = 0x80,
		udNOLAST = 0x100,
		udNOLIM = 0x200,
		udOTHER = 0x400,
		udNOZERO = 0x800,
		udNONEG = 0x1000,
		udENTITY = 0x2000,
		udGETZ = 0x4000,
		udNORANGEMSG = 0x8000,
		udNOPFILT = 0x10000,
		udNOOSNAP = 0x20000,
		udFLATCUR = 0x40000,
		udDISPLPT = 0x80000,
		udMSGNUM = 0x100000,
		udNOSMODE = 0x200000,
		ud2DDIST = 0x400000,
		udRESCAN = 0x800000,
		udPOINTUP = 0x1000000,
		udANYBLANK = 0x2000000,
		udFIRSTBLANK = 0x4000000,
		udIGNOREETX = 0x8000000,
		udPOINTOK = 0x10000000,
		udLABELOK = 0x20000000,
		udBKSL = 0x40000000,
		/// <summary>
		/// Bit 31 of an int is the sign bit, so this member equals int.MinValue and any mask that
		/// includes it is negative.
		/// </summary>
		udXCTL = -2147483648,
	}
	public delegate void GetAngleEventHandler(object sender, GetInputEventArgs e);
	public delegate void GetDistanceEventHandler(object sender, GetInputEventArgs e);
	public delegate void GetInputEventHandler(object sender, GetInputEventArgs e);
	public delegate void SelectEventHandler(object sender, EventArgs e);
	public delegate void SelectOperationEventHandler(object sender, SelectOperationEventArgs e);
}
namespace Solvania.Renvevel.Internal.PropertyInspector
{
	/// <summary>
	/// Built-in categories use negative ids from -1 down to -25. Attributes alone is a positive id,
	/// 2941.
	/// </summary>
	public enum PropertyCategoryId
	{
		Nil = -1,
		Misc = -2,
		Font = -3,
		Position = -4,
		Appearance = -5,
		Behavior = -6,
		Data = -7,
		List = -8,
		Text = -9,
		Scale = -10,
		Dde = -11,
		General = -12,
		Mass = -13,
		Pattern = -14,
		DataPoints = -15,
		Mesh = -16,
		ImageAdjust = -17,
		ControlPoints = -18,
		PrimaryUnits = -19,
		AltUnits = -20,
		Fit = -21,
		LinesArrows = -22,
		Tolerances = -23,
		Table = -24,
		Geometry = -25,
		Attributes = 2941,
	}
	public delegate void PropertyInspectorEventHandler(object sender, PropertyInspectorEventArgs e);
	/// <summary>
	/// Each bit names one property attribute, so a mask of these can carry several attributes at
	/// once.
	/// </summary>
	[Wrapper("CPropertyCollectable::InequalityFlags")]
	[Flags]
	public enum PropertyInequalityFlags
	{
		Name = 1,
		PropertyControl = 2,
		IntegralHeight = 4,
		FullView = 8,
		TextColor = 0x10,
		Weight = 0x20,
		Parent = 0x40,
		Enum = 0x80,
		Type = 0x100,
		Disabled = 0x200,
		Ellipses = 0x400,
		ClsidPropPage = 0x800,
		Visible = 0x1000,
	}
	[Wrapper("CCategoryCollectable::InequalityFlags")]
	[Flags]
	public enum CategoryInequalityFlags
	{
		Name = 1,
		Description = 2,
		CategoryCommandButtons = 4,
		CategoryId = 8,
		Weight = 0x10,
		Parent = 0x20,
		Visible = 0x40,
	}
}
namespace Solvania.Renvevel.Internal.Calculator
{
	public delegate void OnInteractiveFunctionPrologEventHandler(FuncPrologEpilogEventArgs e);
	public delegate void OnInteractiveFunctionEpilogEventHandler(FuncPrologEpilogEventArgs e);
	public delegate void OnWriteStringEventHandler(IOStringEventArgs e);
	public delegate void OnGlobalVariableModifiedHandler(GlobalVariableEventArgs e);
	/// <summary>
	/// Implicit values run from VectorType = 0 to NoType = 3, so a default-initialised field reads
	/// as VectorType, not NoType.
	/// </summary>
	public enum ValueTypeEnum
	{
		VectorType,
		RealType,
		IntType,
		NoType,
	}
	/// <summary>
	/// Because None is pinned to -1, Degree takes 0, and so a default-initialised field of this
	/// type reads as Degree, not None.
	/// </summary>
	public enum AngleUnitsEnum
	{
		None = -1,
		Degree,
		DegreeMinSec,
		Grad,
		Radian,
		Surveyor,
	}
	/// <summary>
	/// A mutable value pair of a distance magnitude and its unit type. Being a struct, it is copied
	/// on assignment, so changing a copy leaves the original untouched.
	/// </summary>
	public struct Unit
	{
		public double m_Distance;

		public AcCalCompoundUnit.DistanceBaseUnitType m_DistanceUnitType;
	}
}
namespace Solvania.Renvevel.Internal.Reactors
{
	public delegate void ViewResizeEventHandler(object sender, ViewResizeEventArgs e);
	public delegate void ViewFinalChangeEventHandler(object sender, ViewChangeEventArgs e);
	public delegate void UcsEventHandler(object sender, UcsEventArgs e);
	public delegate void VsESWObjectEventHandler(object sender);
	public delegate void VsESWDictionaryEventHandler(object sender);
	public delegate void OPMObjectFilterEventHandler(object sender, OPMObjectFilterEventArgs e);
	public delegate void IPEEventHandler(object sender, IPEEventArgs e);
	public delegate void TableSubSelectFilterEventHandler(object sender, TableSubSelectFilterEventArgs e);
	public delegate void LoadRibbonEventHandler(object sender, CuiLoadEventArgs e);
	public delegate void WorkspaceRestoreEventHandler(object sender, WorkspaceEventArgs e);
	public delegate void WorkspaceRibbonSaveEventHandler(object sender, WorkspaceEventArgs e);
	public delegate void WorkspaceSettingsSavedEventHandler(object sender, EventArgs e);
	public delegate void ApplicationDocumentFrameChangedEventHandler(object sender, EventArgs e);
	public delegate void ApplicationDockLayoutChangedEventHandler(object sender, EventArgs e);
	public delegate void ApplicationMainWindowMovedEventHandler(object sender, EventArgs e);
	public delegate void ApplicationMainWindowSizedEventHandler(object sender, ApplicationMainWindowStateChangedEventArgs e);
	public delegate void ApplicationMainWindowVisibleChangedEventHandler(object sender, EventArgs e);
}
namespace Solvania.Renvevel.Internal.Windows
{
	public delegate void ClicUiDisplayEventHandler(object sender, ClicUiEventArgs e);
	public delegate void InputCharactersQueuedEventHandler(object sender, InputCharactersQueuedEventArgs e);
	public enum MenuGroupTypeEnum
	{
		Enterprise,
		Main,
		Partial,
	}
}
namespace Solvania.Renvevel.Windows
{
	[Flags]
	public enum PaneStyles
	{
		NoBorders = 1,
		PopOut = 2,
		Stretch = 4,
		Normal = 8,
		Command = 16,
		PopUp = 32,
	}
	[StructLayout(LayoutKind.Sequential, Size = 304)]
	[NativeCppClass]
	internal struct GcMgPalette
	{
		private long _storage;
	}
	/// <summary>
	/// Reserves 1312 bytes. UnsafeValueType marks the struct for the runtime's buffer-overrun
	/// checks when it is placed on the stack.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 1312)]
	[UnsafeValueType]
	[NativeCppClass]
	internal struct GcMgPaletteSet
	{
		private long _storage;
	}
	[StructLayout(LayoutKind.Sequential, Size = 328)]
	[NativeCppClass]
	internal struct GcMgWPFPalette
	{
		private long _storage;
	}
	[StructLayout(LayoutKind.Sequential, Size = 544)]
	[NativeCppClass]
	internal struct GcMgWinformPalette
	{
		private long _storage;
	}
	public enum PaletteSetTitleBarLocation
	{
		Left,
		Right,
	}
	public delegate void PaletteSetStateEventHandler(object sender, PaletteSetStateEventArgs e);
	public delegate void PaletteActivatedEventHandler(object sender, PaletteActivatedEventArgs e);
	public delegate void PaletteAddContextMenuEventHandler(object sender, PaletteAddContextMenuEventArgs e);
	public delegate void PaletteEnterSizeMoveEventHandler(object sender, PaletteEnterSizeMoveEventArgs e);
	public delegate void PalettePersistEventHandler(object sender, PalettePersistEventArgs e);
	public delegate void PaletteSetDestroyEventHandler(object sender, EventArgs e);
	public delegate void PaletteSetFocusedEventHandler(object sender, PaletteSetFocusedEventArgs e);
	public delegate void PaletteSetHelpEventHandler(object sender, PaletteSetHelpEventArgs e);
	public delegate void PaletteSetMoveEventHandler(object sender, PaletteSetMoveEventArgs e);
	public delegate void PaletteSetShowDockBarEventHandler(object sender, PaletteShowDockBarEventArgs e);
	public delegate void PaletteSetSizeEventHandler(object sender, PaletteSetSizeEventArgs e);
	public delegate void PaletteSetTitleBarLocationChangeEventHandler(object sender, EventArgs e);
	/// <summary>
	/// Like the other opaque native structs here, only the declared Size of 64 bytes carries
	/// meaning for managed code.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 64)]
	[NativeCppClass]
	internal struct GcStatusBarItemObj
	{
		private long _storage;
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct IHandleEvents
	{
		private long _storage;
	}
	[StructLayout(LayoutKind.Sequential, Size = 400)]
	[UnsafeValueType]
	[NativeCppClass]
	internal struct CWinFormsControlSite
	{
		private long _storage;
	}
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	[UnsafeValueType]
	[NativeCppClass]
	internal struct CControlCreationInfoEx
	{
		private long _storage;
	}
	[Flags]
	public enum PaletteSetStyles
	{
		ShowAutoHideButton = 2,
		ShowPropertiesMenu = 4,
		ShowCloseButton = 8,
		NameEditable = 0x10,
		Snappable = 0x20,
		ShowTabForSingle = 0x40,
		UsePaletteNameAsTitleForSingle = 0x80,
		SingleRowDock = 0x200,
		Notify = 0x400,
		SingleRowNoVertResize = 0x800,
		SingleColDock = 0x1000,
		NoTitleBar = 0x8000,
		PauseAutoRollupForChildModalDialog = 0x10000,
		EnableAutoRollUp = 0x20000,
		MouseZoomNotify = 0x40000,
	}
	[StructLayout(LayoutKind.Sequential, Size = 40)]
	[NativeCppClass]
	internal struct ContextMenuExtImpl
	{
		private long _storage;
	}
	[StructLayout(LayoutKind.Sequential, Size = 120)]
	[NativeCppClass]
	internal struct OleDropTargetImpl
	{
		private long _storage;
	}
	public delegate void InfoToolbarMoveDelegate();
	public delegate void InfoToolbarResizeTo(int width);
	internal enum ScaleFactorAction
	{
		Scale,
		Restore,
	}
	internal enum ScaleFactorRounding
	{
		None,
		Ceiling,
		Floor,
		RoundAwayFromZero,
		RoundToEven,
		Truncate,
	}
	internal enum ScaleFactorReduction
	{
		Average,
		Max,
		Min,
		X,
		Y,
	}
	[StructLayout(LayoutKind.Sequential, Size = 224)]
	[NativeCppClass]
	internal struct GcTrayItemObj
	{
		private long _storage;
	}
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	[NativeCppClass]
	internal struct GcMgApDocWindowReactor
	{
		private long _storage;
	}
	public delegate void DocumentWindowUpdatedEventHandler(object sender, EventArgs e);
	public delegate void DocumentWindowLoadedEventHandler(object sender, EventArgs e);
	public enum DefaultPane
	{
		ModeMacro,
		CursorCoordinates,
		Snap,
		Grid,
		Ortho,
		Polar,
		ObjectTrack,
		LineWeight,
		PaperModel,
		Paper,
		Model,
		ObjectSnap,
		Float,
		Table,
		Spacer,
		ViewportMaximizePrevious,
		ViewportMaximize,
		ViewportMaximizeNext,
		DynamicInput,
		DynamicUcs,
		LayoutModelIcons,
		ModelIcon,
		LayoutIcon,
		LayoutMoreIcon,
		All,
	}
	[StructLayout(LayoutKind.Sequential, Size = 232)]
	[NativeCppClass]
	internal struct NativeStateBlock
	{
		private long _storage;
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct TrayItemBubbleWindowRef
	{
		private long _storage;
	}
	/// <summary>
	/// The side bits start at 0x1000. None is 0 and can only be tested by equality, because (value
	/// &amp; None) is always 0.
	/// </summary>
	[Flags]
	public enum DockSides
	{
		Left = 0x1000,
		Top = 0x2000,
		Right = 0x4000,
		Bottom = 0x8000,
		None = 0x0,
	}
	public enum IconType
	{
		None,
		Information,
		Critical,
		Warning,
	}
	/// <summary>
	/// Value 4 follows Show = 1; 2 and 3 have no name.
	/// </summary>
	public enum StateEventIndex
	{
		Hide,
		Show,
		ThemeChange = 4,
	}
	/// <summary>
	/// Value 6 has no name; DocumentDeactivated is pinned to 7.
	/// </summary>
	public enum TrayItemBubbleWindowCloseReason
	{
		FailedToCreate,
		NoIcons,
		NoNotifications,
		ClosedByUser,
		TimedOut,
		HyperlinkClicked,
		DocumentDeactivated = 7,
	}
	public delegate void StatusBarMouseDownEventHandler(object sender, StatusBarMouseDownEventArgs e);
	public delegate void TrayItemBubbleWindowClosedEventHandler(object sender, TrayItemBubbleWindowClosedEventArgs e);
}
namespace Solvania.Renvevel.Windows.Data
{
	[Flags]
	public enum AutoCorrectType
	{
		CommandSysvar = 0,
		InternalCommand = 1,
		eAll = CommandSysvar | InternalCommand,
	}
	/// <summary>
	/// Bits 1, 2, 4 and 8 can be OR-ed together, so one value can enable several completion sources
	/// at once.
	/// </summary>
	[Flags]
	public enum CommandCompletionType
	{
		Command = 1,
		Keyword = 2,
		File = 4,
		eSysvarFirst = 8,
	}
	/// <summary>
	/// Reserves 16 bytes of opaque native state; the long field fixes alignment only.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct CColorSettingReactor
	{
		private long _storage;
	}
	public delegate void DisposingEventHandler(object sender, EventArgs e);
	/// <summary>
	/// A factory the caller supplies to build a DataItem from a subentity path and the wrapper
	/// object it is given.
	/// </summary>
	public delegate DataItem DataItemFactoryMethod(FullSubentityPath objId, object wrapper);
}

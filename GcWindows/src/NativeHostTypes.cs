// Placeholders for native host classes and structs this module uses: opaque storage, as the other native placeholders of this module.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Declares opaque 8-byte value types for native host classes, so unsafe code can name them in
/// pointer types such as GcRxClass* and keep pointers to different native classes apart at compile
/// time. Each uses sequential layout, an explicit Size of 8 and one private long, and carries the
/// NativeCppClass metadata attribute. Only two add anything: CHcColorManager nests two enums with
/// no named values, and GcDbObject exposes a static gcdbClass pointer that forwards to Module1 on
/// every read. None has instance members, so their bytes are reached only through pointers, and
/// copying one by value duplicates 8 bytes without native copy or cleanup logic.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct CAdUiQuickStartLink
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct CApplicationReactorImplEx
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct CCategoryCollectable
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct CCollectableObject
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct CCollectionVector
{
    private long value;
}

/// <summary>
/// sizeof(CGcLayoutTabCtrlImp) is 8 in managed code, so any buffer that holds these by value must
/// be sized from that figure; for example, 4 of them occupy 32 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct CGcLayoutTabCtrlImp
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct CGdUiDockControlBar
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct CGdUiPalette
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct CGdUiPaletteSet
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct CGdUiPaletteSetDockSite
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct CGdUiPathname
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct CGdUiTabExtensionManager
{
    private long value;
}

/// <summary>
/// CHECK_LEVEL is declared as a struct, not an enum, so it has no named values and supports no ==
/// operator; code can only copy it, take its address or pass pointers to it.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct CHECK_LEVEL
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct CHcCmdLineEditor
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct CHcCmdLineEditorReactor
{
    private long value;
}

/// <summary>
/// The two enums declared inside CHcColorManager are types scoped by it, not fields, so the struct
/// stays exactly 8 bytes. Outside code refers to them as CHcColorManager.ColorContext and
/// CHcColorManager.ColorElement.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct CHcColorManager
{
    private long value;

    /// <summary>
    /// No named members are declared, so every ColorContext value comes from casting an int, its
    /// default underlying type. default(ColorContext) is 0, and Enum.IsDefined returns false for
    /// every value, including 0.
    /// </summary>
    public enum ColorContext
    {
    }

    /// <summary>
    /// ColorElement has the same shape as ColorContext, but the two are distinct enum types.
    /// Converting one to the other needs an explicit cast, so their values cannot be swapped
    /// silently.
    /// </summary>
    public enum ColorElement
    {
    }
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct CHcPreviewService
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct CHcSessionContext
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct CHcSystem
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct CPreviewStatic
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct CPropertyCollectable
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct DaltaNiaRibbonService
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct DaltaNiaStatusBar
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct DaltaNiaStatusBarService
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct DaltaniaModule
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct EffectivePropertyInfo
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct EffectivePropertyInfoMgr
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcApAutoCompleteList
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcApAutoCorrectList
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcApCommandLineItem
{
    private long value;
}

/// <summary>
/// Value types cannot inherit, so GcApDocWindow and GcApDwgDocWindow are unrelated to the compiler;
/// a pointer to one becomes a pointer to the other only through an explicit cast.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcApDocWindow
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcApDocWindowIterator
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcApDocument
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcApStatusBar
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcApcQueue
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcBaseObjectPtr
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcBlockLibraryList
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcBlockPreviewInfo
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcCalResult
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcCalcContext
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcDMMEPlotProperty
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcDMMNode
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcDMMWideString
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcDMMXMLAttribute
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcDbBackground
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcDbBlkParamPropDescArray
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcDbBlock1PtParameter
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcDbBlock2PtParameter
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcDbBlockElement
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcDbBlockElementEntity
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcDbBlockFlipParameter
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcDbBlockGction
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcDbBlockGctionEntity
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcDbBlockLookupGction
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcDbBlockLookupGctionEntity
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcDbBlockLookupParameter
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcDbBlockParameter
{
    private long value;
}

/// <summary>
/// GcDbBlockTable, GcDbLayerTable and GcDbSymbolTable have no type relationship here. Code that
/// treats one as another must cast pointers explicitly, and the compiler checks nothing about that
/// cast.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcDbBlockTable
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcDbBlockTableIterator
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcDbBlockTableRecord
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcDbBlockUserParameter
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcDbCamera
{
    private long value;
}

/// <summary>
/// GcDbDatabase and GcDbDatabasePtr are separate 8-byte types: a GcDbDatabasePtr value is not a
/// GcDbDatabase*, and moving between them needs an explicit reinterpretation through pointers.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcDbDatabase
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcDbDatabasePtr
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcDbDictionary
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcDbDimData
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcDbDimension
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcDbEntity
{
    private long value;
}

/// <summary>
/// The Eval structs (connectable, expression and graph) have identical layouts, so only their
/// distinct type names keep pointers to them from being mixed up.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcDbEvalConnectable
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcDbEvalExpr
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcDbEvalGraph
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcDbGripData
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcDbLayerTable
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcDbLayerTableRecord
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcDbLookupColumnDesc
{
    private long value;
}

/// <summary>
/// Besides its 8 bytes of storage, GcDbObject carries a static accessor. Static members take no
/// space in instances, so its layout matches every other struct in this file.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcDbObject
{
    private long value;

    /// <summary>
    /// Each read calls Module1.GetObjectClassDescriptor again, because nothing here caches the
    /// result. The property is static and never touches the private value field, and it returns a
    /// raw GcRxClass pointer, so callers need an unsafe context to hold the result.
    /// </summary>
    public static unsafe GcRxClass* gcdbClass => Module1.GetObjectClassDescriptor();
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcDbObjectId
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcDbStub
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcDbSun
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcDbViewport
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcDbViewportTableRecord
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcDiDynamicObject
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcDiExpression
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcDiObjectReactor
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcDiObservableCollection
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcDiObservableEnumCollection
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcDiSysVar
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcEdCommandStruc
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcEdInplaceTextEditorSettings
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcEdLivePreviewContextParameter
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcEditor
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcEditorReactor
{
    private long value;
}

/// <summary>
/// sizeof(GcGePoint3d) is 8 as declared here, and code that allocates or steps through arrays of
/// this type uses that figure; for example, 10 elements span 80 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcGePoint3d
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcGiPointCloudFilter
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcGiToneOperatorParameters
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcGsGraphicsKernel
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcGsView
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcHandleSlotB
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcLayoutIterator
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcMenuGroupData
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcMenuMacroData
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcMgApDocWindowManagerReactor
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcPane
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcProductInfo
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcRxBoxedValue
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcRxDbCoreSvr
{
    private long value;
}

/// <summary>
/// Like the other iterator structs, GcRxMemberIterator copies by value. Two copies made by
/// assignment hold equal bytes but are separate, and writing through a pointer to one leaves the
/// other unchanged.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcRxMemberIterator
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcRxModule
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcRxObjMod
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcRxObject
{
    private long value;
}

/// <summary>
/// Copying a GcRxObjectPtr duplicates its 8 bytes only; no reference count is adjusted on copy or
/// when the copy goes out of scope.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcRxObjectPtr
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcRxPropertyBase
{
    private long value;
}

/// <summary>
/// Equals on two GcRxValue instances follows the default ValueType rules and compares only their 8
/// stored bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcRxValue
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcRxValueType
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcStatusBarItem
{
    private long value;
}

/// <summary>
/// No marshalling conversion is defined for GcString, so it crosses to native code as 8 raw bytes
/// and never as a .NET string.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcString
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcTrayItem
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcTrayItemBubbleWindowControl
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcUITableCellSvr
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcVisualStyleSet
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcXrefSubCommand
{
    private long value;
}

/// <summary>
/// IAcSmEnumComponent is a struct with no methods, so nothing can be invoked on it from C#; a
/// pointer to it can only be stored, compared or passed on.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct IAcSmEnumComponent
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct IPECharState
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct IPEDimState
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct RenderDataReactorImp
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct adlsdkFixedControl
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct adlsdkTemporalControl
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct adlsdkUiElementColors
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct adlsdkUiMenuItem
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct adlsdkUiStyle
{
    private long value;
}

/// <summary>
/// GcApDwgDocWindow duplicates GcApDocWindow's layout exactly, yet the two stay unrelated types for
/// the reasons noted at GcApDocWindow.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcApDwgDocWindow
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcDbSymbolTableIterator
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcDbSymbolTable
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcRxExtendModule
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcMgDataItem
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcCmColor
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcDiColorCollection
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcDataItem
{
    private long value;
}


/// <summary>
/// GcRxClass is the pointee type of GcDbObject.gcdbClass. Having no members, a GcRxClass* can do
/// little in C# beyond being compared, checked for null or passed to other unsafe calls.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GcRxClass
{
    private long value;
}

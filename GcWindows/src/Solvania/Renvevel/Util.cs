/*
 * Static helpers that sit between WPF panels and the drawing database. Layer helpers open a layer
 * record, copy its name, flags and effective colour into a LayerInfo, and write changes back
 * mostly by building command strings that InternalUtils runs after a cancel. Reading a colour in a
 * layout also sets the shared VpIndexGlobalVar override flags, which other code reads afterwards.
 * Transparency helpers convert between 0–90 percent text and alpha bytes, the system-variable
 * wrappers turn failures into defaults, and the tree helpers walk WPF visual or logical trees. The
 * static constructor fills the DPI scale and the popup-root type that GetCursorPos and GetParent
 * depend on.
 */
namespace Solvania.Renvevel {
    using Solvania.Renvevel.Colors;
    using Solvania.Renvevel.DatabaseServices;
    using Solvania.Renvevel.Internal;
    using Solvania.Renvevel.Internal.Windows;
    using Solvania.Renvevel.Ribbon;
    using Solvania.Renvevel.Runtime;
    using Solvania.Renvevel.Windows.Data;
    using System;
    using System.Collections.Concurrent;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    internal static class Util
    {
        /// <summary>
        /// Cache for IsInDesignMode; it is null until the first read and then stays fixed for the
        /// life of the process.
        /// </summary>
        private static bool? mIsInDesignMode;

        public static bool IsInDesignMode
        {
            get
            {
                // The designer check runs once, against a throwaway DependencyObject, so later
                // reads only return the cached value.
                if (!mIsInDesignMode.HasValue)
                {
                    mIsInDesignMode = DesignerProperties.GetIsInDesignMode(new DependencyObject());
                }
                return mIsInDesignMode.Value;
            }
        }

        internal static void UnreferencedParameter(object obj)
        {
        }

        /// <summary>
        /// Reports whether this layer is frozen in the editor's current viewport. It returns false
        /// when there is no document manager, no active document or no current viewport, or when
        /// the id does not open as a Viewport.
        /// </summary>
        public static bool IsVpFrozen(ObjectId id)
        {
            if (Solvania.Renvevel.ApplicationServices.Core.Application.DocumentManager == null)
            {
                return false;
            }
            else
            {
                ApplicationServices.Document doc = Solvania.Renvevel.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                if (doc == null)
                {
                    return false;
                }
                else
                {
                    EditorInput.Editor ed = doc.Editor;

                    if (!ed.CurrentViewportObjectId.IsNull)
                    {
                        // The viewport is opened for write and is paired with CloseDbObject below,
                        // so the frozen state is read into a local before the close.
                        Viewport viewport = Solvania.Renvevel.Internal.InternalUtils.OpenDbObject(ed.CurrentViewportObjectId, OpenMode.ForWrite) as Viewport;
                        if (viewport != null)
                        {
                            bool isFrozenInViewport = viewport.IsLayerFrozenInViewport(id);
                            Solvania.Renvevel.Internal.InternalUtils.CloseDbObject(viewport);

                            return isFrozenInViewport;
                        }
                    }
                    return false;
                }
            }
        }

        //公共方法
        public static String GetRecordName(ObjectId id)
        {
            // Returns the Name of the record when the id opens as a SymbolTableRecord. It returns
            // an empty string when there is no working database or when the object is of another
            // type.
            String recodName = "";
            Database database = HostApplicationServices.WorkingDatabase;
            if (database == null)
            {
                return recodName;
            }
            // The object is opened for read inside a using block, so it is disposed even when the
            // cast fails.
            using (DBObject pDbObj = Solvania.Renvevel.Internal.InternalUtils.OpenDbObject(id, OpenMode.ForRead))
            {
                SymbolTableRecord pStr = pDbObj as SymbolTableRecord;
                if (pStr != null)
                {
                    recodName = pStr.Name;
                }
            }
            return recodName;
        }

        /// <summary>
        /// Overload for data-bound rows: anything that is not an IDataItem gives an empty string,
        /// otherwise the row's ObjectId is looked up by the overload above.
        /// </summary>
        public static String GetRecordName(object item)
        {
            IDataItem iItem = item as IDataItem;
            if (iItem == null)
            {
                return "";
            }

            return GetRecordName(iItem.ObjectId);
        }

        /// <summary>
        /// Builds a LayerInfo snapshot of one layer; with no working database it returns an empty
        /// LayerInfo. Name and flags are copied whenever the id opens as a LayerTableRecord, and
        /// the colour depends on TileMode. When TileMode is true the layer's own colour is used.
        /// Otherwise, with an active document, the current viewport's override colour is used if
        /// the layer has one, or else the layer colour with index colours turned into RGB. It also
        /// rewrites the three static VpIndexGlobalVar flags, so code that reads them must call this
        /// first for the layer it cares about.
        /// </summary>
        public static LayerInfo GetLayerInfo(ObjectId id)
        {
            var layerinfo = new LayerInfo();
            Database database = HostApplicationServices.WorkingDatabase;
            if (database == null)
            {
                return layerinfo;
            }
            using (DBObject annoTableRecord = Solvania.Renvevel.Internal.InternalUtils.OpenDbObject(id, OpenMode.ForRead))
            {
                LayerTableRecord pLTR = annoTableRecord as LayerTableRecord;
                if (pLTR != null)
                {
                    layerinfo.IsOff = pLTR.IsOff;
                    layerinfo.LayerName = pLTR.Name;
                    layerinfo.IsFrozen = pLTR.IsFrozen;
                    layerinfo.IsLocked = pLTR.IsLocked;
                    layerinfo.ObjectId = pLTR.ObjectId;
                    // This opens the current viewport once per call, so filling a list of layers
                    // costs one viewport open per row.
                    layerinfo.IsFrozenInCurrentViewport = IsVpFrozen(layerinfo.ObjectId);
                    // A '|' anywhere in the name marks the layer as IsDepend; nothing else sets
                    // that flag.
                    if (layerinfo.LayerName.Contains("|"))
                    {
                        layerinfo.IsDepend = true;
                    }

                    // With TileMode true no viewport override is consulted: the raw layer colour
                    // is used and all three shared override flags are cleared.
                    if ((bool)database.TileMode == true)
                    {
                        layerinfo.LayerColor = pLTR.Color;
                        VpIndexGlobalVar.IsColorOverridden = false;
                        VpIndexGlobalVar.IsLinetypeOverridden = false;
                        VpIndexGlobalVar.IsLineWeightOverridden = false;
                    }
                    else
                    {
                        if (Solvania.Renvevel.ApplicationServices.Core.Application.DocumentManager != null) //文档打开的情况
                            if (Solvania.Renvevel.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument != null)
                            {
                                ObjectId vportId = Solvania.Renvevel.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.CurrentViewportObjectId;

                                Color ltd_color = pLTR.Color;
                                // The override branch runs only for a non-null viewport id in
                                // which this layer actually has overrides; every other case falls
                                // to the plain layer colour below.
                                if (vportId != ObjectId.Null && pLTR.HasViewportOverrides(vportId))
                                {
                                    ltd_color = pLTR.GetViewportOverrides(vportId).Color;

                                    //获取图层特性是否修改
                                    var prop = pLTR.GetViewportOverrides(vportId);

                                    // The system variable packs R in the low byte, G in the next
                                    // byte and B in the third. For example, 0x00FF8000 gives R 0,
                                    // G 128 and B 255 for the layer text background.
                                    int byPassBackGroundColor = (int)Solvania.Renvevel.ApplicationServices.Application.UIBindings.SystemVariables["VPOVERRIDEBACKGROUNDCOLOR"].Value;
                                    layerinfo.LayerTextBkColor = Color.FromRgb(
                                        (byte)(byPassBackGroundColor & 0xFF),
                                        (byte)((byPassBackGroundColor & 0xFF00) >> 8),
                                        (byte)((byPassBackGroundColor & 0xFF0000) >> 16)
                                    );

                                    // LayerColor takes the override colour when the override
                                    // changes colour, and the layer's own colour otherwise. The
                                    // three flags that follow copy the override's
                                    // colour, linetype and lineweight states for other panels to
                                    // read.
                                    if (prop != null)
                                    {
                                        if (prop.IsColorOverridden)
                                        {
                                            layerinfo.LayerColor = prop.Color;
                                        }
                                        else
                                        {
                                            layerinfo.LayerColor = pLTR.Color;
                                        }
                                    }

                                    if (prop.IsColorOverridden)
                                    {
                                        VpIndexGlobalVar.IsColorOverridden = true;
                                    }
                                    else
                                    {
                                        VpIndexGlobalVar.IsColorOverridden = false;
                                    }


                                    if (prop.IsLinetypeOverridden)
                                    {

                                        VpIndexGlobalVar.IsLinetypeOverridden = true;
                                    }
                                    else
                                    {
                                        VpIndexGlobalVar.IsLinetypeOverridden = false;
                                    }

                                    if (prop.IsLineWeightOverridden)
                                    {

                                        VpIndexGlobalVar.IsLineWeightOverridden = true;
                                    }
                                    else
                                    {
                                        VpIndexGlobalVar.IsLineWeightOverridden = false;
                                    }
                                }
                                else
                                {
                                    // No override applies here, so the flags are cleared and the
                                    // colour comes from the layer itself.
                                    VpIndexGlobalVar.IsColorOverridden = false;
                                    VpIndexGlobalVar.IsLinetypeOverridden = false;
                                    VpIndexGlobalVar.IsLineWeightOverridden = false;

                                    // Index colours are turned into an RGB colour through the
                                    // ribbon interface's gcedGetRGB; all other colours pass
                                    // through unchanged.
                                    if (ltd_color.IsByAci)
                                    {
                                        Int32 nColorIndex = ltd_color.ColorIndex;
                                        RibbonInterface instance = RibbonInterface.Instance;
                                        layerinfo.LayerColor = instance.gcedGetRGB(nColorIndex);
                                    }
                                    else
                                    {
                                        layerinfo.LayerColor = ltd_color;
                                    }
                                }
                            }
                    }
                }
            }
            return layerinfo;
        }

        /// <summary>
        /// Row overload: it returns null for anything that is not an IDataItem. Otherwise it
        /// returns the snapshot above, with Value pointing back at the row and ChangeState set to
        /// true.
        /// </summary>
        public static LayerInfo GetLayerInfo(object item)
        {
            IDataItem iItem = item as IDataItem;
            if (iItem == null)
            {
                return null;
            }

            LayerInfo baseInfo = GetLayerInfo(iItem.ObjectId);
            baseInfo.Value = iItem;
            baseInfo.ChangeState = true;

            return baseInfo;
        }

        /// <summary>
        /// Applies one edited LayerInfo property to the drawing, chosen by IndexName, which matches
        /// the LayerInfo property name. A rename is written straight to the record. Every other
        /// case builds a command string for the layer and runs it before the transaction commits.
        /// It returns false for an invalid id, a record that is not a layer, a freeze of the
        /// current layer, or a viewport freeze with no current viewport. Unknown names and cases
        /// that build no command still return true.
        /// </summary>
        public static bool UpdateLayerStatus(LayerInfo info, string IndexName)
        {
            ObjectId id = info.ObjectId;
            if (id.IsValid == false)
            {
                return false;
            }
            Database database = HostApplicationServices.WorkingDatabase;
            ApplicationServices.Document doc = Solvania.Renvevel.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            // The document lock and the transaction wrap both the record edit and the command run;
            // an early return leaves both using blocks without reaching Commit.
            using (doc.LockDocument())
            {
                using (Transaction trans = doc.TransactionManager.StartTransaction())
                {
                    LayerTableRecord pLTR = trans.GetObject(id, OpenMode.ForWrite) as LayerTableRecord;
                    if (pLTR == null || database == null)
                    {
                        return false;
                    }
                    string cmd = "";
                    switch (IndexName)
                    {
                        case "LayerName":
                            pLTR.Name = info.LayerName;
                            break;
                        case "LayerColor":
                            Color color = null;
                            if (database == null) break;

                            // In a layout whose active viewport has overrides for this layer, the
                            // override is marked colour-overridden and info.LayerColor feeds the
                            // command.
                            if ((bool)database.TileMode)
                            {
                                color = info.LayerColor;
                            }
                            else
                            {
                                if (doc.Editor.ActiveViewportId != ObjectId.Null && pLTR.HasViewportOverrides(doc.Editor.ActiveViewportId))
                                {
                                    var prop = pLTR.GetViewportOverrides(doc.Editor.ActiveViewportId);
                                    prop.IsColorOverridden = true;
                                    color = info.LayerColor;
                                }
                                else
                                {
                                    color = info.LayerColor;
                                }
                            }

                            if (color != null)
                            {
                                // Only the colour index reaches the command. For colour index 1
                                // and layer Walls the string is '_-LAYER _COLOR 1 =Walls followed
                                // by two newlines.
                                cmd = string.Format("'_-LAYER {0} {1} ={2}\n\n", "_COLOR", color.ColorIndex, info.LayerName);
                            }

                            break;
                        case "IsFrozen":

                            if (database == null)
                            {
                                break;
                            }
                            // Freeze and thaw toggle from the record's current IsFrozen, not from
                            // info. The current layer (Clayer) is refused with a message box and a
                            // false result.
                            if (database.Clayer != info.ObjectId)
                            {
                                cmd = string.Format("'_-LAYER {0} ={1}\n\n", pLTR.IsFrozen ? "_THAW" : "_FREEZE", info.LayerName);
                            }
                            else
                            {
                                RibbonInterface.Instance.ShowDalvivoMessagebox("", DalvivoRibbonMessage.Information, 0x00000030);
                                return false;
                            }
                            break;
                        case "IsLocked":
                            // Lock and unlock also toggle from the record's current state rather
                            // than from info.
                            cmd = string.Format("'_-LAYER {0} ={1}\n\n", pLTR.IsLocked ? "_UNLOCK" : "_LOCK", info.LayerName);
                            break;
                        case "IsOff":
                            // When info asks to turn off the current layer, a question box is
                            // shown and the command is sent with a _YES answer line. Any other
                            // layer toggles from the record's IsOff.
                            if (info.IsOff && database != null && database.Clayer == info.ObjectId)
                            {
                                RibbonInterface.Instance.ShowDalvivoMessagebox("", DalvivoRibbonMessage.Question, 0x00000000);
                                cmd = string.Format("'_-LAYER _OFF ={0}\n_YES\n\n", info.LayerName);
                            }
                            else
                            {
                                cmd = string.Format("'_-LAYER {0} ={1}\n\n", pLTR.IsOff ? "_ON" : "_OFF", info.LayerName);
                            }
                            break;
                        case "IsFrozenInCurrentViewport":
                            // A viewport freeze needs a valid current viewport. Unlike the other
                            // cases, the target state is taken from info.IsFrozenInCurrentViewport
                            // instead of being toggled.
                            if (!doc.Editor.CurrentViewportObjectId.IsValid)
                            {
                                return false;
                            }

                            if (info.IsFrozenInCurrentViewport)
                            {
                                cmd = string.Format("'_.VPLAYER _FREEZE\n ={0}\n_CURRENT\n\n", info.LayerName);
                            }
                            else
                            {
                                cmd = string.Format("'_.VPLAYER _THAW\n={0}\n_CURRENT\n\n", info.LayerName);
                            }
                            break;
                        default:
                            break;
                    }
                    //这里有层锁定，不然后台在显示的同时后台执行可能会杀掉会话
                    if (cmd.Length > 0)
                    {
                        //qcad执行Do_Cancel后会退出选择集状态，造成命令行上滤项丢失
                        //cad没有这个会出现一闪而开的对话框
                        Solvania.Renvevel.Internal.InternalUtils.Do_Cancel(false);
                        Solvania.Renvevel.Internal.InternalUtils.Do_Cmd(cmd, false, false, false, false);
                    }
                    // Commit runs even when no command was sent, and that is what keeps a rename
                    // made on the record.
                    trans.Commit();
                }
            }
            return true;
        }


        /// <summary>
        /// Reads a system variable. It returns defaultValue for an empty name, a null value, a
        /// value that is neither a T nor IConvertible, or any exception while reading or
        /// converting. For example, a boxed short 1 read as int is not an int, so it goes through
        /// Convert.ChangeType and comes back as 1.
        /// </summary>
        public static T GetSysVariableSafely<T>(string name, T defaultValue)
        {
            try
            {

                if (string.IsNullOrEmpty(name))
                {
                    return defaultValue;
                }
                else
                {
                    object value = Solvania.Renvevel.ApplicationServices.Core.Application.GetSystemVariable(name);

                    if (value == null)
                    {
                        return defaultValue;
                    }
                    else if (value is T)
                    {
                        return (T)value;
                    }
                    else if (value is IConvertible)
                    {
                        return (T)Convert.ChangeType(value, typeof(T));
                    }
                }
            }
            catch
            {
            }

            return defaultValue;
        }


        /// <summary>
        /// Sets a system variable and reports success; any exception thrown by the set is swallowed
        /// and gives false.
        /// </summary>
        public static bool SetSysVariableSafely(string name, object value)
        {
            try
            {
                Solvania.Renvevel.ApplicationServices.Core.Application.SetSystemVariable(name, value);
                return true;
            }
            catch
            {
            }
            return false;
        }


        /// <summary>
        /// Maps a transparency to its method by testing ByLayer, then ByBlock, then invalid;
        /// anything left over counts as ByAlpha.
        /// </summary>
        internal static TransparencyMethod GetTransparencyEnum(TransparencyItem item)
        {
            if (item.Transparency.IsByLayer)
            {
                return TransparencyMethod.ByLayer;
            }
            else if (item.Transparency.IsByBlock)
            {
                return TransparencyMethod.ByBlock;
            }
            else if (item.Transparency.IsInvalid)
            {
                return TransparencyMethod.ErrorValue;
            }
            else
            {
                return TransparencyMethod.ByAlpha;
            }
        }


        /// <summary>
        /// Turns an alpha byte into a percentage with integer arithmetic: alpha 255 gives 0, alpha
        /// 0 gives 100, and alpha 128 gives (127*100)/255 = 49. ByLayer returns the item's
        /// LayerValue, and every other method returns 0.
        /// </summary>
        internal static double GetTransparencyValue(TransparencyItem item)
        {
            if (item.Transparency.IsByAlpha)
            {
                return ((255 - item.Transparency.Alpha) * 100) / 255;
            }
            else if (item.Transparency.IsByLayer)
            {
                return item.LayerValue;
            }

            return 0;
        }


        internal static TransparencyItem GetTransparencyValue(string value)
        {
            string reservedStringByLayer = Solvania.Renvevel.Runtime.Utilities.GetReservedString(ReservedStringEnumType.ByLayer, true);
            string reservedStringByBlock = Solvania.Renvevel.Runtime.Utilities.GetReservedString(ReservedStringEnumType.ByBlock, true);
            if (string.Compare(value, reservedStringByLayer, true) == 0)
            {
                return new TransparencyItem(new Transparency(TransparencyMethod.ByLayer));
            }
            else if (string.Compare(value, reservedStringByBlock, true) == 0)
            {
                return new TransparencyItem(new Transparency(TransparencyMethod.ByBlock));
            }
            else
            {
                double transValue;
                if (!double.TryParse(value, out transValue) || transValue < 0 || transValue > 90)
                {
                    return new TransparencyItem(new Transparency(TransparencyMethod.ErrorValue), value);
                }
                else
                {
                    // The fraction is dropped before converting: 45.7 becomes 45, giving alpha
                    // (55*255)/100 = 140. Likewise 50 gives alpha 127, which GetTransparencyValue
                    // reads back as 50.
                    int value1 = (int)transValue;
                    return new TransparencyItem(new Transparency((byte)(((100 - value1) * 255) / 100)));
                }
            }
        }

        /// <summary>
        /// ICommand for XAML bindings that runs a stored action. CanExecute ignores its parameter
        /// and only reflects IsEnabled. Execute does not consult it, so disabling the command
        /// depends on the bound control honouring CanExecute.
        /// </summary>
        public sealed class RelayCommand : ICommand
        {
            private readonly Action<object> _Action;
            public static RelayCommand CreateRelayCommand(Action action)
            {
                return new RelayCommand(action);
            }
            public static RelayCommand CreateRelayCommand(Action<object> action)
            {
                return new RelayCommand(action);
            }
            private bool _bIsEnabled = true;

            public RelayCommand(Action action)
            {
                // A parameterless action is wrapped so that Execute can always pass the command
                // parameter, which the wrapper then ignores.
                _Action = (p) => action.Invoke();
            }

            public RelayCommand(Action<object> action)
            {
                _Action = action;
            }

            public bool CanExecute(object parameter)
            {
                return _bIsEnabled;
            }

            public bool IsEnabled
            {
                get { return _bIsEnabled; }
                set
                {
                    // CanExecuteChanged fires only on a real change, so setting the same value
                    // twice raises nothing.
                    if (_bIsEnabled != value)
                    {
                        _bIsEnabled = value;
                        EventHandler eh = this.CanExecuteChanged;
                        if (eh != null)
                        {
                            eh(this, EventArgs.Empty);
                        }
                    }
                }
            }

            public event EventHandler CanExecuteChanged;

            public void Execute(object parameter)
            {
                this._Action(parameter);
            }
        }
        /// <summary>
        /// WPF's PopupRoot type, looked up by name in the static constructor because it is not
        /// public. GetParent compares elements against it.
        /// </summary>
        private static readonly Type _popupRoot;
        /// <summary>
        /// Ratio of device pixels to WPF units, filled once in the static constructor; GetCursorPos
        /// divides by it.
        /// </summary>
        public static readonly System.Windows.Vector DeviceIndependentScale;
        /// <summary>
        /// Walks up the visual tree from child and returns the first element, child included, that
        /// is a T and has the given Name when one is passed.
        /// </summary>
        public static T FindVisualTreeParent<T>(object child, string name = null, DependencyObject top = null) where T : DependencyObject
        {
            return FindInternalParent<T>(child, false, name, top);
        }
        /// <summary>
        /// Shared walk for visual or logical trees. At each step, a T is returned at once when
        /// there is no name filter, and also when its Name matches. Reaching top, whatever its
        /// type, stops the walk with null. The walk also ends with null
        /// at the first element that is not a FrameworkElement, because GetParent returns null
        /// there.
        /// </summary>
        internal static T FindInternalParent<T>(object child, bool logical, string name = null, DependencyObject top = null, bool popupRoot = false)
            where T : DependencyObject
        {
            DependencyObject target = child as DependencyObject;
            while (target != null)
            {
                T parent = target as T;
                if (parent != null)
                {
                    if (string.IsNullOrEmpty(name))
                    {
                        return parent;
                    }
                    FrameworkElement fe = parent as FrameworkElement;
                    if (fe != null && string.Equals(name, fe.Name))
                    {
                        return parent;
                    }
                }
                if (target == top)
                {
                    break;
                }
                target = GetParent(target, logical, popupRoot);
            }
            return null;
        }

        /// <summary>
        /// Parent step for the walk: anything that is not a FrameworkElement ends it. When
        /// popupRoot is set, a PopupRoot instance steps through its Parent property instead of the
        /// tree helpers.
        /// </summary>
        internal static DependencyObject GetParent(DependencyObject obj, bool logical, bool popupRoot = false)
        {
            FrameworkElement child = obj as FrameworkElement;
            if (child == null)
            {
                return null;
            }
            else if (popupRoot && _popupRoot.IsInstanceOfType(child))
            {
                return child.Parent;
            }
            else
            {
                return logical ? LogicalTreeHelper.GetParent(obj) : System.Windows.Media.VisualTreeHelper.GetParent(obj);
            }
        }

        internal static void EnableMTextEditorFocus(bool enable, bool immediatelyFocus = false)
        {
            RibbonInterface.Instance.EnableMTextEditorFocus(enable, immediatelyFocus);
        }

        /// <summary>
        /// Depth-first search below obj, with obj itself excluded. Each child is tested and then
        /// its whole subtree is searched before the next sibling, so a deep match under the first
        /// child wins over a direct match under the second. Names are compared exactly and are
        /// case-sensitive.
        /// </summary>
        public static T FindVisualChild<T>(object obj, string name = null) where T : DependencyObject
        {
            var target = obj as DependencyObject;
            if (target == null)
            {
                return null;
            }
            var count = System.Windows.Media.VisualTreeHelper.GetChildrenCount(target);
            for (var i = 0; i < count; i++)
            {
                var child = System.Windows.Media.VisualTreeHelper.GetChild(target, i);
                if (child != null)
                {
                    var parent = child as T;
                    if (parent != null)
                    {
                        if (string.IsNullOrEmpty(name))
                        {
                            return parent;
                        }
                        var fe = parent as FrameworkElement;
                        if (fe != null && name == fe.Name)
                        {
                            return parent;
                        }
                    }
                }

                var childRes = FindVisualChild<T>(child, name);
                if (childRes != null)
                {
                    return childRes;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the dock client area converted from pixels to WPF units. An area that is empty,
        /// or lacks a positive width and height, gives Rect.Empty; the preview and top-window
        /// variants below follow the same rule.
        /// </summary>
        public static System.Windows.Rect GetDockRect()
        {
            var pixelRect = Internal.Utils.GetDockClientRect();
            if (pixelRect.IsEmpty || pixelRect.Width <= 0 || pixelRect.Height <= 0)
            {
                return System.Windows.Rect.Empty;
            }
            return ThisExpand.Pixel2DIP(pixelRect);
        }

        public static System.Windows.Rect GetPreviewViewRect()
        {
            var pixelRect = InternalUtils.GetPreviewViewRect();
            if (pixelRect.IsEmpty || pixelRect.Width <= 0 || pixelRect.Height <= 0)
            {
                return System.Windows.Rect.Empty;
            }
            return ThisExpand.Pixel2DIP(pixelRect);
        }

        public static System.Windows.Rect GetMTopWindowRect()
        {
            var pixelRect = Internal.Utils.GetMTopClientRect();
            if (pixelRect.IsEmpty || pixelRect.Width <= 0 || pixelRect.Height <= 0)
            {
                return System.Windows.Rect.Empty;
            }
            return ThisExpand.Pixel2DIP(pixelRect);
        }

        /// <summary>
        /// With isUseDpi the pixel position is divided by DeviceIndependentScale. At a scale of
        /// 1.5, a cursor at pixel (300, 150) becomes (200, 100).
        /// </summary>
        public static Point GetCursorPos(bool isUseDpi)
        {
            Point point = NativeMethods.GetCursorPos();
            if (isUseDpi)
            {
                point.X = point.X / DeviceIndependentScale.X;
                point.Y = point.Y / DeviceIndependentScale.Y;
            }
            return point;
        }
        /// <summary>
        /// Returns true only when the foreground window belongs to this process. A null foreground
        /// window, or a GetWindowThreadProcessId result of 0, gives false.
        /// </summary>
        public static bool IsApplicationActive()
        {
            var ptrWnd = Solvania.Internal.Windows.NativeMethods.GetForegroundWindow();
            if (ptrWnd == IntPtr.Zero)
            {
                return false;
            }
            int processId;
            return NativeMethods.GetWindowThreadProcessId(ptrWnd, out processId) != 0 &&
                   processId == System.Diagnostics.Process.GetCurrentProcess().Id;
        }

        public static IntPtr GetForegroundWindow()
        {
            return Solvania.Internal.Windows.NativeMethods.GetForegroundWindow();
        }
        /// <summary>
        /// Returns true only when the text after the '$' is one of the listed codes; an empty
        /// suffix gives false.
        /// </summary>
        private static bool NonSubDimStylePrefix(string sPrefix)
        {
            string[] sNonPrefixes = { "0" /*kDimStyle*/, "2" /*kDimStyleSizeLayout*/, "3" /*kDimStyleLocLayout*/,
                                      "4" /*kDimStyleTextLayout*/, "6" /*kDimStyleFormatLayout*/, "7" /*kDimStyleAnnoScale*/,
                                      "SF" /*kDimStyleTolSuppressForCurrUnit*/, "SH" /*kDimStyleTolSuppressAltUnit*/,
                                      "HC" /*kDimStyleTolControl*/ };
            if (string.IsNullOrEmpty(sPrefix) || !sNonPrefixes.Contains(sPrefix))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Returns true only when the name contains '$', the text after the last '$' is a listed
        /// suffix, and the text before it appears in the DIMSTYLE collection ahead of the full
        /// name. For Standard$0 with Standard listed first, the result is true. If Standard$0 comes
        /// first in the collection, the loop stops and returns false.
        /// </summary>
        public static bool IsSubDimStyle(string sDimName)
        {
            int nLastDash = sDimName.LastIndexOf('$');
            if (nLastDash < 0)
            {
                return false;
            }
            else
            {
                if (!NonSubDimStylePrefix(sDimName.Substring(nLastDash + 1)))
                {
                    return false;
                }
                var sMainName = sDimName.Substring(0, nLastDash);
                foreach (var scValue in Solvania.Renvevel.ApplicationServices.Application.UIBindings.Collections["DIMSTYLE"])
                {
                    INamedValue pValue = scValue as INamedValue;
                    if (pValue != null)
                    {
                        if (string.Equals(pValue.Name, sDimName))
                        {
                            break;
                        }

                        if (string.Equals(pValue.Name, sMainName))
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }


        /// <summary>
        /// Returns true only when there is an active document whose TileMode is off and CVPORT
        /// equals 1. CVPORT is read before TileMode is tested, and the cast expects it to come back
        /// as a short.
        /// </summary>
        public static bool IsInPaperSpace()
        {
            ApplicationServices.DocumentCollection documentManage = Solvania.Renvevel.ApplicationServices.Core.Application.DocumentManager;
            if (documentManage != null && documentManage.MdiActiveDocument != null && documentManage.MdiActiveDocument.Database != null)
            {
                Database database = documentManage.MdiActiveDocument.Database;
                short cvpValue = (short)Solvania.Renvevel.ApplicationServices.Core.Application.GetSystemVariable("CVPORT");
                if (!(bool)database.TileMode && (short)cvpValue == 1)
                {
                    return true;
                }
            }
            return false;
        }

        public static bool WpfDesignMode
        {
            get;
        }

        /// <summary>
        /// Runs before the first use of any Util member. It resolves PopupRoot by name from the
        /// assembly that holds Popup, and reads the device scale unless WpfDesignMode is set, in
        /// which case the scale stays a zero vector.
        /// </summary>
        static Util()
        {
            _popupRoot = typeof(System.Windows.Controls.Primitives.Popup).Assembly.GetType("System.Windows.Controls.Primitives.PopupRoot");
            if (!WpfDesignMode)
            {
                DeviceIndependentScale = Solvania.Renvevel.Windows.Window.GetDeviceIndependentScale(IntPtr.Zero);
            }
            else
            {
                DeviceIndependentScale = new System.Windows.Vector();
            }
        }

    }
}

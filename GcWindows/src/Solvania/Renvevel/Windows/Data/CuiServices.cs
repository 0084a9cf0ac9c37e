/*
 * Converts a customization ribbon item into the native item struct and reports a quick access
 * toolbar change to native code. CuiService is a lazily created single instance whose Init builds
 * one QatServices and fills its converter table. That table is keyed by the short runtime class
 * name of each supported item type. SynQATCuiData picks the converter for an item by that name,
 * lets it fill a stack-allocated CHcRibbonItem, and passes the struct's address with the
 * converter's item type to Module1.SynQATCuiData. Each converter runs the base ConvertItem first
 * for element id and text, then sets the fields its item type carries.
 */
using System;
using System.Collections.Generic;
using System.Runtime;
using System.Runtime.InteropServices;

using Solvania.Renvevel.Customization;
using Solvania.Renvevel.Internal;

namespace Solvania.Renvevel.Windows.Data
{
    // the sigeton service for cui
    public class CuiService : IDisposable
    {
        /// <summary>
        /// Shared instance, created and initialized on the first read of Instance.
        /// </summary>
        private static CuiService mInstance = null;
        private QatServices mQatService = null;
        private CuiService()
        {
            mQatService = null;
        }

        public static CuiService Instance
        {
            get
            {
                // Init runs right after construction, so any instance obtained here already holds
                // a filled QatServices.
                if (mInstance == null)
                {
                    mInstance = new CuiService();
                    mInstance.Init();
                }

                return mInstance;
            }
        }

        public QatServices QatService
        {
            get
            {
                // Null only between construction and Init; through Instance it is always set.
                return mQatService;
            }
        }

        // init the singleton services resource
        internal void Init()
        {
            // The guard keeps a second Init call from replacing the existing QatServices and its
            // table.
            if (mQatService == null)
            {
                mQatService = new QatServices();
                mQatService.InitDic();
            }
            GC.KeepAlive(this);
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    public class QatServices : IDisposable 
    {
        /// <summary>
        /// Maps the Type.Name of a customization item class to its converter; null after Dispose.
        /// </summary>
        protected Dictionary<string, RibbonDataUtil> dataDic = new Dictionary<string, RibbonDataUtil>();
        public QatServices()
        {
        }

        #region IDisposable 成员
        private void Cleanup()
        {
            if (dataDic != null)
            {
                // Clearing before dropping the reference also empties the table for any caller
                // still holding it through Dic.
                dataDic.Clear();
                dataDic = null;
            }
        }
        #endregion

        public void InitDic()
        {
            // Clearing first lets InitDic run again without Add throwing on duplicate keys; the
            // nine entries below are then rebuilt from scratch.
            if (dataDic != null)
            {
                dataDic.Clear();
            }

            dataDic.Add("RibbonButton", new RibbonButtonDataSyn());
            dataDic.Add("RibbonCommandButton", new RibbonCommandButtonDataSyn());
            dataDic.Add("RibbonDataBoundDropDown", new RibbonDataBoundDropDownDataSyn());
            dataDic.Add("RibbonSeparator", new RibbonSeparatorDataSyn());
            dataDic.Add("RibbonToggleButton", new RibbonToggleButtonDataSyn());
            dataDic.Add("RibbonSplitButton", new RibbonSplitButtonDataSyn());
            dataDic.Add("RibbonControl", new RibbonControlDataSyn());
            dataDic.Add("RibbonGalleryControl", new RibbonGalleryControlDataSyn());
            // Keys must equal the runtime class name of the items passed to SynQATCuiData, which
            // need not match the converter's own class name.
            dataDic.Add("QuickAccessToolbarStandardItem", new QATStandardItemDataSyn());
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns the live table, not a copy, so changes made by callers affect later lookups.
        /// </summary>
        public Dictionary<string, RibbonDataUtil> Dic
        {
            get { return dataDic; }
        }

        // hands one item added to or removed from a quick access toolbar on to the native cui data
        public unsafe void SynQATCuiData(string menuGroupName, int index, [MarshalAs(UnmanagedType.U1)]bool isAdd, RibbonItem cusRibbonItem)
        {
            RibbonDataUtil dataUtil;
            // The lookup uses the exact runtime class name without namespace, so a derived item
            // class with another name finds no converter. A miss, a null item or a table cleared
            // by Dispose all return without reaching native code.
            if (dataDic == null || cusRibbonItem == null || !dataDic.TryGetValue(cusRibbonItem.GetType().Name, out dataUtil))
            {
                return;
            }
            // Stack local: its address passed below is valid only until this method returns, so
            // the native side must not keep it after the call.
            CHcRibbonItem ribbonItem;
            dataUtil.ConvertItem(&ribbonItem, cusRibbonItem);
            // Example: a RibbonToggleButton item selects RibbonToggleButtonDataSyn, which copies
            // element id, text and button style, and the native call receives
            // kHcRibbonItemToggleButton as the type.
            Module1.SynQATCuiData(menuGroupName, index, isAdd, dataUtil.Type, &ribbonItem);
            GC.KeepAlive(this);
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            if (disposing)
            {
                Cleanup();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    class RibbonSplitButtonDataSyn : RibbonDataUtil, IDisposable
    {
        public override EHcRibbonItemType Type
        {
            get
            {
                return EHcRibbonItemType.kHcRibbonItemSplitButton;
            }
        }

        public override unsafe void ConvertItem(CHcRibbonItem* ribbonItem, RibbonItem cusRibbonItem)
        {
            base.ConvertItem(ribbonItem, cusRibbonItem);
            RibbonSplitButton splitButton = (RibbonSplitButton)cusRibbonItem;
            // The split button's Command must be non-null; its CommandID becomes the native
            // command text.
            CopyText(ribbonItem->mCommand, splitButton.Command.CommandID);
            ribbonItem->mBehavior = BehaviorConvert(splitButton.Behavior);
            ribbonItem->mListStyle = ListStyleConvert(splitButton.ListStyle);
            ribbonItem->mButtonStyle = ButtonStyleConvert(splitButton.ButtonStyle);
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    class RibbonButtonDataSyn : RibbonDataUtil, IDisposable
    {
        public override EHcRibbonItemType Type
        {
            get
            {
                return EHcRibbonItemType.kHcRibbonItemBtn;
            }
        }

        public override unsafe void ConvertItem(CHcRibbonItem* ribbonItem, RibbonItem cusRibbonItem)
        {
            base.ConvertItem(ribbonItem, cusRibbonItem);
            // The cast relies on the table having chosen this converter by the item's class name.
            ribbonItem->mButtonStyle = ButtonStyleConvert(((RibbonButton)cusRibbonItem).ButtonStyle);
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    class RibbonCommandButtonDataSyn : RibbonDataUtil, IDisposable
    {
        public override EHcRibbonItemType Type
        {
            get
            {
                return EHcRibbonItemType.kHcRibbonItemCmdBtn;
            }
        }

        public override unsafe void ConvertItem(CHcRibbonItem* ribbonItem, RibbonItem cusRibbonItem)
        {
            base.ConvertItem(ribbonItem, cusRibbonItem);
            RibbonCommandButton button = (RibbonCommandButton)cusRibbonItem;
            // For command buttons, the native command text comes from MacroID rather than from a
            // command object.
            CopyText(ribbonItem->mCommand, button.MacroID);
            ribbonItem->mButtonStyle = ButtonStyleConvert(button.ButtonStyle);
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    class RibbonDataBoundDropDownDataSyn : RibbonDataUtil, IDisposable
    {
        public override EHcRibbonItemType Type
        {
            get
            {
                return EHcRibbonItemType.kHcRibbonItemDropDownBtn;
            }
        }

        public override unsafe void ConvertItem(CHcRibbonItem* ribbonItem, RibbonItem cusRibbonItem)
        {
            base.ConvertItem(ribbonItem, cusRibbonItem);
            RibbonDataBoundDropDown dropDown = (RibbonDataBoundDropDown)cusRibbonItem;
            ribbonItem->mListStyle = ListStyleConvert(dropDown.ListStyle);
            ribbonItem->mButtonStyle = ButtonStyleConvert(dropDown.ButtonStyle);
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    class RibbonSeparatorDataSyn : RibbonDataUtil, IDisposable
    {
        public override EHcRibbonItemType Type
        {
            get
            {
                return EHcRibbonItemType.kHcRibbonItemSeparator;
            }
        }

        public override unsafe void ConvertItem(CHcRibbonItem* ribbonItem, RibbonItem cusRibbonItem)
        {
            base.ConvertItem(ribbonItem, cusRibbonItem);
            // Only the separator style is added on top of element id and text.
            ribbonItem->mSeparatorStyle = SeparatorStyleConvert(((RibbonSeparator)cusRibbonItem).SeparatorStyle);
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    class QATStandardItemDataSyn : RibbonDataUtil, IDisposable
    {
        /// <summary>
        /// No ConvertItem override, so only element id and text are filled for this type.
        /// </summary>
        public override EHcRibbonItemType Type
        {
            get
            {
                return EHcRibbonItemType.kHcRibbonItemQAT;
            }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    class RibbonControlDataSyn : RibbonDataUtil, IDisposable
    {
        /// <summary>
        /// No ConvertItem override, so only element id and text are filled for this type.
        /// </summary>
        public override EHcRibbonItemType Type
        {
            get
            {
                return EHcRibbonItemType.kHcRibbonItemControl;
            }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    class RibbonGalleryControlDataSyn : RibbonDataUtil, IDisposable
    {
        public override EHcRibbonItemType Type
        {
            get
            {
                return EHcRibbonItemType.kHcRibbonItemGalleryControl;
            }
        }

        public override unsafe void ConvertItem(CHcRibbonItem* ribbonItem, RibbonItem cusRibbonItem)
        {
            base.ConvertItem(ribbonItem, cusRibbonItem);
            // Only the gallery display mode is added on top of element id and text.
            ribbonItem->mDisplayMode = GalleryDisplayModeConvert(((RibbonGalleryControl)cusRibbonItem).DisplayMode);
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    class RibbonToggleButtonDataSyn : RibbonDataUtil, IDisposable
    {
        public override EHcRibbonItemType Type
        {
            get
            {
                return EHcRibbonItemType.kHcRibbonItemToggleButton;
            }
        }

        public override unsafe void ConvertItem(CHcRibbonItem* ribbonItem, RibbonItem cusRibbonItem)
        {
            base.ConvertItem(ribbonItem, cusRibbonItem);
            ribbonItem->mButtonStyle = ButtonStyleConvert(((RibbonToggleButton)cusRibbonItem).ButtonStyle);
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}

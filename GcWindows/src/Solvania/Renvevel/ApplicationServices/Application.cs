using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Drawing;
#if CSV
using Solvania.Renvevel.Windows.ApplicationServices;
#endif
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Windows.Data;
using Solvania.Renvevel.Internal.Windows;
using Solvania.Renvevel.Internal;
using System.Windows;

namespace Solvania.Renvevel.ApplicationServices
{
    public abstract partial class Application : ApplicationServices.Core.Application
    {
		static DocumentWindowCollection m_docWinMan;
		static Solvania.Renvevel.Windows.Data.DataBindings m_DataBindings;
		static Solvania.Renvevel.Windows.InfoCenter m_InfoCenter;
		
		static EventHandler m_pBeginCustomizationModeEvent;
		static EventHandler m_pEndCustomizationModeEvent;

        static TabbedDialogEventHandler m_DisplayingCustomizeDialogEvent;
        static TabbedDialogEventHandler m_pDisplayingOptionDialogEvent;
        static TabbedDialogEventHandler m_pDisplayingDraftingSettingsDialogEvent;
        static TabbedDialogEventHandler m_pDisplayingCustomizeDialogEvent;
		unsafe static CApplicationReactorImplEx* m_appReactor;
		static bool m_winformsLoaded = false;
		static bool m_wpfLoaded = false;
		static bool m_bCustomizationMode = false;
        unsafe static Application()
        {
			m_bCustomizationMode = false;
			m_docWinMan = new DocumentWindowCollection();
        }

        private Application()
        {

        }


        #region Helper methods
        private static void FireCustomizationModeChangeEvent(bool enterCustomizationMode)
        {
            if (enterCustomizationMode)
                raise_BeginCustomizationMode(null, new EventArgs());
            else
                raise_EndCustomizationMode(null, new EventArgs());
        }
		internal static void CleanUp()
		{
			if( m_DataBindings != null ) {
				var dataBindings = m_DataBindings;
				if (dataBindings != null)
					((IDisposable)dataBindings).Dispose();
				m_DataBindings = null;
			}
		}
        internal unsafe static void addTabs(CGdUiTabExtensionManager* pTabMgr)
        {
        }
        internal unsafe static void addDrawingSettingsDlgTab(CGdUiTabExtensionManager* pTabMgr)
        {
            raise_DisplayingDraftingSettingsDialog(null, new TabbedDialogEventArgs(pTabMgr));
        }
        internal unsafe static void addCustomizeDlgTab(CGdUiTabExtensionManager* pTabMgr)
        {
            raise_DisplayingCustomizeDialog(null, new TabbedDialogEventArgs(pTabMgr));
        }
        internal unsafe static void addOptionsDlgTab(CGdUiTabExtensionManager* pTabMgr)
        {
            raise_DisplayingOptionDialog(null, new TabbedDialogEventArgs(pTabMgr));
        }
        internal static void OnCustomizationModeChange(bool enterCustomizationMode)
        {
            FireCustomizationModeChangeEvent(enterCustomizationMode);
        }
        private static void ThreadExceptionEventHandler(object sender, System.Threading.ThreadExceptionEventArgs e)
        {

        }
        #endregion

        #region Event handlers
        public static event TabbedDialogEventHandler DisplayingCustomizeDialog
        {
            add
            {
                m_pDisplayingCustomizeDialogEvent = (TabbedDialogEventHandler)Delegate.Combine(m_pDisplayingCustomizeDialogEvent, value);
				reactorAddRef(32);
            }
            remove
            {
                m_pDisplayingCustomizeDialogEvent = (TabbedDialogEventHandler)Delegate.Remove(m_pDisplayingCustomizeDialogEvent, value);
                if (null == m_pDisplayingCustomizeDialogEvent)
                    reactorRelease(32);
            }
        }
        protected static void raise_DisplayingCustomizeDialog(object value0, TabbedDialogEventArgs value1)
        {
            if (m_pDisplayingCustomizeDialogEvent != null)
                m_pDisplayingCustomizeDialogEvent(value0, value1);
        }
        public static event TabbedDialogEventHandler DisplayingDraftingSettingsDialog
        {
            add
            {
				m_pDisplayingDraftingSettingsDialogEvent = (TabbedDialogEventHandler)Delegate.Combine(m_pDisplayingDraftingSettingsDialogEvent, value);
                reactorAddRef(16);
            }
            remove
            {
				m_pDisplayingDraftingSettingsDialogEvent = (TabbedDialogEventHandler)Delegate.Remove(m_pDisplayingDraftingSettingsDialogEvent, value);
                if (null == m_pDisplayingDraftingSettingsDialogEvent)
                    reactorRelease(16);
			}
        }
        protected static void raise_DisplayingDraftingSettingsDialog(object value0, TabbedDialogEventArgs value1)
        {
            if (m_pDisplayingDraftingSettingsDialogEvent != null)
                m_pDisplayingDraftingSettingsDialogEvent(value0, value1);
        }
        public static event TabbedDialogEventHandler DisplayingOptionDialog
        {
            add
            {
				m_pDisplayingOptionDialogEvent = (TabbedDialogEventHandler)Delegate.Combine(m_pDisplayingOptionDialogEvent, value);
                reactorAddRef(8);
            }
            remove
            {
                m_pDisplayingOptionDialogEvent = (TabbedDialogEventHandler) Delegate.Remove(m_pDisplayingOptionDialogEvent, value);
                if (null == m_pDisplayingOptionDialogEvent)
                    reactorRelease(8);
			}
        }
        protected static void raise_DisplayingOptionDialog(object value0, TabbedDialogEventArgs value1)
        {
            if (m_pDisplayingOptionDialogEvent != null)
                m_pDisplayingOptionDialogEvent(value0, value1);
        }

        #endregion

        #region Form owner support

        public static void InvokeContextHelp(IntPtr window, int contextId)
        {
        }

        public static void InvokeContextHelp(IntPtr window, int contextId, string helpPrefix)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public static void InvokeContextHelp(IntPtr window, int contextId, string helpPrefix, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public static DialogResult ShowModalDialog(System.Windows.Forms.IWin32Window owner,
                                                        System.Windows.Forms.Form formToShow)
        {
            return ShowModalDialog(owner, formToShow, true);
        }

        public static DialogResult ShowModalDialog(System.Windows.Forms.Form formToShow)
        {
            return Application.ShowModalDialog(null, formToShow);
        }
        public static DialogResult ShowModalDialog(IntPtr owner, Form formToShow)
        {
            return ShowModalDialog(owner, formToShow, true);
        }

        public static void ShowModelessDialog(IWin32Window owner, Form formToShow, bool persistSizeAndPosition)
        {
            if (persistSizeAndPosition)
            {
                formToShow.FormBorderStyle = FormBorderStyle.FixedDialog;
            }
            ShowModelessDialog(owner, formToShow);
        }


        public static void ShowModelessDialog(System.Windows.Forms.Form formToShow)
        {
            Application.ShowModelessDialog(null, formToShow);
        }

        public static void ShowModelessDialog(System.IntPtr owner, System.Windows.Forms.Form formToShow)
        {
            ShowModelessDialog(owner, formToShow, true);
        }

        #endregion

        #region public API
        public static Solvania.Renvevel.Windows.Data.DataBindings UIBindings
        {
            get
            {
                if (m_DataBindings == null)
                {
                    m_DataBindings = new Solvania.Renvevel.Windows.Data.DataBindings();
                }
                return m_DataBindings;
            }
        }
        public static Solvania.Renvevel.Windows.InfoCenter InfoCenter
        {
            get
            {
                if( m_InfoCenter == null ) {
                    m_InfoCenter = new Solvania.Renvevel.Windows.InfoCenter();
				}
				return( m_InfoCenter );
            }
        }

        public static System.Windows.Size ToSystemWindowsSize(System.Drawing.Size point)
        {
            System.Windows.Size rel_point;
            System.Windows.Point abs_point;

            Vector scale = Solvania.Renvevel.Windows.Window.GetDeviceIndependentScale(IntPtr.Zero);

            abs_point = new System.Windows.Point(point.Width / scale.X, point.Height / scale.Y);

            rel_point = new System.Windows.Size(abs_point.X, abs_point.Y);

            return rel_point;
        }

        public static System.Drawing.Size ToSystemDrawingSize(System.Windows.Size point)
        {
            System.Drawing.Size size;
            Vector scale = Solvania.Renvevel.Windows.Window.GetDeviceIndependentScale(IntPtr.Zero);

            var absPoint = new System.Windows.Point(point.Width, point.Height);

            var winFormX = (int)absPoint.X;
            var winFormwidth = (int)(scale.X * winFormX);

            var winFormY = (int)absPoint.Y;
            var winFormheight = (int)(scale.Y * winFormY);

            size = new System.Drawing.Size(winFormwidth, winFormheight);

            return size;
        }

        public static System.Windows.Point ToSystemWindowsPoint(System.Drawing.Point point)
        {
            System.Windows.Point rel_point;
            Vector scale = Solvania.Renvevel.Windows.Window.GetDeviceIndependentScale(IntPtr.Zero);

            rel_point = new System.Windows.Point(point.X / scale.X, point.Y / scale.Y);

            return rel_point;
        }

        public static System.Drawing.Point ToSystemDrawingPoint(System.Windows.Point point)
        {
            System.Drawing.Point abs_point;
            System.Windows.Vector scale = Solvania.Renvevel.Windows.Window.GetDeviceIndependentScale(IntPtr.Zero);

            var winFormX = (int)point.X;
            var winFormwidth = (int)(scale.X * winFormX);

            var winFormY = (int)point.Y;
            var winFormheight = (int)(scale.Y * winFormY);

            abs_point = new System.Drawing.Point(winFormwidth, winFormheight);

            return abs_point;
        }

        public static event EventHandler EndCustomizationMode
        {
            add
            {
                m_pEndCustomizationModeEvent = (EventHandler)Delegate.Combine(m_pEndCustomizationModeEvent, value);
                reactorAddRef(4);
			}
            remove
            {
                m_pEndCustomizationModeEvent = (EventHandler)Delegate.Remove(m_pEndCustomizationModeEvent, value);
                if (null == m_pEndCustomizationModeEvent)
					reactorRelease(4);
			}
        }
        public static void raise_EndCustomizationMode(object sender, EventArgs value)
        {
            if (m_pEndCustomizationModeEvent != null)
                m_pEndCustomizationModeEvent(sender, value);
        }
        public static event EventHandler BeginCustomizationMode
        {
            add
            {
				m_pBeginCustomizationModeEvent = (EventHandler)Delegate.Combine(m_pBeginCustomizationModeEvent, value);
				reactorAddRef(2);
			}
            remove
            {
                m_pBeginCustomizationModeEvent = (EventHandler)Delegate.Remove(m_pBeginCustomizationModeEvent, value);
                if (null == m_pBeginCustomizationModeEvent)
					reactorRelease(2);
			}
        }
        public static void raise_BeginCustomizationMode(object sender, EventArgs value)
        {
            if (m_pBeginCustomizationModeEvent != null)
                m_pBeginCustomizationModeEvent(sender, value);
        }
        public static bool IsInCustomizationMode
        {
            get
            {
                return m_bCustomizationMode;
            }
            set
            {
                if (m_bCustomizationMode != value)
                {
                    m_bCustomizationMode = value;
                    OnCustomizationModeChange(value);
                }
            }
        }
        public static bool DisplayTextScreen
        {
            set
            {
                if (value)
                    Interop.CheckAds(Module1.gcedTextScr());
                else
                    Interop.CheckAds(Module1.gcedGraphScr());
            }
        }
		public static DocumentWindowCollection DocumentWindowCollection
		{
			get
			{
				return m_docWinMan;
			}
		}

		public static void ReloadAllMenus()
		{
			throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
		}

		public static bool SetCurrentWorkspace(string workspacename)
		{
			throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
		}

		public static bool IsConnectEnabled()
		{
			throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
		}

		public static void PostSearchQuery(string searchString)
		{
			throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
		}

		public static void CommitModalWindow(bool commitValue)
		{
			throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
		}
		#endregion
	}
}

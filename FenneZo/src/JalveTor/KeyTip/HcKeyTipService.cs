/*
 * Runs keyboard KeyTip mode on a per-thread singleton. Setting a non-empty KeyTip registers an
 * element, ProcessScoping files registered elements under scopes, and showing a scope adds one
 * adorner per KeyTip. ProcessInputEx takes each key message, drops echoes and pass-through keys,
 * then tries PreProcessInput and, if that does not handle it, PostProcessInput. The state goes
 * from None to Pending on an Alt or VK_LY key down, from Pending to Enabled once KeyTips show, and
 * back to None in LeaveKeyTipMode. Typed characters narrow or match the showing KeyTips. An exact
 * match either pushes a nested scope or raises KeyTipAccessed and ends the mode, and Esc pops one
 * scope.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Threading;
using Solvania.Internal.Windows;
using Solvania.Windows;
using Solvania.Private.Windows;
using Solvania.Private.Windows.AppMenu;
using Solvania.Private.Windows.Ribbon;
using Solvania.Private.Windows.ToolBars;
using System.Diagnostics;
using Key = Solvania.JalveTor.KeyTip.VKey;

namespace Solvania.JalveTor.KeyTip
{
    /// <summary>
    /// Reached only through Current, because the constructor is private. Every static callback
    /// below (OnKeyTipChanged, OnShowingKeyTipChanged, the auto generation callback) therefore
    /// works on the instance of the thread that raised it.
    /// </summary>
    internal class HcKeyTipService
    {
        #region constants

        /// <summary>
        /// Number of single-digit auto generated KeyTips (1 to 9) before
        /// GetNextAutoGenerationKeyTip switches to zero-prefixed values. It also sets how many
        /// descending digits are issued after each prefix.
        /// </summary>
        private const int NonZeroDigitCount = 9;
        #endregion ~constants

        #region fields

        /// <summary>
        /// [ThreadStatic] gives each UI thread its own service. The field starts null on every
        /// thread and Current creates the instance on first use, which is why it has no
        /// initializer.
        /// </summary>
        [ThreadStatic]
        private static HcKeyTipService _current;
        internal bool IsKeyTipEnableMsgReolveByWPF = false;
        #endregion ~fields

        #region constructors

        /// <summary>
        /// State starts at None, so PreProcessInput ignores keys until PostProcessInput sees an
        /// activation key.
        /// </summary>
        private HcKeyTipService()
        {
            State = KeyTipState.None;
        }

        #endregion ~constructors

        #region KeyTips attached property

        #region AttachedProperty

        public static string GetKeyTip(DependencyObject obj)
		{
			if (obj == null)
				throw new ArgumentNullException("obj");
			return (string)obj.GetValue(KeyTipProperty);
		}

		public static void SetKeyTip(DependencyObject obj, string value)
		{
			if (obj == null)
				throw new ArgumentNullException("obj");
			obj.SetValue(KeyTipProperty, value);
		}

		/// <summary>
		/// Every change runs OnKeyTipChanged, which is how an element becomes known to the service.
		/// During matching the value is read live through GetKeyTip, so changing one non-empty
		/// KeyTip to another needs no new registration.
		/// </summary>
		public static readonly DependencyProperty KeyTipProperty = DependencyProperty.RegisterAttached(
			"KeyTip", typeof(string), typeof(HcKeyTipService),
			new FrameworkPropertyMetadata((string)null, new PropertyChangedCallback(OnKeyTipChanged))
		);

        /// <summary>
        /// OnKeyTipChanged
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void OnKeyTipChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Registers an element the first time it gets a non-empty KeyTip; emptying the value
            // later does not unregister it. Tab elements are filed at once so the active tab is
            // known early. Other elements wait in _toBeScopedElements until the next
            // ProcessScoping, which runs when the mode starts or a scope is shown. Exceptions are
            // only traced, so a failed registration never escapes the property setter.
            try
            {
                // Entries whose item container was detached are purged first, so stale containers
                // are gone before this element is added.
                Current.ClearInvalidElements();

                // The element must have a non-empty value, must not be a RibbonPanelTitleControl
                // whose SliderOutMaskVisibility is false at this moment, and must not already be
                // in _allElements, so each element is added at most once.
                if (
                    !String.IsNullOrEmpty((string)e.NewValue)
                    &&
                    !(
                        d is RibbonPanelTitleControl
                        &&
                        !((RibbonPanelTitleControl)d).SliderOutMaskVisibility
                    )

                    &&
                    !Current._allElements.Contains(d)
                )
                {
                   // The element goes into both sets. _allElements makes it a possible parent
                   // scope for FindScopeInAllElements, and _toBeScopedElements queues it for
                   // filing under a scope.
                   Current._allElements.Add(d);
                   Current._toBeScopedElements.Add(d);

                   // Tab buttons are filed right away so _currentActivedTab can be found before
                   // ProcessNextLevelElementsToTab, which files panel elements under that tab.
                   if (RibbonHelper.ExistsInTab(d))
                   {
                       // Must run before ProcessTabElements. It records the tab's visual root and
                       // creates the virtual root's set, which ProcessTabElements indexes
                       // directly.
                       Current.UpdateRootScope(d);

                       Current.ProcessTabElements();

                       // The active tab is looked up again when none is known yet, or when
                       // ProcessTabElements saw an active tab button other than the remembered one
                       // (for example a new button for the same tab). The flag is cleared only
                       // after that lookup.
                       if (Current._currentActivedTab == null || Current._isNeedUpdateActiveTab)
                       {

                           Current.UpdateCurrentActivedTab();

                           Current._isNeedUpdateActiveTab = false;
                       }
                   }
                   else //the current active tab item button is no longer active
                   {
                       // For a non-tab element, the remembered active tab may be stale. When its
                       // RibbonTab is no longer active, a full ProcessScoping runs first so that
                       // pending tab buttons are in the virtual root set, where
                       // UpdateCurrentActivedTab searches.
                       if (Current._currentActivedTab is RibbonTabItemButton activeTab
                           && activeTab.DataContext is RibbonTab tabItem
                           && !tabItem.IsActive)
                       {
                           Current.ProcessScoping();

                           Current.UpdateCurrentActivedTab();
                       }
                       
                   }
                }

            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceError(ex.Message);
            }
        }

        /// <summary>
        /// Scans the virtual root set for the first RibbonTabItemButton whose RibbonTab is active
        /// and stores it in _currentActivedTab. It returns false and leaves the stored tab
        /// unchanged when the virtual root set does not exist yet, when no active tab button is in
        /// it, or when the scan throws.
        /// </summary>
        private bool UpdateCurrentActivedTab()
        {
            bool bFind;
            try
            {
                if (_virtualRootScope == null
                    || !_scopeToElementMap.ContainsKey(_virtualRootScope))
                {
                    return false;
                }

                bFind = false;

                // The first active tab button in set order wins; the loop stops there.
                foreach (DependencyObject d in _scopeToElementMap[_virtualRootScope])
                {
                    if (d is RibbonTabItemButton b
                        && 
                        b.DataContext is RibbonTab tabItemData
                        && tabItemData.IsActive)
                    {
                        _currentActivedTab = d;
                        bFind = true;
                        break;
                    } 
                }//foreach

            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceError(ex.Message);
                return false;
            }

            return bFind;
        }
        
        /// <summary>
        /// Removes elements whose DataContext is BindingOperations.DisconnectedSource, the value
        /// WPF gives an item container after it is detached from its items control. Elements that
        /// are not FrameworkElements are always kept.
        /// </summary>
        private void ClearInvalidElement(WeakHashSet<DependencyObject> elements)
        {
            WeakHashSet<DependencyObject> invalidList = new WeakHashSet<DependencyObject>();

            foreach (var element in elements)
            {
                if (element is FrameworkElement f)
                {
                    if (f.DataContext != null
                        && f.DataContext == BindingOperations.DisconnectedSource)
                    {
                        invalidList.Add(element);
                    }
                }
                
            } //foreach

            // Matches are removed only after the scan, so the set is not changed while it is being
            // enumerated.
            foreach (var item in invalidList)
            {
                elements.Remove(item);
            }
        }

        /// <summary>
        /// Purges every set the service keeps: the registration set, the pending set, the showing
        /// set and each scope's member set.
        /// </summary>
        private void ClearInvalidElements()
        {
            ClearInvalidElement(_allElements);
            ClearInvalidElement(_toBeScopedElements);
            ClearInvalidElement(_currentActiveKeyTipElements);

            // Only the members of each scope are purged; the scope keys themselves stay in the map
            // even if the key element was detached.
            foreach (var scope in _scopeToElementMap.Keys)
            {
                ClearInvalidElement(_scopeToElementMap[scope]);
            }

            // The active tab is dropped when its own container was detached. This makes
            // _currentActivedTab null, which tells OnKeyTipChanged to run UpdateCurrentActivedTab
            // again.
            if (_currentActivedTab != null
                && _currentActivedTab is FrameworkElement fe
                && fe.DataContext == BindingOperations.DisconnectedSource )
            {
                _currentActivedTab = null;
            }
        }
        #endregion ~AttachedProperty

        #region KeyTipStyle AttachedProperty

        public static Style GetKeyTipStyle(DependencyObject element)
		{
			if (element == null)
				throw new ArgumentNullException("element");
			return (Style)element.GetValue(KeyTipStyleProperty);
		}

		public static void SetKeyTipStyle(DependencyObject element, Style value)
		{
			if (element == null)
				throw new ArgumentNullException("element");
			element.SetValue(KeyTipStyleProperty, value);
		}

		/// <summary>
		/// Registered with no change callback, so setting a KeyTipStyle does not register the
		/// element for KeyTips.
		/// </summary>
		public static readonly DependencyProperty KeyTipStyleProperty = DependencyProperty.RegisterAttached(
			"KeyTipStyle", typeof(Style), typeof(HcKeyTipService),
			new FrameworkPropertyMetadata((PropertyChangedCallback)null)
		);
        #endregion ~KeyTipStyle AttachedProperty

        #endregion ~KeyTips attached property
        #region properties

        /// <summary>
        /// key tip service.
        /// </summary>
        public static HcKeyTipService Current
        {
            // Creates the calling thread's instance on first use. Static callbacks call Current
            // repeatedly and all reach the same object on one thread.
            get
            {
                if (_current == null)
                    _current = new HcKeyTipService();
                return _current;
            }
        }


		/// <summary>
		/// Gets the current key tip state.
		/// </summary>
		internal KeyTipState State
        {
            // Only the constructor, EnterKeyTipMode, ShowKeyTips and Reset assign the state.
            get;
            private set;
        }
        #endregion ~properties

        #region key message preprocession

        /// <summary>
        /// Determines whether the key message (<see cref="MSG"/>) is a key tip activation message.
        /// </summary>
        /// <param name="msg">The key message.</param>
        /// <returns>A Boolean value that indicates whether the key message is a key tip activation message.</returns>
        internal bool IsKeyTipKey(ref MSG msg)
        {
            // wParam is read as a virtual key code (Key is an alias of VKey). Alt or VK_LY counts
            // only when neither Shift nor Ctrl is held, and this is checked with the live
            // Keyboard.Modifiers rather than the message, so Shift+Alt or Ctrl+Alt does not start
            // KeyTip mode.
            Key key = (Key)msg.wParam.ToInt32();
            bool result = (key == Key.VK_MENU || key == Key.VK_LY)
                          && (Keyboard.Modifiers & ModifierKeys.Shift) != ModifierKeys.Shift
                          && (Keyboard.Modifiers & ModifierKeys.Control) != ModifierKeys.Control;

            return result;
        }

        /// <summary>
        /// The last key down or character message kind and key code seen by FilterKeyTipMsg, used
        /// to pair a key down with the character message that follows it. These are plain statics,
        /// unlike _current.
        /// </summary>
        private static MsgType lastMsgType = MsgType.WM_NONE;
        private static Key lastKey = Key.VK_NONE;

        /// <summary>
        /// Set after an exact match that ends the mode. While it is true, ProcessInputEx hands
        /// every key message back unhandled, so the rest of the accessing key's messages reach the
        /// window normally.
        /// </summary>
        private static bool _readyToExit = false;

        /// <summary>
        /// Determines whether the key message (<see cref="MSG"/>) is a key message that is related to KeyTip.
        /// </summary>
        /// <param name="msg">The key message.</param>
        /// <returns>A Boolean value that indicates whether the key message is a key tip related message.</returns>
        private bool IsKeyTipMsg(ref MSG msg)
        {
            // Only the keyboard message kinds listed here pass; WM_KEYFIRST is used as the key
            // down message throughout this class. Any other message makes ProcessInputEx and
            // IsNeedProcessFirst return false at once.
            MsgType msgType = (MsgType)msg.message;

            bool result = false;

            switch (msgType)
            {
                case MsgType.WM_KEYFIRST:
                case MsgType.WM_KEYUP:
                case MsgType.WM_SYSKEYDOWN:
                case MsgType.WM_SYSKEYUP:
                case MsgType.WM_CHAR:
                    result = true;
                    break;
                default:
                    break;
            }

            return result;
        }

        /// <summary>
        /// Filters the character message that follows the key down message of the same key while KeyTips are shown.
        /// </summary>
        private bool FilterKeyTipMsg(ref MSG msg)
        {
            // Pairs a key down with the character message that follows it. Only key down and
            // character messages are looked at, so a key up arriving between them leaves the
            // recorded pair alone.
            try
            {
                MsgType msgType = (MsgType)msg.message;
                // Every other kind of message returns here without touching the record.
                if (msgType != MsgType.WM_KEYFIRST && msgType != MsgType.WM_CHAR)
                    return false;

                Key key = (Key)msg.wParam.ToInt32();

                // While KeyTips are showing, a character message that directly follows a key down
                // is swallowed when its code equals the key down's code or that code plus 32 (97 -
                // 65). For example, key down 66 followed by character 98 is dropped, since
                // PreProcessInput already matched the key down.
                if (Current.State == KeyTipState.Enabled
                    && HcKeyTipService.lastMsgType == MsgType.WM_KEYFIRST
                    && msgType == MsgType.WM_CHAR
                    && (key == HcKeyTipService.lastKey || (int)key == (int)HcKeyTipService.lastKey + 97 - 65) )
                {
                    //the character message of an already handled key down
                    HcKeyTipService.lastMsgType = MsgType.WM_NONE;
                    HcKeyTipService.lastKey = Key.VK_NONE;

                    return true;
                }
                else
                {
                    // Any other key down or character message becomes the new record, whether or
                    // not the service handles it. After a swallow the record is cleared, so at
                    // most one character message is dropped per key down.
                    HcKeyTipService.lastMsgType = msgType;
                    HcKeyTipService.lastKey = key;
                    return false;
                }
            }
            catch(Exception ex)
            {
                Trace.TraceError(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Pre-processes input of the key message (<see cref="MSG"/>).
        /// </summary>
        /// <param name="msg">The key message.</param>
        /// <returns>Returns true if the input is handled; otherwise returns false.</returns>
        private bool PreProcessInput(ref MSG msg)
        {
            // Acts only while the mode is on (Pending or Enabled); in state None it returns false
            // and PostProcessInput gets the message. Routing: a system key up of the activation
            // key or Tab is handled first, Ctrl down ends the mode, character messages and digit
            // or letter key downs go to OnPreviewTextInput, and any other key down goes to
            // OnPreviewKeyDown.
            bool result = false;
            try
            {
                if (State == KeyTipState.None)
                {
                    return result;
                }

                MsgType msgType = (MsgType)msg.message;
                if (msgType == MsgType.WM_SYSKEYUP)
                {
                    // When Alt key is released, the main window will get WM_SYSKEYUP message instead of WM_KEYUP message.
                    if (IsKeyTipKey(ref msg))
                    {
                        result = OnPreviewKeyTipKeyUp(ref msg);
                    }
                    else if (msg.wParam.ToInt32() == 0x09) // Tab
                    {
                        // With the application menu open, the Tab release is left unhandled and
                        // the mode continues.
                        if (!ComponentManager.AppMenu.IsOpen)
                        {
                            // Handle Tab key to go to following item.
                            LeaveKeyTipMode();
                            result = true;
                        }
                    }
                }

                // This runs after the system key up branch. A system key up matches none of these
                // tests, so the result from above is kept. Ctrl pressed in the mode ends it, in
                // line with IsKeyTipKey refusing Alt while Ctrl is held.
                if (msgType == MsgType.WM_KEYFIRST && msg.wParam.ToInt32() == 0x11) // Ctrl
                {
                    LeaveKeyTipMode();
                    result = true;
                }
                else if (msgType == MsgType.WM_CHAR
                    || (msgType == MsgType.WM_KEYFIRST && IsKeyTipCharKey(ref msg))
                    || (msgType == MsgType.WM_SYSKEYDOWN && IsKeyTipCharKey(ref msg)))
                {
                    // A digit or letter reaches this call twice, once as a key down and once as a
                    // character message. FilterKeyTipMsg drops the character message after a
                    // handled key down while Enabled, so one press is matched once. A Pending
                    // press becomes Enabled here before its character message arrives.
                    result = OnPreviewTextInput(ref msg);
                }
                else if (msgType == MsgType.WM_KEYFIRST || msgType == MsgType.WM_SYSKEYDOWN)
                {
                    // Non-character keys such as Esc, arrows, Tab or the Windows keys go to
                    // OnPreviewKeyDown; anything it leaves unhandled falls through to
                    // PostProcessInput.
                    result = OnPreviewKeyDown(ref msg);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceError(ex.Message);
                return false;
            }

            return result;
        }

		/// <summary>
		/// Determines whether the message is a KeyTip activation message or KeyTip mode expiration message.
		/// </summary>
		/// <param name="msg">The message to process.</param>
		/// <returns>true if the message is a KeyTip activation or KeyTip expiration message; otherwise, false.</returns>
		internal bool IsNeedProcessFirst(MSG msg)
        {
            // check whether it is a KeyTip related message.
            if (!IsKeyTipMsg(ref msg))
            {
                // Non-keyboard messages never need the service first.
                return false;
            }

            // If keytip is shown, it should always process the message first to determine which KeyTip is Actived.
            if (Current.State == KeyTipState.Enabled && msg.wParam != (int)Key.VK_F10)
            {
                // While KeyTips are showing, every key except F10 goes to the service before the
                // focused control, so typed characters are matched before they can be typed into a
                // field.
                return true;
            }

            // Alt or F10 should show KeyTips even when an MFC edit control or a ribbon popup has the focus.
            if (msg.wParam == (int)Key.VK_MENU || msg.wParam == (int)Key.VK_F10)
            {
                // Alt or F10 is claimed early only when the target window is accepted by
                // NativeMethods.IsMfcEditControl, or when HavePopup finds an open Popup anywhere
                // under the ribbon.
                if (msg.hwnd != IntPtr.Zero && NativeMethods.IsMfcEditControl(msg.hwnd))
                {
                    // If an MFC Edit is active, then the mainframe response to Alt key.
                    return true;
                }
                else if(ComponentManager.Ribbon!=null && HavePopup(ComponentManager.Ribbon) )
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Check if the depencyObject have show a Popup
        /// </summary>
        internal bool HavePopup(DependencyObject depencyObject)
        {
            // Depth-first walk of the visual children, returning at the first open Popup. It runs
            // for Alt or F10 whenever KeyTips are not showing, and for F10 even when they are, so
            // its cost grows with the size of the ribbon's visual tree.
            if (depencyObject is Popup && ((Popup)depencyObject).IsOpen ==true)
            {
                return true;
            }
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(depencyObject); i++)
            {
                var dob = VisualTreeHelper.GetChild(depencyObject, i);
                if (this.HavePopup(dob))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Post-processes input of the key message (<see cref="MSG"/>).
        /// </summary>
        /// <param name="msg">The key message.</param>
        /// <returns>Returns true if the input is handled; otherwise returns false.</returns>
        private bool PostProcessInput(ref MSG msg)
        {
            // Receives a message only when PreProcessInput left it unhandled. In state None, an
            // activation key down enters the mode; once in the mode, only Esc is handled here.
            bool result = false;
            try
            {

                MsgType msgType = (MsgType)msg.message;
                if (msgType == MsgType.WM_SYSKEYDOWN || msgType == MsgType.WM_KEYFIRST)
                {
                    // The activation key starts the mode only from None, so a second press while
                    // the mode is on is handled earlier by OnPreviewKeyDown as a closing key.
                    if (IsKeyTipKey(ref msg) && State == KeyTipState.None)
                    {
                        // If an application menu is open, then KeyTip should be hide.
                        result = !ComponentManager.AppMenu.IsOpen && OnKeyTipKeyDown(ref msg);
                    }
                    else if (State != KeyTipState.None)
                    {
                        // Esc reaches this point because OnPreviewKeyDown leaves it unhandled.
                        if (msg.wParam.ToInt32() == 0x1B) // Esc
                        {
                            result = OnEscapeKeyDown(ref msg);
                        }
                    }
                }
                else if (msgType == MsgType.WM_SYSKEYUP)
                {
                    // The activation key's system key up is swallowed in state None. For example,
                    // after Alt closes showing KeyTips through OnPreviewKeyDown, its release lands
                    // here.
                    if (IsKeyTipKey(ref msg) && State == KeyTipState.None)
                    {
                        result = true;
                    }
                }

            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceError(ex.Message);
                return false;
            }

            return result;
        }
        #endregion ~key message preprocession

        #region scoping

        /// <summary>
        /// Maps each scope to the elements whose KeyTips show when that scope is entered. A scope
        /// can be the virtual root, a tab button, the overflow button, a panel part, an application
        /// menu button or a registered ancestor. One element can sit in several sets, for example a
        /// panel element under both its panel title and the active tab button.
        /// </summary>
        private WeakDictionary<DependencyObject, WeakHashSet<DependencyObject>> _scopeToElementMap = new WeakDictionary<DependencyObject, WeakHashSet<DependencyObject>>();
        /// <summary>
        /// Registered elements not yet filed under a scope. Each Process step removes what it
        /// files, and leftovers wait for the next ProcessScoping.
        /// </summary>
        private WeakHashSet<DependencyObject> _toBeScopedElements = new WeakHashSet<DependencyObject>();
        /// <summary>
        /// Every registered element. It stops FindScopeInAllElements at the nearest registered
        /// ancestor and is scanned by IsMatchTabByPanelOpen for open drop downs. It survives
        /// LeaveKeyTipMode, except for auto generated entries.
        /// </summary>
        private WeakHashSet<DependencyObject> _allElements = new WeakHashSet<DependencyObject>();
        /// <summary>
        /// Elements whose KeyTip is currently shown, filled by OnShowingKeyTipChanged. This is the
        /// candidate set for FindKeyTipMatches and is narrowed by each partial match.
        /// </summary>
        private WeakHashSet<DependencyObject> _currentActiveKeyTipElements = new WeakHashSet<DependencyObject>();

        /// <summary>
        /// Scopes entered in this session, innermost on top. ShowKeyTipsForScope pushes and
        /// PopKeyTipScope pops, and _currentGlobalScope is kept equal to the top after each change.
        /// </summary>
        private Stack<DependencyObject> _scopeStack = new Stack<DependencyObject>();
        /// <summary>
        /// A bare DependencyObject outside any tree, used only as the key of the top-level scope.
        /// That scope holds tabs, the overflow button, visible quick access toolbar items and
        /// application menu elements.
        /// </summary>
        private DependencyObject _virtualRootScope = new DependencyObject();
        /// <summary>
        /// Visual roots recorded by UpdateRootScope. FindScopeInAllElements stops at them, and
        /// ProcessVisualElements never uses one as a scope.
        /// </summary>
        private WeakHashSet<DependencyObject> _rootScopes = new WeakHashSet<DependencyObject>();
        /// <summary>
        /// The scope whose KeyTips are showing, null outside the mode. OnEscapeKeyDown compares it
        /// with the virtual root to choose between leaving the mode and popping a scope.
        /// </summary>
        private DependencyObject _currentGlobalScope = null;

        /// <summary>
        /// The tab item button of the active tab.
        /// </summary>
        private DependencyObject _currentActivedTab = null;

        /// <summary>
        /// For KeyTip matchings of the tabs inside tab overflow popup
        /// </summary>
        private DependencyObject _tabOverflowButton = null;

        /// <summary>
        /// Characters typed so far toward a multi-character KeyTip. OnKeyTipPartialMatch sets it
        /// and OnPreviewTextInput prepends it, so a prefix "Y" plus a typed "2" is matched as "Y2".
        /// It is cleared on an exact match, a pop and a reset.
        /// </summary>
        private string _prefixText = string.Empty;

        /// <summary>
        /// True while a placement pass is queued on the dispatcher, so showing many KeyTips posts
        /// only one pass.
        /// </summary>
        private bool _adornerLayerPlacementProcessingQueued = false;

		/// <summary>
		/// Adorner layers that received KeyTip adorners since the last placement pass, each listed
		/// once.
		/// </summary>
		private List<AdornerLayer> _placementProcessingAdornerLayers = new List<AdornerLayer>();

        /// <summary>
        /// Pool of KeyTip controls taken back from removed adorners and reused for new ones. Reset
        /// drops the pool, so reuse lasts one session.
        /// </summary>
        private List<HcKeyTipControl> _cachedKeyTipControls = null;

        /// <summary>
        /// Culture for each XmlLanguage, used by GetCultureForElement; created on first use and
        /// dropped by Reset.
        /// </summary>
        private Dictionary<XmlLanguage, CultureInfo> _cultureCache = null;

        /// <summary>
        /// Elements that AutoGenerateKeyTips gave a KeyTip this session, so each gets one value.
        /// ResetAutoGeneratedKeyTips undoes them at the end of the mode.
        /// </summary>
        private WeakHashSet<DependencyObject> _keyTipAutoGeneratedElements = new WeakHashSet<DependencyObject>();

        /// <summary>
        /// Counter and prefix for GetNextAutoGenerationKeyTip. Both return to 0 and empty at
        /// session end, so numbering restarts at 1 in each session.
        /// </summary>
        private int _nextAutoGenerationIndex = 0;
        private string _autoGenerationKeyTipPrefix = string.Empty;
        /// <summary>
        /// Set by ProcessTabElements when an active tab button differs from _currentActivedTab;
        /// OnKeyTipChanged then refreshes the active tab and clears the flag.
        /// </summary>
        private bool _isNeedUpdateActiveTab = false;

        /// <summary>
        /// Letters issued by GetNextAutoGenerationKeyTip after the descending digits of each
        /// prefix, in this order; there are 26 entries.
        /// </summary>
        private static string QatKeyTipCharacters = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";

        /// <summary>
        /// Creates an empty element set for the scope if the map does not contain it yet.
        /// </summary>
        /// <param name="scopeToElementMap">The scope to element map.</param>
        /// <param name="scope">The scope element.</param>
        /// <returns>True if the scope was created.</returns>
        private bool TryCreateScope(WeakDictionary<DependencyObject, WeakHashSet<DependencyObject>> scopeToElementMap, DependencyObject scope)
        {
            // A null map or scope, or a scope that already exists, leaves the map alone and
            // returns false. Callers can therefore call it before every add without wiping a
            // scope's members.
            if (scopeToElementMap != null && scope != null && !scopeToElementMap.ContainsKey(scope))
            {
                scopeToElementMap[scope] =  new WeakHashSet<DependencyObject>();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Adds the KeyTip elements waiting to be scoped to the map according to their scope.
        /// </summary>
        /// <returns>True if scoping processed successfully.</returns>
        private bool ProcessScoping()
        {
            // The fixed order matters. Each step removes the elements it files from
            // _toBeScopedElements, so an element taken by an earlier step never reaches a later
            // one. The virtual root's set must exist before the tab step indexes it.
            // ProcessVisualElements is the general case and runs after the tab, quick access
            // toolbar and panel steps. Each step traces its own exceptions, and the result is
            // true.
            try
            {

                TryCreateScope(_scopeToElementMap, _virtualRootScope);
                ProcessTabElements();
                ProcessQATTopLevelElements();
                ProcessNextLevelElementsToTab();
                ProcessVisualElements();
                ProcessAPMElements();

            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceError(ex.Message);
            }

            return true;
        }


        /// <summary>
        /// Updates the current scope when a root scope is modified.
        /// </summary>
        /// <param name="element">element</param>
        private bool UpdateRootScope(DependencyObject element)
        {
            // Records the element's visual root as a root scope and makes sure the virtual root's
            // set exists. It returns false without creating that set when TreeHelper finds no
            // visual root. An exception is traced and still gives true.
            try
            {
                DependencyObject visualRoot = TreeHelper.FindVisualRoot(element);
                if (visualRoot == null)
                {
                    return false;
                }

                // Repeated roots collapse into one entry if the set, as its name says, keeps
                // members unique.
                _rootScopes.Add(visualRoot);

                TryCreateScope(_scopeToElementMap, _virtualRootScope);                
            }
            catch (Exception ex)
            {
                Trace.TraceError(ex.Message);
            }

            return true;
        }

        /// <summary>
        /// Finds a scoped tab item button that represents the same tab as the element.
        /// </summary>
        /// <param name="d"></param>
        /// <param name="outd"></param>
        /// <returns></returns>
        private bool IsRepeatTabItem(DependencyObject d , out DependencyObject outd)
        {
            // Looks among the scope keys for another RibbonTabItemButton bound to a RibbonTab with
            // the same KeyTip and Id, which is the case where the same tab gets a new button. Only
            // keys are searched, so a tab button is found once it has its own scope, and
            // ProcessTabElements creates one for every tab it files.
            foreach (var sd in _scopeToElementMap.Keys)
            {

                if (!(sd is RibbonTabItemButton))
                    continue;

                //another scope whose tab shares the same KeyTip and Id
                if (sd is FrameworkElement f1
                    && f1.DataContext is RibbonTab tabItem1
                    &&
                    d is FrameworkElement f2
                    && f2.DataContext is RibbonTab tabItem2
                    && tabItem1.KeyTip == tabItem2.KeyTip
                    && tabItem1.Id == tabItem2.Id)
                {
                    outd = sd;
                    return true;
                }
                
            }

            outd = null;
            return false;
        }

        /// <summary>
        /// Scopes the tab item buttons and the tab overflow button.
        /// </summary>
        private void ProcessTabElements()
        {
            try
            {
                // Files tab buttons and the tab overflow button, and needs the virtual root's set
                // to exist. Each tab button goes under the virtual root and gets its own scope.
                WeakHashSet<DependencyObject> toBeScopedList = new WeakHashSet<DependencyObject>();

                WeakHashSet<DependencyObject> tempDependencyObjectList = new WeakHashSet<DependencyObject>();

                foreach (DependencyObject element in _toBeScopedElements)
                {

                    if (element is RibbonTabItemButton d)
                    {

                        // A tab button that is active but differs from the remembered one raises
                        // the flag, so OnKeyTipChanged runs UpdateCurrentActivedTab again.
                        if (_currentActivedTab != null
                            && d.DataContext is RibbonTab tabData
                            && tabData.IsActive)
                        {
                            if (!_currentActivedTab.Equals(element))
                            {
                                _isNeedUpdateActiveTab = true;
                            }
                        }

                        // When an older button for the same tab exists, the new button takes over.
                        // The old scope's members are copied into the new button's scope, then the
                        // old button leaves _allElements, the map and the virtual root set.
                        if (IsRepeatTabItem(element, out DependencyObject outdo)
                           && outdo != null)
                        {
                            _scopeToElementMap[_virtualRootScope].Add(element);

                            //set current tab item's scope
                            TryCreateScope(_scopeToElementMap, element);

                            foreach (var outElement in _scopeToElementMap[outdo])
                            {
                                _scopeToElementMap[element].Add(outElement);
                            }

                            //remove the replaced tab item button
                            _allElements.Remove(outdo);
                            _scopeToElementMap.Remove(outdo);
                            _scopeToElementMap[_virtualRootScope].Remove(outdo);
                        }
                        else
                        {
                            _scopeToElementMap[_virtualRootScope].Add(element);
                            TryCreateScope(_scopeToElementMap, element);
                        }   

                        // Tabs also join the overflow button's scope so they can be typed after
                        // opening the overflow; at that level IsFilterHiddenTab shows only the
                        // tabs really in the overflow. Tabs met before the overflow button in the
                        // same pass wait in toBeScopedList.
                        if (_tabOverflowButton != null)
                        {
                            _scopeToElementMap[_tabOverflowButton].Add(element);
                        }
                        else
                        {
                            toBeScopedList.Add(element);
                        }

                        tempDependencyObjectList.Add(element);

                    }//If it's a tab item

                    // Remembers the overflow button and gives it its own scope under the virtual
                    // root.
                    if (element is RibbonTabSpillToggleButton)
                    {
                        _tabOverflowButton = element;
                        _scopeToElementMap[_virtualRootScope].Add(element);
                        TryCreateScope(_scopeToElementMap, element);
                        tempDependencyObjectList.Add(element);
                    }

                }//foreach

                // The waiting tabs join the overflow scope once the button was found in this pass
                // or an earlier one.
                if (toBeScopedList.Count > 0 && _tabOverflowButton != null)
                {
                    foreach (var element in toBeScopedList)
                    {
                        _scopeToElementMap[_tabOverflowButton].Add(element);
                    }
                }

                // Removal from the pending set is deferred until after the loop, so the set is not
                // changed while it is enumerated.
                foreach (var element in tempDependencyObjectList)
                {
                    _toBeScopedElements.Remove(element);
                }

            }            
            catch(Exception ex)
            {
                Trace.TraceError(ex.Message);
            }
        }

        /// <summary>
        /// Scopes the elements of the visible quick access toolbar panel.
        /// </summary>
        private void ProcessQATTopLevelElements()
        {
            // Files elements shown in the visible quick access toolbar panel, but not in its
            // overflow panel, directly under the virtual root. Overflow items stay pending for the
            // later steps.
            try
            {
                WeakHashSet<DependencyObject> tempDependencyObjectList = new WeakHashSet<DependencyObject>();

                foreach (DependencyObject element in _toBeScopedElements)
                {
                    if (RibbonHelper.ExistsInQATVisiblePanel(element)
                        && !RibbonHelper.ExistsInQATOverflowPanel(element))
                    {
                        _scopeToElementMap[_virtualRootScope].Add(element);
                        tempDependencyObjectList.Add(element);
                    }
                }

                foreach (var element in tempDependencyObjectList)
                {
                    _toBeScopedElements.Remove(element);
                }

            }
            catch(Exception ex)
            {
                Trace.TraceError(ex.Message);
            }
        }

        /// <summary>
        /// Scopes the elements of the application menu.
        /// </summary>
        private void ProcessAPMElements()
        {
            // Files elements inside the application menu. The menu button gets its own scope. An
            // item whose container sits in a sub menu goes under the parent item's CommandButton,
            // or under its ArrowButton when the parent is a split item, and everything else goes
            // under the menu button. Every application menu element is also added to the virtual
            // root set.
            try
            {
                WeakHashSet<DependencyObject> tempRemoveList = new WeakHashSet<DependencyObject>();
                foreach (DependencyObject element in _toBeScopedElements)
                {
                    if (!RibbonHelper.ExistsInAPM(element))
                    {
                        continue;
                    }

                    // The menu button itself gets an empty scope the first time it is seen and is
                    // placed in no other scope here.
                    if (element.Equals(ComponentManager.AppMenu.ApplicationMenuButton) &&
                        !_scopeToElementMap.ContainsKey(element))
                    {
                        _scopeToElementMap[element] = new WeakHashSet<DependencyObject>();
                        
                    }
                    else
                    {
                        TryCreateScope(_scopeToElementMap, ComponentManager.AppMenu.ApplicationMenuButton);

                        // For items bound to an ApplicationMenuItem, the enclosing
                        // ApplicationMenuItemControl is found first. ItemsControlFromItemContainer
                        // then gives its owning items control, which is another
                        // ApplicationMenuItemControl when the item lives in a sub menu.
                        ApplicationMenuItem t = (element as FrameworkElement).DataContext as ApplicationMenuItem;

                        if (t != null)
                        {
                            ApplicationMenuItemControl a = GetApplicationMenuItemControl(element);

                            DependencyObject ic = ItemsControl.ItemsControlFromItemContainer(a);

                            if (ic is ApplicationMenuItemControl o)
                            {
                                // A parent without ApplicationMenuItem data, or a parent that is
                                // not split, opens through its CommandButton; only a split parent
                                // uses its ArrowButton as the scope.
                                if (!(((FrameworkElement)o).DataContext is ApplicationMenuItem parentItem) || !parentItem.IsSplit)
                                {
                                    TryCreateScope(_scopeToElementMap, o.CommandButton);
                                    _scopeToElementMap[o.CommandButton].Add(element);
                                }
                                else
                                {
                                    TryCreateScope(_scopeToElementMap, o.ArrowButton);
                                    _scopeToElementMap[o.ArrowButton].Add(element);
                                }
                            }
                            else
                            {
                                _scopeToElementMap[ComponentManager.AppMenu.ApplicationMenuButton].Add(element);
                            }

                        }
                        else
                        {
                            _scopeToElementMap[ComponentManager.AppMenu.ApplicationMenuButton].Add(element);
                        }
                    }
                    tempRemoveList.Add(element);

                    // Application menu elements are also top-level candidates, so they can be
                    // matched from the virtual root.
                    _scopeToElementMap[_virtualRootScope].Add(element);

                    tempRemoveList.Add(element);
                }

                foreach (DependencyObject element in tempRemoveList)
                {
                    _toBeScopedElements.Remove(element);
                }                 
            }
            catch(Exception ex)
            {
                Trace.TraceError(ex.Message);
            }
        }

        private ApplicationMenuItemControl GetApplicationMenuItemControl(DependencyObject element)
        {
            // Walks visual parents from the element's parent upward and returns the first
            // ApplicationMenuItemControl, or null when the walk reaches the top. The element
            // itself is not tested.
            try
            {
                DependencyObject parent = VisualTreeHelper.GetParent(element);
                while (parent != null)
                {
                    ApplicationMenuItemControl a = parent as ApplicationMenuItemControl;
                    if (a != null)
                    {
                        return a;
                    }
                    parent = VisualTreeHelper.GetParent(parent);
                }
            }
            catch(Exception ex)
            {
                Trace.TraceError(ex.Message);
            }
            return null;
            
        }

        /// <summary>
        /// Scopes the elements under the nearest KeyTip element in the visual tree.
        /// </summary>
        private void ProcessVisualElements()
        {
            try
            {
                // General step for elements the earlier steps left: each is filed under its
                // nearest registered visual ancestor, as found by FindScopeInAllElements.
                WeakHashSet<DependencyObject> tempDependencyObjectList = new WeakHashSet<DependencyObject>();
                
                foreach (DependencyObject element in _toBeScopedElements)
                {
                    // No registered ancestor means the element stays pending and is tried again on
                    // the next ProcessScoping.
                    DependencyObject scopeKeyTip = FindScopeInAllElements(element);
                    if (scopeKeyTip == null)
                    {
                        continue;
                    }
                    if (_rootScopes.Contains(scopeKeyTip))
                    {
                        // ignore any root visual off a keytip
                        continue;
                    }

                    // A registered ancestor becomes a scope the first time a descendant is filed
                    // under it.
                    TryCreateScope(_scopeToElementMap, scopeKeyTip);

                    _scopeToElementMap[scopeKeyTip].Add(element);

                    tempDependencyObjectList.Add(element);

                }//foreach

                foreach (var element in tempDependencyObjectList)
                {
                    _toBeScopedElements.Remove(element);
                }
            }
            catch(Exception ex)
            {
                Trace.TraceError(ex.Message);
            }
        }

        /// <summary>
        /// Scopes the panel elements of the active tab.
        /// </summary>
        private void ProcessNextLevelElementsToTab()
        {
            // Files panel elements of the active tab. It needs a known active tab that already has
            // a scope and a RibbonTab DataContext; otherwise nothing is filed and the elements
            // stay pending.
            RibbonTab tabRelated = default;
            try
            {
                if (_currentActivedTab == null)
                {
                    // Only a missing active tab triggers a lookup here; a stale one is handled by
                    // OnKeyTipChanged.
                    UpdateCurrentActivedTab();
                }

                if (_currentActivedTab == null
                    || !_scopeToElementMap.ContainsKey(_currentActivedTab)
                    || (tabRelated = (_currentActivedTab as FrameworkElement).DataContext as RibbonTab) == null)
                {
                    return;
                }

                WeakHashSet<DependencyObject> toBeScopedList = new WeakHashSet<DependencyObject>();
                foreach (DependencyObject element in _toBeScopedElements)
                {
                    // Elements not shown through an HwndSource, for example elements not connected
                    // to any window, are skipped and stay pending.
                    if (!(PresentationSource.FromVisual(element as UIElement) is HwndSource))
                    {
                        continue;
                    }

                    // Panels of other tabs are skipped, so their elements wait until their tab is
                    // the active one.
                    RibbonPanelControl parent = GetRibbonPanelControl(element);

                    //parent should be under the current activate tab
                    if (parent == null || !tabRelated.Panels.Contains(parent.DataContext as RibbonPanel))
                    {
                        continue;
                    }

                    // The three scope parts of the panel template get scopes here. A part missing
                    // from the template gives null, which TryCreateScope ignores.
                    RibbonPanelTitleControl title = parent.Template.FindName("Title", parent) as RibbonPanelTitleControl;
                    TryCreateScope(_scopeToElementMap, title);

                    RibbonButtonMouseOverChecked keyTipRoot = parent.Template.FindName("CollapsedPanelButton", parent) as RibbonButtonMouseOverChecked;
                    TryCreateScope(_scopeToElementMap, keyTipRoot);

                    RibbonPanelTitleControl popupCollapseTitle = parent.Template.FindName("PopupCollapseTitle", parent) as RibbonPanelTitleControl;
                    TryCreateScope(_scopeToElementMap, popupCollapseTitle);

                    PinPopup panelPinPopup = parent.Template.FindName("PanelPinPopup", parent) as PinPopup;
                    PinPopup popupCollapse = parent.Template.FindName("PopupCollapse", parent) as PinPopup;
                    PinPopup collapseTitlePopup = parent.Template.FindName("CollapseTitlePopup", parent) as PinPopup;

                    // Placement depends on the popup. Inside PanelPinPopup, or outside all popups,
                    // the element shows under the panel title and the tab. Inside both
                    // PopupCollapse and CollapseTitlePopup it shows under PopupCollapseTitle
                    // alone. Inside PopupCollapse only, it shows under the collapsed panel button
                    // and PopupCollapseTitle. The two-popup test must stay before the
                    // PopupCollapse-only test, or those elements would fall into the later branch.
                    if (RibbonHelper.IsAncestorOf(panelPinPopup, element))
                    {
                        _scopeToElementMap[title].Add(element);
                        _scopeToElementMap[_currentActivedTab].Add(element);
                    }
                    else if (RibbonHelper.IsAncestorOf(popupCollapse, element)
                        && RibbonHelper.IsAncestorOf(collapseTitlePopup, element))
                    {
                        _scopeToElementMap[popupCollapseTitle].Add(element);
                    }
                    else if (RibbonHelper.IsAncestorOf(popupCollapse, element))
                    {
                        _scopeToElementMap[keyTipRoot].Add(element);
                        _scopeToElementMap[popupCollapseTitle].Add(element);
                    }
                    else
                    {
                        _scopeToElementMap[title].Add(element);
                        _scopeToElementMap[_currentActivedTab].Add(element);
                    }

                    toBeScopedList.Add(element);
                }

                foreach (DependencyObject element in toBeScopedList)
                {
                    _toBeScopedElements.Remove(element);
                }

            }
            catch(Exception ex)
            {
                Trace.TraceError(ex.Message);
            }
        }

		/// <summary>
		/// Finds the parent scope of the DependencyObject that is specified.
		/// </summary>
		/// <param name="element">The element to check.</param>
		/// <returns>The parent scope of the child element.</returns>
		/// <remarks>
		/// The parent scope is the nearest visual ancestor that has a KeyTip or is a root scope.
		/// </remarks>
		private DependencyObject FindScopeInAllElements(DependencyObject element)
        {
            // Returns the element itself when it is a root scope. Otherwise it returns the nearest
            // visual ancestor that is registered or a root scope, or null when the walk runs off
            // the top. The element's own registration is ignored, so an element never becomes its
            // own scope this way.
            try
            {
                if (_rootScopes.Contains(element))
                {
                    return element;
                }

                DependencyObject parent = VisualTreeHelper.GetParent(element);
                while (parent != null)
                {
                    if (_allElements.Contains(parent) || _rootScopes.Contains(parent))
                    {
                        break;
                    }
                    else
                    {
                        parent = VisualTreeHelper.GetParent(parent);
                    }
                }

                return parent;
            }
            catch(Exception ex)
            {
                Trace.TraceError(ex.Message);
            }

            return null;
        }

        /// <summary>
        /// Get the RibbonPanelControl that contains the element, return null if not found.
        /// </summary>
        /// <param name="element">element</param>
        /// <returns></returns>
        private RibbonPanelControl GetRibbonPanelControl(DependencyObject element)
        {
            // Walks visual parents upward. When they end at the top of a popup's content, the walk
            // continues from the Popup found as that element's logical Parent, so elements in
            // panel popups still reach their RibbonPanelControl. Returns null when no panel
            // encloses the element.
            try
            {
                DependencyObject parent = VisualTreeHelper.GetParent(element);

                while (parent != null)
                {
                    RibbonPanelControl rpc = parent as RibbonPanelControl;
                    if (rpc != null)
                    {
                        return rpc;
                    }

                    DependencyObject preParent = parent;
                    parent = VisualTreeHelper.GetParent(parent);
                    if (parent == null && (preParent as FrameworkElement).Parent is Popup)
                    {
                        parent = (preParent as FrameworkElement).Parent as Popup;
                    }
                }
            }
            catch(Exception ex)
            {
                Trace.TraceError(ex.Message);
            }
            return null;
        }
        #endregion ~scoping

        #region key matching

        /// <summary>
        /// Determines whether the key message (<see cref="MSG"/>) is a key tip key.
        /// </summary>
        /// <param name="msg">The key message.</param>
        /// <returns>A Boolean value that indicates whether the key message is a key tip key.</returns>
        internal bool IsKeyTipCharKey(ref MSG msg)
        {
            // Accepts only the virtual key codes of the main digit and letter keys. Other key
            // downs, numeric keypad keys included, take the OnPreviewKeyDown path instead of being
            // matched.
            if ( (msg.wParam.ToInt32() >= 0x30 && msg.wParam.ToInt32() <= 0x39) // 0-9
                || (msg.wParam.ToInt32() >= 0x41 && msg.wParam.ToInt32() <= 0x5A) // A-Z
                ) 
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// To detrmine whether a KeyTip closing key is selected.
        /// </summary>
        private bool IsKeyTipClosingKey(ref MSG msg)
        {
            Key key = (Key)msg.wParam.ToInt32();

            switch (key)
            {
                // Windows keys close the mode in every case.
                case Key.VK_LWIN:
                case Key.VK_RWIN:
                    return true;
                case Key.VK_TAB:
                case Key.VK_MENU:
                case Key.VK_LY:
                    //keep KeyTip mode while the application menu is open
                    return ComponentManager.AppMenu.IsOpen ? false : true;
                default:
                    break;
            }

            return false;
        }

        private bool OnPreviewKeyDown(ref MSG msg)
        {
            // Handles non-character key downs in the mode. Closing keys end it, arrows in an open
            // application menu go to RetrieveInApplicationMenu, and everything else is left
            // unhandled, which lets PostProcessInput see Esc.
            if (IsKeyTipClosingKey(ref msg))
            {
                LeaveKeyTipMode();
                return true;
            }

            if (RetrieveInApplicationMenu(ref msg))
            {
                return true;
            }

            MsgType msgType = (MsgType)msg.message;
            // A digit or letter pressed with Alt while still Pending is matched as typed text.
            if (msgType == MsgType.WM_SYSKEYDOWN && State == KeyTipState.Pending && IsKeyTipCharKey(ref msg))
            {
                return OnPreviewTextInput(ref msg);
            }

            return false;
        }

        internal bool RetrieveInApplicationMenu(ref MSG msg )
        {
            // Arrow keys are handled here only while the application menu is open.
            if (!ComponentManager.AppMenu.IsOpen)
            {
                return false;
            }

            // Right on a focused item that has sub items acts as if its KeyTip were typed. A split
            // item's SplitKeyTip, or else its KeyTip, is matched among the showing KeyTips.
            if (msg.wParam.ToInt32() == 0x27) // Right

            {
                if (Keyboard.FocusedElement is ApplicationMenuItemControl c
                    && c.HasItems)
                {
                    var item = ((FrameworkElement)c).DataContext as ApplicationMenuItem;
                    string matchKeyTip = item.IsSplit ? item.SplitKeyTip : item.KeyTip;

                    WeakHashSet<DependencyObject> activeKeyTipElements = null;
                    DependencyObject exactMatchElement;

                    // An item without such a KeyTip is opened through its ArrowButton, treated as
                    // an exact match.
                    if (string.IsNullOrEmpty(matchKeyTip))
                    {
                        exactMatchElement = c.ArrowButton;
                    }
                    else
                    {
                        activeKeyTipElements = FindKeyTipMatches(matchKeyTip, out exactMatchElement);
                    }

                    // Nothing matched: the key is left unhandled and goes on.
                    if (exactMatchElement == null && activeKeyTipElements == null)
                    {
                        return false;
                    }

                    if (exactMatchElement != null)
                    {
                        OnKeyTipExactMatch(exactMatchElement);
                    }
                    else
                    {
                        OnKeyTipPartialMatch(activeKeyTipElements, matchKeyTip);
                    }
                    return true;
                }

            }
            else if (msg.wParam.ToInt32() == 0x25 // Left
                && (this._currentGlobalScope != ComponentManager.AppMenu.ApplicationMenuButton))
            {
                //Close sub-menu
                ApplicationMenuItemControl scopeObj = GetApplicationMenuItemControl(this._currentGlobalScope);

                // Left at a sub menu scope pops that scope before closing the sub menu, so the
                // parent level's KeyTips show again. At the menu button scope, Left is not
                // handled.
                if (scopeObj != null && scopeObj.IsSubmenuOpen)
                {
                    PopKeyTipScope();
                    scopeObj.CloseSubmenu(scopeObj, false);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Called when a key message (<see cref="MSG"/>) is a KeyTip key.
        /// </summary>
        /// <param name="msg">The key message.</param>
        /// <returns>A Boolean value that indicates whether the message is handled.</returns>
        private bool OnKeyTipKeyDown(ref MSG msg)
        {
            // The key down only prepares the mode; KeyTips appear on the key up or on the first
            // digit or letter.
            return EnterKeyTipMode();
        }

        /// <summary>
        /// Called when a key up message of the key tip key (<see cref="MSG"/>) is received.
        /// </summary>
        /// <param name="msg">The key message.</param>
        /// <returns>A Boolean value that indicates whether the message is handled.</returns>
        private bool OnPreviewKeyTipKeyUp(ref MSG msg)
        {
            try
            {
                Key key = (Key)msg.wParam.ToInt32();

                // Releasing Alt or VK_LY shows KeyTips only from Pending, that is, right after the
                // press that entered the mode. When already Enabled, the release is left
                // unhandled.
                if (State == KeyTipState.Pending && (key == Key.VK_LY || key == Key.VK_MENU))
                {
                    ShowKeyTips();
                    return true;
                }
            }
            catch(Exception ex)
            {
                Trace.TraceError(ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Called when a key down message of the esc key (<see cref="MSG"/>) is received.
        /// </summary>
        /// <param name="msg">The key message.</param>
        /// <returns>A Boolean value that indicates whether the message is handled.</returns>
        private bool OnEscapeKeyDown(ref MSG msg)
        {
            try
            {
                bool result = false;

                // At the top level, Esc leaves the mode and is reported handled.
                if (_currentGlobalScope == _virtualRootScope)
                {
                    result = true;
                    LeaveKeyTipMode();
                }
                else
                {
                    // In a nested scope, Esc closes what the scope opened (the application menu or
                    // a panel popup) and pops back one level. It then returns false, so the Esc
                    // message still goes on as unhandled. An exception is reported as handled.
                    if (_currentGlobalScope.Equals(ComponentManager.AppMenu.ApplicationMenuButton))
                    {
                        ComponentManager.AppMenu.IsOpen = false;
                    }

                    //close the ribbon panel popup of the scope
                    CloseRibbonPanelControlRelatedPopup(_currentGlobalScope);

                    PopKeyTipScope();
                }
                return result;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceError(ex.Message);
                return true;
            }
        }

        //ribbon panel use a style pin popup, not auto popup
      
        private void CloseRibbonPanelControlRelatedPopup(DependencyObject scopeElement)
        {
            // Closes the popup that belongs to the scope part: the panel title closes
            // PanelPinPopup, the collapsed panel button closes PopupCollapse, and
            // PopupCollapseTitle closes CollapseTitlePopup. This is the same pairing
            // ProcessNextLevelElementsToTab uses to file elements. A scope outside any panel, or
            // any other element, closes nothing.
            RibbonPanelControl parent = GetRibbonPanelControl(scopeElement);

            if (parent != null)
            {
                RibbonPanelTitleControl title = parent.Template.FindName("Title", parent) as RibbonPanelTitleControl;

                RibbonButtonMouseOverChecked keyTipRoot = parent.Template.FindName("CollapsedPanelButton", parent) as RibbonButtonMouseOverChecked;

                RibbonPanelTitleControl popupCollapseTitle = parent.Template.FindName("PopupCollapseTitle", parent) as RibbonPanelTitleControl;

                PinPopup panelPinPopup = parent.Template.FindName("PanelPinPopup", parent) as PinPopup;
                PinPopup popupCollapse = parent.Template.FindName("PopupCollapse", parent) as PinPopup;
                PinPopup collapseTitlePopup = parent.Template.FindName("CollapseTitlePopup", parent) as PinPopup;

                if (scopeElement.Equals(title))
                {
                    panelPinPopup.IsOpen = false;
                }
                else if (scopeElement.Equals(keyTipRoot))
                {
                    popupCollapse.IsOpen = false;
                }
                else if (scopeElement.Equals(popupCollapseTitle))
                {
                    collapseTitlePopup.IsOpen = false;
                }

            }
        }

        /// <summary>
        /// Called when a text input message (<see cref="MSG"/>) is received.
        /// </summary>
        /// <param name="msg">The key message.</param>
        /// <returns>A Boolean value that indicates whether the message is handled.</returns>
        private bool OnPreviewTextInput(ref MSG msg)
        {
            try
            {
                // The low byte of wParam is decoded as ASCII and upper-cased, so a letter key down
                // and its character message give the same text. ASCII decoding turns bytes above
                // 127 into '?'.
                byte [] convertstr = new byte[1];
                convertstr[0] = (byte)Convert.ToInt32(msg.wParam.ToInt32());

                string inputChar = Convert.ToString(Encoding.ASCII.GetString(convertstr)).ToUpper();

                if (String.IsNullOrEmpty(inputChar))
                {
                    return false;
                }

                // Space ends the mode and is swallowed.
                if (inputChar == " ")
                {
                    LeaveKeyTipMode();
                    return true;
                }

                // With the activation key still held, the first digit or letter shows the KeyTips
                // before matching.
                if (State == KeyTipState.Pending)
                {
                    ShowKeyTips();
                }

                // When nothing is showing, for example because no element in the scope had a
                // KeyTip, the mode ends at the bottom of the method.
                if (_currentActiveKeyTipElements.Count > 0)
                {
                    // The prefix from earlier partial matches is prepended, so "Y" then "2" is
                    // matched as "Y2".
                    inputChar = _prefixText + inputChar;

                    DependencyObject exactMatchElement;

                    // Find all matched KeyTips, can be exact match or partial match.
                    WeakHashSet<DependencyObject> activeKeyTipElements
                        = FindKeyTipMatches(inputChar, out exactMatchElement);

                    // An unmatched key is swallowed and both the mode and the prefix stay, so a
                    // mistyped key does not reach the focused control.
                    if (exactMatchElement == null && activeKeyTipElements == null)
                    {
                        return true;
                    }

                    if (exactMatchElement != null)
                    {
                        // A top-level match while a drop down outside the panels is open is
                        // swallowed; see IsMatchTabByPanelOpen.
                        if (IsMatchTabByPanelOpen(exactMatchElement))
                        {
                            return true;
                        }
						OnKeyTipExactMatch(exactMatchElement);
                    }
                    else
                    {
                        // If any partial candidate trips IsMatchTabByPanelOpen, the key is
                        // swallowed without narrowing the set.
                        foreach (var item in activeKeyTipElements)
                        {
                            if (IsMatchTabByPanelOpen(item))
                            {
                                return true;
                            }
                        }

                        OnKeyTipPartialMatch(activeKeyTipElements, inputChar);
                    }

                    return true;
                }

                LeaveKeyTipMode();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceError(ex.Message);
            }

            // Every path past the empty-text check reports the message as handled, an exception
            // included, so no key typed in the mode reaches the window.
            return true;
        }

        private bool IsInRibbonPanelControl(DependencyObject item)
        {
            // Returns false whenever the ribbon's popup panel bar is open in hide-panel-bar mode.
            // Otherwise it is true only when a RibbonPanelControl is a visual ancestor.
            RibbonControl ribbon = ComponentManager.Ribbon;
            if (ribbon != null)
            {
                if (ribbon.IsPopupPanelBarOpenInHidePanelBarMode)
                {
                    return false;
                }
            }

            DependencyObject parent = VisualTreeHelper.GetParent(item);

            while (parent != null)
            {
                if (parent is RibbonPanelControl)
                {
                    return true;
                }
                parent = VisualTreeHelper.GetParent(parent);
            }
            return false;
        }

		/// <summary>
		/// Checks whether a drop down is open while a top-level KeyTip is matched.
		/// Drop downs inside a ribbon panel are closed; otherwise the input is swallowed.
		/// </summary>
		private bool IsMatchTabByPanelOpen(DependencyObject exactMatchElement)
		{
			// Applies only to elements in the virtual root set; matches in nested scopes pass
			// unchecked.
			if (!_scopeToElementMap[_virtualRootScope].Contains(exactMatchElement))
			{
				return false;
			}

			// Scans registered elements for the first open split button, combo box or drop down
			// button. Outside a ribbon panel it swallows the match and clears the prefix; inside a
			// panel it closes that drop down and lets the match go on. Only the first open drop
			// down found is handled.
			foreach (var de in _allElements)
			{
				if(de is RibbonSplitButtonControl s && s.IsDropDownOpen
					|| de is RibbonComBoxControl r && r.IsDropDownOpen
					|| de is RibbonDropDownButton d && d.IsDropDownOpen)
				{
					if (!IsInRibbonPanelControl(de))
					{
						_prefixText = null;

						return true;
					}
					else
					{
						if (de is RibbonSplitButtonControl t1)
						{
							t1.IsDropDownOpen = false;
						}
						else if( de is RibbonComBoxControl t2)
						{
							t2.IsDropDownOpen = false;
						}
						else if( de is RibbonDropDownButton t3)
						{
							t3.IsDropDownOpen = false;
						}

						return false;
					}

				}
			}
			
			return false;
		}

        /// <summary>
        /// Find KeyTip matches
        /// </summary>
        /// <param name="text">Text to be matched.</param>
        /// <param name="exactMatchElement">Output: exact matched DependencyObject.</param>
        /// <returns>Partial matched DependencyObject set.</returns>
        private WeakHashSet<DependencyObject> FindKeyTipMatches(string text, out DependencyObject exactMatchElement)
        {
            // Matches text against the showing KeyTips, ignoring case under each element's
            // culture. On the first exact match it returns null with exactMatchElement set, and
            // this wins over any prefix matches seen so far. Otherwise it returns the set of
            // KeyTips that start with text, or null when none does. For example, with Y1, Y2 and H
            // showing, "Y" gives the set {Y1, Y2}, and "Y2" sets exactMatchElement.
            exactMatchElement = null;

            try
            {
                WeakHashSet<DependencyObject> activeKeyTipList = null;

                foreach (DependencyObject element in _currentActiveKeyTipElements)
                {
                    // Candidates are skipped when they are quick access toolbar items not shown
                    // now, or invisible, non-hit-testable or disabled elements other than the main
                    // customize menu button.
                    if (RibbonHelper.ExistsInQATVisiblePanel(element)
                          && !RibbonHelper.IsShowingQATElement(element))
                    {
                        continue;
                    }
                    else if (element is UIElement o && (!o.IsVisible || !o.IsHitTestVisible || !o.IsEnabled))
                    {
                        if (!(element is QuickAccessToolBarMainCustomizeMenuButton))
                        {
                            continue;
                        }
                    }

                    // Detached containers and disabled RibbonItem data are skipped as well.
                    if (element is FrameworkElement f && f.DataContext != null)
                    {
                        if (f.DataContext == BindingOperations.DisconnectedSource)
                        {
                            continue;
                        }

                        if (f.DataContext is RibbonItem r && !r.IsEnabled)
                        {
                            continue;
                        }
                    }

                    string keyTip = GetKeyTip(element);

                    CultureInfo cultureInfo = GetCultureForElement(element);

                    if (string.Compare(keyTip, text, true, cultureInfo) == 0)
                    {
                        exactMatchElement = element;
                        return null;
                    }
                    else if (keyTip.StartsWith(text, true, cultureInfo))
                    {
                        if (activeKeyTipList == null)
                        {
                            activeKeyTipList = new WeakHashSet<DependencyObject>();
                        }

                        activeKeyTipList.Add(element);
                    }

                }
                return activeKeyTipList;
            }
            catch(Exception ex)
            {
                System.Diagnostics.Trace.TraceError(ex.Message);
            }

            return null;
        }

        internal static CultureInfo GetCultureForElement(DependencyObject element)
        {
            // Uses the current culture unless Language was set on the element or reaches it from
            // any non-default source, inheritance included.
            CultureInfo resultCulture = CultureInfo.CurrentCulture;
            try
            {
                if (DependencyPropertyHelper.GetValueSource(element, FrameworkElement.LanguageProperty).BaseValueSource != BaseValueSource.Default)
                {
                    XmlLanguage language = (XmlLanguage)element.GetValue(FrameworkElement.LanguageProperty);
                    if (language != null && language != XmlLanguage.Empty)
                    {
                        Dictionary<XmlLanguage, CultureInfo> cultureCache = Current._cultureCache;
                        // RibbonHelper.GetCultureInfo is asked once per XmlLanguage, and the
                        // result is cached on the thread's service until Reset.
                        if (cultureCache != null && cultureCache.ContainsKey(language))
                        {
                            resultCulture = cultureCache[language];
                        }
                        else
                        {
                            CultureInfo cultureInfo = RibbonHelper.GetCultureInfo(element);
                            // A null culture falls back to the current culture and is not cached,
                            // so it is asked for again next time. Any exception also gives the
                            // current culture.
                            if (cultureInfo != null)
                            {
                                resultCulture = cultureInfo;

                                if (cultureCache == null)
                                {
                                    Current._cultureCache = cultureCache = new Dictionary<XmlLanguage, CultureInfo>();
                                }

                                cultureCache[language] = resultCulture;
                            }
                        }

                    }
                }
                return resultCulture;
            }
            catch(Exception ex)
            {
                Trace.TraceError(ex.Message);
            }

            return CultureInfo.CurrentCulture;            
        }
        #endregion ~key matching

        #region key match características

        private void OnKeyTipExactMatch(DependencyObject exactMatchElement)
        {
            try
            {
                // All showing KeyTips are hidden and the prefix is cleared before any event runs.
                HideCurrentShowingKeyTips();

                _prefixText = string.Empty;

                // PreviewKeyTipAccessed tunnels down to the matched element; handlers may set
                // TargetKeyTipScope to choose where KeyTips show next.
                KeyTipAccessedEventArgs args = new KeyTipAccessedEventArgs();

                args.RoutedEvent = PreviewKeyTipAccessedEvent;

                var fw1 = exactMatchElement as IInputElement;

                fw1.RaiseEvent(args);

                DependencyObject newScope = args.TargetKeyTipScope;

                // The match opens a nested scope when a handler named a target or the element has
                // its own scope. In that case KeyTipAccessed is raised with the same args.
                if (newScope != null || _scopeToElementMap.ContainsKey(exactMatchElement))
                {
                    args.RoutedEvent = KeyTipAccessedEvent;

                    fw1.RaiseEvent(args);

                    newScope = newScope ?? exactMatchElement;

                    // The next scope is shown at Loaded priority, after the dispatcher's pending
                    // normal, data binding and render work.
                    Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() =>
                    {
                        ShowKeyTipsForScope(newScope);
                    }), DispatcherPriority.Loaded);
                }
                else
                {
                    // A leaf ends the mode first and only then sets _readyToExit, because Reset
                    // inside LeaveKeyTipMode clears that flag. The event then goes to the inner
                    // control of a quick access toolbar item, or else to the element itself.
                    LeaveKeyTipMode();

                    _readyToExit = true;

                    //quick access toolbar items without a scope raise the event on their inner control
                    if (!OnKeyTipExactMatchForQAT(exactMatchElement))
                    {
                        args.RoutedEvent = KeyTipAccessedEvent;

                        fw1.RaiseEvent(args);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceError(ex.Message);
            }
        }

        /// <summary>
        /// Raises the KeyTip accessed event on the first visible ribbon control inside a quick access toolbar item.
        /// </summary>
        /// <param name="contentPresenter">The matched quick access toolbar item.</param>
        /// <returns>True if the event was raised.</returns>
        private bool OnKeyTipExactMatchForQAT(DependencyObject contentPresenter)
        {
            try
            {
                // Applies only to a ContentPresenter inside the visible or overflow quick access
                // toolbar panel. It forwards the access to the first visible ribbon control found
                // in a depth-first search below it and returns whether one was found.
                if (contentPresenter == null)
                {
                    return false;
                }

                if (
                    !(
                        !RibbonHelper.ExistsInQATVisiblePanel(contentPresenter)
                        &&
                        !RibbonHelper.ExistsInQATOverflowPanel(contentPresenter)
                    )

                    &&

                    (contentPresenter) is ContentPresenter c
                )
                {
                    return TraverseChildren(c);
                }
            }
            catch(Exception ex)
            {
                Trace.TraceError(ex.Message);
            }

            return false;
        }

        private bool TraverseChildren(FrameworkElement element)
        {
            // Pre-order depth-first search. A visible child of one of the five ribbon control
            // types gets KeyTipAccessed and ends the search.
            try
            {
                if (element == null)
                {
                    return false;
                }

                int count = VisualTreeHelper.GetChildrenCount(element);

                for (int i = 0; i < count; i++)
                {
                    var child = VisualTreeHelper.GetChild(element, i);

                    if (child is UIElement d && d.IsVisible)
                    {
                        if (child is RibbonButtonControl ||
                            child is RibbonToggleButtonControl ||
                            child is RibbonSplitButtonControl ||
                            child is RibbonComBoxControl ||
                            child is RibbonDropDownButton)
                        {
                            KeyTipAccessedEventArgs args = new KeyTipAccessedEventArgs();

                            args.RoutedEvent = KeyTipAccessedEvent;

                            IInputElement fw1 = d as IInputElement;

                            fw1.RaiseEvent(args);

                            return true;
                        }
                    }

                    // An invisible child is not raised on, but its subtree is still searched.
                    if (child is FrameworkElement fm &&
                        TraverseChildren(fm)
                        )
                    {
                        return true;
                    }
                }
            }
            catch(Exception ex)
            {
                Trace.TraceError(ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Called when input matches one or more KeyTips partially.
        /// </summary>
        /// <param name="activeKeyTipElements">The matched elements with KeyTips.</param>
        /// <param name="text">The KeyTip prefix text.</param>
        private void OnKeyTipPartialMatch(WeakHashSet<DependencyObject> activeKeyTipElements, string text)
        {
            try
            {
                // Hides KeyTips that no longer match, makes the matches the new candidate set and
                // stores the typed text as the prefix. For example, with Y1, Y2 and H showing and
                // "Y" typed, H is hidden, the candidates become Y1 and Y2, and the prefix is "Y".
                if (activeKeyTipElements == null || activeKeyTipElements.Count == 0)
                {
                    return;
                }

                foreach (DependencyObject element in _currentActiveKeyTipElements)
                {
                    if (!activeKeyTipElements.Contains(element))
                    {
                        HideKeyTipForElement(element);
                    }
                }

                // The old set is replaced as a whole rather than edited while it is enumerated.
                _currentActiveKeyTipElements = activeKeyTipElements;
                _prefixText = text;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceError(ex.Message);
            }
        }
		#endregion ~key match características

		#region key tip mode

		/// <summary>
		/// Ends the mode from Pending as well as from Enabled.
		/// </summary>
		public void OnWindowSizeChanged()
        {
            // When window size changes: 
            // 1) Focus change. (Control focus change after Alt release then window size change.)
            // 2) Cannot get position of DependencyObject.
            // So LeaveKeyTipMode() is called after window size event.
            if (State != KeyTipState.None)
            {
                LeaveKeyTipMode();
            }
        }

        /// <summary>
        /// Enters KeyTip mode.
        /// </summary>
        private bool EnterKeyTipMode()
        {
            // Files the pending elements, then starts at the virtual root in Pending. Nothing is
            // shown until ShowKeyTips or OnPreviewTextInput runs.
            if (!ProcessScoping())
            {
                return false;
            }
            
            // Set current scope as virtual root
            _currentGlobalScope = _virtualRootScope;
            State = KeyTipState.Pending;
            return true;
        }

        private void ShowKeyTips()
        {
            // Shows the current scope only from Pending. If no element there had a KeyTip, the
            // mode ends at once.
            if (State == KeyTipState.Pending
                && _currentGlobalScope != null)
            {
                bool result = ShowKeyTipsForScope(_currentGlobalScope);

                if (result)
                {
                    // We need to check KeyTip service's State here, since we might already leave the KeyTip mode
                    // (For Controls which are behind the root visuals, they would not have KeyTips, so we need to leave
                    // the mode.)
                    if (State == KeyTipState.Pending)
                    {
                        // If any KeyTips are visible, switch to Enable state.
                        State = KeyTipState.Enabled;
                    }
                }
                else
                {
                    LeaveKeyTipMode();
                }
            }
        }

        /// <summary>
        /// Whether a tab item button is hidden at the given scope level.
        /// </summary>
        /// <param name="scopeElement">The scope whose KeyTips are shown.</param>
        /// <param name="element">The element in the scope.</param>
        /// <returns>True for tabs outside the overflow at the overflow level and for tabs in the overflow at the root level.</returns> 
        private bool IsFilterHiddenTab(DependencyObject scopeElement, DependencyObject element)
        {
            if (!(element is RibbonTabItemButton))
            {
                return false;
            }

            // A tab in the overflow is hidden at the root level and shown after the overflow
            // button's KeyTip, while a visible tab is hidden at the overflow level. Tab buttons in
            // any other scope are never filtered.
            bool tabInOverflow = RibbonHelper.ExistsInOverFlowTab(element);

            //overflow level shows only the tabs in the overflow
            if (scopeElement == _tabOverflowButton && !tabInOverflow)
            {
                return true;
            }
            //root level hides the tabs in the overflow
            else if (scopeElement == _virtualRootScope && tabInOverflow)
            {
                return true;
            }

            return false;
        }

        private bool IsFilterMouseOverCheckedPanel(DependencyObject element)
        {
            // Applied to every element of a shown scope. A checked element of this type, such as
            // the CollapsedPanelButton template part, shows no KeyTip.
            return (element as RibbonButtonMouseOverChecked) != null && ((RibbonButtonMouseOverChecked)element).IsChecked;
        }

        //the elements of an unpinned panel popup are not shown at tab level
        private bool IsFilterUnPinedPopup(DependencyObject scopeElement, DependencyObject element)
        {
            // Only at a tab button's scope: elements in a panel's PanelPinPopup are hidden while
            // its PinnedButton is unchecked.
            if (!(scopeElement is RibbonTabItemButton))
            {
                return false;
            }

            RibbonPanelControl parent = GetRibbonPanelControl(element);
            if (parent == null)
            {
                return false;
            }

            PinPopup panelPinPopup = parent.Template.FindName("PanelPinPopup", parent) as PinPopup;
            ToggleButton pinnedBtn = null;

            // A panel lacking either template part filters nothing.
            if (panelPinPopup == null
                || (pinnedBtn = parent.Template.FindName("PinnedButton", parent) as ToggleButton) == null)
            {
                return false;
            }

            // A null IsChecked does not equal false, so an indeterminate pin counts as pinned.
            if (RibbonHelper.IsAncestorOf(panelPinPopup, element)
                && pinnedBtn.IsChecked == false)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Shows KeyTips for a scope.
        /// </summary>
        /// <param name="scopeElement">The scope element to show KeyTips for.</param>
        /// <returns>A Boolean value that indicates whether KeyTips for the specified scope are visible (true) or hidden (false).</returns>
        private bool ShowKeyTipsForScope(DependencyObject scopeElement)
        {
            // A null scope shows nothing and returns false.
            if (scopeElement == null)
            {
                return false;
            }

            try
            {
                // Pending elements are filed again first, so elements registered since the mode
                // started can show.
                ProcessScoping();

                if (!_scopeToElementMap.ContainsKey(scopeElement))
                {
                    return false;
                }

                // Auto generation below assigns KeyTips to the elements listed by members of this
                // set.
                WeakHashSet<DependencyObject> elements = _scopeToElementMap[scopeElement];

                // Auto Generate KeyTips
                AutoGenerateKeyTips(elements);

                if (elements == null || elements.Count <= 0)
                {
                    return false;
                }

                bool result = false;
                // result is true when any element that passed the filters had a non-empty KeyTip;
                // OnShowingKeyTipChanged can still refuse to show it, for example when its
                // container is not visible.
                foreach (DependencyObject element in elements)
                {
                    if (IsFilterHiddenTab(scopeElement, element) || IsFilterMouseOverCheckedPanel(element) || IsFilterUnPinedPopup(scopeElement, element))
                    {
                        continue;
                    }

                    result |= ShowKeyTipForElement(element);                    

                }

                // The scope is pushed only while the mode is on, and only when it is not already
                // on top, so showing the top scope again after a pop does not stack it twice.
                if (State != KeyTipState.None)
                {
                    // Special handling if two elements are sharing a scope.
                    if (_scopeStack.Count == 0 || _scopeStack.Peek() != scopeElement)
                    {
                        _scopeStack.Push(scopeElement);
                        _currentGlobalScope = scopeElement;
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceError(ex.Message);
            }

            return false;

        }

        private void PopKeyTipScope()
        {
            // Drops the current scope and its KeyTips, then shows the scope beneath; an empty
            // stack ends the mode.
            _scopeStack.Pop();
            HideCurrentShowingKeyTips();
            _prefixText = string.Empty;

            // The overflow level is skipped. For example, with a stack of root, overflow and tab,
            // Esc in the tab scope shows the root.
            if (_scopeStack.Count > 0)
            {
                _currentGlobalScope = _scopeStack.Peek();
                // Skip the tab overflow level
                if (_currentGlobalScope == _tabOverflowButton)
                {
                    _scopeStack.Pop();
                    _currentGlobalScope = _scopeStack.Peek();
                }
                ShowKeyTipsForScope(_currentGlobalScope);
            }
            else
            {
                LeaveKeyTipMode();
            }
        }

        private void HideCurrentShowingKeyTips()
        {
            // Clearing ShowingKeyTip on each element runs OnShowingKeyTipChanged, which removes
            // the adorner and pools its control. The set is emptied afterwards, not during the
            // loop.
            foreach (DependencyObject element in _currentActiveKeyTipElements)
            {
                HideKeyTipForElement(element);
            }

            _currentActiveKeyTipElements.Clear();
        }

        private void Reset()
        {
            // Clears per-session state and returns to None. Registration and scoping data
            // (_allElements, _scopeToElementMap, _rootScopes, the active tab and the overflow
            // button) are kept for the next session.
            _keyTipAutoGeneratedElements.Clear();
            _autoGenerationKeyTipPrefix = string.Empty;
            _nextAutoGenerationIndex = 0;
            _cultureCache = null;
            _cachedKeyTipControls = null;
            _currentGlobalScope = null;
            _prefixText = string.Empty;
            _currentActiveKeyTipElements.Clear();
            _scopeStack.Clear();
            State = KeyTipState.None;
            _readyToExit = false;
        }

        /// <summary>
        /// Leaves KeyTip mode.
        /// </summary>
        internal void LeaveKeyTipMode()
        {
            // The order matters. Hiding needs the showing set, and ResetAutoGeneratedKeyTips needs
            // _keyTipAutoGeneratedElements, and Reset clears both.
            HideCurrentShowingKeyTips();
            ResetAutoGeneratedKeyTips();
            Reset();
        }

        #endregion ~key tip mode

        #region adorner properties

		#region AttachedProperty

		internal static HcKeyTipAdorner GetKeyTipAdornerProperty(DependencyObject obj)
		{
			if (obj == null)
				throw new ArgumentNullException("obj");
			return (HcKeyTipAdorner)obj.GetValue(KeyTipAdornerPropertyProperty);
		}

		internal static void SetKeyTipAdornerProperty(DependencyObject obj, HcKeyTipAdorner value)
		{
			if (obj == null)
				throw new ArgumentNullException("obj");
			obj.SetValue(KeyTipAdornerPropertyProperty, value);
		}

		public static UIElement GetKeyTipAdornerHolderProperty(DependencyObject obj)
		{
			if (obj == null)
				throw new ArgumentNullException("obj");
			return (UIElement)obj.GetValue(KeyTipAdornerHolderPropertyProperty);
		}

		public static void SetKeyTipAdornerHolderProperty(DependencyObject obj, UIElement value)
		{
			if (obj == null)
				throw new ArgumentNullException("obj");
			obj.SetValue(KeyTipAdornerHolderPropertyProperty, value);
		}

		public static bool GetShowingKeyTip(DependencyObject obj)
		{
			if (obj == null)
				throw new ArgumentNullException("obj");
			return (bool)obj.GetValue(ShowingKeyTipProperty);
		}

		public static void SetShowingKeyTip(DependencyObject obj, bool value)
		{
			if (obj == null)
				throw new ArgumentNullException("obj");
			obj.SetValue(ShowingKeyTipProperty, value);
		}

        /// <summary>
        /// Holds the adorner that shows this element's KeyTip while ShowingKeyTip is true.
        /// </summary>
        public static readonly DependencyProperty KeyTipAdornerPropertyProperty =
            DependencyProperty.RegisterAttached("KeyTipAdornerProperty", typeof(HcKeyTipAdorner), typeof(HcKeyTipService),
            new UIPropertyMetadata((PropertyChangedCallback)null));

        private static readonly DependencyProperty KeyTipAdornerProperty =
            DependencyProperty.RegisterAttached("HcKeyTipAdorner", typeof(HcKeyTipAdorner), typeof(HcKeyTipService),
            new UIPropertyMetadata((PropertyChangedCallback)null));

        /// <summary>
        /// Holds the element whose adorner layer received the adorner, so the hide path removes it
        /// from that same layer.
        /// </summary>
        public static readonly DependencyProperty KeyTipAdornerHolderPropertyProperty =
            DependencyProperty.RegisterAttached("KeyTipAdornerHolderProperty", typeof(UIElement), typeof(HcKeyTipService),
            new UIPropertyMetadata((PropertyChangedCallback)null));

        private static readonly DependencyProperty KeyTipAdornerHolderProperty =
            DependencyProperty.RegisterAttached("KeyTipAdornerHolder", typeof(UIElement), typeof(HcKeyTipService),
            new UIPropertyMetadata((PropertyChangedCallback)null));

        /// <summary>
        /// Setting true shows a KeyTip through OnShowingKeyTipChanged, and clearing it removes the
        /// KeyTip. When the KeyTip cannot show, the callback sets the value back to false.
        /// </summary>
        public static readonly DependencyProperty ShowingKeyTipProperty =
            DependencyProperty.RegisterAttached("ShowingKeyTip", typeof(bool), typeof(HcKeyTipService),
            new UIPropertyMetadata(false, OnShowingKeyTipChanged));

        /// <summary>
        /// OnShowingKeyTipChanged
        /// </summary>
        /// <param name="element"></param>
        /// <param name="e"></param>
        private static void OnShowingKeyTipChanged(DependencyObject element, DependencyPropertyChangedEventArgs e)
        {
            // Show path. A KeyTip whose containing element is not Visible is turned back off,
            // which re-enters this callback with false and clears the stored adorner values.
            if ((bool)e.NewValue)
            {
                UIElement containingUIElement = RibbonHelper.GetContainingUIElement(element);
                if (containingUIElement != null && containingUIElement.Visibility != Visibility.Visible)
                {
                    element.SetValue(ShowingKeyTipProperty, false);                    
                }
                else
                {
                    // ActivatingKeyTip bubbles from the element, so it or an ancestor can set
                    // visibility, placement target, offsets and owner group before the adorner is
                    // built.
                    ActivatingKeyTipEventArgs activatingArgs = new ActivatingKeyTipEventArgs();

                    IInputElement fw = element as IInputElement;
                    if (fw != null)
                    {
                        fw.RaiseEvent(activatingArgs);
                    }

                    // Outside the mode nothing is shown, and the value goes back to false.
                    if (Current.State != KeyTipState.None)
                    {
                        // Only element with KeyTip not equal to empty string would be added into the CandidateList
                        // and the attached property ShowingKeyTip would be set to true.That's why we need to set Visibility for
                        // both KeyTip adorner and keytip element. Control developer can use PlacementTarget to control
                        // adorner's Visibility without set the Visibility of KeyTip.
                        if (activatingArgs.KeyTipVisibility == Visibility.Visible)
                        {
                            // The adorner goes on the layer of the placement target's containing
                            // element, or of the element's own. A hidden container gets no
                            // adorner, but the element can still be matched.
                            UIElement visualRoot = RibbonHelper.GetContainingUIElement(activatingArgs.PlacementTarget ?? element);
                            if (visualRoot != null && visualRoot.IsVisible)
                            {
                                AdornerLayer adornerLayer = AdornerLayer.GetAdornerLayer(visualRoot);
                                if (adornerLayer != null)
                                {
                                    RibbonHelper.AdjustPartDialogLaucherBtnKeyTipPos(element, activatingArgs);

                                    // The owner group is passed only when no handler marked the
                                    // activating event as handled.
                                    HcKeyTipAdorner adorner = new HcKeyTipAdorner(visualRoot, activatingArgs.PlacementTarget,
                                        activatingArgs.KeyTipHorizontalPlacement, activatingArgs.KeyTipVerticalPlacement,
                                        activatingArgs.KeyTipHorizontalOffset, activatingArgs.KeyTipVerticalOffset,
                                        activatingArgs.Handled ? null : activatingArgs.OwnerRibbonGroup);

                                    // A pooled or new KeyTip control is linked before the adorner
                                    // enters the layer.
                                    LinkKeyTipControlToAdorner(adorner, element);
                                    adornerLayer.Add(adorner);

                                    // Adorner and holder are stored on the element so that the
                                    // hide path can find them.
                                    element.SetValue(KeyTipAdornerPropertyProperty, adorner);
                                    element.SetValue(KeyTipAdornerHolderPropertyProperty, visualRoot);

                                    Current.EnqueueAdornerLayerForPlacementProcessing(adornerLayer);
                                }
                            }
                        }//if KeyTipVisibility == Visibility.Visible

                        // A Hidden KeyTip stays matchable without an adorner. A Collapsed one is
                        // neither shown nor matched, and its value is turned off.
                        if (activatingArgs.KeyTipVisibility != Visibility.Collapsed)
                        {
                            Current._currentActiveKeyTipElements.Add(element);
                        }
                        else
                        {
                            element.SetValue(ShowingKeyTipProperty, false);
                        }

                    }
                    else
                    {
                        element.SetValue(ShowingKeyTipProperty, false);
                    }
                }
                
            }//if
            else
            {
                // Hide path: returns the KeyTip control to the pool and removes the adorner when
                // the holder still has an adorner layer.
                HcKeyTipAdorner adorner = (HcKeyTipAdorner)element.GetValue(KeyTipAdornerPropertyProperty);
                UIElement holder = (UIElement)element.GetValue(KeyTipAdornerHolderPropertyProperty);
                if (holder != null && adorner != null)
                {
                    UnlinkKeyTipControlFromAdorner(adorner);

                    AdornerLayer adornerLayer = AdornerLayer.GetAdornerLayer(holder);

                    if (adornerLayer != null)
                    {
                        adornerLayer.Remove(adorner);
                    }
                    
                }

                // Both stored values are cleared in every case, including after a show that was
                // refused.
                element.ClearValue(KeyTipAdornerPropertyProperty);
                element.ClearValue(KeyTipAdornerHolderPropertyProperty);
            }
        }
        
		private void EnqueueAdornerLayerForPlacementProcessing(AdornerLayer adornerLayer)
		{
			// Batches placement: each layer is listed once, and one dispatcher call handles every
			// gathered layer.
			if (!_placementProcessingAdornerLayers.Contains(adornerLayer))
			{
				_placementProcessingAdornerLayers.Add(adornerLayer);
			}
			//keep the KeyTip adorners inside the boundary of their adorner layer
			if (!_adornerLayerPlacementProcessingQueued)
			{
				// Input priority runs after Loaded and Render work, so the new adorners have been
				// laid out before NudgeIntoAdornerLayerBoundary moves them.
				_adornerLayerPlacementProcessingQueued = true;
				adornerLayer.Dispatcher.BeginInvoke(
					new Action(
						delegate
						{
							foreach (var item in _placementProcessingAdornerLayers)
							{
								foreach (var child in LogicalTreeHelper.GetChildren(item))
								{
									var ada = child as HcKeyTipAdorner;
									if (ada != null)
									{
										ada.NudgeIntoAdornerLayerBoundary(item);
									}
								}
							}
							// The flag is reset inside the queued call, so the next show after it
							// queues a new pass.
							_placementProcessingAdornerLayers.Clear();
							_adornerLayerPlacementProcessingQueued = false;
						}), DispatcherPriority.Input);
			}
		}

        private bool ShowKeyTipForElement(DependencyObject element)
        {
            // Sets ShowingKeyTip only in the mode and only for a non-empty KeyTip. The return
            // value says a KeyTip exists, not that it became visible.
            if (State == KeyTipState.None)
            {
                return false;
            }

            bool keyTipSet = false;
            if (!String.IsNullOrEmpty(GetKeyTip(element)))
            {
                keyTipSet = true;
                element.SetValue(ShowingKeyTipProperty, true);

            }

            return keyTipSet;
        }

        private static void HideKeyTipForElement(DependencyObject element)
        {
            // ClearValue goes back to the default false; the change callback runs only when the
            // value was true.
            element.ClearValue(ShowingKeyTipProperty);
        }

        private static void LinkKeyTipControlToAdorner(HcKeyTipAdorner adorner, DependencyObject keyTipElement)
        {
            HcKeyTipControl keyTipControl = null;

            int count;
            // Takes the last pooled control, so removal from the end of the list is cheap, or
            // creates one when the pool is empty or was dropped by Reset.
            if (Current._cachedKeyTipControls != null
                && (count = Current._cachedKeyTipControls.Count) > 0)
            {
                keyTipControl = Current._cachedKeyTipControls[count - 1];

                Current._cachedKeyTipControls.RemoveAt(count - 1);
            }

            if (keyTipControl == null)
            {
                keyTipControl = new HcKeyTipControl();
            }
            adorner.LinkKeyTipControl(keyTipElement, keyTipControl);
        }

        private static void UnlinkKeyTipControlFromAdorner(HcKeyTipAdorner adorner)
        {
            // Reads the control before unlinking, then returns it to the pool, creating the pool
            // on first use.
            HcKeyTipControl keyTipControl = adorner.KeyTipControl;
            adorner.UnlinkKeyTipControl();

            if (keyTipControl != null)
            {
                if (Current._cachedKeyTipControls == null)
                {
                    Current._cachedKeyTipControls = new List<HcKeyTipControl>();
                }
                Current._cachedKeyTipControls.Add(keyTipControl);
            }
        }

        #endregion ~AttachedProperty

        #endregion ~adorner properties

        /// <summary>
        /// Occurs when a KeyTip is about to be shown.
        /// </summary>
        public static readonly RoutedEvent ActivatingKeyTipEvent =
            EventManager.RegisterRoutedEvent("ActivatingKeyTip", RoutingStrategy.Bubble, typeof(ActivatingKeyTipEventHandler), typeof(HcKeyTipService));

        /// <summary>
        /// Occurs when a KeyTip is accessed.
        /// </summary>
        public static readonly RoutedEvent KeyTipAccessedEvent =
            EventManager.RegisterRoutedEvent("KeyTipAccessed", RoutingStrategy.Bubble, typeof(KeyTipAccessedEventHandler), typeof(HcKeyTipService));

        /// <summary>
        /// Occurs before a KeyTip is accessed; handlers can set the target KeyTip scope.
        /// </summary>
        public static readonly RoutedEvent PreviewKeyTipAccessedEvent =
            EventManager.RegisterRoutedEvent("PreviewKeyTipAccessed", RoutingStrategy.Tunnel, typeof(KeyTipAccessedEventHandler), typeof(HcKeyTipService));

        /// <summary>
        /// The handler runs on the tunnel pass that OnKeyTipExactMatch starts and may set
        /// TargetKeyTipScope.
        /// </summary>
        public static void AddPreviewKeyTipAccessedHandler(DependencyObject element, KeyTipAccessedEventHandler handler)
        {
            RibbonHelper.AddHandler(element, PreviewKeyTipAccessedEvent, handler);
        }

        public static void RemovePreviewKeyTipAccessedHandler(DependencyObject element, KeyTipAccessedEventHandler handler)
        {
            RibbonHelper.RemoveHandler(element, PreviewKeyTipAccessedEvent, handler);
        }

        #region quick access bar button down implement

        /// <summary>
        /// dismiss keytip mode by button Down in QuickAccess Toolbar.
        /// </summary>
        public void DismissKeyTipsByButtonDown()
        {
            // Ends the mode and also closes an open application menu; outside the mode it does
            // nothing.
            if (State != KeyTipState.None)
            {
                LeaveKeyTipMode();

                if (ComponentManager.AppMenu.IsOpen)
                {
                    ComponentManager.AppMenu.IsOpen = false;
                }
            }
        }
        #endregion ~quick access bar button down implement

        #region application menu mouse move

        /// <summary>
        /// Ends the mode but leaves the application menu as it is.
        /// </summary>
        public void DismissKeyTipsByAPMMouseMove()
        {
            if (State != KeyTipState.None)
            {
                LeaveKeyTipMode();
            }
        }
        #endregion ~application menu mouse move

        /// <summary>
        /// Processes a key message for KeyTips.
        /// </summary>
        /// <param name="msg">The key message.</param>
        /// <returns>True if the message is handled by the KeyTip service.</returns>
        public bool ProcessInputEx(MSG msg)
        {
            // Example: an Alt down goes through PreProcessInput unhandled in state None, and
            // PostProcessInput enters Pending. The Alt up reaches OnPreviewKeyTipKeyUp and shows
            // KeyTips (Enabled). A letter down is then matched in OnPreviewTextInput, and its
            // character message is swallowed by FilterKeyTipMsg.
            try
            {
                if (!IsKeyTipMsg(ref msg))
                {
                    return false;
                }

                // The pass-through ends at the first key up or system key up, and that message is
                // itself passed on unhandled.
                if (_readyToExit)
                {
                    // messages of the accessing key are passed on until its key up
                    MsgType exitMsgType = (MsgType)msg.message;
                    if (exitMsgType == MsgType.WM_KEYUP || exitMsgType == MsgType.WM_SYSKEYUP)
                    {
                        _readyToExit = false;
                    }
                    return false;
                }

                // The echo filter runs before state handling, so the swallowed character message
                // never reaches matching.
                if (FilterKeyTipMsg(ref msg))
                {
                    return true;
                }

                bool result = false;
                result = PreProcessInput(ref msg);

                // PostProcessInput runs only when PreProcessInput did not handle the message, so a
                // key consumed in the mode cannot also start it.
                if (!result)
                {
                    result = PostProcessInput(ref msg);
                }
                return result;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceError(ex.Message);
            }

            return false;
        }

        #region AutoGeneration of KeyTips

        #region AutoGenerationKeyTips attached property
        internal static IEnumerable<DependencyObject> GetKeyTipAutoGenerationElements(DependencyObject obj)
        {
            return (IEnumerable<DependencyObject>)(object)obj.GetValue(HcKeyTipService.KeyTipAutoGenerationElementsProperty);
        }

        internal static void SetKeyTipAutoGenerationElements(DependencyObject obj, IEnumerable<DependencyObject> value)
        {
            obj.SetValue(HcKeyTipService.KeyTipAutoGenerationElementsProperty, value);
        }
        /// <summary>
        /// Lists the elements whose KeyTips are generated when a scope holding this element is
        /// shown; AutoGenerateKeyTips reads it.
        /// </summary>
        private static readonly DependencyProperty KeyTipAutoGenerationElementsProperty = DependencyProperty.RegisterAttached(
            "KeyTipAutoGenerationElements", typeof(IEnumerable<DependencyObject>), typeof(HcKeyTipService),
            new FrameworkPropertyMetadata((object)null, OnKeyTipAutoGenerationElementsChanged)
        );

        /// <summary>
        /// Registers the owner like a KeyTip element even without a KeyTip string, so
        /// FindScopeInAllElements can stop at it as the scope of the listed elements. A null value
        /// or an already registered owner is ignored.
        /// </summary>
        private static void OnKeyTipAutoGenerationElementsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Register the element only once.
            if (e.NewValue != null && !(Current._allElements.Contains(d)))
            {
                Current.UpdateRootScope(d);
                Current._toBeScopedElements.Add(d);
                Current._allElements.Add(d);
            }
        }
        #endregion ~AutoGenerationKeyTips attached property

        /// <summary>
        /// Check whether a key tip value is generated by auto generation.
        /// </summary>
        /// <param name="keyTip">The KeyTip value.</param>
        /// <returns>True for 1-9 and for a single character after leading zeros.</returns>
        private static bool IsAutoGeneratedKeyTip(string keyTip)
        {
            // Examples: "1" to "9" are true and "0" is false. "09", "0A" and "00Z" are true
            // because one character is left after the leading zeros. "00" leaves nothing and is
            // false, and "AB" or a lone "A" is false. ResetAutoGeneratedKeyTips uses this so it
            // clears only values of the generated form.
            int len = keyTip.Length;
            if (len == 0)
            {
                return false;
            }

            if (len == 1)
            {
                int result;
                if (int.TryParse(keyTip, out result))
                {
                    if (result > 0
                        && result <= 9)
                    {
                        return true;
                    }
                }
            }
            else
            {
                string trimmedKeyTip = keyTip.TrimStart('0');
                if(trimmedKeyTip != null && trimmedKeyTip.Length == 1)
                {
                    //e.g. 05 or 00A
                    return true;
                }

            }//else

            return false;

        }//IsAutoGeneratedKeyTip()

        /// <summary>
        /// Get next auto generation KeyTip's character.
        /// </summary>
        /// <param name="targetAutoGenerationScope">targetAutoGenerationScope</param>
        /// <returns>The next KeyTip character.</returns>
        private string GetNextAutoGenerationKeyTip(DependencyObject targetAutoGenerationScope)
        {
            // Sequence per session: 1 to 9; then prefix 0 with 09 down to 01 and 0A to 0Z; then
            // prefix 00 with 009 down to 001 and 00A to 00Z; each further round adds a zero.
            // Digits are formatted with the scope element's culture.
            CultureInfo cultureInfo = GetCultureForElement(targetAutoGenerationScope);

            try
            {
                if (String.IsNullOrEmpty(_autoGenerationKeyTipPrefix))
                {
                    if (_nextAutoGenerationIndex < NonZeroDigitCount)
                    {
                        ++_nextAutoGenerationIndex;
                        return _nextAutoGenerationIndex.ToString(cultureInfo);
                    }
                    else
                    {
                        // On the 10th call the counter 9 resets to 0 and the prefix becomes "0",
                        // and the check below returns "0" followed by 9 - 0 = 9.
                        _nextAutoGenerationIndex = 0;
                        _autoGenerationKeyTipPrefix = _nextAutoGenerationIndex.ToString(cultureInfo);
                    }

                }

                // Counter 1 gives prefix plus 8 and counter 8 gives prefix plus 1, so the digits
                // run downward.
                if (_nextAutoGenerationIndex < NonZeroDigitCount)
                {
                    return _autoGenerationKeyTipPrefix + (NonZeroDigitCount - _nextAutoGenerationIndex++).ToString(cultureInfo);
                }
                // Counter 9 maps to letter index 0 (A), and counter 34 maps to 25 (Z).
                int index = _nextAutoGenerationIndex++ - NonZeroDigitCount;
                if (index < QatKeyTipCharacters.Length)
                {
                    return _autoGenerationKeyTipPrefix + QatKeyTipCharacters[index].ToString();
                }

                // A new round returns prefix plus 9 here with the counter set to 1, so the
                // following call gives prefix plus 8, the same pattern as the first round.
                _nextAutoGenerationIndex = 1;
                _autoGenerationKeyTipPrefix += (0).ToString(cultureInfo);
                return _autoGenerationKeyTipPrefix + (9).ToString(cultureInfo);
            }
            catch(Exception ex)
            {
                Trace.TraceError(ex.Message);
            }

            // A failure returns the bare prefix, which is empty in the first round.
            return _autoGenerationKeyTipPrefix;
        }

        /// <summary>
        /// Try to auto generate KeyTips for some elements.
        /// </summary>
        /// <param name="currentScopeElements">Sets of elements to generate KeyTips for.</param>
        /// <returns>True if KeyTips are generated; otherwise, false.</returns>
        private bool AutoGenerateKeyTips(WeakHashSet<DependencyObject> currentScopeElements)
        {
            try
            {
                bool autoGenerated = false;

                // The scope's set is copied first, because SetKeyTip below runs OnKeyTipChanged,
                // which can rescope and change the map's sets while they are being enumerated.
                WeakHashSet<DependencyObject> processedAutoGenerationElement = new WeakHashSet<DependencyObject>();

                foreach (var element in currentScopeElements)
                {
                    processedAutoGenerationElement.Add(element);
                }

                if (processedAutoGenerationElement != null && processedAutoGenerationElement.Count > 0)
                {
                    foreach (var element in processedAutoGenerationElement)
                    {

                        IEnumerable<DependencyObject> autoGenerationElements = GetKeyTipAutoGenerationElements(element);

                        if (autoGenerationElements != null)
                        {
                            foreach (var autoGenerationElement in autoGenerationElements)
                            {
                                // The quick access toolbar check is on the owner, so an owner that
                                // is not shown gets no KeyTips for any listed element.
                                if (RibbonHelper.ExistsInQATVisiblePanel(element)
                                    && !RibbonHelper.IsShowingQATElement(element))
                                {
                                    continue;
                                }

                                // Each listed element is numbered once per session, in owner order
                                // and then list order.
                                if (!_keyTipAutoGeneratedElements.Contains(autoGenerationElement))
                                {
                                    autoGenerated = true;

                                    // The element has not been auto generated.
                                    SetKeyTip(autoGenerationElement, GetNextAutoGenerationKeyTip(element));
                                    _keyTipAutoGeneratedElements.Add(autoGenerationElement);
                                }

                            }//foreach (DependencyObject autoGenerationElement in autoGenerationElements)

                        }//if (autoGenerationElements != null)
					}//foreach (DependencyObject element in processedAutoGenerationElement)

					// The newly keyed elements were queued by OnKeyTipChanged; ProcessScoping
					// files them under their scopes.
					if (autoGenerated)
					{
						// When KeyTip is auto generated, ProcessScoping is called.

						ProcessScoping();
					}

                    // True only when at least one KeyTip was assigned; an empty scope reaches the
                    // final false.
                    return autoGenerated;

                }//if (processedAutoGenerationElement != null)

            }
            catch(Exception ex)
            {
                Trace.TraceError(ex.Message);
            }

            return false;
        }//AutoGenerateKeyTips()

        /// <summary>
        /// Reset the auto generated keytips.
        /// </summary>
        private void ResetAutoGeneratedKeyTips()
        {
            try
            {
                // Undoes auto generation when the mode ends, so the next session numbers from 1
                // again. Reset empties the tracking set afterwards.
                if (_keyTipAutoGeneratedElements != null && _keyTipAutoGeneratedElements.Count > 0)
                {
                    foreach (var e in _keyTipAutoGeneratedElements)
                    {
                        string keyTip = GetKeyTip(e);

                        if (!String.IsNullOrEmpty(keyTip) && IsAutoGeneratedKeyTip(keyTip))
                        {
                            // Only values of the generated form are cleared, so a KeyTip the
                            // application replaced is kept. Clearing runs OnKeyTipChanged with
                            // null, which only purges detached containers.
                            e.ClearValue(KeyTipProperty);
                        }

                        // The element is dropped from the scope set that holds it and from
                        // _allElements, so a later KeyTip on it registers it anew.
                        foreach (var s in _scopeToElementMap.Keys)
                        {
                            if (_scopeToElementMap[s].Contains(e))
                            {
                                _scopeToElementMap[s].Remove(e);
                                break;
                            }
                        }

                        if (_allElements.Contains(e))
                        {
                            _allElements.Remove(e);
                        }
                    }
                }//if (_keyTipAutoGeneratedElements != null)

            }
            catch(Exception ex)
            {
                Trace.TraceError(ex.Message);
            }

            return;
        }//ResetAutoGeneratedKeyTips()

        #endregion ~AutoGeneration of KeyTips

        /// <summary>
        /// None: keys pass by. Pending: the mode is entered but KeyTips are not shown yet. Enabled:
        /// KeyTips are showing, and FilterKeyTipMsg swallows character echoes.
        /// </summary>
        internal enum KeyTipState
        {
            None = 0,
            Pending = 1,
            Enabled = 2,
        }
    }
}

/*
 * Builds the status bar's controls: list items that pass presses on to a StatusBarItem, a toggle
 * button, drop-down popups and lists, a progress bar that measures its label, a text box bound to
 * a system variable, tool tip and tray item data, and a presentation source for a separately
 * hosted visual tree. A press on a list item goes straight to its StatusBarItem. During a modal
 * loop it goes instead through a singleton worker queue, which waits on its own signal and on a
 * StatusBarService wait handle, then goes back to the UI thread and checks the press again. Popups
 * close on Escape, on losing focus, or on a click in a single-select list. The text box shows its
 * variable through a one-way binding and writes a parsed value back when it loses focus.
 */
using System.Collections.Concurrent;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Collections.Generic;
using Solvania.Renvevel.ApplicationServices.Core;
using Solvania.Renvevel.Windows;
using Exception = Solvania.Renvevel.Runtime.Exception;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Controls.Ribbon;
using System.Windows.Interop;
using System.Windows.Media.Media3D;
using System.Windows.Threading;
using Solvania.Renvevel.Internal.Windows;
using ContextMenuService = System.Windows.Controls.ContextMenuService;
using Solvania.Renvevel.LivePreview;
using Solvania.Renvevel.Runtime;
using Environment = System.Environment;

namespace Solvania.Renvevel.StatusBar
{
	/// <summary>
	/// List item container for status bar entries; it forwards mouse presses to the StatusBarItem
	/// held in its DataContext.
	/// </summary>
	internal class StatusBarListBoxItemControl : ListBoxItem
	{
		protected override void OnMouseDown(MouseButtonEventArgs e)
		{
			base.OnMouseDown(e);
			// Containers whose DataContext is not a StatusBarItem get only the base ListBoxItem
			// handling.
			StatusBarItem statusBarItem = DataContext as StatusBarItem;
			if (statusBarItem == null)
			{
				return;
			}
			// Set before either forwarding path below, so the item's handler always sees the
			// container that was pressed.
			statusBarItem.ParentElement = this;
			PopupPane popupPane = statusBarItem as PopupPane;
			// A popup pane that is already checked does not get the press; only the base handling
			// has run.
			if (popupPane is { IsChecked: true })
			{
				return;
			}
			// Outside a modal loop the press is forwarded at once, on this UI thread.
			if (!ComponentDispatcher.IsThreadModal)
			{
				statusBarItem.OnMouseDown(this, e);
				return;
			}

			// In a modal loop the delegate runs later on the monitor's worker thread, so
			// Dispatcher.Invoke brings it back to this control's thread at Render priority and
			// blocks the worker until it finishes; the delegate does its work synchronously, which
			// is why it returns a completed task.
			StatusBarMouseDownMinitor.Instance.EnqueueTask(() =>
			{
				Dispatcher.Invoke(DispatcherPriority.Render, new Action<StatusBarItem>((item) =>
				{
					// The pointer may have moved while the press waited in the queue, so the press
					// is forwarded only if the pointer is still over this container.
					if (!StatusBarMouseDownMinitor.Instance.ChecknMouseDownValid(this))
					{
						return;
					}
					item.OnMouseDown(this, e);
				}), statusBarItem);
				return Task.CompletedTask;
			});
		}
	}

	/// <summary>
	/// Process-wide singleton that holds deferred presses and runs them one at a time on a
	/// background task started by the private constructor.
	/// </summary>
	internal class StatusBarMouseDownMinitor
	{
		public static StatusBarMouseDownMinitor Instance => s_instance.Value;

		/// <summary>
		/// Clear before Enqueue keeps only the newest press. For example, two quick presses during
		/// a modal loop leave only the second one queued. Set then wakes the worker.
		/// </summary>
		public void EnqueueTask(Func<Task> task)
		{
			if (ComponentDispatcher.IsThreadModal)
			{
				StatusBarService.Instance.ManualCloseMenu();
			}
			_taskQueue.Clear();
			_taskQueue.Enqueue(task);
			_taskAvailable.Set();
		}

		/// <summary>
		/// True only for a non-null element that the mouse is over right now.
		/// </summary>
		public bool ChecknMouseDownValid(UIElement element)
		{
			if (element is null)
			{
				return false;
			}

			if (!element.IsMouseOver)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Each pass waits for the AutoResetEvent, so several Set calls made before the wait
		/// collapse into one wake-up. It then waits on StatusBarService's
		/// contextMenuModelTaskManualReset and runs at most one dequeued task. If the queue has
		/// been emptied in the meantime, the pass does nothing.
		/// </summary>
		private void ProcessTask()
		{
			while (!_cancellationTokenSource.Token.IsCancellationRequested)
			{
				this._taskAvailable.WaitOne();
				StatusBarService.Instance.contextMenuModelTaskManualReset.WaitOne();
				if (_taskQueue.TryDequeue(out Func<Task>? task))
				{
					task?.Invoke();
				}
			}
		}

		/// <summary>
		/// Touched from the UI thread (Clear and Enqueue) and from the worker (TryDequeue), hence
		/// the concurrent queue.
		/// </summary>
		private readonly ConcurrentQueue<Func<Task>> _taskQueue = new();
		private readonly AutoResetEvent _taskAvailable = new(false);
		private readonly CancellationTokenSource _cancellationTokenSource = new();
		/// <summary>
		/// Lazy with its default thread-safe mode builds exactly one instance, and so starts
		/// exactly one worker, on the first read of Instance.
		/// </summary>
		private static readonly Lazy<StatusBarMouseDownMinitor> s_instance = new(() => new StatusBarMouseDownMinitor());

		private StatusBarMouseDownMinitor()
		{
			// The token only stops the task from starting if it is already cancelled; once
			// running, the loop checks it only between waits.
			Task.Run(this.ProcessTask, this._cancellationTokenSource.Token);
		}
	}

	/// <summary>
	/// Toggle button for status bar panes that has no context menu of its own and never flips its
	/// own check state.
	/// </summary>
	internal class StatusBarPaneToggleButton : RibbonToggleButton
	{
		static StatusBarPaneToggleButton()
		{
			Type ownerType = typeof(StatusBarPaneToggleButton);

			// Clearing the context menu by default, and not showing one when disabled, keeps
			// right-clicks from opening a menu on the button itself.
			FrameworkElement.ContextMenuProperty.OverrideMetadata(ownerType, new FrameworkPropertyMetadata(null));
			ContextMenuService.ShowOnDisabledProperty.OverrideMetadata(ownerType, new FrameworkPropertyMetadata(false));
		}

		protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
		{
			// Only the first press of a click sequence gets base handling; the second press of a
			// double click is ignored.
			if (e.ClickCount == 1)
			{
				base.OnMouseLeftButtonDown(e);
				// The base handler marks the press handled, and class handlers such as
				// StatusBarListBoxItemControl.OnMouseDown skip handled events. Resetting Handled
				// lets the press keep bubbling to the containing list item.
				e.Handled = false;
			}
		}

		/// <summary>
		/// Empty override: clicking does not change IsChecked, so the check state follows only what
		/// is set from outside.
		/// </summary>
		protected override void OnToggle()
		{
		}
	}

	/// <summary>
	/// Popup for status bar drop-downs that closes itself on Escape, on losing keyboard focus, or
	/// on a click in a single-select list.
	/// </summary>
	internal class StatusBarPopup : Popup
	{
		public static readonly DependencyProperty KeyboardFocusableElementProperty =
			DependencyProperty.Register("KeyboardFocusableElement", typeof(UIElement),
				typeof(StatusBarPopup), new PropertyMetadata(null));

		public UIElement KeyboardFocusableElement
		{
			get => (UIElement)GetValue(KeyboardFocusableElementProperty);
			set => SetValue(KeyboardFocusableElementProperty, value);
		}

		public StatusBarPopup()
		{
			// The mouse handler is attached on Loaded and detached on Unloaded, so an unloaded
			// popup holds no such handler.
			Loaded += StatusBarPopup_OnLoaded;
			Unloaded += StatusBarPopup_OnUnloaded;
		}

		private void StatusBarPopup_OnLoaded(object sender, RoutedEventArgs e)
		{
			// handledEventsToo is true, so the popup still sees presses that child controls such
			// as list items have already handled.
			AddHandler(Mouse.MouseDownEvent, new MouseButtonEventHandler(OnMouseDown), true);
		}

		private void StatusBarPopup_OnUnloaded(object sender, RoutedEventArgs e)
		{
			// A new delegate works for removal because delegates compare equal when their target
			// and method match.
			RemoveHandler(Mouse.MouseDownEvent, new MouseButtonEventHandler(OnMouseDown));
		}

		/// <summary>
		/// Walks up the visual tree from the pressed element to the nearest ListBoxItem, then to
		/// its ListBox. The popup closes only when that list is single-select. A click outside any
		/// list item runs the first loop up to null and leaves the popup open, and so does a click
		/// in a multi-select list.
		/// </summary>
		private void OnMouseDown(object sender, MouseButtonEventArgs e)
		{
			DependencyObject depObj = e.OriginalSource as DependencyObject;
			while (depObj != null && !(depObj is ListBoxItem))
				depObj = VisualTreeHelper.GetParent(depObj);
			while (depObj != null && !(depObj is ListBox))
				depObj = VisualTreeHelper.GetParent(depObj);

			ListBox listBox = depObj as ListBox;
			if (listBox is { SelectionMode: System.Windows.Controls.SelectionMode.Single })
				IsOpen = false;
		}

		//下拉菜单失去焦点，菜单项是纯文字会关闭菜单
		protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
		{
			// Focus moving to another element inside the popup leaves it open.
			if (!IsKeyboardFocusWithin) IsOpen = false;
		}

		//菜单打开状态下按键盘Esc关闭菜单
		protected override void OnPreviewKeyDown(KeyEventArgs e)
		{
			base.OnPreviewKeyDown(e);
			if (Key.Escape == e.Key) IsOpen = false;
		}

		protected override void OnPreviewKeyUp(KeyEventArgs e)
		{
			base.OnPreviewKeyUp(e);
			if (Key.Escape == e.Key) IsOpen = false;
		}

		protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
		{
			// IsOpen is read before base handling so the code can tell whether this very press
			// closed the popup.
			bool open = IsOpen;
			base.OnPreviewMouseLeftButtonDown(e);
			if (open && IsOpen == false)
			{
				// When the press that closed the popup lands on its placement target, it is marked
				// handled so the target does not act on that same press as well.
				if (this.PlacementTarget is FrameworkElement frameworkElement &&
				    frameworkElement.IsMouseOver == true)
				{
					e.Handled = true;
				}
			}
		}
	}

	/// <summary>
	/// List box for popup panes that makes a click anywhere on a check box's row toggle its
	/// MenuItem when the list is single-select.
	/// </summary>
	internal class StatusBarPopupPaneListBoxControl : ListBox
	{
		public StatusBarPopupPaneListBoxControl()
		{
			Loaded += StatusBarPopupPaneListBoxControl_OnLoaded;
			Unloaded += StatusBarPopupPaneListBoxControl_OnUnloaded;
		}

		private void StatusBarPopupPaneListBoxControl_OnLoaded(object sender, RoutedEventArgs e)
		{
			// Registered with handledEventsToo, because list items and check boxes handle
			// left-button presses before they bubble up here.
			AddHandler(MouseLeftButtonDownEvent, new MouseButtonEventHandler(OnMouseLeftButtonDownEvent), true);
		}

		private void StatusBarPopupPaneListBoxControl_OnUnloaded(object sender, RoutedEventArgs e)
		{
			RemoveHandler(MouseLeftButtonDownEvent, new MouseButtonEventHandler(OnMouseLeftButtonDownEvent));
		}

		/// <summary>
		/// Searches upward from the parent of the clicked visual for a CheckBox and makes it the
		/// SelectedItem. When its DataContext is a MenuItem, the loop walks Items in order: the
		/// clicked item is flipped, and any other item is cleared whenever the clicked item's
		/// new IsChecked is true. Every entry in Items must be a MenuItem,
		/// because the foreach casts each one.
		/// </summary>
		private void OnMouseLeftButtonDownEvent(object sender, MouseButtonEventArgs e)
		{
			//if user clicked label, set isChecked = !isChecked while not multiSelect
			StatusBarPopupPaneListBoxControl doubleCurveControl = sender as StatusBarPopupPaneListBoxControl;
			if (doubleCurveControl is { SelectionMode: System.Windows.Controls.SelectionMode.Single })
			{
				CheckBox checkBox = null;
				DependencyObject depObj = System.Windows.Media.VisualTreeHelper.GetParent(e.OriginalSource as Visual);
				while (depObj != null && !(depObj is CheckBox))
					depObj = System.Windows.Media.VisualTreeHelper.GetParent(depObj);

				if (depObj is CheckBox)
				{
					checkBox = depObj as CheckBox;
					doubleCurveControl.SelectedItem = checkBox;
				}

				if (checkBox != null)
				{
					if (checkBox.DataContext is MenuItem menuItem)
					{
						bool newChecked = !menuItem.IsChecked;
						foreach (MenuItem mItem in doubleCurveControl.Items)
						{
							if (mItem == menuItem)
								menuItem.IsChecked = newChecked;
							else if (newChecked)
								mItem.IsChecked = false;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Progress bar with a text property, two width properties, and a way to measure text in the
	/// template label's font.
	/// </summary>
	internal class StatusBarProgressBar : ProgressBar
	{
		public static readonly DependencyProperty TextProperty =
			DependencyProperty.Register(nameof(Text), typeof(string), typeof(StatusBarProgressBar),
				new PropertyMetadata(""));

		public string Text
		{
			get => (string)GetValue(TextProperty);
			set => SetValue(TextProperty, value);
		}

		/// <summary>
		/// Both width properties default to 300, the same value calcTextWidth falls back to before
		/// a template is applied.
		/// </summary>
		public static readonly DependencyProperty ProgressFillWidthProperty =
			DependencyProperty.Register(nameof(ProgressFillWidth), typeof(double), typeof(StatusBarProgressBar),
				new PropertyMetadata(300.0));

		public double ProgressFillWidth
		{
			get => (double)GetValue(ProgressFillWidthProperty);
			set => SetValue(ProgressFillWidthProperty, value);
		}

		public static readonly DependencyProperty ProgressLabelWidthProperty =
			DependencyProperty.Register(nameof(ProgressLabelWidth), typeof(double), typeof(StatusBarProgressBar),
				new PropertyMetadata(300.0));

		public double ProgressLabelWidth
		{
			get => (double)GetValue(ProgressLabelWidthProperty);
			set => SetValue(ProgressLabelWidthProperty, value);
		}

		private TextLabelInfo _loadingLabelInfo;

		/// <summary>
		/// Snapshots the font and DPI of the template part named LoadingLabel. If the template has
		/// no such TextBlock, the snapshot stays null. Later font or DPI changes on the label take
		/// effect only when the template is applied again.
		/// </summary>
		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
			if (GetTemplateChild("LoadingLabel") is TextBlock loadingText)
				_loadingLabelInfo = new TextLabelInfo()
				{
					mFontFamily = loadingText.FontFamily,
					mFontStyle = loadingText.FontStyle,
					mFontWeight = loadingText.FontWeight,
					mFontStretch = loadingText.FontStretch,
					mFontSize = loadingText.FontSize,
					mPixelsPerDip = VisualTreeHelper.GetDpi(loadingText).PixelsPerDip
				};
		}

		/// <summary>
		/// Returns 300 until a template with LoadingLabel has been applied. After that, it lays out
		/// the text in the snapshot font, current culture and left-to-right flow, and returns the
		/// width including trailing spaces, so "Loading " measures wider than "Loading".
		/// </summary>
		internal double calcTextWidth(string text)
		{
			if (_loadingLabelInfo == null)
			{
				return 300;
			}

			Typeface typeface = new Typeface(_loadingLabelInfo.mFontFamily, _loadingLabelInfo.mFontStyle,
				_loadingLabelInfo.mFontWeight, _loadingLabelInfo.mFontStretch);
			FormattedText formattedText = new FormattedText(text, System.Globalization.CultureInfo.CurrentCulture,
				FlowDirection.LeftToRight, typeface, _loadingLabelInfo.mFontSize, Brushes.Black,
				_loadingLabelInfo.mPixelsPerDip)
			{ };

			return formattedText.WidthIncludingTrailingWhitespace;
		}
	}

	/// <summary>
	/// Plain holder for the font settings and pixels-per-dip that StatusBarProgressBar copies from
	/// its label.
	/// </summary>
	internal class TextLabelInfo
	{
		internal TextLabelInfo()
		{
		}

		internal FontFamily mFontFamily { get; set; }
		internal FontStyle mFontStyle { get; set; }
		internal FontWeight mFontWeight { get; set; }
		internal FontStretch mFontStretch { get; set; }
		internal double mFontSize { get; set; }
		internal double mPixelsPerDip { get; set; }
	}

	internal class StatusBarTextBoxControl : TextBox
	{
		public static readonly DependencyProperty HeaderProperty =
			DependencyProperty.Register(nameof(Header), typeof(string),
				typeof(StatusBarTextBoxControl), new FrameworkPropertyMetadata(""));

		private string _sysVar;

		/// <summary>
		/// Rebinds only when the name changes. Text is bound one-way to SystemVariables[name].Value
		/// on the application's UIBindings; for a name ABC the path is
		/// "SystemVariables[ABC].Value". Typing never flows back through the binding;
		/// OnLostKeyboardFocus writes the value instead.
		/// </summary>
		internal string SystemVariable
		{
			get => _sysVar;
			set
			{
				if (_sysVar != value)
				{
					_sysVar = value;
					Binding binding = new Binding();
					binding.Source = Renvevel.ApplicationServices.Application.UIBindings;
					try
					{
						binding.Path = new PropertyPath("SystemVariables[" + _sysVar + "].Value");
					}
					catch (System.Exception e)
					{
						// A failure while building the path is rethrown as a plain
						// System.Exception that carries only the message.
						throw new System.Exception(e.Message);
					}

					binding.Mode = BindingMode.OneWay;
					BindingOperations.SetBinding(this, TextProperty, binding);
				}
			}
		}

		public string Header
		{
			get => (string)GetValue(HeaderProperty);
			set => SetValue(HeaderProperty, value);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			// Clearing focus on Enter raises LostKeyboardFocus, so Enter commits the typed text
			// through OnLostKeyboardFocus.
			if (e.Key == Key.Enter)
			{
				Keyboard.ClearFocus();
			}
		}

		/// <summary>
		/// Commits the text. It reads the variable's current value, finds a public static
		/// Parse(string) on that value's runtime type, parses Text with it, and stores the result
		/// only if it differs. If the type has no such Parse, nothing is written. Any exception
		/// from reading, parsing or setting is swallowed, and the finally block re-reads the bound
		/// value, so rejected input such as "abc" for a numeric variable reverts to the stored
		/// value.
		/// </summary>
		protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
		{
			try
			{
				object value = null;
				var sysvar_value = Renvevel.ApplicationServices.Core.Application.GetSystemVariable(SystemVariable);
				System.Reflection.MethodInfo method = sysvar_value.GetType().GetMethod("Parse",
					System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public, null,
					new Type[] { typeof(string) }, null);
				if (method != null)
				{
					value = method.Invoke(null, new object[] { Text });
				}

				if (value is not null)
				{
					if (!sysvar_value.Equals(value))
						Renvevel.ApplicationServices.Core.Application.SetSystemVariable(SystemVariable, value);
				}
			}
			catch (System.Exception)
			{
			}
			finally
			{
				this.GetBindingExpression(TextProperty).UpdateTarget();
			}
			base.OnLostKeyboardFocus(e);
		}
	}

	/// <summary>
	/// Class ToolTip for Solvania.Renvevel.StatusBar elements.
	/// </summary>
	public class StatusBarToolTip : DependencyObject
	{
		/// <summary>
		/// Tool tip data for status bar elements, kept in dependency properties so it can be bound.
		/// ExpandContent and ExpanderContent are separate properties with separate storage.
		/// </summary>
		public static readonly DependencyProperty ContentProperty =
			DependencyProperty.Register(nameof(Content), typeof(object), typeof(StatusBarToolTip),
				new PropertyMetadata(null));

		internal static readonly DependencyProperty ExpandContentProperty =
			DependencyProperty.Register(nameof(ExpandContent), typeof(object), typeof(StatusBarToolTip),
				new PropertyMetadata(null));

		public static readonly DependencyProperty HeaderProperty =
			DependencyProperty.Register(nameof(Header), typeof(object), typeof(StatusBarToolTip),
				new PropertyMetadata(null));

		public static readonly DependencyProperty StateProperty =
			DependencyProperty.Register(nameof(State), typeof(string), typeof(StatusBarToolTip),
				new PropertyMetadata(null));

		internal static readonly DependencyProperty ShortcutProperty =
			DependencyProperty.Register(nameof(Shortcut), typeof(string), typeof(StatusBarToolTip),
				new PropertyMetadata(null));

		public static readonly DependencyProperty ExpanderContentProperty =
			DependencyProperty.Register(nameof(ExpanderContent), typeof(object), typeof(StatusBarToolTip),
				new PropertyMetadata(null));

		/// <summary>
		/// Gets or sets the content.
		/// </summary>
		/// <value>The content.</value>
		public object Content
		{
			get => GetValue(ContentProperty);
			set => SetValue(ContentProperty, value);
		}

		internal object ExpandContent
		{
			get => GetValue(ExpandContentProperty);
			set => SetValue(ExpandContentProperty, value);
		}

		public object Header
		{
			get => GetValue(HeaderProperty);
			set => SetValue(HeaderProperty, value);
		}

		public string State
		{
			get => (string)GetValue(StateProperty);
			set => SetValue(StateProperty, value);
		}

		internal string Shortcut
		{
			get => (string)GetValue(ShortcutProperty);
			set => SetValue(ShortcutProperty, value);
		}

		public object ExpanderContent
		{
			get => GetValue(ExpanderContentProperty);
			set => SetValue(ExpanderContentProperty, value);
		}
	}


	/// <summary>
	/// Status bar item shown in the tray area, with an initial state name, an active image, and
	/// bubble windows kept by key.
	/// </summary>
	public class TrayItem : StatusBarItem
	{
		public static readonly DependencyProperty InitialStateProperty =
			DependencyProperty.Register(nameof(InitialState), typeof(string),
				typeof(TrayItem), new FrameworkPropertyMetadata("NoAnimation"));

		/// <summary>
		/// Registered under the name "ActiveImage"; this field is the storage behind the
		/// ActiveImage property.
		/// </summary>
		internal static readonly DependencyProperty ContentProperty =
			DependencyProperty.Register("ActiveImage", typeof(ImageSource),
				typeof(TrayItem), new FrameworkPropertyMetadata(null));

		public static readonly DependencyProperty ActiveImageStateProperty =
			DependencyProperty.Register("ActiveImageState", typeof(string),
				typeof(TrayItem), new FrameworkPropertyMetadata(""));

		public static readonly DependencyProperty ActiveImageProperty = ContentProperty;

		public string InitialState
		{
			get => (string)GetValue(InitialStateProperty);
			set => SetValue(InitialStateProperty, value);
		}

		/// <summary>
		/// Gets or sets the active image.
		/// </summary>
		/// <value>The active image.</value>
		public ImageSource ActiveImage
		{
			get { return (ImageSource)GetValue(ContentProperty); }
			set { SetValue(ContentProperty, value); }
		}

		/// <summary>
		/// Gets or sets the state of the active image.
		/// </summary>
		/// <value>The state of the active image.</value>
		public string ActiveImageState
		{
			get => (string)GetValue(ActiveImageStateProperty);
			set => SetValue(ActiveImageStateProperty, value);
		}

		/// <summary>
		/// One dictionary per tray item, created with it; BubbleWindows hands out this live
		/// instance, so callers change it directly.
		/// </summary>
		private readonly Dictionary<string, BubbleWindow> _bubbleWindows = new Dictionary<string, BubbleWindow>();

		/// <summary>
		/// Dictionary of object.
		/// </summary>
		/// <value>The bubble windows.</value>
		public Dictionary<string, BubbleWindow> BubbleWindows
		{
			get => _bubbleWindows;
		}

		/// <summary>
		/// Dictionary of object.
		/// </summary>
		/// <value>The images.</value>
		public Dictionary<string, object> Images => base.Images;

		public void SetActiveStateImage(string imageState)
		{
		}

		/// <summary>Shows the state the host sets: the image and the tool tip kept under its name.</summary>
		public void GoToState(string state)
		{
			SetItemActiveStateImage(state);
			SetItemActiveToolTip(state);
		}

		public void GoToState(string state, object parameter)
		{
			throw new Exception(ErrorStatus.NotImplementedYet);
		}

		public void ShowBubbleWindow(BubbleWindow bubbleWindow)
		{
		}

		public void CloseBubbleWindows()
		{
		}

		public void NotifyBubbleWindowClosed(BubbleWindowClosedReason closedReason)
		{
		}

		protected virtual bool OnStateChanged(string state, object parameter)
		{
			throw new Exception(ErrorStatus.NotImplementedYet);
		}

		protected override void OnIsVisibleChanged(bool isVisible)
		{
			base.OnIsVisibleChanged(isVisible);
		}
	}

	/// <summary>
	/// Presentation source over a VisualTarget attached to a HostVisual, which lets a root visual
	/// be shown inside another visual tree. The VisualTarget belongs to the thread that constructs
	/// it, so the constructor must run on the dispatcher thread that will own the root visual.
	/// </summary>
	internal class VisualTargetPresentationSource : PresentationSource
	{
		private VisualTarget _visualTarget;

		public VisualTargetPresentationSource(HostVisual hostVisual)
		{
			_visualTarget = new VisualTarget(hostVisual);
		}

		public override bool IsDisposed
		{
			// Always reports not disposed.
			get { return false; }
		}

		public override Visual RootVisual
		{
			get
			{
				return _visualTarget.RootVisual;
			}
			set
			{
				Visual oldRoot = _visualTarget.RootVisual;

				// Set the root visual of the VisualTarget.  This visual will
				// now be used to visually compose the scene.
				_visualTarget.RootVisual = value;

				// Tell the PresentationSource that the root visual has
				// changed.  This kicks off a bunch of stuff like the
				// Loaded event.
				RootChanged(oldRoot, value);

				// Kickoff layout...
				UIElement rootElement = value as UIElement;
				if (rootElement != null)
				{
					// No parent layout exists here, so the root is measured with unlimited space
					// and arranged at the origin at its desired size. For example, a desired size
					// of 120 by 20 gives Rect(0, 0, 120, 20).
					rootElement.Measure(new Size(Double.PositiveInfinity, Double.PositiveInfinity));
					rootElement.Arrange(new Rect(rootElement.DesiredSize));
				}
			}
		}

		protected override CompositionTarget GetCompositionTargetCore()
		{
			// Composition goes to the VisualTarget, which renders into the HostVisual passed to
			// the constructor.
			return _visualTarget;
		}
	}
}

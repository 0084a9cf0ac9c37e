/*
 * Text box for a ribbon value that edits text locally and then commits it or reverts it against
 * its binding. Edits made after load set a pending flag. Enter, the class-level
 * TextBoxWithImageCommand, or losing keyboard focus while AcceptTextOnLostFocus is on, hand the
 * text to the RibbonTextBox in DataContext and then re-read the binding. Escape, or losing focus
 * while AcceptTextOnLostFocus is off, discards the edit by pulling the bound value back into Text.
 * Key and mouse handling act only when the event source's DataContext is an ArrayTextBox, while
 * committing looks for a RibbonTextBox.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Solvania.Renvevel.Ribbon
{
	internal class ArrayInsideTextBox : TextBox, System.ComponentModel.INotifyPropertyChanged
	{
		[System.ComponentModel.DefaultValue(false)]
		public bool SelectTextOnFocus
		{
			get
			{
				return (bool)GetValue(SelectTextOnFocusProperty);
			}
			set
			{
				SetValue(SelectTextOnFocusProperty, value);
			} 
		}
		[System.ComponentModel.DefaultValue(true)]
		public bool AcceptTextOnLostFocus
		{
			get
			{
				return (bool)GetValue(ArrayInsideTextBox.AcceptTextOnLostFocusProperty);
			}
			set
			{
				SetValue(ArrayInsideTextBox.AcceptTextOnLostFocusProperty, value);
			}
		}
		[System.ComponentModel.DefaultValue(false)]
		public bool InvokesCommand
		{
			get
			{
				return (bool)GetValue(ArrayInsideTextBox.InvokesCommandProperty);
			}
			set
			{
				SetValue(ArrayInsideTextBox.InvokesCommandProperty, value);
			}
		}
		[System.ComponentModel.DefaultValue(null)]
		public ICommand CommandHandler
		{
			get
			{
				return (ICommand)GetValue(ArrayInsideTextBox.CommandHandlerProperty);
			}
			set
			{
				SetValue(ArrayInsideTextBox.CommandHandlerProperty, value);
			}
		}

		[System.ComponentModel.DefaultValue(true)]
		public bool IsEmptyTextValid
		{
			get
			{
				return (bool)GetValue(ArrayInsideTextBox.IsEmptyTextValidProperty);
			}
			set
			{
				SetValue(ArrayInsideTextBox.IsEmptyTextValidProperty, value);
			}
		}

		[System.ComponentModel.DefaultValue(null)]
		public Brush PromptColorBrush
		{
			get
			{
				return (Brush)GetValue(ArrayInsideTextBox.PromptColorBrushProperty);
			}
			set
			{
				SetValue(ArrayInsideTextBox.PromptColorBrushProperty, value);
			}
		}

		public static RoutedCommand TextBoxWithImageCommand
		{
			get
			{
				return ArrayInsideTextBox._textBoxWithImageCommand;
			}
		}

		/// <summary>
		/// The getter falls back to Background while no banner is stored. The setter keeps only
		/// ImageBrush values and stores any other brush as null, so assigning a SolidColorBrush
		/// still raises PropertyChanged but the getter then returns Background.
		/// </summary>
		public Brush PromptBanner
		{
			get
			{
				if (this._promptBanner == null)
				{
					return this.Background;
				}
				return this._promptBanner;
			}
			set
			{
				if (this._promptBanner != value)
				{
					this._promptBanner = (value as ImageBrush);
					if (this.PropertyChanged != null)
					{
						this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("PromptBanner"));
					}
				}
			}
		}

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		public ArrayInsideTextBox()
		{
		}

		static ArrayInsideTextBox()
		{
			// Defaults match the DefaultValue attributes above, and PromptColorBrush defaults to a
			// grey solid brush of RGB 112,112,112. The class command binding lets every instance
			// handle TextBoxWithImageCommand, and its CanExecute handler always allows it.
			ArrayInsideTextBox.PromptProperty = DependencyProperty.Register("Prompt", typeof(string), typeof(ArrayInsideTextBox), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender, null));
			ArrayInsideTextBox.SelectTextOnFocusProperty = DependencyProperty.Register("SelectTextOnFocus", typeof(bool), typeof(ArrayInsideTextBox), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsRender, null));
			ArrayInsideTextBox.AcceptTextOnLostFocusProperty = DependencyProperty.Register("AcceptTextOnLostFocus", typeof(bool), typeof(ArrayInsideTextBox), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.None, null));
			ArrayInsideTextBox.InvokesCommandProperty = DependencyProperty.Register("InvokesCommand", typeof(bool), typeof(ArrayInsideTextBox), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.None, null));
			ArrayInsideTextBox.CommandHandlerProperty = DependencyProperty.Register("CommandHandler", typeof(ICommand), typeof(ArrayInsideTextBox), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.None, null));
			ArrayInsideTextBox.IsEmptyTextValidProperty = DependencyProperty.Register("IsEmptyTextValid", typeof(bool), typeof(ArrayInsideTextBox), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.AffectsRender, null));
			ArrayInsideTextBox.PromptColorBrushProperty = DependencyProperty.Register("PromptColorBrush", typeof(Brush), typeof(ArrayInsideTextBox), new FrameworkPropertyMetadata(new SolidColorBrush(System.Windows.Media.Color.FromRgb(112, 112, 112)), FrameworkPropertyMetadataOptions.AffectsRender, null));
			ArrayInsideTextBox._textBoxWithImageCommand = new RoutedCommand("TextBoxWithImageCommand", typeof(ArrayInsideTextBox));
			CommandManager.RegisterClassCommandBinding(typeof(ArrayInsideTextBox), new CommandBinding(ArrayInsideTextBox.TextBoxWithImageCommand, new ExecutedRoutedEventHandler(ArrayInsideTextBox.OnTextBoxImageCommand), new CanExecuteRoutedEventHandler(ArrayInsideTextBox.CanTextBoxImageCommand)));
		}

		/// <summary>
		/// Senders that are not an ArrayInsideTextBox are ignored; otherwise the text goes through
		/// the same commit path as Enter and lost focus.
		/// </summary>
		private static void OnTextBoxImageCommand(object sender, ExecutedRoutedEventArgs args)
		{
			ArrayInsideTextBox arrayInsideTextBox = sender as ArrayInsideTextBox;
			if (arrayInsideTextBox != null)
			{
				arrayInsideTextBox.ArrayInsideTextBoxExecuteCommand();
			}
		}

		private static void CanTextBoxImageCommand(object sender, CanExecuteRoutedEventArgs args)
		{
			args.CanExecute = true;
		}

		/// <summary>
		/// Commits only when DataContext is a RibbonTextBox whose TextValue differs from Text;
		/// otherwise it returns true and does nothing. _isUpdatingSource stays set for the whole
		/// call, so a focus loss during the commit does not start a second one.
		/// </summary>
		protected virtual bool UpdateBindSourceValue()
		{
			this._isUpdatingSource = true;
			bool result = true;
			Solvania.Windows.RibbonTextBox ribbonTextBox = base.DataContext as Solvania.Windows.RibbonTextBox;
			if (ribbonTextBox != null && ribbonTextBox.TextValue != base.Text)
			{
				result = ribbonTextBox.SetValueFromText(base.Text);
				// UpdateTarget pulls the source value back into Text, showing what
				// SetValueFromText kept, and raises OnTextChanged. _isTextChanged is cleared after
				// that call so the refresh is not counted as a new edit. Without a binding the
				// flag stays set.
				System.Windows.Data.BindingExpression bindingExpression = System.Windows.Data.BindingOperations.GetBindingExpression(this, System.Windows.Controls.TextBox.TextProperty);
				if (bindingExpression != null)
				{
					bindingExpression.UpdateTarget();
					this._isTextChanged = false;
				}
				// Only a successful SetValueFromText reports the element as activated to
				// ComponentManager.
				if (result)
				{
					Solvania.Windows.ComponentManager.OnUIElementActivated(this, ribbonTextBox);
				}
			}
			this._isUpdatingSource = false;
			return result;
		}

		private void ArrayInsideTextBoxExecuteCommand()
		{
			this.UpdateBindSourceValue();
		}

		protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
		{
			base.OnLostKeyboardFocus(e);
			// Nothing happens while a commit is running or when no edit is pending. If focus moves
			// into an open context menu whose PlacementTarget is an ArrayInsideTextBox, the edit
			// stays pending and is neither committed nor reverted.
			if (!this._isUpdatingSource && this._isTextChanged)
			{
				ContextMenu contextMenu = e.NewFocus as ContextMenu;
				if (contextMenu == null || !(contextMenu.PlacementTarget is ArrayInsideTextBox) || !contextMenu.IsOpen)
				{
					if (this.AcceptTextOnLostFocus)
					{
						this.ArrayInsideTextBoxExecuteCommand();
						return;
					}
					this.ArrayTextBoxRecoverChanges();
				}
			}
		}

		protected override void OnLostFocus(RoutedEventArgs e)
		{
			base.OnLostFocus(e);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			// Base handling runs first.
			if (e.Source != null)
			{
				FrameworkElement frameworkElement = e.Source as FrameworkElement;
				if (frameworkElement != null)
				{
					ArrayTextBox arrayTextBox = frameworkElement.DataContext as ArrayTextBox;
					if (arrayTextBox != null)
					{
						// Escape flags the ArrayTextBox, restores the bound text, selects it,
						// consumes the key and sends focus to the drawing view. Restoring first
						// means the lost-focus handling set off by that focus move sees the bound
						// text, not the discarded edit.
						if (e.Key == Key.Escape)
						{
							arrayTextBox.EscapeKeyHit = true;
							this.ArrayTextBoxRecoverChanges();
							this.SelectAll();
							e.Handled = true;
							Solvania.Renvevel.Internal.Utils.SetFocusToDwgView();
							return;
						}
						// Return commits and reselects the whole text but leaves the key
						// unhandled, so it keeps routing.
						if (e.Key == Key.Return)
						{
							this.ArrayInsideTextBoxExecuteCommand();
							this.SelectAll();
						}
					}
				}
			}
		}

		protected override void OnMouseDown(MouseButtonEventArgs e)
		{
			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseButtonEventArgs e)
		{
			if (e.Source != null)
			{
				FrameworkElement frameworkElement = e.Source as FrameworkElement;
				if (frameworkElement != null)
				{
					ArrayTextBox arrayTextBox = frameworkElement.DataContext as ArrayTextBox;
					// Selecting all before base handling makes a click select the whole value when
					// the ArrayTextBox asks for it. The comparison skips the call when everything
					// is already selected.
					if (arrayTextBox != null && arrayTextBox.SelectTextOnFocus && base.SelectedText != base.Text)
					{
						this.SelectAll();
					}
				}
			}
			base.OnMouseUp(e);
		}

		protected override void OnTextChanged(TextChangedEventArgs e)
		{
			base.OnTextChanged(e);
			// Text set before the control is loaded, such as the first binding transfer, does not
			// count as a user edit.
			if (base.IsLoaded)
			{
				this._isTextChanged = true;
			}
		}

		/// <summary>
		/// Re-reads the binding source to discard the local text; with no binding on Text the edit
		/// stays.
		/// </summary>
		private void ArrayTextBoxRecoverChanges()
		{
			System.Windows.Data.BindingExpressionBase bindingExpressionBase = System.Windows.Data.BindingOperations.GetBindingExpression(this, System.Windows.Controls.TextBox.TextProperty);
			if (bindingExpressionBase != null)
			{
				bindingExpressionBase.UpdateTarget();
			}
		}

		internal static readonly DependencyProperty PromptProperty;

		internal static readonly DependencyProperty SelectTextOnFocusProperty;

		internal static readonly DependencyProperty AcceptTextOnLostFocusProperty;

		public static readonly DependencyProperty InvokesCommandProperty;

		public static readonly DependencyProperty CommandHandlerProperty;

		public static readonly DependencyProperty IsEmptyTextValidProperty;

		public static readonly DependencyProperty PromptColorBrushProperty;

		private static RoutedCommand _textBoxWithImageCommand;

		private ImageBrush _promptBanner;

		/// <summary>
		/// Set by the first text change after load and cleared only after UpdateBindSourceValue
		/// refreshes the binding; OnLostKeyboardFocus acts only when it is set.
		/// </summary>
		private bool _isTextChanged;

		/// <summary>
		/// True only while UpdateBindSourceValue runs, so focus changes during a commit cannot
		/// start another commit.
		/// </summary>
		private bool _isUpdatingSource;
	}
}

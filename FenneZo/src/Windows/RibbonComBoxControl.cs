/*
 * ComboBox for the ribbon that takes its model, a RibbonCombo, from DataContext. Loaded and
 * Unloaded attach and detach the context menu handler and, for editable models, the model's
 * EditableTextChanged and Items change handlers. Editable text flows both ways: model text is
 * copied into Text when it changes or when the drop-down closes. mNeedChanged, raised by item
 * changes or by a mouse release on the open list, makes the next selection change push Text back
 * to the model and drop focus. OnApplyTemplate locates the popup and text box parts that the width
 * and text logic depend on.
 */
using System;
using System.Xml.Serialization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Xaml;
using Solvania.JalveTor.KeyTip;
using Solvania.Private.Windows;
using System.Collections;
using System.Windows.Markup;
using System.Collections.Generic;
using Ribbon = System.Windows.Controls.Ribbon;

namespace Solvania.Windows
{
	internal class RibbonComBoxControl : ComboBox
	{
		/// <summary>
		/// Template PART_Popup; DropDownOpened widens it and the right-button handler checks
		/// whether it is open.
		/// </summary>
		private Popup _popup = null;
		private TextBox mTextEditControl;
		/// <summary>
		/// Set when a pending list choice should be committed as editable text on the next
		/// selection change; cleared after that commit and whenever the drop-down closes.
		/// </summary>
		private bool mNeedChanged;

		static RibbonComBoxControl()
		{
			MenuItemsSourceProperty = DependencyProperty.Register("MenuItemsSource", typeof(IEnumerable), typeof(ComboBox),
																															new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsArrange));
			DropDownWidthProperty = DependencyProperty.Register("DropDownWidth", typeof(double), typeof(RibbonComBoxControl),
																	new FrameworkPropertyMetadata(double.NaN, FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsParentArrange));
			NoItemsTextProperty = DependencyProperty.Register("NoItemsText", typeof(string), typeof(RibbonComBoxControl),
																								new FrameworkPropertyMetadata("", FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsParentArrange | FrameworkPropertyMetadataOptions.AffectsParentMeasure));

            // Class handlers run for every instance: menu item clicks that bubble out of the
            // drop-down select the matching entry, and key tip access opens the list.
            EventManager.RegisterClassHandler(typeof(RibbonComBoxControl), System.Windows.Controls.MenuItem.ClickEvent, new RoutedEventHandler(OnComboxMenuItemClick));
            EventManager.RegisterClassHandler(typeof(RibbonComBoxControl), HcKeyTipService.KeyTipAccessedEvent, new KeyTipAccessedEventHandler(OnKeyTipAccessedThunk));
            EventManager.RegisterClassHandler(typeof(RibbonComBoxControl), UIElement.MouseRightButtonUpEvent, new RoutedEventHandler((s, args) => ((RibbonComBoxControl)s).OnMouseRightButtonUp(s, args)));
        }

		public RibbonComBoxControl()
		{
			this.Loaded += RibbonComBoxControl_Loaded;
			this.Unloaded += RibbonComBoxControl_Unloaded;
			this.DropDownOpened += RibbonComBoxControl_DropDownOpened;
			this.DropDownClosed += RibbonComBoxControl_DropDownClosed;
		}

		public static readonly DependencyProperty MenuItemsSourceProperty;
		public IEnumerable MenuItemsSource
		{
			get { return (IEnumerable)GetValue(MenuItemsSourceProperty); }
			set { SetValue(MenuItemsSourceProperty, value); }
		}

		public static readonly DependencyProperty DropDownWidthProperty;

		public double DropDownWidth
		{
			get { return (double)GetValue(DropDownWidthProperty); }
			set { SetValue(DropDownWidthProperty, value); }
		}

		private static readonly DependencyProperty NoItemsTextProperty;

		public string NoItemsText
		{
			get { return (string)GetValue(NoItemsTextProperty); }
			set { SetValue(NoItemsTextProperty, value); }
		}

		private void RibbonComBoxControl_Loaded(object sender, RoutedEventArgs e)
		{
			// Add the ContextMneu handling code
			ContextMenuOpening += new ContextMenuEventHandler(OnContextMenuOpening);

			RibbonCombo comboControl = this.DataContext as RibbonCombo;
			// Text synchronisation is wired only when the model is editable at load time; Unloaded
			// applies the same test before detaching.
			if(comboControl != null && comboControl.IsEditable)
			{
				comboControl.EditableTextChanged += RibbonCombo_EditableTextChanged;
				comboControl.Items.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(RibbonCombo_ItemsChanged);
				UpdateTextEditControl();        
			}
		}

		private void RibbonComBoxControl_Unloaded(object sender, RoutedEventArgs e)
		{
			// Remove the ContextMneu handling code
			ContextMenuOpening -= new ContextMenuEventHandler(OnContextMenuOpening);

			RibbonCombo comboControl = this.DataContext as RibbonCombo;
			if (comboControl != null && comboControl.IsEditable)
			{
				comboControl.EditableTextChanged -= RibbonCombo_EditableTextChanged;
				comboControl.Items.CollectionChanged -= new System.Collections.Specialized.NotifyCollectionChangedEventHandler(RibbonCombo_ItemsChanged);
			}
		}

		private void OnContextMenuOpening(object sender, ContextMenuEventArgs e)
		{
			RibbonComBoxControl comboControl = sender as RibbonComBoxControl;
			// Only disabled controls are handled here. If ComponentManager.QuickBar is disabled,
			// no menu shows on the disabled control; otherwise the menu comes from QuickBar or
			// Ribbon depending on IsInQAT and may show while disabled.
			if (comboControl != null && !comboControl.IsEnabled)
			{
				if (!ComponentManager.QuickBar.IsEnabled)
				{
					System.Windows.Controls.ContextMenuService.SetShowOnDisabled(comboControl, false);
				}
				else
				{
					RibbonItem currentItem = comboControl.DataContext as RibbonItem;
					if (currentItem != null)
					{
						if (currentItem.IsInQAT)
						{
							ContextMenu contextMenu = ComponentManager.QuickBar.GetContextMenu(comboControl.DataContext as RibbonItem);
							System.Windows.Controls.ContextMenuService.SetContextMenu(comboControl, contextMenu);
							ContextMenu cMenu = System.Windows.Controls.ContextMenuService.GetContextMenu(comboControl);
							cMenu.Tag = "QATContextMenu";
							System.Windows.Controls.ContextMenuService.SetShowOnDisabled(comboControl, true);
						}
						else
						{
							ContextMenu contextMenu = ComponentManager.Ribbon.GetContextMenu(comboControl.DataContext as RibbonItem);
							System.Windows.Controls.ContextMenuService.SetContextMenu(comboControl, contextMenu);
							ComponentManager.ContextMenuElement = comboControl;
							System.Windows.Controls.ContextMenuService.SetShowOnDisabled(comboControl, true);
						}
					}
				}
			}
		}

		private static void OnComboxMenuItemClick(object sender, RoutedEventArgs e)
		{
			RibbonComBoxControl comboControl = sender as RibbonComBoxControl;
			Ribbon.RibbonMenuItem menuItem = null;
			if (comboControl != null && (menuItem = e.OriginalSource as Ribbon.RibbonMenuItem) != null)
			{
				// Entries are matched by comparing the clicked header string with each container's
				// Text, so when texts are duplicated the first match is selected.
				for (int i = 0; i < comboControl.Items.Count; i++)
				{
					RibbonMenuItem container = comboControl.Items[i] as RibbonMenuItem;
					if (container != null && container.Text == (menuItem.Header as string))
					{
						comboControl.SelectedIndex = i;
						comboControl.SelectedItem = menuItem;
						comboControl.IsDropDownOpen = false;
						e.Handled = true;
						break;
					}
				}
				// One of the menu items below the list: a gallery command gets the combo, its current
				// item's property and the menu item; another command gets the menu item.
				RibbonMenuItem item = menuItem.DataContext as RibbonMenuItem;
				if (!e.Handled && item?.CommandHandler != null)
				{
					object parameter = item.CommandHandler is IGalleryCommand ? new ItemsControlCommandParameter(comboControl, SelectedItemProperty, item) : item;
					comboControl.IsDropDownOpen = false;
					if (item.CommandHandler.CanExecute(parameter))
						item.CommandHandler.Execute(parameter);
					e.Handled = true;
				}
			}
		}

		private void MTextEditorCancelFocus(RibbonCombo ribbonCombo, bool isClearFocus = false)
		{
			// Non-editable combos have no text editor focus to release, so nothing is sent.
			if (!IsEditable)
			{
				return;
			}

			if (ribbonCombo != null)
			{
				if (isClearFocus)
					Keyboard.ClearFocus();

				ribbonCombo.MTextEditorFocusNeedChanged(new RibbonMtextFocusNeedChangedEventArgs(false, false));
			}
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			RibbonComBoxControl comboControl = e.Source as RibbonComBoxControl;
			if (comboControl != null)
			{
				// Escape is always marked handled, even when the drop-down was already closed.
				if (e.Key == Key.Escape)
				{
					if (comboControl.IsDropDownOpen)
					{
						comboControl.IsDropDownOpen = false;
					}
					e.Handled = true;
				}
				else if (e.Key == Key.Enter)
				{
					RibbonCombo combo = comboControl.DataContext as RibbonCombo;
					if (combo != null)
					{
						// For these two Ids, Enter runs the selected entry's command with argument
						// 0, using SelectedIndex directly as an index into the model's Items.
						if (combo.Id == "AcNamedViewControl" || combo.Id == "AcNamedUcsCombo")
						{
							RibbonMenuItem ribbonmenuItem;
							if (comboControl.SelectedIndex > -1 && (ribbonmenuItem = combo.Items[comboControl.SelectedIndex] as RibbonMenuItem) != null)
							{
								System.Windows.Input.ICommand ring = ribbonmenuItem.CommandHandler;
								if(ring != null)
									ring.Execute(0);
							}
						}
						if (combo.IsEditable)
						{
							MTextEditorCancelFocus(combo, true);
							e.Handled = true;
						}
					}
				}
			}
		}

		private static void OnKeyTipAccessedThunk(object sender, KeyTipAccessedEventArgs e)
		{
			((RibbonComBoxControl)sender).OnKeyTipAccessed(sender, e);
		}

		//KeyTipAccessedEventHandler
		protected virtual void OnKeyTipAccessed(object sender, KeyTipAccessedEventArgs e)
		{
			// Key tips raised for child elements also reach this class handler; only a key tip
			// that belongs to this control opens the list.
			if (e.OriginalSource == this)
			{
				Focus();
				IsDropDownOpen = true;
				e.Handled = true;
			}
		}

		private void OnMouseRightButtonUp(object sender, RoutedEventArgs e)
		{
			if (_popup != null && _popup.IsOpen)
			{
				e.Handled = true;
			}
		}

		private double GetComboxPopupWidth(RibbonComBoxControl comboxControl)
		{
			double width1 = 0;
			double dropdownPopupWidthLimit = 400;
			if (comboxControl != null)
			{
				// Each item's ToString is measured with a GDI font built from the control's
				// FontFamily name and FontSize; empty strings are ignored, so having no items
				// gives 0.
				for (int i = 0; i < comboxControl.Items.Count; i++)
				{
					string str = comboxControl.Items[i].ToString();
					if (!string.IsNullOrEmpty(str))
					{
						string name = comboxControl.FontFamily.ToString();
						float size = (float)comboxControl.FontSize;
						using (System.Drawing.Font font = new System.Drawing.Font(name, size))
						{
							System.Drawing.Size size1 = System.Windows.Forms.TextRenderer.MeasureText(str, font);
							width1 = Math.Max(width1, size1.Width);
						}
					}
				}
				System.Drawing.Graphics g = System.Drawing.Graphics.FromHwnd(IntPtr.Zero);
				// The pixel width is divided by the DPI scale and capped at 400: at 144 DPI a
				// 450-pixel string gives 450 / 1.5 = 300.
				float dpiRate = g.DpiX / 96;
				g.Dispose();
				width1 = width1 / dpiRate;
				if (width1 > dropdownPopupWidthLimit)
				{
					width1 = dropdownPopupWidthLimit;
				}
			}
			return width1;
		}

		private void RibbonComBoxControl_DropDownOpened(object sender, EventArgs e)
		{
			if (_popup != null)
			{
				RibbonComBoxControl comboxControl = sender as RibbonComBoxControl;
				if (comboxControl != null)
				{
					// The cast requires DataContext to be a RibbonCombo whenever the popup exists.
					RibbonCombo combo = (RibbonCombo)comboxControl.DataContext;
					double popupWidth = 0;
					string sourceId = combo.Id;
					// Only these Ids size the list to its content; for the others popupWidth stays
					// 0 and the popup keeps its template width.
					if (sourceId.Equals("LayerControl") || sourceId.Equals("AcLinetypeCombo") || sourceId.Equals("AcTextStyleCombo"))
					{
						popupWidth = GetComboxPopupWidth(comboxControl);
					}
					// The popup is only ever widened, never narrowed below the control's
					// ActualWidth.
					if (popupWidth > ActualWidth)
					{
						_popup.Width = popupWidth;
						_popup.MaxWidth = popupWidth;
					}
				}
			}
		}

		private void RibbonComBoxControl_DropDownClosed(object sender, EventArgs e)
		{
			if (this.IsEditable)
			{
				this.UpdateTextEditControl();
				// Closing discards any commit that was flagged while the list was open.
				this.mNeedChanged = false;
			}
		}

		private void RibbonCombo_EditableTextChanged(object sender, RibbonPropertyChangedEventArgs e)
		{
			if (this.IsEditable)
			{
				UpdateTextEditControl();
			}
		}

		private void RibbonCombo_ItemsChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			if (this.IsEditable)
			{
				// A changed item list means the next selection change should commit the text.
				this.mNeedChanged = true;
			}
		}

		private void UpdateTextEditControl()
		{
			// Until OnApplyTemplate has found the editable text box, this does nothing.
			if (this.mTextEditControl == null)
			{
				return;
			}

		RibbonCombo ribbonCombo = null;
		if (IsEditable)
		 ribbonCombo = this.DataContext as RibbonCombo;
	  // A null or empty model text is never copied, so it leaves Text unchanged.
	  bool bNeedUpdate = IsEditable && ribbonCombo != null && !string.IsNullOrEmpty(ribbonCombo.EditableText); 
			if (bNeedUpdate)
			{
				// Text is replaced only when it actually differs, so identical updates do not move
				// the caret.
				if (!string.Equals(Text,ribbonCombo.EditableText))
				{
					Text = ribbonCombo.EditableText;
					this.mTextEditControl.SelectionStart = this.mTextEditControl.Text.Length;
				}
			}
		}

		private void UpdateEditableText()
		{
			if(IsEditable)
			{
				RibbonCombo ribbonCombo = this.DataContext as RibbonCombo;
				if(ribbonCombo != null)
				{
					// Pushes the current Text to the model and reports the activation through
					// ComponentManager, then selects all of the text and scrolls to its start.
					ribbonCombo.EditableText = this.Text;
					ComponentManager.OnUIElementActivated(this, ribbonCombo);

					if (mTextEditControl != null)
					{
						mTextEditControl.SelectAll();
						mTextEditControl.ScrollToHome();
					}

				}
			}
		}

		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();

			this._popup = this.Template.FindName("PART_Popup", this) as Popup;

			if (this.Template != null)
			{
				// The text box part is looked up only if the combo is editable when the template
				// is applied; otherwise mTextEditControl stays null and text updates are skipped.
				if (IsEditable)
				{
					this.mTextEditControl = this.Template.FindName("PART_EditableTextBox", this) as TextBox;
					if(this.mTextEditControl != null)
					{
						mTextEditControl.LostFocus += new RoutedEventHandler(this.MTextEditControl_LostFocus);
						mTextEditControl.GotFocus += new RoutedEventHandler(this.MTextEditControl_GotFocus);
					}
				}
			}

			RibbonCombo combo = this.DataContext as RibbonCombo;
			if (combo != null)
			{
				this.SetBinding(IsDropDownOpenProperty, new Binding("IsDropDown") { Source = combo.Impl, Mode = BindingMode.OneWay });
			}
		}

		private void MTextEditControl_GotFocus(object sender, RoutedEventArgs e)
		{
			RibbonCombo ribbonCombo = this.DataContext as RibbonCombo;
			if (ribbonCombo != null && this.IsEditable)
			{
				// Tells the model that the text editor gained focus; LostFocus sends the matching
				// (false, false) notification through MTextEditorCancelFocus.
				ribbonCombo.MTextEditorFocusNeedChanged(new RibbonMtextFocusNeedChangedEventArgs(true, false));
			}
		}

		private void MTextEditControl_LostFocus(object sender, RoutedEventArgs e)
		{
			RibbonCombo ribbonCombo = this.DataContext as RibbonCombo;
			if (ribbonCombo != null && this.IsEditable)
			{
				MTextEditorCancelFocus(ribbonCombo);
			}
		}

		protected override void OnSelectionChanged(SelectionChangedEventArgs e)
		{
			base.OnSelectionChanged(e);

		RibbonCombo ribbonCombo = this.DataContext as RibbonCombo;
		if (ribbonCombo == null)
		{
			return;
		}

		string sourceId = ribbonCombo.Id;
		if(sourceId.Equals("AcIPEFontStyleGallery") || sourceId.Equals("AcQATWorkspace") || sourceId.Equals("AcHatchLayerCombo") ||
			sourceId.Equals("AcHatchTypeCombo"))
			{
				// For these Ids the list selection is forced back to the model's Current entry
				// whenever the two differ and Current is in the list.
				int nIndex = ribbonCombo.Items.IndexOf(ribbonCombo.Current);
				if (nIndex >= 0 && nIndex != this.SelectedIndex)
				{
					this.SelectedIndex = nIndex;
				}
			}

			if (this.IsEditable)
			{
				// Commits the text, clears keyboard focus and resets the flag, so one flagged
				// change produces one commit.
				if (mNeedChanged)
				{
					UpdateEditableText();
					MTextEditorCancelFocus(ribbonCombo ,true);
					mNeedChanged = false;
				}

			}
		}

		protected override void OnPreviewMouseLeftButtonUp(MouseButtonEventArgs e)
		{
			base.OnPreviewMouseLeftButtonUp(e);
			if (this.IsDropDownOpen && this.IsEditable)
			{
				// A click released on the open list flags the following selection change for
				// commit.
				mNeedChanged = true;
			}
		}

		protected override void OnPreviewKeyDown(KeyEventArgs e)
		{
			base.OnPreviewKeyDown(e);
			RibbonCombo ribbonCombo = this.DataContext as RibbonCombo;
			if (ribbonCombo == null)
			{
				return;
			}

			switch (e.Key)
			{
				case Key.Enter:
					// Preview runs before OnKeyDown, so Enter commits the text before the Enter
					// handling there releases focus.
					if (IsEditable)
					{
						UpdateEditableText();
					}

					break;

			}
		}
	}
}

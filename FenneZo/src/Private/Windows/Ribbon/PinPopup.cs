/*
 * Tracks one open ribbon popup for all PinPopup instances through a static field: opening a popup
 * closes the previously tracked one if that popup allows closing, and closing clears the field
 * only if it still points at the closing popup. While loaded, each popup listens to property
 * changes on the RibbonPanel in its DataContext. It closes itself on one named change and nudges
 * its horizontal offset on another so its placement is recomputed. The subscription made in
 * OnPop_Load is removed in OnPop_UnLoad.
 */
using Solvania.Internal.Windows;
using Solvania.Windows;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls.Primitives;

namespace Solvania.Private.Windows.Ribbon
{
	/// <summary>
	/// PinPopup
	/// </summary>
	internal class PinPopup : RibbonPopupBase
	{
		/// <summary>
		/// Shared by every PinPopup; holds the most recently opened popup, or null once that popup
		/// has closed.
		/// </summary>
		private static RibbonPopupBase _openPopup;
		/// <summary>
		/// Hides an inherited OpenPopup member, so code that names RibbonPopupBase reaches the
		/// inherited member, not this field.
		/// </summary>
		internal static new RibbonPopupBase OpenPopup => PinPopup._openPopup;
		/// <summary>
		/// IsWindowsTop Property
		/// </summary>
		public static DependencyProperty TopmostProperty = Window.TopmostProperty.AddOwner(typeof(Popup), new FrameworkPropertyMetadata((bool)false, new PropertyChangedCallback(OnTopmostChanged)));
		/// <summary>
		/// IsWindowsTop
		/// </summary>
		public bool IsWindowsTop
		{
			get
			{
				return (bool)GetValue(TopmostProperty);
			}
			set
			{
				SetValue(TopmostProperty, value);
			}
		}
		private static void OnTopmostChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
		{
			(obj as PinPopup).UpdateWindow();
		}
		protected override void OnOpened(EventArgs e)
		{
			base.OnOpened(e);
			// Only a different popup that reports IsEnableClose is closed; one that cannot be
			// closed stays open but stops being tracked. Example: with A open, B opening sets
			// A.IsOpen to false and then makes B the tracked popup.
			if (PinPopup._openPopup != null && PinPopup._openPopup != this && PinPopup._openPopup.IsEnableClose)
			{
				PinPopup._openPopup.IsOpen = false;
			}
			PinPopup._openPopup = this;
		}
		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed(e);
			// The check keeps a later popup tracked: if B opened after A, closing A leaves B in
			// the field.
			if (PinPopup._openPopup == this)
			{
				PinPopup._openPopup = null;
			}
			if (base.RibbonPanel == null)
			{
				return;
			}
			if (!base.DalvivoPopupPinOpen)
			{
				if (base.RibbonPanel.RibbonControl?.AutoHideMode == RibbonAutoHideMode.HidePanel)
				{
					return;
				}
			}
		}

		protected override void OnPop_Load()
		{
			base.OnPop_Load();
			RibbonPanel ribbonPanel = base.DataContext as RibbonPanel;
			if (ribbonPanel != null)
			{
				if (ribbonPanel != null)
				{
					// Paired with the removal in OnPop_UnLoad, so after unload the panel's event
					// no longer holds a reference to this popup.
					ribbonPanel.PropertyChanged += this.RibbonPanel_PropertyChanged;
				}
			}
		}

		protected override void OnPop_UnLoad()
		{
			base.OnPop_UnLoad();
			RibbonPanel ribbonPanel = base.DataContext as RibbonPanel;
			if (ribbonPanel != null)
			{
				if (ribbonPanel != null)
				{
					ribbonPanel.PropertyChanged -= this.RibbonPanel_PropertyChanged;
				}
			}
		}

		private void RibbonPanel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			RibbonPanel ribbonPanel = sender as RibbonPanel;
			if (ribbonPanel != null)
			{
				// Both names are acted on only while the popup is open; any other property name is
				// ignored.
				if (base.IsOpen && e.PropertyName == "SlideOutMustCloseNow")
				{
					Close();
				}
				else if (base.IsOpen && e.PropertyName == "RepositionSlideout")
				{
					//强制重算位置
					base.HorizontalOffset += 0.01;
					// The net offset ends where it started; the two intermediate changes are what
					// trigger the recalculation.
					base.HorizontalOffset -= 0.01;
				}
			}
		}

		private void UpdateWindow()
		{
		}
	}
}

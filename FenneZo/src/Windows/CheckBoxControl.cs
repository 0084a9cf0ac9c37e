/*
 * Ribbon check box built on ToggleButton that keeps its caption in the Text dependency property;
 * Activate lets keyboard activation take the same path as a mouse click.
 */
using System;
using System.Xml.Serialization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Xaml;
using Solvania.JalveTor.KeyTip;
using Solvania.Private.Windows;

namespace Solvania.Windows
{
	[PublicApi]
	public class CheckBoxControl : ToggleButton, IKeyboardActivatable
	{
		/// <summary>
		/// Shared storage for both the public Text property and the internal Label property.
		/// </summary>
		public static readonly DependencyProperty TextProperty =
			DependencyProperty.Register("Text", typeof(string), typeof(CheckBoxControl));

		/// <summary>
		/// Registered with AffectsRender, so a new brush triggers a redraw of the control.
		/// </summary>
		public static readonly DependencyProperty DisabledTextForegroundProperty =
			DependencyProperty.Register(
			"DisabledTextForeground", 
			typeof(Brush),
			typeof(CheckBoxControl),
			new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

		public CheckBoxControl()
		{
			this.IsThreeState = true;	// To ignore manage state complains, surely the toggle never in the indeterminate state in this derived class.
		}

		#region implementation interface

		[PrivateUseOnly]
		public void Activate()
		{
			// Going through OnClick toggles the state and raises Click just as a mouse click
			// would.
			base.OnClick();
		}

		#endregion

		#region public interface

		private string _label = string.Empty;	

		[PublicApi]
		[Localizability(LocalizationCategory.Text)]
		internal string Label
		{
			get { return (string)this.GetValue(TextProperty); }
			// Setting Label also changes Text, since both read and write TextProperty.
			set
			{
				this._label = value;
				this.SetValue(TextProperty, value);
			}
		}

		[PublicApi]
		[Localizability(LocalizationCategory.Text)]
		public string Text
		{
			get { return (string)this.GetValue(TextProperty); }
			set { this.SetValue(TextProperty, value); }
		}

		[InternalUseOnly]
		public Brush DisabledTextForeground
		{
			get
			{
				throw new System.Exception("NotImplementedYet");
			}
			set
			{
				throw new System.Exception("NotImplementedYet");
			}
		}

		#endregion

		protected override void OnToggle()
		{
			this.SetCurrentValue(IsCheckedProperty, this.IsChecked != true);
		}

		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
		{
			base.OnPropertyChanged(e);
		}
	}
}

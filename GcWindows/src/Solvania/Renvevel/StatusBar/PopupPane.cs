/*
 * Describes a status-bar pane that carries a popup list. All of its settings are WPF dependency
 * properties, so they can be styled and bound. Items and ItemTemplate describe the entries, while
 * SelectedValue, SelectedValuePath and SelectionMode describe selection. The constructor gives
 * each instance its own empty Items list and turns the drop-down indicator on. MenuItems is a
 * separate list that raises change notifications.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Markup;
using Solvania.Internal.Windows;

namespace Solvania.Renvevel.StatusBar
{
	/// <summary>
	/// Child elements written inside a PopupPane in XAML are added to Items. This works because the
	/// constructor has already put a list there.
	/// </summary>
	[ContentProperty("Items")]
	public class PopupPane : Pane
	{
		#region Constructors
		public PopupPane()
		{
			Initialize();
		}
		#endregion

		#region Members
		/// <summary>
		/// KeepOpen and the boolean flags below all default to false through their metadata.
		/// ShowDropDownIndicator is the one the constructor changes to true.
		/// </summary>
		public static readonly DependencyProperty KeepOpenProperty = DependencyProperty.Register( "KeepOpen", typeof( bool ), typeof( PopupPane ), new FrameworkPropertyMetadata( false ) );
		/// <summary>
		/// Registered like the public properties but exposed only internally, so code outside the
		/// assembly cannot reach the open state through this field or its wrapper.
		/// </summary>
		internal static readonly DependencyProperty IsPopupOpenedProperty = DependencyProperty.Register( "IsPopupOpened", typeof( bool ), typeof( PopupPane ), new FrameworkPropertyMetadata( false ) );
		public static readonly DependencyProperty IsSplitPaneProperty = DependencyProperty.Register( "IsSplitPane", typeof( bool ), typeof( PopupPane ), new FrameworkPropertyMetadata( false ) );
		public static readonly DependencyProperty IsCheckableProperty = DependencyProperty.Register( "IsCheckable", typeof( bool ), typeof( PopupPane ), new FrameworkPropertyMetadata( false ) );
		public static readonly DependencyProperty ShowDropDownIndicatorProperty = DependencyProperty.Register( "ShowDropDownIndicator", typeof( bool ), typeof( PopupPane ), new FrameworkPropertyMetadata( false ) );
		public static readonly DependencyProperty HighlightDropDownProperty = DependencyProperty.Register( "HighlightDropDown", typeof( HighlightMode ), typeof( PopupPane ), new FrameworkPropertyMetadata( HighlightMode.None ) );
		/// <summary>
		/// The metadata default is null rather than a list, because a mutable default in metadata
		/// would be one object shared by every PopupPane. Initialize supplies a fresh list per
		/// instance instead.
		/// </summary>
		public static readonly DependencyProperty ItemsProperty = DependencyProperty.Register( "Items", typeof( IList ), typeof( PopupPane ), new FrameworkPropertyMetadata( null ) );
		public static readonly DependencyProperty ItemTemplateProperty = DependencyProperty.Register( "ItemTemplate", typeof( DataTemplate ), typeof( PopupPane ), new FrameworkPropertyMetadata( null ) );
		public static readonly DependencyProperty ItemsProviderProperty = DependencyProperty.Register( "ItemsProvider", typeof( IProvideItems ), typeof( PopupPane ), new FrameworkPropertyMetadata( null ) );
		public static readonly DependencyProperty SelectedValueProperty = DependencyProperty.Register( "SelectedValue", typeof( object ), typeof( PopupPane ), new FrameworkPropertyMetadata( null ) );
		/// <summary>
		/// Defaults to Multiple, unlike the false or null defaults of the other settings.
		/// </summary>
		public static readonly DependencyProperty SelectionModeProperty = DependencyProperty.Register( "SelectionMode", typeof( SelectionMode ), typeof( PopupPane ), new FrameworkPropertyMetadata( SelectionMode.Multiple ) );
		public static readonly DependencyProperty SelectedValuePathProperty = DependencyProperty.Register( "SelectedValuePath", typeof( string ), typeof( PopupPane ), new FrameworkPropertyMetadata( null ) );
		public static readonly DependencyProperty SelectionBoxTemplateProperty = DependencyProperty.Register( "SelectionBoxTemplate", typeof( DataTemplate ), typeof( PopupPane ), new FrameworkPropertyMetadata( null ) );
		/// <summary>
		/// Created once per instance as an ObservableCollection, so adding or removing entries
		/// raises change notifications, which the plain List in Items does not. The reference never
		/// changes because MenuItems has no setter.
		/// </summary>
		private IList _menuItems = new ObservableCollection<object>();
		#endregion

		#region Methods
		/// <summary>
		/// Called only from the constructor. Setting the two values here stores local values, which
		/// take precedence over style setters for Items and ShowDropDownIndicator.
		/// </summary>
		private void Initialize()
		{
			Items = new List<object>();
			ShowDropDownIndicator = true;
		}

		public override void OnMouseDown( object sender, System.Windows.Input.MouseButtonEventArgs e )
		{
			base.OnMouseDown( sender, e );
		}
		#endregion

		#region Properties
		public bool KeepOpen
		{
			get { return (bool)GetValue( KeepOpenProperty ); }
			set { SetValue( KeepOpenProperty, value ); }
		}

		internal bool IsPopupOpened
		{
			get { return (bool)GetValue( IsPopupOpenedProperty ); }
			set { SetValue( IsPopupOpenedProperty, value ); }
		}

		public bool IsSplitPane
		{
			get { return (bool)GetValue( IsSplitPaneProperty ); }
			set { SetValue( IsSplitPaneProperty, value ); }
		}

		public bool IsCheckable
		{
			get { return (bool)GetValue( IsCheckableProperty ); }
			set { SetValue( IsCheckableProperty, value ); }
		}

		public bool ShowDropDownIndicator
		{
			get { return (bool)GetValue( ShowDropDownIndicatorProperty ); }
			set { SetValue( ShowDropDownIndicatorProperty, value ); }
		}

		public HighlightMode HighlightDropDown
		{
			get { return (HighlightMode)GetValue( HighlightDropDownProperty ); }
			set { SetValue( HighlightDropDownProperty, value ); }
		}

		public IList Items
		{
			get { return (IList)GetValue( ItemsProperty ); }
			set { SetValue( ItemsProperty, value ); }
		}

		public DataTemplate ItemTemplate
		{
			get { return (DataTemplate)GetValue( ItemTemplateProperty ); }
			set { SetValue( ItemTemplateProperty, value ); }
		}

		public IProvideItems ItemsProvider
		{
			get { return (IProvideItems)GetValue( ItemsProviderProperty ); }
			set { SetValue( ItemsProviderProperty, value ); }
		}

		public object SelectedValue
		{
			get { return (object)GetValue( SelectedValueProperty ); }
			set { SetValue( SelectedValueProperty, value ); }
		}

		public SelectionMode SelectionMode
		{
			get { return (SelectionMode)GetValue( SelectionModeProperty ); }
			set { SetValue( SelectionModeProperty, value ); }
		}

		/// <summary>
		/// Marked so that localization tools leave this string untranslated.
		/// </summary>
		[Localizability( LocalizationCategory.NeverLocalize )]
		public string SelectedValuePath
		{
			get { return (string)GetValue( SelectedValuePathProperty ); }
			set { SetValue( SelectedValuePathProperty, value ); }
		}

		public DataTemplate SelectionBoxTemplate
		{
			get { return (DataTemplate)GetValue( SelectionBoxTemplateProperty ); }
			set { SetValue( SelectionBoxTemplateProperty, value ); }
		}

		/// <summary>
		/// A plain CLR auto-property, unlike its neighbours. It cannot be the target of a binding
		/// or a style setter, and it raises no change notification.
		/// </summary>
		public bool ShowSelectedItem
		{
			get;
			set;
		}

		public IList MenuItems
		{
			get { return _menuItems; }
		}
		#endregion
	}
}

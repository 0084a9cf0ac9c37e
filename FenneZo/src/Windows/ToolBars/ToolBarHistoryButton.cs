using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using System.ComponentModel;

using Solvania.Internal.Windows;
using Solvania.Internal.Windows.ToolBars;
using System.Windows.Automation.Peers;

namespace Solvania.Windows.ToolBars
{
	#region ToolBarHistoryItem

	/// <summary>
	/// Encapsulation of a history item.
	/// </summary>
	[InternalUseOnly]
	public class ToolBarHistoryItem : RibbonCommandItem
	{

		/// <summary>
		/// ctor
		/// </summary>
		[InternalUseOnly]
		public ToolBarHistoryItem(object item)
		{
			throw new Exception("NotImplementedYet");
		}

		/// <summary>
		/// Returns whether this item is preselected when the main app's open dialog is invoked.
		/// </summary>
		[InternalUseOnly]
		public bool IsPreselected
		{
			get 
			{ 
				throw new Exception("NotImplementedYet");
			}
			set
			{
				throw new Exception("NotImplementedYet");
			}
		}

		/// <summary>
		/// Returns the target item represented by this node.
		/// </summary>
		[InternalUseOnly]
		public object TargetItem
		{
			get {
				throw new Exception("NotImplementedYet");
				}
		}

		/// <summary>
		/// Property for setting IsPreselected
		/// </summary> 
		[InternalUseOnly]
		public static readonly string IsPreselectedPropertyName = "IsPreselected";
	}

	#endregion

	#region ToolBarHistoryButton

	/// <summary>
	/// History button implementation
	/// </summary>
	[ContentProperty("Items")]
	[InternalUseOnly]
	public class ToolBarHistoryButton: RibbonButton
	{
		/// <summary>
		/// ctor
		/// </summary>
		[InternalUseOnly]
		public ToolBarHistoryButton()
		{
			throw new Exception("NotImplementedYet");
		}

		/// <summary>
		/// ctor
		/// </summary>
		/// <param name="itemIdRoot">The root id to use for the history items.</param>
		[InternalUseOnly]
		public ToolBarHistoryButton( string itemIdRoot )
		{
			throw new Exception("NotImplementedYet");
		}

		#region Properties

		/// <summary>
		/// Collection of items associated with this button.
		/// </summary>
		[InternalUseOnly]
		public ObservableCollection<Object> Items
		{
			get {
				throw new Exception("NotImplementedYet");
				}
		}

		/// <summary>
		/// Property used to get/set data items directly to the button instead of declaring them.
		/// </summary>
		[InternalUseOnly,DefaultValue(null)]
		public IEnumerable ItemsSource
		{
			get
			{
				throw new Exception("NotImplementedYet");
			}
			set
			{
				throw new Exception("NotImplementedYet");
			}
		}

		/// <summary>
		/// Accessor for the currently selected items in this history stack.
		/// </summary>
		/// <param name="item">The target item used to filter the returned list of selected items</param>
		[InternalUseOnly]
		public IEnumerable GetSelectedItems( RibbonItem item)
		{
			throw new Exception("NotImplementedYet");
		}


		/// <summary>
		/// Get/Set the flag for switching between the command and the default click events.
		/// </summary>
		[InternalUseOnly,DefaultValue(false)]
		public bool EnableUsingCommandHandler
		{
			get
			{
				throw new Exception("NotImplementedYet");
			}
			set
			{
				throw new Exception("NotImplementedYet");
			}
		}

		/// <summary>
		/// Root id used for the history items
		/// </summary>
		[InternalUseOnly,DefaultValue("ID_HistoryItem")]
		public string ItemRootId
		{
			get {
				throw new Exception("NotImplementedYet");
			}
		}


		/// <summary>
		/// Internal view of the data used to populate the button's dropdown.
		/// </summary>
		[PrivateUseOnly]
		public ListCollectionView ItemsView
		{
			get
			{
				throw new Exception("NotImplementedYet");
			}
			set
			{
				throw new Exception("NotImplementedYet");
			}
		}

		/// <summary>
		/// The total number of items in the selection stack.
		/// For use by the main menu UI only.
		/// </summary>
		[InternalUseOnly]
		public uint SelectionCount
		{
			get
			{
				throw new Exception("NotImplementedYet");
			}
		}


		/// <summary>
		/// Returns the status string used to describe the selection.
		/// </summary>
		[PrivateUseOnly]
		public string SelectionStackMessage
		{
			get {
				throw new Exception("NotImplementedYet");
				}
		}

		/// <summary>
		/// Returns cancel message "Cancel Selection" in different languages depends on the resources.
		/// </summary>
		[PrivateUseOnly]
		public string CancelMessage
		{
			get{
				throw new Exception("NotImplementedYet");
				}
		}

		/// <summary>
		/// Routing to append the suffix to the ItemRootId
		/// </summary>
		[InternalUseOnly,DefaultValue(false)]
		protected bool AppendSuffixId
		{
			get{
				throw new Exception("NotImplementedYet");
			}
			set{
				throw new Exception("NotImplementedYet");
			}
		}

		/// <summary>
		/// Get/Set the message to use for displaying status for a singular stack object.
		/// </summary>
		[InternalUseOnly,DefaultValue("")]
		protected string SingularStackMessage
		{
			get{
				throw new Exception("NotImplementedYet");
			}
			set{
				throw new Exception("NotImplementedYet");
			}
		}

		/// <summary>
		/// Get/Set the format to use for displaying status for a pluralized stack object.
		/// </summary>
		[InternalUseOnly,DefaultValue("")]
		protected string PluralStackMessage
		{
			get{
				throw new Exception("NotImplementedYet");
			}
			set{
				throw new Exception("NotImplementedYet");
			}
		}
		#endregion Properties

		#region Methods

		/// <summary>
		/// Add an item to the cascade stack for this history button.
		/// </summary>
		[InternalUseOnly]
		public void Push(object item)
		{
			throw new Exception("NotImplementedYet");
		}

		/// <summary>
		/// Remove an item from the cascade stack for this history button.
		/// </summary>
		[InternalUseOnly]
		public void Pop(object item)
		{
			throw new Exception("NotImplementedYet");
		}

		/// <summary>
		/// Pop the specified number of consecutive items from the top of the stack, updating the target item for each one.
		/// </summary>
		/// <param name="numberOfItems"></param>
		[InternalUseOnly]
		public void Pop(uint numberOfItems)
		{
			throw new Exception("NotImplementedYet");
		}

		/// <summary>
		/// Clear  all history items.
		/// </summary>
		[InternalUseOnly]
		public void PopAll()
		{
			throw new Exception("NotImplementedYet");
		}

		/// <summary>
		/// CopyFrom for history button
		/// </summary>
		[InternalUseOnly]
		public override void CopyFrom(RibbonItem source)
		{
			base.CopyFrom(source);
		}


		/// <summary>
		/// Sets the default selection.
		/// </summary>
		[PrivateUseOnly]
		protected void SetDefaultSelection(IEnumerable collection)
		{
			throw new Exception("NotImplementedYet");
		}


		[PrivateUseOnly]
		protected override void OnPropertyChanged(string propertyName)
		{
			base.OnPropertyChanged(propertyName);
		}

		#endregion Methods

		#region Implementation

		protected ToolBarHistoryItem CreateHistoryItem( object item )
		{
			throw new Exception("NotImplementedYet");
		}


		#endregion Implementation

		#region Internal data members

		/// <summary>
		/// property for setting AppendSuffixId
		/// </summary>
		[InternalUseOnly] 
		public static readonly string AppendSuffixIdPropertyName = "AppendSuffixId";

		/// <summary>
		/// Property for setting EnableUsingCommandHandler
		/// </summary>
		[InternalUseOnly]
		public static readonly string EnableUsingCommandHandlerPropertyName = "EnableUsingCommandHandler";

		/// <summary>
		/// Property for setting ItemsSource
		/// </summary> 
		[InternalUseOnly]
		public static readonly string ItemsSourcePropertyName = "ItemsSource";

			/// <summary>
		/// Property for setting PluralStackMessage
		/// </summary> 
		[InternalUseOnly]
		public static readonly string PluralStackMessagePropertyName = "PluralStackMessage";

		/// <summary>
		/// Property for setting SelectionCount
		/// </summary> 
		[InternalUseOnly]
		public static readonly string SelectionCountPropertyName = "SelectionCount";

		/// <summary>
		/// Property for setting SingularStackMessage
		/// </summary> 
		[InternalUseOnly]
		public static readonly string SingularStackMessagePropertyName = "SingularStackMessage";

		#endregion Internal data members


		#region Events

		/// <summary>
		/// DropDown opening event
		/// </summary>
		[InternalUseOnly]
		public event EventHandler DropDownOpening;

		/// <summary>
		/// DropDown closed event
		/// </summary>
		[InternalUseOnly]
		public event EventHandler DropDownClosed;

		#endregion Events
	}

	#endregion ToolBarHistoryButton
} 

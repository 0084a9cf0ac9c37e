/*
 * Keeps the object model of the quick access toolbar in three places. The base Items collection
 * holds what the bar shows. _standardItems holds the standard items, and it also feeds the
 * customize UI. _defaultCommands maps QuickAccessStandardCommands to items that the standard-item
 * methods refuse to add again or remove. AddStandardItem, InsertStandardItem and
 * RemoveStandardItem change Items and _standardItems together, while AddStandardItemOnly touches
 * _standardItems alone. The constructor sets the toolbar's Id, height and caption and listens to
 * ComponentManager so the position command's text follows the toolbar location;
 * GetContextMenuContent builds the per-item menu, and RemoveItem and AddSeparator act on
 * MenuTargetRibbonItem.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Interop;
using System.Windows.Controls;
using System.Windows.Input;
using System.ComponentModel;
using Solvania.Internal.Windows;
using Solvania.Internal.Windows.ToolBars;
using Solvania.Private.Windows.ToolBars;

namespace Solvania.Windows.ToolBars
{
	/// <summary>
	///  Source for the ribbon Quick Access Toolbar object model
	/// </summary>
	[PublicApi]
	public class QuickAccessToolBarSource : ToolBarSource, IPersistentObjectSource
	{
		#region Constructor

		/// <summary>
		/// create and initialize a standard quick access toolbar
		/// </summary>
		[PublicApi]
		public QuickAccessToolBarSource()
		{
			// The order matters: InitAttribute adds the values of _defaultCommands to Items and
			// _standardItems, so the dictionary must be set up before it runs.
			InitDefaultCommands();
			InitAttribute();
			// The handler is attached to a ComponentManager event, not to this instance, so it
			// runs on location changes made anywhere; it updates the command found in
			// ComponentManager.QuickAccessToolBar, which need not be this source.
			ComponentManager.PropertyChanged += OnQuickAccessToolBarLocationChanged;
		}

		private void OnQuickAccessToolBarLocationChanged(object sender, PropertyChangedEventArgs e)
		{
			// Every other ComponentManager property change is ignored; only the two location
			// property names lead to the text update.
			if( (e.PropertyName != ComponentManager.QuickAccessToolBarLocationPropertyName) &&
				(e.PropertyName != ComponentManager.QuickAccessToolBarLocationChangedPropertyName) )
				return;

			// FirstOrDefault yields null when no customize command carries the position Id, and
			// then nothing changes.
			RibbonItem ribbonCommandItem = System.Linq.Enumerable.FirstOrDefault<RibbonItem>(ComponentManager.QuickAccessToolBar.CustomizeCommands,  item => item.Id == RibbonCommandItemRibbonPosId); 
				
			if (ribbonCommandItem != null)
			{
				// BelowRibbon selects the QAT_Customize_ShowBelowRibbon string and any other
				// location selects QAT_Customize_ShowAboveRibbon; GetContextMenuContent later
				// matches these same strings to swap in context-menu wording.
				ribbonCommandItem.Text = ComponentManager.QuickAccessToolBarLocation ==
					QuickAccessToolBarLocation.BelowRibbon
						? ComponentManager.Resources.ResStrHelper["QAT_Customize_ShowBelowRibbon"]
						: ComponentManager.Resources.ResStrHelper["QAT_Customize_ShowAboveRibbon"];
			}
		}


		private void InitAttribute()
		{
			// Each default command becomes both an item of Items and a standard item, so default
			// commands start out in both lists.
			foreach( RibbonItem item in _defaultCommands.Values )
			{
				Items.Add( item );
				_standardItems.Add( item );
			}

			Id				= "QuickAccessToolBar";
			Height			= 24;
			CustomizeCaption    = ComponentManager.Resources.ResStrHelper["QAT_Customize_Caption"];
		}

		private void InitDefaultCommands()
		{
			_defaultCommands.Clear();
		}

		/// <summary>
		/// The two popups are closed independently; either host may be absent, and a null one is
		/// skipped.
		/// </summary>
		internal void CloseQatOverFlowPanel()
		{
			if ( ComponentManager.Ribbon != null)
			{
				ComponentManager.Ribbon.CloseQatOverFlowPopup();
			}
			if ( ComponentManager.QuickBar != null )
			{
				ComponentManager.QuickBar.CloseOverFlowPopup();
			}
		}
		#endregion

		#region Source API

		/// <summary>
		/// Iterator for built in collection of standard commands
		/// </summary>
		[PublicApi]
		public IEnumerable<RibbonItem> StandardCommands
		{
			// Returns the live collection, not a copy, so a caller enumerating it sees later adds
			// and removes.
			get { return _standardItems; }
		}

		/// <summary>
		/// Returns the collection of standard commands which are included in the customize UI contents
		/// </summary>
		[PublicApi]
		public override RibbonItemCollection CustomizeVisibilityItems
		{
			// Hands out the same collection as StandardCommands, so changes made through this
			// property change the standard list itself.
			get { return _standardItems; }
		}


		/// <summary>
		/// Flags to easily include all or specific subset of standard quick access commands
		/// </summary>
		[PublicApi, DefaultValueAttribute( QuickAccessStandardCommands.All )]
		public QuickAccessStandardCommands DefaultCommands
		{
			get { return _includedDefaultCommands; }

			set
			{
				// Only stores the flags; no change notification is raised and no items are added
				// or removed here.
				if (_includedDefaultCommands == value)
					return;

				_includedDefaultCommands = value;
			}
		}

		[InternalUseOnly, DefaultValueAttribute(true)]
		public bool IsBelowRibbonCommandVisible
		{
			get
				{ return _isBelowRibbonCommandVisible; }
			set
				{ _isBelowRibbonCommandVisible = value; }
		}


		[PublicApi, DefaultValueAttribute(false)]
		public bool IsMenuBarVisible
		{
			get { return _isMenuBarVisible; }
			set
			{
				if( _isMenuBarVisible == value)
					return;

				_isMenuBarVisible = value;
				// Among this class's settings, only this property and PersistenceOverride raise
				// PropertyChanged; DefaultCommands, MultipleUndo, MultipleRedo and the
				// command-visibility flags change silently.
				NotifyPropertyChanged(IsMenuBarVisiblePropertyName);
			}
		}

		[InternalUseOnly, DefaultValueAttribute(true)]
		public bool IsShowMenuBarCommandVisible
		{
			get { return _isShowMenuBarCommandVisible; }
			set
			{
				if (_isShowMenuBarCommandVisible == value)
					return;
		
				_isShowMenuBarCommandVisible = value;
			}
		}

		[InternalUseOnly, DefaultValueAttribute( true )]
		public bool MultipleRedo
		{
			get { return _multipleRedo; }

			set 
			{ 
				if( _multipleRedo == value )
					return;

				_multipleRedo = value;
			}
		}

		[InternalUseOnly, DefaultValueAttribute(true)]
		public bool MultipleUndo
		{
			get{ return _multipleUndo; }

			set
			{
				if( _multipleUndo == value )
					return;

				_multipleUndo = value;
			}
		}

		[InternalUseOnly, DefaultValueAttribute(null)]
		public IPersistentObjectSource PersistenceOverride
		{
			get { return _persistenceOverride; }

			set
			{
				// The comparison is by reference, so assigning the same object again raises
				// nothing.
				if (_persistenceOverride == value)
					return;

				_persistenceOverride = value;
				NotifyPropertyChanged(PersistenceOverridePropertyName);
			}
		}

		// Id of the overflow button
		internal static string OverflowButtonId { get { return "Id_QuickAccessToolBarOverflowButton"; } }	

		/// <summary>
		/// Exposes the internal ShowMenuBar command Id through a public getter.
		/// </summary>
		[PrivateUseOnly]
		public static string ShowMenuBarCommandId { get { return RibbonCommandItemShowMBId; } }

		#endregion

		#region IPersistentObjectSource implementation

		[PrivateUseOnly]
		public string GetCookieForObject(object obj)
		{
			throw new MethodAccessException("NotImplementedYet");
		}
        
		[PrivateUseOnly]
		public object GetObjectFromCookie(string cookie)
		{
			throw new MethodAccessException("NotImplementedYet");
		}
		#endregion

		#region Implementation
		/// <summary>
		/// Clears first, then adds the source items in order; the same RibbonItem objects end up in
		/// both sources' lists, and Items is not touched.
		/// </summary>
		private void CopyStandardItems(ValidatingRibbonItemCollection items)
		{
			_standardItems.Clear();
			foreach (RibbonItem item in items)
			{
				_standardItems.Add(item);
			}
		}

		/// <summary>
		/// Rebuilds the dictionary from the source's entries; the RibbonItem values are the
		/// source's own objects.
		/// </summary>
		private void CopyDefaultItems(Dictionary<QuickAccessStandardCommands, RibbonItem> source)
		{
			_defaultCommands.Clear();
			foreach (QuickAccessStandardCommands commandId in source.Keys)
			{
				_defaultCommands.Add(commandId, source[commandId]);
			}
		}

		[PublicApi]
		public override void CopyFrom( ToolBarSource toolBarSource )
		{
			// The base copy runs first. The quick access settings below are applied only when the
			// source is itself a QuickAccessToolBarSource; for any other source the base copy is
			// all that happens.
			base.CopyFrom( toolBarSource );

			QuickAccessToolBarSource qTBSource = toolBarSource as QuickAccessToolBarSource;

			if (qTBSource != null)
			{
				DefaultCommands		     = qTBSource.DefaultCommands;
				IsShowMenuBarCommandVisible	 = qTBSource.IsShowMenuBarCommandVisible;
				// Going through the setter, this assignment raises PropertyChanged when the value
				// differs.
				IsMenuBarVisible = qTBSource.IsMenuBarVisible;
				MultipleRedo		     = qTBSource.MultipleRedo;
				MultipleUndo		     = qTBSource.MultipleUndo;

				// These run after the base copy and replace both structures wholesale, so they end
				// up holding the source's entries.
				CopyStandardItems(qTBSource._standardItems);
				CopyDefaultItems(qTBSource._defaultCommands);
			}
		}

		private RibbonMenuItem CreateMinimizeMenu()
		{
			// Starts from a copy of MinimizeRibbonCommand when it is set, then fills Id and Text
			// only where they are null or empty, so values set on the command win over the
			// defaults.
			RibbonMenuItem minimizeMenu = new RibbonMenuItem();

			if (this.MinimizeRibbonCommand != null)
				minimizeMenu.CopyFrom(this.MinimizeRibbonCommand);

			if (String.IsNullOrEmpty(minimizeMenu.Id))
				minimizeMenu.Id = Solvania.Private.Windows.ToolBars.QuickAccessToolBarCustomizeHostPopup.MinimizeRibbonCommandId;
			if (String.IsNullOrEmpty(minimizeMenu.Text))
				minimizeMenu.Text = Solvania.Private.Windows.ToolBars.QuickAccessToolBarCustomizeHostPopup.MinimizeRibbonCommandText;

			// The entry is created hidden and checkable, and its check mark reflects the ribbon's
			// current auto-hide mode.
			minimizeMenu.IsVisible = false;
			minimizeMenu.IsCheckable = true;
			// With no ribbon, the null-conditional gives null, which differs from CollapsePanels,
			// so the item starts unchecked.
			if (ComponentManager.Ribbon?.AutoHideMode == Solvania.Internal.Windows.RibbonAutoHideMode.CollapsePanels)
				minimizeMenu.IsChecked = true;
			else
				minimizeMenu.IsChecked = false;

			return minimizeMenu;
		}

		private RibbonMenuItem CreateCustomizeMenu()
		{
			RibbonMenuItem customizeMenu = new RibbonMenuItem();

			if (this.CustomizeCommand != null)
				customizeMenu.CopyFrom(this.CustomizeCommand);
		
			// Same pattern as CreateMinimizeMenu: CustomizeCommand is copied first if set, then Id
			// and Text are defaulted where empty, the text coming from the QAT_Menu_CustomizeQAT
			// resource.
			if (String.IsNullOrEmpty(customizeMenu.Id))
				customizeMenu.Id = Solvania.Private.Windows.ToolBars.QuickAccessToolBarCustomizeHostPopup.CustomizeCommandId;
			if (String.IsNullOrEmpty(customizeMenu.Text))
				customizeMenu.Text = ComponentManager.Resources.ResStrHelper["QAT_Menu_CustomizeQAT"];

			customizeMenu.IsVisible = false;

			return customizeMenu;
		}

		#endregion

		#region PSI APIs
		[InternalUseOnly]
		internal override RibbonCommandItemCollection GetContextMenuContent(RibbonItem item, bool withInQat = true, bool addToQat = true)
		{
			// The base is asked with withInQat and addToQat both true, whatever this call
			// received; the two flags only steer the entries added below.
			RibbonCommandItemCollection commandItems = base.GetContextMenuContent(item, true, true);

			if (item != null)
			{
				// An item inside the toolbar gets Remove and Add Separator entries followed by a
				// null entry. An item outside it gets only the Add to Quick Access Toolbar entry,
				// and only when addToQat is true. A null item gets neither group.
				if (withInQat)
				{
					//remove item
					RibbonMenuItem remove = new RibbonMenuItem();
					remove.Text = ComponentManager.Resources.ResStrHelper["QAT_Menu_RemoveFromQAT"];
					remove.Id = ContextMenuItemRemove;
					// Each entry passes itself as the command parameter, so the shared
					// context-menu command handler receives the clicked menu item.
					remove.CommandParameter = remove;
					remove.CommandHandler = new Solvania.Internal.Windows.ToolBars.QuickAccessToolBarContextMenuCommand();
					commandItems.Add(remove);

					//add separator
					RibbonMenuItem separator = new RibbonMenuItem();
					separator.Text = ComponentManager.Resources.ResStrHelper["QAT_Menu_AddSeparator"];
					separator.Id = ContextMenuItemAddSP;
					separator.CommandParameter = separator;
					separator.CommandHandler = new Solvania.Internal.Windows.ToolBars.QuickAccessToolBarContextMenuCommand();
					commandItems.Add(separator);

					// A null entry closes the item-specific group before the customize entries.
					commandItems.Add(null);
				}
				else
				{
					if (addToQat)
					{
						RibbonMenuItem addToQAT = new RibbonMenuItem();
						addToQAT.Text = ComponentManager.Resources.ResStrHelper["QAT_Menu_AddToQAT"];
						addToQAT.Id = ContextMenuItemAdd;
						addToQAT.CommandParameter = addToQAT;
						addToQAT.CommandHandler = new Solvania.Internal.Windows.ToolBars.QuickAccessToolBarContextMenuCommand();
						commandItems.Add(addToQAT);
					}
				}
			}

			// HasCustomizeCommand alone decides whether the customize entry is added.
			if (HasCustomizeCommand)
			{
				RibbonMenuItem customizeMenu = CreateCustomizeMenu();

				if (customizeMenu != null)
					commandItems.Add(customizeMenu);
			}

			// The menu shows hidden copies of the customize commands. Texts equal to the position
			// strings set by OnQuickAccessToolBarLocationChanged are swapped for their
			// context-menu wording; for example, QAT_Customize_ShowBelowRibbon becomes
			// QAT_Menu_ContextBelowRibbon.
			foreach (RibbonItem commandItem in CustomizeCommands)
			{
				RibbonMenuItem menuItem = new RibbonMenuItem();
				menuItem.CopyFrom(commandItem);
				if( menuItem.Text == ComponentManager.Resources.ResStrHelper["QAT_Customize_ShowBelowRibbon"])
					menuItem.Text = ComponentManager.Resources.ResStrHelper["QAT_Menu_ContextBelowRibbon"];
				else if( menuItem.Text == ComponentManager.Resources.ResStrHelper["QAT_Customize_ShowAboveRibbon"])
					menuItem.Text = ComponentManager.Resources.ResStrHelper["QAT_Menu_ContextAboveRibbon"];
				menuItem.IsVisible = false;
				commandItems.Add(menuItem);
			}

			// A null entry always follows the customize commands, even when there are none, and
			// comes before the minimize entry.
			commandItems.Add(null);

			if (HasMinimizeRibbonCommand)
			{
				RibbonMenuItem minimizeMenu = CreateMinimizeMenu();

				if (minimizeMenu != null)
					commandItems.Add(minimizeMenu);
			}
			return commandItems;
		}

		#endregion

		#region Internal APIs

		internal static string RibbonCommandItemRibbonPosId = @"ID_PositionQATCommand";
		internal static string RibbonCommandItemShowMBId = @"ID_ShowMenuBarCommand";
		internal static string ContextMenuItemRemove = @"ID_RemoveFromQAT";
		internal static string ContextMenuItemAddSP = @"ID_AddSeparator";
		internal static string ContextMenuItemAdd = @"ID_AddToQAT";

		#endregion

		#region Public methods
		[PublicApi]
		public static string StandardCommandId(QuickAccessStandardCommands command)
		{
			// Maps each of the five named commands to its fixed Id; any other value throws
			// ArgumentException.
			switch (command)
			{
				case QuickAccessStandardCommands.New:    return @"ID_New";
				case QuickAccessStandardCommands.Open:	 return @"ID_Open";
				case QuickAccessStandardCommands.Save:	 return @"ID_Save";
				case QuickAccessStandardCommands.Undo:	 return @"ID_Undo";
				case QuickAccessStandardCommands.Redo:	 return @"ID_Redo";
				default:
					throw new ArgumentException("command");
			}
		}

		[PublicApi]
		public void AddStandardItem(RibbonItem item)
		{
			if (item == null)
				throw new ArgumentNullException("item null");

			// Rejects only an object that is itself one of the default command items, compared by
			// reference; a different item with the same Id passes.
			foreach (RibbonItem item2 in _defaultCommands.Values)
			{
				if (ReferenceEquals(item2, item))
					throw new ArgumentException("Item ineligible for Quick Access default commands");
			}

			// insert to both standard and complete item collections
			this.Items.Add(item);
			// Items is updated first, so an exception from it leaves _standardItems unchanged.
			_standardItems.Add(item);
		}

		[InternalUseOnly]
		internal void AddStandardItemOnly(RibbonItem item)	   
		{
			if( item == null )
				throw new ArgumentNullException( @"item" );

			// Same check as AddStandardItem, but the item never enters Items, so it exists only in
			// the standard list.
			foreach( RibbonItem item2 in _defaultCommands.Values )
			{
				if( ReferenceEquals( item2, item ) )
					throw new ArgumentException( @"Item ineligible for Quick Access default commands" );
			}

			// update standard collection only
			_standardItems.Add( item );
		}

		[InternalUseOnly]
		public void InsertStandardItem(int index, RibbonItem item)
		{
			if( item == null )
				throw new ArgumentNullException( @"item" );

			// index may equal Count, which appends; larger values throw before anything changes.
			if( index > _standardItems.Count )
				throw new ArgumentOutOfRangeException( @"index" );

			foreach (RibbonItem item2 in _defaultCommands.Values)
			{
				if (ReferenceEquals(item2, item))
					throw new ArgumentException("Item ineligible for Quick Access default commands");
			}

			// The new item goes into Items just before the standard item it displaces, or at the
			// end of Items when appending. Example: with standard [A, C], Items [A, X, C] and
			// index 1, globalIdx is Items.IndexOf(C) = 2, giving Items [A, X, B, C] and standard
			// [A, B, C].
			int globalIdx = index < _standardItems.Count ? Items.IndexOf(_standardItems[index]) : Items.Count;
			Items.Insert(globalIdx, item);
			_standardItems.Insert(index, item);
		}

		[InternalUseOnly]
		public void InsertStandardItem(QuickAccessStandardCommands commandId, RibbonItem item)
		{
			throw new Exception("NotImplementedYet");
		}

		[PublicApi]
		public RibbonItem FindStandardCommand(QuickAccessStandardCommands commandId)
		{
			RibbonItem item = null;

			// set item to the dictionary value for commandId if it exists, null otherwise.
			_defaultCommands.TryGetValue(commandId, out item);

			// Returns null for a command id with no entry, as TryGetValue leaves the out value at
			// its default.
			return item;
		}

		[PublicApi]
		public void RemoveStandardItem(RibbonItem item)
		{
			if (item == null)
				throw new System.ArgumentNullException("item null");

			// Only standard items can be removed by this method
			if (_standardItems.IndexOf(item) == -1)
			{
				throw new ArgumentException("Target item not found in standard collection", "item");
			}

			// Default command items, found by value in the dictionary, are refused here even
			// though they are also standard items.
			if (_defaultCommands.ContainsValue(item))
			{
				throw new ArgumentException("Default Quick Access commands cannot be removed", "item");
			}

			// _standardItems is changed before Items, and Items is changed only if the first
			// removal does not throw.
			_standardItems.Remove(item);
			this.Items.Remove(item);
		}

		[InternalUseOnly]
		public bool ReplaceStandardItem(QuickAccessStandardCommands commandId, RibbonItem newItem)
		{
			// Returns false without touching anything when the id has no entry; otherwise the new
			// item must carry the same Id as the one it replaces.
			RibbonItem existingItem = FindStandardCommand(commandId);

			if (existingItem == null)
				return false;

			if (newItem.Id != existingItem.Id)
			{
				throw new ArgumentException("New/existing item ID mismatch in standard collection");
			}

			// Maintain current visibility state and replace new item for consistency
			newItem.IsVisible = existingItem.IsVisible;
			// The replacement is written into the dictionary and into each list at the old item's
			// position; a list that does not hold the old item is left as is.
			_defaultCommands[commandId] = newItem;

			int idx = _standardItems.IndexOf(existingItem);
			if( idx >= 0 )
				_standardItems[idx] = newItem;

			idx = Items.IndexOf( existingItem );
			if (idx >= 0)
				Items[idx] = newItem;
	

			return true;
		}

		[InternalUseOnly]
		public void SetStandardCommand(QuickAccessStandardCommands commandId, ICommand command)
		{
			// The as cast makes an entry that is not a RibbonCommandItem behave like a missing
			// one, so it throws the same ArgumentException.
			RibbonCommandItem item = FindStandardCommand( commandId ) as RibbonCommandItem;

			if( item == null )
				throw new ArgumentException( @"Standard command identifier not found", @"commandId" );

			item.CommandHandler = command;
		}

		#endregion

		#region Private APIs
		[PrivateUseOnly]
		public void ShowMenuBar(RibbonMenuItem menuItem, bool isVisible)
		{
			// The setter raises PropertyChanged only when the value actually changes.
			IsMenuBarVisible = isVisible;
		}

		internal void AddItem(RibbonItem item)
		{
			// With _isCustomizeSetAll set, the item goes through AddStandardItem and its checks.
			// Otherwise it joins Items only when Items.Find returns null for its Id, so a second
			// item with an Id already present is ignored.
			if (_isCustomizeSetAll)
				AddStandardItem(item);
			else
			{ 
				if (this.Items.Find(item.Id) == null)
					this.Items.Add(item);
			}
		}

		internal void RemoveItem()
		{
			// Acts only when the menu target is currently in Items; otherwise nothing happens.
			if ((MenuTargetRibbonItem != null) && (Items.Contains(MenuTargetRibbonItem)))
			{
				// If MenuTargetRibbonItem is a standard item, hide it and keep it in the standard collection.
				if (_standardItems.Contains(MenuTargetRibbonItem))
				{
					{
						// Change the IsVisible of MenuTargetRibbonItem to False and raise the CustomizeChangedEvent
						MenuTargetRibbonItem.IsVisible = false;
						RoutedEventArgs args = new RoutedEventArgs(Solvania.Private.Windows.ToolBars.QuickAccessToolBar.CustomizeChangedEvent, MenuTargetRibbonItem);
					
						// Raise the event on the control instead of the source.
						(ComponentManager.QuickBar as UIElement)?.RaiseEvent(args);
					}
				}
				// Both standard and non-standard targets leave Items, but only a standard one
				// stays in _standardItems, hidden.
				Items.Remove(MenuTargetRibbonItem);
			}
		}

		internal void AddSeparator()
		{
			if ((MenuTargetRibbonItem != null) && (Items.Contains(MenuTargetRibbonItem)))
			{
				// Only a target that is currently in Items gets a separator before it.
				AddSeparatorBeforeItem(MenuTargetRibbonItem);
			}
		}

		#endregion


		/// <summary>
		/// Returns the context menu for a specific item.
		/// </summary>
		[InternalUseOnly]
		public override RibbonCommandItemCollection GetContextMenuContent(RibbonItem item)
		{
			RibbonCommandItemCollection commandItems =  base.GetContextMenuContent(item);
			return commandItems;
		}

		/// <summary>
		/// Determines if an item can be inserted into the collection.  If the event is not
		/// handled the insertion will be performed; otherwise, nothing is inserted.
		/// </summary>
		/// <param name="sender">The source of the event</param>
		/// <param name="e">Event arguments</param>
		[InternalUseOnly]
		protected override void OnCanInsertItem(object sender, ValidateItemEventArgs e)
		{
			 base.OnCanInsertItem(sender, e);
		}

		/// <summary>
		/// Determines if an item can be removed from the collection.  If the event is not
		/// handled the removal will be performed; otherwise, nothing is removed.
		/// </summary>
		/// <param name="sender">The source of the event</param>
		/// <param name="e">Event arguments</param>
		[InternalUseOnly]
		protected override void OnCanRemoveItem(object sender, ValidateItemEventArgs e)
		{
			base.OnCanRemoveItem(sender, e);
		}

		/// <summary>
		/// Determines if an item can be cleared from the collection.  If the event is not
		/// handled the clear will be performed; otherwise, nothing is cleared.
		/// </summary>
		/// <param name="sender">The source of the event</param>
		/// <param name="e">Event arguments</param>
		[InternalUseOnly]
		protected override void OnCanClearItems(object sender, ValidateItemEventArgs e)
		{
			base.OnCanClearItems(sender, e);
		}

		#region Public fields
		/// <summary>
		/// Route to use for setting the MenuBarVisible
		/// </summary>
		[PublicApi]
		public static readonly string IsMenuBarVisiblePropertyName = "IsMenuBarVisible";
		/// <summary>
		/// Route to use for setting the MultipleRedo flag
		/// </summary>
		[InternalUseOnly]
		public static readonly string MultipleRedoPropertyName = "MultipleRedo";
		/// <summary>
		/// Route to use for setting the MultipleUndo flag
		/// </summary>
		[InternalUseOnly]
		public static readonly string MultipleUndoPropertyName = "MultipleUndo";
		/// <summary>
		/// Route to use for setting a persistence object source
		/// </summary>
		[InternalUseOnly]
		public static readonly string PersistenceOverridePropertyName = "PersistenceOverride";

		[InternalUseOnly]
		public static readonly string ShareButtonId = "GcShare";

		private bool _isMenuBarVisible;
		private IPersistentObjectSource _persistenceOverride;
		/// <summary>
		/// The standard items, listed in the customize UI; usually also in Items, except those
		/// added through AddStandardItemOnly.
		/// </summary>
		private ValidatingRibbonItemCollection _standardItems = new ValidatingRibbonItemCollection();
		private QuickAccessStandardCommands _includedDefaultCommands = QuickAccessStandardCommands.All; 
		/// <summary>
		/// Default commands by id; the standard-item methods refuse to add these values again or
		/// remove them, and ReplaceStandardItem swaps them in place.
		/// </summary>
		private Dictionary<QuickAccessStandardCommands, RibbonItem> _defaultCommands = new Dictionary<QuickAccessStandardCommands, RibbonItem>();
		private bool _isBelowRibbonCommandVisible = true;
		private bool _isShowMenuBarCommandVisible = true;
		private bool _multipleRedo = true;
		private bool _multipleUndo = true;
		/// <summary>
		/// Selects the branch that AddItem takes.
		/// </summary>
		private bool _isCustomizeSetAll = false;
		#endregion
	}
}

/*
 * Models a quick access toolbar owned by a MenuGroup, holding a collection of ribbon items and a
 * set of alias strings. The public constructors build the item and alias collections and then
 * register the toolbar in its parent's QuickAccessToolbars list. They insert at a given index when
 * it is in range and append otherwise. The internal constructors used while reading XML build the
 * collections but register nothing. The name and description are stored as XlateString values for
 * XML, and a rename raises a revision change followed by a name-changed event that carries the old
 * name. After loading, PostProcess hands the ribbon items their owning toolbar.
 */
using System;
using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization
{
    /// <summary>
    /// QuickAccessToolbar - basically a wrapper for an RT RibbonContextMenuPanel so it can contain other RT RibbonRows
    /// </summary>
    public class QuickAccessToolbar : CustomizationElement, ICustomizationContainer {
		#region EventHandlers

		/// <summary> An Event used to let observers know that the Toolbar's name has changed from oldName to newName </summary>
		public delegate void QuickAccessToolbarNameChangedEventHandler(object sender, QuickAccessToolbarNameChangedEventArgs e);
		/// <summary>
		/// Raised only when Name actually changes, after the revision change has already been
		/// raised.
		/// </summary>
		public event QuickAccessToolbarNameChangedEventHandler   QATToolbarNameChanged;

		/// <summary> Event Arguments containing the new name and old name of a Quick Access Toolbar </summary>
		public sealed class QuickAccessToolbarNameChangedEventArgs {
			public QuickAccessToolbarNameChangedEventArgs(QuickAccessToolbar toolbar, string oldName)
			{
				this.OldToolbarName = oldName;
				this.ToolbarChanged = toolbar;
			}

			public string OldToolbarName {
				get;
			}

			public QuickAccessToolbar ToolbarChanged {
				get;
			}
		}
		#endregion

		#region Specific Public Methods

		private void FireQATToolbarNameChanged(QuickAccessToolbar toolbar, string oldToolbarName)
		{
			// With no subscribers the rename proceeds silently.
			if (this.QATToolbarNameChanged != null) {
				this.QATToolbarNameChanged(this, new QuickAccessToolbarNameChangedEventArgs(toolbar, oldToolbarName));
			}
		}

		/// <summary> Special QA Toolbar construction for reading in and creating an MRU QAToolbar
		/// UID must be what we want to be reading in, so no point in exposing here as
		/// Parent doesn't need to be set, cause it will get set at a later parsing step
		/// </summary>
		internal QuickAccessToolbar() : base(null) {
			this.mToolbarCollection = new RibbonItemCollection(this);
			Aliases = new AliasCollection(this);
		}

		/// <summary> Special QA Panel construction for reading in an ContextMenuPanel where we need to
		/// set a revision, but it's not one of ours.</summary>
		internal QuickAccessToolbar(MenuGroup parent, Revision revision) : base(parent, revision) {
			mToolbarCollection = new RibbonItemCollection(this);
			Aliases = new AliasCollection(this);
		}


		/// <summary> Standard QA Panel constructor </summary>
		public QuickAccessToolbar(MenuGroup parent) : base(parent) {
			CreateInitGuts(null, -1, null);
		}

		/// <summary> Standard QA Panel constructor </summary>
		public QuickAccessToolbar(string UID, MenuGroup parent) : base(parent) {
			CreateInitGuts(UID, -1, null);
		}

		/// <summary>
		/// Starts with a copy of the source's aliases and its ElementID but an empty ribbon item
		/// collection, and needs a non-null MenuGroup because it registers itself in that group's
		/// toolbar list.
		/// </summary>
		public QuickAccessToolbar(QuickAccessToolbar toolbarIn, MenuGroup parent, int index) : base(parent) {
			Aliases = new AliasCollection(this, toolbarIn.Aliases);		// clone the aliases

            mToolbarCollection = new RibbonItemCollection(this);

            // The ID is copied only when it differs ignoring case, so an ID that differs only in
            // letter case is left as it is.
            if (!String.Equals(this.ElementID, toolbarIn.ElementID, StringComparison.OrdinalIgnoreCase)) {
                this.ElementID = toolbarIn.ElementID;
            }

			int count = Parent.QuickAccessToolbars.Count;
			// For example, with 3 toolbars an index of 0 to 2 inserts before that position, while
			// -1 or 3 appends at the end.
			if ((index > -1) && (index < count)) {
				Parent.QuickAccessToolbars.Insert(index, this);
			} else {
				Parent.QuickAccessToolbars.Add(this);
            }
		}
        #endregion

        #region Internal Methods

        /// <summary>
        /// True only for an index that names an existing slot; with 4 toolbars, 0 to 3 give true
        /// and 4 or -1 give false, which the public constructors use to append.
        /// </summary>
        private bool IsInsert(int index) {
			int count = Parent.QuickAccessToolbars.Count;
			if ((index > -1)&&(index < count)) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Shared setup for the public constructors; Parent must already be a MenuGroup, since the
		/// last step adds this toolbar to Parent.QuickAccessToolbars.
		/// </summary>
		private void CreateInitGuts(string UID, int index, AliasCollection aliasList) {
			mToolbarCollection = new RibbonItemCollection(this);				

			if (UID != null) {
				this.ElementID = UID;	// we want to be able to force a start UID value
			}

			// Without a supplied alias list, the name becomes the first alias, but only when it is
			// already non-empty at this point.
			if (aliasList == null) {
				this.Aliases = new AliasCollection(this);
				if (!String.IsNullOrEmpty(this.Name)) {
					this.Aliases.Add(this.Name);
				}
			} else {
				this.Aliases = new AliasCollection(this, aliasList);
			}

			if(IsInsert(index)) {
				Parent.QuickAccessToolbars.Insert(index, this);
			} else {
				Parent.QuickAccessToolbars.Add(this);
			}
		}
        #endregion

		#region Works with MenuGroupInternal
		/// <summary>
		/// Marks the MenuGroup's quick access toolbar collection as modified; a toolbar without a
		/// parent records nothing.
		/// </summary>
		public override void SetIsModified() {
			if(Parent!=null) {
				this.Parent.SetModifiedItems(MenuGroup.ItemsCollection.QuickAccessToobars);
			}
		}
		#endregion

        #region Internal Method

        /// <summary>
        /// Base processing runs first, then the ribbon items are post-processed with this toolbar
        /// as their owner.
        /// </summary>
        internal override void PostProcess(ElementBase tbr) {
            base.PostProcess(tbr);
           RibbonItems.PostProcessCollection(this);
        }
        #endregion
        #region Serialization Stuff

        /// <summary> Override to add all members of this element to the Property Bag </summary>
        public override void FillPropertyBag(IPropertyBag bag) {
			base.FillPropertyBag(bag);
		}

		/// <summary> Replaces this guy with one of his friends </summary>
		public override void Replace(CustomizationElement element) {
			base.Replace(element);
		}

		#endregion

		#region Member Variables
		private RibbonItemCollection mToolbarCollection;
		#endregion

		#region Public Properties

		/// <summary>
		/// Lets generic container code reach the toolbar's children through the ribbon item
		/// collection.
		/// </summary>
		[XmlIgnore]
		CustomizationCollection ICustomizationContainer.ContainerCollection {
			get {
				return RibbonItems;
			}
		}

		/// <summary>
		/// Returns null when the base parent is not a MenuGroup.
		/// </summary>
		[XmlIgnore]
		public new MenuGroup Parent {
			get {
				return base.Parent as MenuGroup;
			}
			set {
				base.Parent = value;
			}
		}

		/// <summary> alias identifiers </summary>
		[XmlElement(typeof(string), ElementName = "Alias")]
		public AliasCollection Aliases {
			get;
			private set;
		}

		// Get the name of this QuickAccessToolbar
		[XmlIgnore]
		public string Name {
			get {
				return XlateString.ToString(this.SerializedName);
			}
			set {
				// Null or empty names are rejected before anything changes, so a toolbar never
				// goes back to a blank name through this setter.
				if (String.IsNullOrEmpty(value)) {
					throw new ArgumentOutOfRangeException(string.Format("EXCEPTION_PROPERTY_Value_CannotBeBlank", "Name"));
				}

				if (!String.Equals(this.Name, value)) {
					string oldName = this.Name;
					this.SerializedName = XlateString.Assign(this, this.SerializedName, value);
					// When the assigned XlateString has no text, it is filled in directly and
					// given a UID built from the element ID, e.g. ElementID "ID_QAT1" gives
					// "XLS_ID_QAT1", and marked for translation.
					if (this.SerializedName.Text == null) {
						this.SerializedName.Text = value;
						this.SerializedName.UID = "XLS_" + this.ElementID;
						this.SerializedName.xlate = true;
					}
					FireRevisionChanged();
					FireQATToolbarNameChanged(this, oldName);
				}
			}
		}

		/// <summary> Internal Name accessor for Serialization only </summary>
		[XmlElement("Name")]
		internal XlateString SerializedName {
			get;
			set;
		}

		// Get/set the description of this Pane
		[XmlIgnore]
		public string Description {
			get {
				return XlateString.ToString(this.SerializedDescription);
			}
			set {
				// Only a real change reaches Assign and raises a revision change; setting the same
				// text again does nothing.
				if (!String.Equals(this.Description, value)) {
					this.SerializedDescription = XlateString.Assign(this, this.SerializedDescription, value);
					FireRevisionChanged();
				}
			}
		}

		// Internal Description Accessor for serialization only

		[XmlElement("Description")]
		internal XlateString SerializedDescription {
			get;
			set;
		}

		/// <summary> Alerting media for element validation when using 'get' only. 
		/// Item collection is not valid for modification when using this accessor </summary>
		[XmlElement(typeof(RibbonItem))]
		public RibbonItemCollection RibbonItems {
			// The same collection object is returned on every read, and the serializer writes each
			// item as a repeated RibbonItem element.
			get {
				return this.mToolbarCollection;
			}
		}
		#endregion
	}
}	// end of namespace

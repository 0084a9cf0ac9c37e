/*
 * Holds the object types listed in the quick-properties panel and in rollover tooltips, each with
 * its own selectable properties and optional subtypes. An ObjectTypeCollection belongs to a
 * MenuGroup and is flagged as either the tooltip list or the quick-properties list, and adding to
 * a tooltip list marks the type and its subtypes as tooltips. Each ObjectType owns a
 * PropertyCollection of properties and categories. Its selection state is either its own 0 or 1
 * value or is derived from its subtypes, with 2 meaning they disagree. Edits raise revision
 * changes and change notifications for bound views. After XML loading, PostProcess walks the
 * collection, then each type's properties, then its subtypes.
 */
using System;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization
{
	/// <summary>
	/// One type serves both the quick-properties list and the rollover-tooltip list of a MenuGroup;
	/// IsRooloverTooltip tells them apart and is fixed at construction.
	/// </summary>
	[XmlRoot("QuickPropertiesRoot")]
	public class ObjectTypeCollection : MenuGroupItemsCollection, INotifyCollectionChanged {
		public event NotifyCollectionChangedEventHandler CollectionChanged;

		/// <summary>
		/// Creates an ownerless collection whose tooltip flag stays false.
		/// </summary>
		internal ObjectTypeCollection() : base(null) {

		}

		public ObjectTypeCollection(MenuGroup owner, bool isRolloverTooltip)
			: base(owner) {
			this.IsRooloverTooltip = isRolloverTooltip;
		}

		///<summary>
		///Customization Object accessor
		///</summary>
		public ObjectType this[int index] {
			get {
				return List[index] as ObjectType;
			}
			set {
				List[index] = value;
			}
		}

		/// <summary> For access to whether or not ObjectTypeCollection is for Tooltips or not </summary>
		public bool IsRooloverTooltip {
			get;
		}

		///<summary>
		///Add has been overridden to handle the case where we try to add a element twice
		///This sometimes happens in our RT structures as they get reused like ToolPalette Table View and
		/// Flatview. I don't believe this problem occurs in Classic menus, but we try to be tolerant if it does.
		///</summary>
		public void Add(ObjectType item) {
			// Outside parsing, an item already in the list is ignored; while parsing, every item
			// is appended even if repeated.
			if (CustomizationSection.IsParsing==false && this.Contains(item) == true) {
				return;
			}

			// Adding to the tooltip list sets IsTooltip on the type and every subtype, so their
			// ObjectTypeToolTip strings start with RT_ and SetIsModified marks the tooltip
			// collection.
			if (IsRooloverTooltip) {
				item.IsTooltip = true;
				foreach (ObjectSubtype subtype in item.SubtypeList) {
					subtype.IsTooltip = true;
				}
			}

			string strUID = item.ElementID;
			// Add raises no CollectionChanged, unlike Insert and Remove, which raise Reset.
			List.Add(item);
		}

		public bool Contains(ObjectType value) {
			return List.Contains(value);
		}

		/// <summary>
		/// Class names are matched with an ordinal comparison that ignores case.
		/// </summary>
		public bool Contains(String className) {
			foreach (object otype in List) {
				if (String.Equals(((ObjectType)otype).ClassName, className, StringComparison.OrdinalIgnoreCase) == true) {
					return true;
				}
			}
			return false;
		}

		public void CopyTo(ObjectType[] array, int index) {
			List.CopyTo(array, index);
		}

		/// <summary>
		/// Returns the first type whose class name matches ignoring case, or null when none does.
		/// </summary>
		public ObjectType FindWithName(string className) {
			foreach (ObjectType otype in List) {
				if (String.Equals(otype.ClassName, className, StringComparison.OrdinalIgnoreCase) == true) {
					return otype;
				}
			}

			return null;
		}

		public int IndexOf(ObjectType value) {
			return List.IndexOf(value);
		}

		public void Insert(int index, ObjectType value) {
			List.Insert(index, value);
			// Reset tells listeners to reload the whole list rather than naming the inserted item.
			OnCollectionChanged(NotifyCollectionChangedAction.Reset);
		}

		public void Remove(int index) {
			List.RemoveAt(index);
			OnCollectionChanged(NotifyCollectionChangedAction.Reset);
		}

		/// <summary>
		/// An element not in the list is left alone and no notification is raised.
		/// </summary>
		public void Remove(ObjectType element) {
			if (List.Contains(element)) {
				List.Remove(element);
				OnCollectionChanged(NotifyCollectionChangedAction.Reset);
			}
		}

		public void SortByDisplayName() {
		}

		private void CopyFrom(object obj) {
			// Copies only when the source has exactly this runtime type, compared by full type
			// name; each item goes through Add, so the tooltip marking and duplicate check apply.
			if (obj.GetType().ToString() == this.GetType().ToString()) {
				foreach (ObjectType ot in (obj as ObjectTypeCollection).List) {
					Add(ot);
				}
			}
		}

		protected void OnCollectionChanged(NotifyCollectionChangedAction action) {
			// The handler is read into a local once, so an unsubscribe between the null check and
			// the call cannot leave a null delegate to invoke.
			var handler = CollectionChanged;
			if (handler == null) {
				return;
			}
			handler(this, new NotifyCollectionChangedEventArgs(action));
		}

		internal override void PostProcessCollection(MenuGroup owner) {
			// Base processing runs first, then each type with the owning MenuGroup, which in turn
			// processes its properties and subtypes.
			base.PostProcessCollection(owner);
			foreach (ObjectType item in List) {
				item.PostProcess(owner);
			}
		}

		protected override void OnValidate(object value) {
			base.OnValidate(value);	// call base implementation first
		}
		protected override void OnInsertComplete(int idx, object o) {
			base.OnInsertComplete(idx, o);
		}
		protected override void OnClear() {
			base.OnClear();
		}

		public override CustomizationElement Clone(CustomizationElement source, CustomizationElement insertBefore, ref ContainerCloneAction action) {
			return base.Clone(source, insertBefore, ref action);
		}
	} //end of class

	/// <summary>
	/// Written to XML as QuickObjectType; as a container it exposes its properties through
	/// ContainerCollection.
	/// </summary>
	[XmlType("QuickObjectType")]
	public class ObjectType : CustomizationElement, INotifyPropertyChanged, ICustomizationContainer {
		public event PropertyChangedEventHandler PropertyChanged;

		#region Public Methods

		/// <summary>
		/// Defaults used when reading XML: an enabled, visible entity type, not a tooltip or
		/// subtype, with state 0 and a property counted as selected.
		/// </summary>
		internal ObjectType() : base(null) {
			this.SubtypeList = new System.Collections.Generic.List<ObjectSubtype>();
			this.IsEntityType = true;
			this.IsTooltip = false;
			this.isEnabled = true;
			this.mPropCollection = new PropertyCollection(this);
			this.IsVisible = true;
			this.mState = 0;
			this.IsSubType = false;
			this.isOverridden = false;
			this.isAnyPropertySelected = true;
		}

		public ObjectType(MenuGroup parent, string className, string displayName, bool bIsTooltip)
				: this(parent, className, displayName, -1, false, bIsTooltip) {
		}

		public ObjectType(MenuGroup parent, string className, string displayName, bool bIsSubtype, bool bIsTooltip)
				: this(parent, className, displayName, -1, bIsSubtype, bIsTooltip) {
		}

		private bool isInsert(ObjectTypeCollection obj, int index) {
			int count = obj.Count;
			if ((index > -1) && (index < count)) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Main constructor; Parent must be a MenuGroup when bIsSubtype is false, because the new
		/// type then registers itself in one of that group's two lists.
		/// </summary>
		public ObjectType(MenuGroup parent, string className, string displayName, int index,
						bool bIsSubtype, bool bIsTooltip)
			: base(parent) {
			this.mState = 0;
			this.mClassName = className;
			this.DisplayName = displayName;
			this.IsTooltip = bIsTooltip;
			this.IsEntityType = true;
			IsVisible = true;
			this.isOverridden = false;
			this.isAnyPropertySelected = true;
			this.SubtypeList = new System.Collections.Generic.List<ObjectSubtype>();

			if (!bIsSubtype) {
				// bIsTooltip picks the list. An index naming an existing slot inserts there, e.g.
				// index 2 with 5 types, and raises Reset; -1 or 5 appends through Add instead.
				ObjectTypeCollection otColl = this.IsTooltip ? Parent.RolloverTooltipObjectTypes : Parent.QuickPropertiesObjectTypes;
				if (!isInsert(otColl, index)) {
					otColl.Add(this);
				} else {
					otColl.Insert(index, this);
				}
			}

			this.IsSubType = bIsSubtype;
			this.isEnabled = true;
			this.mPropCollection = new PropertyCollection(this);
		} // end of constructor

		/// <summary>
		/// Copies only the class name, display name and enabled flag from the source, starting with
		/// an empty property collection and no subtypes, then registers in the list chosen by
		/// bIsTooltip.
		/// </summary>
		public ObjectType(MenuGroup parent, ObjectType sourceObjectType, bool bIsTooltip, int index)
			: base(parent) {
			this.mClassName = sourceObjectType.ClassName;
			this.DisplayName = sourceObjectType.DisplayName;
			this.isEnabled = sourceObjectType.isEnabled;
			this.IsTooltip = bIsTooltip;
			this.IsSubType = false;
			this.isOverridden = false;
			this.IsEntityType = true;
			this.SubtypeList = new System.Collections.Generic.List<ObjectSubtype>();
			ObjectTypeCollection otColl = this.IsTooltip ? Parent.RolloverTooltipObjectTypes : Parent.QuickPropertiesObjectTypes;
			if (!isInsert(otColl, index)) {
				otColl.Add(this);
			} else {
				otColl.Insert(index, this);
			}
			this.isAnyPropertySelected = true;
			this.mPropCollection = new PropertyCollection(this);
			// A type whose class name is exactly AcDbEntity is created hidden; every other class
			// is visible.
			if (this.mClassName != null && String.Equals(this.mClassName, "AcDbEntity")) {
				IsVisible = false;
			} else {
				IsVisible = true;
			}
		}

		/// <summary>
		/// Same copying as the indexed form, but the new type is not added to either MenuGroup
		/// list.
		/// </summary>
		public ObjectType(MenuGroup parent, ObjectType sourceObjectType, bool bIsTooltip)
			: base(parent) {
			this.mClassName = sourceObjectType.ClassName;
			this.DisplayName = sourceObjectType.DisplayName;
			this.isEnabled = sourceObjectType.isEnabled;
			this.IsTooltip = bIsTooltip;
			this.IsSubType = false;
			this.isOverridden = false;
			this.isAnyPropertySelected = true;
			this.IsEntityType = true;
			this.mPropCollection = new PropertyCollection(this);
			this.SubtypeList = new System.Collections.Generic.List<ObjectSubtype>();
			if (this.mClassName != null && String.Equals(this.mClassName, "AcDbEntity")) {
				IsVisible = false;
			} else {
				IsVisible = true;
			}
		}

		#endregion

		#region Internal Members

		[XmlIgnore]
		public bool IsTooltip {
			get; set;
		}

		/// <summary> Could be a possible future feature. Not supported </summary>
		[XmlAttribute("HasSubtypes")]
		internal string HasSubtypes {
			get; set;
		}

		[XmlAttribute("CustomType")]
		internal string CustomType {
			get {
				return this.mCustomType;
			}
			set {
				this.mCustomType = value;
				// Exactly "Yes" marks the type as not an entity type; any other value leaves
				// IsEntityType as it was, so it never turns back to true here.
				if (this.mCustomType.CompareTo("Yes") == 0) {
					this.IsEntityType = false;
				}
			}
		}

		#endregion

		#region PublicProperties

		[XmlIgnore]
		public bool IsEntityType {  // indicates AutoCAD classes that are custom and we don't know if the entity is available at this time.
			get; set;
		}

		[XmlIgnore]
		public new MenuGroup Parent {
			get {
				return base.Parent as MenuGroup;
			}
			set {
				base.Parent = value;
			}
		}

		[XmlIgnore]
		public string ClassName {
			get {return mClassName;}

			set {
				// An unchanged class name raises no revision change.
				if(!String.Equals(mClassName, value)) {
					mClassName = value;					
					FireRevisionChanged();
				}
			}
		}	

		/// <summary> This Guy returns XlateStrings so can't use ModListUpdate </summary>
		[XmlIgnore]
		public string DisplayName {
			get { return XlateString.ToString(this.mDisplayName); }
			// Blank names are rejected with ArgumentOutOfRangeException; an unchanged name raises
			// no revision change.
			set {
				if (String.IsNullOrEmpty(value)) {
					throw new ArgumentOutOfRangeException(string.Format("EXCEPTION_PROPERTY_Value_CannotBeBlank", "Name"));
				}

				if (!string.Equals(this.DisplayName, value)) {
					this.mDisplayName = XlateString.Assign(this, this.mDisplayName, value);
					FireRevisionChanged();
				}
			}
		}

		/// <summary> Internal Name accessor for serialization only </summary>
		[XmlElement("Name")]
		internal XlateString SerializedDisplayName {
			get {
				// Creates an empty XlateString on first read so the serializer never gets null.
				this.mDisplayName = this.mDisplayName ?? new XlateString();
				return this.mDisplayName;
			}
			set {
				this.mDisplayName = value;
			}
		}

		[XmlIgnore]
		public PropertyCollection PropCollection {
			get {
				// The first read outside parsing marks the collection Initialized, except for the
				// class named GcDbEntity; reads during parsing leave the flag unset.
				if (mPropCollection.Initialized == false && CustomizationSection.IsParsing == false && String.Equals(this.mClassName, "GcDbEntity") == false ) {
					mPropCollection.Initialized = true;
				}
				return this.mPropCollection;
			}
			internal set {
				this.mPropCollection = value;
			}
		}

		[XmlIgnore]
		public System.Collections.Generic.List<ObjectSubtype> SubtypeList {
			get;
		}

		//  state is now a calculated value
		public int state {
			// With subtypes the state is derived: states 1 and 1 give 1, while 1 and 0 give 2 for
			// mixed. Without subtypes the stored value is returned.
			get {
				if (SubtypeList.Count > 0) {
					int rValue = SubtypeList[0].state;
					for (int i = 1; i < SubtypeList.Count; i++) {
						ObjectType sub = SubtypeList[i];
						if (rValue != sub.state) {
							return 2;
						}
					}
					return rValue;
				}
				return mState;
			}
			set {
				// Only 0 or 1 may be set; 2 exists only as a derived value.
				if ((value < 0) || (value > 1)) {
					throw new ArgumentOutOfRangeException(string.Format("EXCEPTION_PROPERTY_State_OutOfRange"));
				}

				// The value is pushed to every subtype, and each subtype's setter calls checkState
				// on its parent, so this type raises a state notification per subtype and once
				// more below. mState is kept, but the getter ignores it while subtypes exist.
				if (SubtypeList.Count > 0) {
					setSubItemState(value);
					mState = value;
				} else {
					mState = value;
					// A leaf subtype tells its parent type to announce a state change so views
					// re-read the parent's derived value.
					if (IsSubType) {
						ObjectSubtype sub = this as ObjectSubtype;
						sub?.ParentObjectType.checkState();
					}
				}
				OnPropertyChanged("state");
			}
		}

		/// <summary>
		/// Goes through PropCollection, so reading it can also set the collection's Initialized
		/// flag.
		/// </summary>
		public CustomizationCollection ContainerCollection {
			get {
				return PropCollection;
			}
		}

		[XmlIgnore]
		public bool isAnyPropertySelected {
			get; set;
		}

		[XmlIgnore]
		public bool isEnabled {
			get; set;
		}

		[XmlIgnore]
		public bool isOverridden {
			get; set;
		}

		[XmlIgnore]
		public bool IsSubType {
			get; set;
		}

		[XmlIgnore]
		public bool IsVisible {
			get; set;
		}

		// just do the concatenation in the getter instead of saving the string itself
		private string GetTooltipString() {
			// Priority is: no property selected, then overridden, then disabled, then enabled; for
			// example, overridden with OverrideMenuName "Main" gives "ObjectTypeToolTip_2Main".
			if (this.isAnyPropertySelected == false) {
				return "ObjectTypeToolTip_3";
			}

			if (isOverridden) {
				return "ObjectTypeToolTip_2" + OverrideMenuName;
			}
			if (isEnabled == false) {
				return "ObjectTypeToolTip_4";
			} else {		// isEnabled
				return "ObjectTypeToolTip_1";
			}
		}

		[XmlIgnore]
		public string ObjectTypeToolTip {
			get {
				string tooltipStr = GetTooltipString();
				// The prefix marks the panel, e.g. a disabled quick-properties type gives
				// "QP_ObjectTypeToolTip_4" and the same type in tooltips gives
				// "RT_ObjectTypeToolTip_4".
				if (this.IsTooltip == false) {
					return "QP_" + tooltipStr;
				}

				return "RT_" + tooltipStr;
			}
		}

		[XmlIgnore]
		public string OverrideMenuName { get; set;
		}
		#endregion

		#region Protected Methods
		protected void OnPropertyChanged(string name) {
			var handler = PropertyChanged;
			if (handler != null) {
				handler(this, new PropertyChangedEventArgs(name));
			}
		}
		#endregion

		#region Works with MenuGroup for notifying menuGroup that elements modified for Element.UID serialization
		/// <summary>
		/// Marks whichever MenuGroup list this type belongs to according to IsTooltip; a type
		/// without a parent records nothing.
		/// </summary>
		public override void SetIsModified() {
			if(Parent == null) {
				return;
			}

			if(this.IsTooltip == false) {
				Parent.SetModifiedItems(MenuGroup.ItemsCollection.QuickPropertiesObjectTypes);
			} else {
				Parent.SetModifiedItems(MenuGroup.ItemsCollection.RolloverTooltipObjectTypes);
			}
		}
		#endregion

		#region Post Processing
		internal override void PostProcess(ElementBase mr)	 {
			// The argument is cast to MenuGroup, so any other ElementBase throws
			// InvalidCastException here.
			base.PostProcess((MenuGroup)mr);

			// post process the properties, then the subtypes
			foreach (ObjectPropertyBase entryProperty in mPropCollection) {
				if (entryProperty != null) {
					entryProperty.PostProcess(this);
				}
			}

			foreach (ObjectSubtype entrySubtype in SubtypeList) {
				if (entrySubtype != null) {
					entrySubtype.PostProcess(mr);
				}
			}
		}
		#endregion

		#region : State Implementation Methods
		/// <summary>
		/// Each non-null subtype is set through its state setter, which checks the range and
		/// notifies.
		/// </summary>
		public void setSubItemState(int newVal) {
			if (SubtypeList.Count > 0) {
				foreach (ObjectType ot in SubtypeList) {
					if (ot != null) {
						ot.state = newVal;
					}
				}
			}
		}

		/// <summary>
		/// Raises only the notification; the derived state is computed again when it is read.
		/// </summary>
		public void checkState() {
			OnPropertyChanged("state");
		}
		#endregion

		#region Serialization Methods
		public override void Replace(CustomizationElement element) {
			base.Replace(element);
		}

		#endregion

		#region FieldData
		private int mState = -1;
		private string mClassName = String.Empty;
		/// <summary>
		/// Read directly by PostProcess, which bypasses the Initialized handling in the
		/// PropCollection getter.
		/// </summary>
		internal PropertyCollection mPropCollection;
		private XlateString mDisplayName;
		private string mCustomType;
		#endregion
	}

	/// <summary>
	/// A subtype is an ObjectType with IsSubType true, a GUID string and a link back to its parent
	/// type; the public constructor takes the parent's tooltip flag and puts the subtype in neither
	/// MenuGroup list.
	/// </summary>
	public class ObjectSubtype : ObjectType {
		#region Public Methods
		internal ObjectSubtype() {
			this.ParentObjectType = null;
		}

		public ObjectSubtype(MenuGroup parent, string className, string displayName, string sGUID, ObjectType parentOT) :
			base(parent, className, displayName, true, parentOT.IsTooltip) {
			GUID = sGUID;
			this.ParentObjectType = parentOT;
		}
		#endregion

		#region Public Properties
		// the GUID for this subtype
		public string GUID {
			get; set;
		}

		// ParentObjectType Property accessor for easy access to parent OT when we have the Subtype
		[XmlIgnore]
		public ObjectType ParentObjectType {
			get; set;
		}
		#endregion
	}

	/// <summary>
	/// Holds the properties of an ObjectType or the children of a property category, raising Reset
	/// notifications on insert and remove.
	/// </summary>
	public class PropertyCollection : CustomizationCollection, INotifyCollectionChanged {
		public event NotifyCollectionChangedEventHandler CollectionChanged;

		internal PropertyCollection() : base(null) {
		}

		// for children who live inside an ObjectType
		public PropertyCollection(ObjectType owner) : base(owner) {
		}

		// for children who live inside an ObjectPropertyCategory
		public PropertyCollection(ObjectPropertyBase owner) : base(owner) {
		}

		/// <summary>
		///  Customization Object accessor
		/// </summary>
		public ObjectPropertyBase this[int index] {
			get {
				return List[index] as ObjectPropertyBase;
			}
			set {
				List[index] = value;
			}
		}

		/// <summary>
		/// Add has been overriden to handle the case where we try to add a element twice
		/// This sometimes happens in our RT structures as they get reused like ToolPalette Table View and
		/// Flatview. I don't believe this problem occurs in Classic menus, but we try to be tolerant if it does.
		/// </summary>
		public void Add(ObjectPropertyBase item) {
			{
				// Entries already present are skipped. base.OnInsert runs first with the index the
				// item will get, e.g. index 3 when the list holds 3 items.
				if (!this.Contains(item)) {					// eat duplicate entries
					base.OnInsert(List.Count, item);
					List.Add(item);
					OnCollectionChanged(NotifyCollectionChangedAction.Reset);
				}
			}
		}

		public bool Contains(ObjectPropertyBase value) {
			return List.Contains(value);
		}

		public bool Contains(string name) {
			foreach (object obp in List) {
				// Names are compared by their Name text with an ordinal comparison that ignores
				// case.
				if (String.Equals(((ObjectPropertyBase)obp).Name, name, StringComparison.OrdinalIgnoreCase) == true) {
					return true;
				}
			}
			return false;
		}

		public void CopyTo(ObjectPropertyBase[] array, int index) {
			List.CopyTo(array, index);
		}

		public ObjectPropertyBase FindWithName(string name) {
			foreach (ObjectPropertyBase obp in List) {
				if (String.Equals(obp.Name, name, StringComparison.OrdinalIgnoreCase) == true) {
					return obp;
				}
			}

			return null;
		}

		public int IndexOf(ObjectPropertyBase value) {
			return List.IndexOf(value);
		}

		public void Insert(int index, ObjectPropertyBase value) {
			List.Insert(index, value);
			OnCollectionChanged(NotifyCollectionChangedAction.Reset);
		}

		public void Remove(int index) {
			List.RemoveAt(index);
			OnCollectionChanged(NotifyCollectionChangedAction.Reset);
		}

		public void Remove(ObjectPropertyBase element) {
			if (Contains(element)) {
				Remove(IndexOf(element));
			}

			OnCollectionChanged(NotifyCollectionChangedAction.Reset);
		}

		protected void OnCollectionChanged(NotifyCollectionChangedAction action) {
			var handler = CollectionChanged;
			if (handler != null) {
				handler(this, new NotifyCollectionChangedEventArgs(action));
			}
		}

		protected override void OnModified() {
			base.OnModified();
		}

		protected override void OnValidate(object value) {
			base.OnValidate(value);
		}

		protected override void OnClear() {
			base.OnClear();
		}

		/// <summary>
		/// Set by the ObjectType.PropCollection getter on its first read outside parsing.
		/// </summary>
		public bool Initialized {
			get;set;
		}

		/// <summary> Convenience method for finding the associated equivalent of an ObjectTypeInfo in the other
		/// Collection (QuickPropOT or ToolTipOT) for the associated PropertyCollection 
		/// </summary>
		public ObjectType ObjectTypeInfo {
			get {
				// Returns the parent of this collection's owner when that parent is an ObjectType,
				// and null otherwise.
				return this.Owner.Parent as ObjectType;
			}
		}
	}

	/// <summary>
	/// Common base for properties and categories, holding the localizable name, the abstract 0 or 1
	/// state and property-change notifications.
	/// </summary>
	public abstract class ObjectPropertyBase : CustomizationElement, INotifyPropertyChanged {
		private XlateString mStrName;

		public abstract int state {
			get;
			set;
		}

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>  Special Abstract Class Constructor for serialization </summary>
		internal ObjectPropertyBase() : base(null) { }

		/// <summary> Special Constructor for Serialization purposes.</summary>
		public ObjectPropertyBase(CustomizationElement parent) : base(parent) { }

		/// <summary> Constructor taking the parent element and the property name </summary>
		internal ObjectPropertyBase(CustomizationElement parent, string strName) : base(parent) { this.Name = strName; }

		/// <summary> Copy Constructor For ObjectProperty objects
		/// Add this ObjectProperty to the parent at a specifc location (index) if possible 
		/// </summary>
		public ObjectPropertyBase(ObjectPropertyBase source, ObjectType parent, int index) : base(null) {
			this.Revision = source.Revision;
			this.Parent = parent;
			this.SerializedName = source.SerializedName;

			if (index >= 0 && index < parent.PropCollection.Count) {
				parent.PropCollection.Insert(index, this);
			} else {
				parent.PropCollection.Add(this);
			}
		}

		public ObjectPropertyBase(ObjectPropertyBase source, ObjectPropertyCategory parent, int index) : base(null) {
			this.Revision = source.Revision;
			this.Parent = parent;
			this.SerializedName = source.SerializedName;

			if (index >= 0 && index < parent.PropertyList.Count) {
				parent.PropertyList.Insert(index, this);
			} else {
				parent.PropertyList.Add(this);
			}
		}

		internal override void FireRevisionChanged() {
			base.FireRevisionChanged();
		}

		// Post processing to hook up references after elements have been created & attributes set.
		internal override void PostProcess(ElementBase mr) {
			base.PostProcess(mr);
		}

		/// <summary> Convenience method to find the parent objectType of a nested collection item.
		/// Will return Null if 1) the collection is transient or 2) the collection instance was already
		/// removed/deleted </summary>
		public ObjectType objectType {
			get {
				var curParent = this.Parent;
				// Walks up the parent chain until an ObjectType is found; for a property inside a
				// category inside a type, it returns that type, and it returns null when the chain
				// ends first.
				while (!(curParent is ObjectType) && curParent != null) {
					curParent = curParent.Parent;
				}
				return curParent as ObjectType;
			}
		}

		/// <summary> Convenience method to designate property as a CATEGORY </summary>
		public bool isCategory {
			get {
				if (this is ObjectPropertyCategory) {
					return true;
				}
				return false;
			}
		}

		[XmlIgnore]
		public string Name {
			get { return XlateString.ToString (this.mStrName); }
			set {
				// Values that Util.IsEmpty reports as empty are rejected before the name changes.
				if (Util.IsEmpty(value)) {
					throw new ArgumentOutOfRangeException(string.Format("EXCEPTION_PROPERTY_Value_CannotBeBlank", "Name"));
				}

				// String inequality compares text ordinally, so only a real change reaches Assign
				// and raises a revision change.
				if (this.Name != value) {
					this.mStrName = XlateString.Assign(this, this.mStrName, value);
					FireRevisionChanged();
				}
			}
		}

		/// <summary> Internal Name accessor for serialization only </summary>
		[XmlElement("Name")]
		internal XlateString SerializedName {
			get {
				// Creates an empty XlateString on first read so the serializer never gets null.
				this.mStrName = this.mStrName ?? new XlateString();
				return this.mStrName;
			}
			set {
				this.mStrName = value;
			}
		}

		protected void OnPropertyChanged(string name) {
			var handler = this.PropertyChanged;
			if (handler != null) {
				handler(this, new PropertyChangedEventArgs(name));
			}
		}
	}   //end of class

	/// <summary>
	/// Written to XML as QuickObjectProperty; dispid and guid are not serialized, and dispid starts
	/// at -23.
	/// </summary>
	[XmlType("QuickObjectProperty")]
	public class ObjectProperty : ObjectPropertyBase {
		private bool m_bIsDynamic;
		private int m_nState = -1;

		[XmlIgnore]
		public Int32 dispid {
			get; set;
		} = -23;

		// this is the constructor for read in property nodes, should always be called with 
		// parent being Property Category because our schema forces these nodes to be somewhere within a ProeprtyCategory
		internal ObjectProperty() {
			// Properties read from XML start with state 1, while properties built in code start
			// with 0.
			this.m_nState = 1;
		}

		/// <summary> Constructor for a property living in an ObjectType </summary>
		public ObjectProperty(ObjectType parent, string name) : base(parent, name) {
			this.m_nState = 0;
			parent.PropCollection.Add(this);
		}

		/// <summary> Constructor for a property living in a property category </summary>
		public ObjectProperty(ObjectPropertyCategory parent, string name) : base(parent, name) {
			this.m_nState = 0;
			parent.PropertyList.Add(this);
		}

		/// <summary> Copy Constructor for ObjectProperty objects.
		/// Add this ObjectProperty to the parent at a specific location (index) if possible </summary>
		public ObjectProperty(ObjectProperty source, ObjectType parent, int index) : base(source, parent, index) {
			this.m_nState = 0;
			parent.PropCollection.Add(this);
		}


		public ObjectProperty(ObjectProperty source, ObjectPropertyCategory parent, int index) : base(source, parent, index) {
			this.m_nState = source.state;
			this.compareByGuid = source.compareByGuid;
			this.dispid = source.dispid;
			this.guid = source.guid;
			parent.PropertyList.Add(this);
		}

		/// <summary>
		/// State is copied from any property kind through the abstract state, but the guid settings
		/// and dispid come only from an ObjectProperty source.
		/// </summary>
		public ObjectProperty(ObjectPropertyBase source, ObjectPropertyCategory parent) : base(source, parent, -1) {
			this.m_nState = source.state;
			ObjectProperty objPropSource = source as ObjectProperty;
			if (objPropSource != null) {
				this.compareByGuid = objPropSource.compareByGuid;
				this.dispid = objPropSource.dispid;
				this.guid = objPropSource.guid;
			}
			parent.PropertyList.Add(this);
		}

		/// <summary> guid is a string contain hex digits representing a 128-bit value, for the GUID identifying the property -
		/// guid is only used when the property is dynamic </summary>
		[XmlIgnore]
		public string guid {
			get; set;
		}

		/// <summary> modifier member independent of the mState </summary>
		public bool compareByGuid {
			get; set;
		}

		/// <summary> Convenience Method for PropGrid access to get tooltip for the Property Selection CheckBox - UI only
		/// Depends on whether this property is for ToolTip or QuickProperties main menu area </summary>
		[XmlIgnore]
		public String PropertyCheckBoxToolTip1 {
			get {
				// The prefix follows the owning type's IsTooltip, giving QP_ strings for quick
				// properties and RT_ strings for tooltips.
				if (this.objectType.IsTooltip == false) {
					return "QP_PropertyCheckBoxOff\n";
				}
				return "RT_PropertyCheckBoxOff\n";

			}
		}

		/// <summary> Convenience Method for PropGrid access to get tooltip for the Property Selection CheckBox - UI only
		/// Depends on whether this property is for ToolTip or QuickPropertiesPopup main menu area </summary>
		[XmlIgnore]
		public String PropertyCheckBoxToolTip2 {
			get {
				if (this.objectType.IsTooltip == false) {
					return "QP_PropertyCheckBoxWillNotMsg" + "QP_PropertyCheckIncludeMsg";
				}
				return "RT_PropertyCheckBoxWillNotMsg" + "RT_PropertyCheckIncludeMsg";
			}
		}

		public override int state {
			get {
				return this.m_nState;
			}
			set {
				// Only 0 or 1 is accepted.
				if ((value < 0) || (value > 1)) {
					throw new ArgumentOutOfRangeException(string.Format("EXCEPTION_PROPERTY_State_OutOfRange"));
				}

				// On a real change, the order is: revision change, state notification, both
				// checkbox tooltip notifications, then a revision change on the parent category,
				// or else on the parent type.
				if (this.m_nState != value) {
					this.m_nState = value;
 					FireRevisionChanged();
					this.OnPropertyChanged("state");
					this.OnPropertyChanged("PropertyCheckBoxToolTip1");
					this.OnPropertyChanged("PropertyCheckBoxToolTip2");
					var objProp = this.Parent as ObjectPropertyCategory;
					if (objProp != null) {
						objProp.FireRevisionChanged();
					} else {
						if (this.Parent is ObjectType) {
							(this.Parent as ObjectType).FireRevisionChanged();
						}
					}
				}
			}
		}

		public bool isDynamic {
			get {
				return this.m_bIsDynamic;
			}
			set {
				// Setting true resets dispid to -23 and setting false clears guid, even when the
				// flag already had that value.
				m_bIsDynamic = value;
				if (this.m_bIsDynamic) {
					dispid = -23;
				} else {
					guid = string.Empty;
				}
			}
		}

		public override void FillPropertyBag(IPropertyBag bag) {
		}
	}   //end of class
}	// end of namespace

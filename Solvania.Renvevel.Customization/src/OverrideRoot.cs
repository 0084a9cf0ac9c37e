using System;
using System.Xml;
using System.Xml.Serialization;


namespace Solvania.Renvevel.Customization
{
    /// <summary>
	/// The container class for all of the temporary override customization
	/// data of a menu group.
	/// </summary>
	[XmlRoot("OverrideRoot")]
    public class TemporaryOverrideCollection : MenuGroupItemsCollection
    {
        internal TemporaryOverrideCollection() : base(null)
        {
		}

		/// <summary>
		/// Constructor used when adding a new item.
		/// </summary> 
		internal TemporaryOverrideCollection(MenuGroup owner) : base (owner)
		{
		}

		public new TemporaryOverride this[int index]
		{
			get { return List[index] as TemporaryOverride; }
			set { List[index] = value; }
		}

		public void Add(TemporaryOverride item)
		{
			OnInsert(List.Count, item);
			List.Add(item);
		}

		public bool Contains(TemporaryOverride value)
		{
			return List.Contains(value);
		}

		public void CopyTo(TemporaryOverride[] array, int index)
		{
			List.CopyTo(array, index);
		}

		public int IndexOf(TemporaryOverride value)
		{
			return List.IndexOf(value);
		}

		/// <summary>
		/// Retrieve a specific override callback by matching the name.
		/// </summary>
		/// <param name="toName">The name used to match.</param>
		/// <returns>The TemporaryOverride instance if found, null otherwise.</returns>
		public TemporaryOverride FindTemporaryOverrideWithName(string toName)
		{
			if (toName == null)
				return null;

			foreach(TemporaryOverride toReturn in List)
			{
				if (toReturn.Name != null)
				{
					if (Util.IsEqualNoCase(toReturn.Name.ToString(), toName))
					{
						return toReturn;
					}
				}
			}
			return null;
		}

		public void Insert(int index, TemporaryOverride value)
		{
			List.Insert(index, value);
		}

		public bool IsNameFree(string name)
		{
			if (List != null)
			{
				for (int i = 0; i < List.Count; i++)
				{
					if (((TemporaryOverride) List[i]).Name != null)
					{
						if (String.Equals(((TemporaryOverride) List[i]).Name.ToString(), name, StringComparison.OrdinalIgnoreCase))
						{
							return false;
						}
					}
				}
				return true;
			}
			return true;
		}

		private void CopyFrom(object obj)
		{
			if (obj.GetType().ToString() != this.GetType().ToString())
				return;

            TemporaryOverrideCollection temporaryOverrides = (obj as TemporaryOverrideCollection);
            foreach (TemporaryOverride TemporaryOverride in temporaryOverrides.List)
				Add(TemporaryOverride);
		}

		internal override void PostProcessCollection(MenuGroup owner)
		{
			base.PostProcessCollection(owner);
			for (int i = 0; i < List.Count; i++)
				((TemporaryOverride) List[i]).PostProcess(owner);
		}

        /// <summary>
        /// Remove the TemporaryOverride at the specified index.
        /// </summary>
        /// <param name="index"></param>
        public void Remove(int index)
        {
            if (index >= 0 && index < List.Count)
                List.RemoveAt(index);
        }

		/// <summary>
		/// Remove the specified TemporaryOverride element.
		/// </summary>
		/// <param name="element"></param>
		public void Remove(TemporaryOverride element)
		{
			if (this.Contains(element))
				this.Remove(this.IndexOf(element));
		}


		/// <summary>
		/// Clones the source element into this collection.
		/// </summary>
		/// <param name="source"></param>
		/// <param name="insertBefore"></param>
		/// <param name="action"></param>
		/// <returns></returns>
		public override CustomizationElement Clone(CustomizationElement source, CustomizationElement insertBefore, ref ContainerCloneAction action)
		{
			return base.Clone(source, insertBefore, ref action);
		}
    }

	/// <summary>
	/// A temporary override bound to a key, with the items run when
	/// the key goes down and up.
	/// </summary>
	[XmlType("Override")]
    public class TemporaryOverride : CustomizationElement, IShortcutKeyCombo
    {

		// ***	Internal construction method.   *** 
		internal TemporaryOverride() : base (null)
		{
			//ctor
		}

        [XmlElement("OverrideItem")]
        internal OverrideItem[] OverrideItems { get; set; } = new OverrideItem[2];

        /// <summary>
        /// Constructor used when adding a temporary override for a key.
        /// </summary>
        /// <param name="parent">The owning menu group.</param>
        /// <param name="key">The override key.</param>
        internal TemporaryOverride(MenuGroup parent, OverrideKey key) : this(parent, (TemporaryOverride)null, (MenuMacro)null, (MenuMacro)null, -1)
        {
            Key = key;
        }
        /// <summary>
        /// Constructor used when adding a temporary override to a menu group.
        /// </summary>
        /// <param name="parent">The owning menu group.</param>
        public TemporaryOverride(MenuGroup parent) : this(parent, (TemporaryOverride)null, (MenuMacro)null, (MenuMacro)null, -1)
        {
        }

        public TemporaryOverride(MenuGroup parent, MenuMacro menuMacro) : this(parent, (TemporaryOverride)null, menuMacro, (MenuMacro)null, -1)
        {
        }

        public TemporaryOverride(MenuGroup parent, MenuMacro menuMacroKeyDown, MenuMacro menuMacroKeyUp) : this(parent, (TemporaryOverride)null, menuMacroKeyDown, menuMacroKeyUp, -1)
        {
        }

        public TemporaryOverride(MenuGroup parent, TemporaryOverride source, int index) : this(parent, source, (MenuMacro)null, (MenuMacro)null, index)
        {
        }

        internal TemporaryOverride(MenuGroup parent, TemporaryOverride source, MenuMacro menuMacroKeyDown, MenuMacro menuMacroKeyUp, int index) : base(parent)
        {
            if (source != null)
            {
                Key = source.Key;
                Name = source.Name;
                Description = source.Description;
                menuMacroKeyDown = menuMacroKeyDown ?? source.DownOverride?.MenuMacroReference;
                menuMacroKeyUp = menuMacroKeyUp ?? source.UpOverride?.MenuMacroReference;
            }
            if (menuMacroKeyDown != null)
                DownOverride = new OverrideItem(menuMacroKeyDown.ElementID, OverrideKeyState.Down, this);
            if (menuMacroKeyUp != null)
                UpOverride = new OverrideItem(menuMacroKeyUp.ElementID, OverrideKeyState.Up, this);
            if (index > -1 && index < parent.TemporaryOverrides.Count)
                parent.TemporaryOverrides.Insert(index, this);
            else
                parent.TemporaryOverrides.Add(this);
        }

        public string ShortcutKey()
        {
            return Key.ToString();
        }

        public string ShortcutName()
        {
            return Name.ToString();
        }

        public override void SetIsModified()
        {
            if (Parent != null)
                Parent.SetModifiedItems(MenuGroup.ItemsCollection.TemporaryOverrides);
        }

		internal override void PostProcess(ElementBase par)
		{
			base.PostProcess(par as MenuGroup);
            
            if ( null != DownOverride ) DownOverride.PostProcess(this);
            if ( null != UpOverride ) UpOverride.PostProcess(this);

            // Need to mark the items as used *after* everything else has completed.
			CustomizationSection.UIDTable.PostProcessXlateString(SerializedDescription);
		}

        public override void FillPropertyBag(IPropertyBag bag)
        {
            base.FillPropertyBag(bag);
        }

        public override void Replace(CustomizationElement element)
        {
            base.Replace(element);
        }

        /// <summary>
        /// The name of this temporary override.
        /// </summary>
        [XmlIgnore]
        public string Name {
			get {
				return XlateString.ToString(this._name);
       		}
			set {
				if (this.Name != value)
				{
					this._name = XlateString.Assign(this, this._name, value);
					this.FireRevisionChanged();
				}
			}
		}

        /// <summary>
        /// The description of this temporary override.
        /// </summary>
        [XmlIgnore]
        public string Description {
			get {
				return XlateString.ToString(SerializedDescription);
			}
			set {
				if (this.Description != value)
				{
					this.SerializedDescription = XlateString.Assign(this, this.SerializedDescription, value);
					this.FireRevisionChanged();
				}
			}
		}

		[XmlIgnore]
		public new MenuGroup Parent
		{
			get { return base.Parent as MenuGroup; }
			set { base.Parent = value; }
		}

        [XmlElement("Key")]
        internal OverrideKey Key
		{
			get
			{
				return this._key;
			}
			set
			{
                if (null != this._key)
                {
                    this._wasShiftKeyBefore = this._key.isShiftKey();
                }
                else
                {
                    this._wasShiftKeyBefore = false;
                }

                if (!object.ReferenceEquals(this._key, value))
                {
                    this._key = value;

                    this.FireRevisionChanged();
                }
			}
		}


		// ***	Private members  ***

		// *** Members used for persistence ***
		[XmlElement("Name")]
        internal XlateString SerializedName {
			get { return this._name; }
			set { this._name = value; }
		}

		[XmlElement("Description")]
		internal XlateString SerializedDescription { get; set; }

		private XlateString _name;
		private OverrideKey _key;
		private bool _wasShiftKeyBefore;
#region Custom Code

        public string OverrideShortcutKey
        {
            get
            {
                return Key.ToString();
            }

            set
            {
            }
        }

        public OverrideItem DownOverride
        {
            get { return OverrideItems[0]; }
            set { OverrideItems[0] = value; }
        }

        public OverrideItem UpOverride
        {
            get { return OverrideItems[1]; }
            set { OverrideItems[1] = value; }
        }
#endregion
	}

}

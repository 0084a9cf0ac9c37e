/*
 * Holds the lines of a screen menu: a typed collection that keeps them in order, and the
 * ScreenMenuItem element. Each ScreenMenuItem is a reference built from a menu macro's element ID
 * and counts as a blank line when MacroID is null. The constructors that take a parent menu add
 * the new item to that menu's ScreenMenuItems themselves, at a valid index or else at the end, so
 * callers do not add it again. Display names are kept as translatable strings and default to the
 * macro's own name.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;   // Type Converter for color
using System.Drawing;         // Type Converter for color
using System.Windows.Forms;
using System.Xml.XPath;

namespace Solvania.Renvevel.Customization
{
    /// <summary>
    /// Strongly typed Items collection class
    /// </summary>
    public class ScreenMenuItemCollection : CustomizationCollection
    {
        internal ScreenMenuItemCollection(CustomizationElement owner) : base(owner) { }

        // Parsed reference
        internal ScreenMenuItemCollection(CustomizationElement owner, CustomizationCollection nodes) : base(owner)
        {
            // Copies the parsed nodes into the inner list in order, without Add's duplicate check.
            for (int l = 0; l < nodes.Count; ++l)
                List.Add(nodes[l]);
        }

        public ScreenMenuItem this[int index]
        {
            get
            {
                return this.List[index] as ScreenMenuItem;
            }
            set
            {
                this.List[index] = value;
            }
        }
        #region ICollection, IList interface imlementation
        public void Add(ScreenMenuItem screenMenuItem)
        {
            // During parsing duplicates are accepted; otherwise an item already in the list is
            // ignored. OnInsert is called with the append position before the item is stored.
            if (CustomizationSection.IsParsing || !this.Contains(screenMenuItem))
            {
                OnInsert(this.List.Count, screenMenuItem);
                this.List.Add(screenMenuItem);
            }
        }
        public bool Contains(ScreenMenuItem value)
        {
            return this.List.Contains(value);
        }
        public void CopyTo(ScreenMenuItem[] array, int index)
        {
            this.List.CopyTo(array, index);
        }
        public int IndexOf(ScreenMenuItem value)
        {
            return this.List.IndexOf(value);
        }
        /// <summary>
        /// Insert does not apply Add's duplicate check.
        /// </summary>
        public void Insert(int index, ScreenMenuItem value)
        {
            this.List.Insert(index, value);
        }
        public void Remove(int index)
        {
            List.RemoveAt(index);
        }
        public void Remove(ScreenMenuItem element)
        {
            if (List.Contains(element))
            {
                List.Remove(element);
            }
        }
        /// <summary>
        /// Removes every index between the two arguments inclusive, in either argument order,
        /// walking from the higher index down so lower positions stay valid; RemoveRange(2, 4)
        /// removes 4, then 3, then 2.
        /// </summary>
        public void RemoveRange(int startIndex, int endIndex)
        {
            for (int lastIndex = Math.Max(startIndex,endIndex), chgIndex = Math.Min(startIndex,endIndex); lastIndex >= chgIndex; lastIndex--)
                List.RemoveAt(lastIndex);
        }

        #endregion

        protected override void OnValidate(object value)
        {
            base.OnValidate(value);
        }

    }

    /// <summary>
    /// This class defines an element in a screen menu.
    /// </summary>
    public class ScreenMenuItem : CustomizationReference
    {       
      #region Internals

        /// <summary>
        /// Note the lack of a name parameter in the XML serialzation constructor.
        /// </summary>
        internal ScreenMenuItem() : base(null) {}

        public ScreenMenuItem(ScreenMenu parent) : this(parent, null) { }
        public ScreenMenuItem(ScreenMenu parent, MenuMacro menuMacro) 
            : this(parent, menuMacro, -1) { }
        public ScreenMenuItem(ScreenMenu parent, MenuMacro menuMacro, int index) : this(parent, menuMacro, null, index) { }

        /// <summary>
        /// The base gets the macro's ElementID, or null without a macro, and BlankLine is read
        /// right after, so only a macro-backed item gets a name: the given one, or the macro's own
        /// when name is null. The item then inserts itself at index when it lies in 0..Count-1,
        /// otherwise appends.
        /// </summary>
        public ScreenMenuItem(ScreenMenu parent, MenuMacro menuMacro, string name, int index) 
            : base(parent, menuMacro == null ? null : menuMacro.ElementID)
        {
            if (!BlankLine)
                Name = name == null ? menuMacro.macro.Name : name;
            if (index > -1 && index < Parent.ScreenMenuItems.Count)
            {
                Parent.ScreenMenuItems.Insert(index, this);
                return;
            }
            Parent.ScreenMenuItems.Add(this);
        }

        /// <summary>
        /// Same range rule as the constructor above: -1 or any index outside 0..Count-1 means
        /// append.
        /// </summary>
        bool isInsert(int index)
        {
            if (index > -1 && index < Parent.ScreenMenuItems.Count)
                return true;
            return false;
        }

        /// <summary>
        /// Takes no macro ID and copies no values from screenMenuItem. The item is added to parent
        /// only when screenMenuItem is non-null, at index if it is in range, otherwise at the end.
        /// </summary>
        public ScreenMenuItem(ScreenMenu parent, ScreenMenuItem screenMenuItem, int index) 
            : base(parent)
        {
            if (screenMenuItem != null)
            {                
                if (!isInsert(index))
                {
                    Parent.ScreenMenuItems.Add(this);
                    return;
                }
                Parent.ScreenMenuItems.Insert(index, this);
            }
        }

        #endregion
  
        #region Properties

        [XmlIgnore]
        public string Name
        {
            get
            {
                return XlateString.ToString(SerializedName);
            }
            set
            {
                if (Name == value)
                    return;
                SerializedName = XlateString.Assign(this, SerializedName, value);
                FireRevisionChanged();
            }
        } // Name
        /// <summary>
        /// Written as the DisplayName element; Name reads and writes through it.
        /// </summary>
        [XmlElement("DisplayName")]
        internal XlateString SerializedName { set; get; }

        // This is the ScreenMenu object that owns this ScreenMenuItem
        [XmlIgnore]
        public ScreenMenu Parent
        {
            get
            {
                // Null when the base parent is not a ScreenMenu.
                return base.Parent as ScreenMenu;
            }
            set
            {
                base.Parent = value;
            }
        }

    /// <summary>
    /// True if this menu item is a blank line
    /// </summary>
        [XmlAttribute]
        public bool BlankLine
        {
            // Follows MacroID, so an item with no macro is a blank line. The internal setter
            // discards its value, so a BlankLine attribute read from XML has no effect.
            get
            {
                return MacroID == null;
            }
            internal set { }
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Replaces this ScreenMenuItem with the specified CustomizationElement.
        /// </summary>
        /// <param name="item">ScreenMenuItem to replace this object. All of its properties and its children node will be replaced.</param>

        public override void Replace(CustomizationElement item)
        {
            base.Replace (item);
        }

        public override void FillPropertyBag(IPropertyBag bag)
        {
            base.FillPropertyBag (bag);
        }

        #endregion
    }
}

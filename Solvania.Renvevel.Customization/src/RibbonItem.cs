using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using Util = Solvania.Renvevel.Customization.Util;

namespace Solvania.Renvevel.Customization
{
    /// <summary>
    /// Defines a base class for Ribbon elements.
    /// </summary>
    public abstract class RibbonItem : CustomizationElement
    {
        #region Fields

        private String _id;
        private Boolean _hiddenInEditor;
        private String _text = "";

        #endregion

        #region Constructors

        /// <summary>
        /// Internal constructor.
        /// </summary>
        internal RibbonItem() : base(null)
        {
        }

        /// <summary>
        /// Constructor for RibbonItem.
        /// </summary>
        /// <param name="parent">Parent to which this object belongs.</param>
        public RibbonItem(CustomizationElement parent) : base(parent)
        {
        }

        #endregion
        #region Public methods

        /// <summary>
        /// Clones the item.
        /// </summary>
        /// <returns>Clone of this instance.</returns>
        public RibbonItem Clone()
        {
            RibbonItem clone = Activator.CreateInstance(GetType(), true) as RibbonItem;
            if (Parent != null)
            {
                clone.Parent = Parent;
            }
            clone.CopyFrom(this);
            return clone;
        }

        /// <summary>
        /// Copies the properties defined in the specified source instance into
        /// this object.
        /// </summary>
        /// <param name="item">Instance from which to copy from.</param>
        public virtual void CopyFrom(RibbonItem item)
        {
            InitRibbonItemProperties(item);
        }

        /// <summary>
        /// Checks to see if the specified RibbonItem can be added as a child of this instance.
        /// </summary>
        /// <param name="itemCandidate">The item to test if it can be added.</param>
        /// <returns>true if this instance can add the specified type as a child; otherwise, false.</returns>
        public virtual bool IsAllowedChildType(RibbonItem itemCandidate)
        {
            // Returning true by default
            return true;
        }

        /// <summary>
        /// Get MenuMacros
        /// </summary>
        /// <param name="menuMacros">collection containing valid menu macros.</param>
        internal virtual void GetMenuMacros(Collection<MenuMacro> menuMacros)
        {
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Initializes this instance's properties from the specified item.
        /// </summary>
        /// <param name="item">Instance from which to copy properties from.</param>
        private void InitRibbonItemProperties(RibbonItem item)
        {
            Id = item.Id;
            Text = item.Text;
            IsHiddenInEditor = item.IsHiddenInEditor;
        }
        #endregion

        /// <summary>
        /// Marks the overall menu group as modified. If this element is embedded inside a parent element,
        /// the control is passed to the topmost parent of this element.
        /// </summary>
        public override void SetIsModified()
        {
            if (Parent != null)
                Parent.SetIsModified();
            else if (MenuGroup != null)
                MenuGroup.SetModifiedItems(Customization.MenuGroup.ItemsCollection.RibbonRoot);
        }

        #region Internal methods

        /// <summary>
        /// Performs post processing on this element.
        /// </summary>
        /// <param name="parent">Parent element.</param>
        internal override void PostProcess(ElementBase parent)
        {
            base.PostProcess(parent);
        }

        /// <summary>
        /// Returns the UID prefix for this element.
        /// </summary>
        /// <returns>UID Prefix for this element.</returns>
        internal override string GetUIDPrefix()
        {
            return String.Concat("RBN", UserPrefix());
        }


        /// <summary>
        /// Issues a UID for this element.
        /// </summary>
        internal void IssueUID()
        {
            CustomizationSection cs = this.CustomizationSection;
            if (cs != null)
            {
                this.ElementID = cs.UIDTable.IssueUID("ID_RBN", "ID_RBN", this);
            }
        }

        #endregion

        /// <summary>
        /// Replaces the contents of this instance with the contents of the specified element.
        /// </summary>
        /// <param name="element">Element to replace already existing element.</param>
        public override void Replace(CustomizationElement element)
        {
            base.Replace(element);
        }

        #region Public properties

        /// <summary>
        /// Gets an instance of the MenuMacro, which is valid if this item is backed by a macro.
        /// </summary>
        /// <returns>If this item is backed by a macro, a newly created instance of <see cref="MenuMacro"/> is returned.</returns>
        public virtual MenuMacro GetMenuMacro()
        {
            return null;
        }

        /// <summary>
        /// Populates the specified property bag.
        /// </summary>
        /// <param name="bag">Property bag to populate.</param>
        public override void FillPropertyBag(IPropertyBag bag)
        {
            base.FillPropertyBag(bag);
        }

        #endregion

        #region Private properties

        /// <summary>
        /// Gets the MenuGroup to which this element belongs to.
        /// </summary>
        internal MenuGroup MenuGroup
        {
            get { return (Parent != null && CustomizationSection != null) ? this.CustomizationSection.MenuGroup : null; }
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Gets or sets the Id for this instance.
        /// </summary>
        public String Id
        {
            get { return _id; }
            set
            {
                if (_id == value)
                {
                    return;
                }
                _id = value;
                FireRevisionChanged();
            }
        }

        /// <summary>
        /// Gets or sets the text of this instance.
        /// </summary>
        public virtual String Text
        {
            get { return _text; }
            set
            {
                if (_text == value)
                {
                    return;
                }
                _text = value;
                FireRevisionChanged();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to show this item within the editor.
        /// </summary>
        public Boolean IsHiddenInEditor
        {
            get { return _hiddenInEditor; }
            set
            {
                if (_hiddenInEditor == value)
                {
                    return;
                }

                _hiddenInEditor = value;
                FireRevisionChanged();
            }
        }

        #endregion
    }
}

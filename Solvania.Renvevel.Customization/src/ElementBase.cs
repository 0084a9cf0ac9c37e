/*
 * Gives each customization element a parent link, held through a WeakReference so that a child
 * does not keep its parent alive. It also finds the CustomizationSection at the root of that
 * chain. SetIsModified passes the call up to the parent, stopping when there is no parent or the
 * parent is a CustomizationSection. PostProcess rebinds the parent after reading.
 */
using System;
using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization
{
    /// <summary> 
    /// represents any element in Customization that can have a parent.
    /// </summary>
    public abstract class ElementBase
    {
        #region Private Data Members
        /// <summary>
        /// Parent element of this element
        /// </summary>
        private WeakReference mWKParent;
        #endregion Private Data Members

        #region Constructors
        /// <summary>
        /// parent CustomizationElement
        /// </summary>
        protected ElementBase(ElementBase parent)
        {
            // A null parent leaves the link unset, since the Parent setter rejects null.
            if (parent == null)
                return;
            // The parent is set here in the base constructor so that derived constructors can
            // already reach CustomizationSection, for example to issue an element id.
            Parent = parent;
        }

        #endregion // Constructors
        #region Methods
        /// <summary>
        /// Used for specifying the action priorities between
        /// parent items.
        /// </summary>
        public virtual void SetIsModified()
        {
            if (this.Parent == null)
                return;

            // The climb stops below the section, so the section's own SetIsModified is never
            // called from here.
            if (this.Parent is CustomizationSection)
            {
                return;
            }
            Parent.SetIsModified();
        }

        internal virtual void PostProcess(ElementBase parent)
        {
            this.Parent = parent;
        }

        #endregion // Methods
        #region Properties
        /// <summary>
        /// The parent element of this element.
        /// </summary>
        [XmlIgnore]
        public ElementBase Parent
        {
            get
            {
                // Null when the parent was never set or the parent object has been collected.
                if (mWKParent == null)
                    return null;
                else
                    return mWKParent.Target as ElementBase;
            }
            set
            {
                // Null is rejected, and an existing WeakReference is retargeted rather than
                // replaced.
                System.ArgumentNullException.ThrowIfNull(value, "PostProcessable.Parent cannot be set to null.");
                if (mWKParent == null)
                    mWKParent = new WeakReference(value);
                else
                    mWKParent.Target = value;
            }
        }
        /// <summary>
        /// Get the customization section.
        /// </summary>
        public CustomizationSection CustomizationSection
        {
            get
            {
                CustomizationSection custSec = this as CustomizationSection;
                if (custSec != null)
                    return custSec;
                ElementBase pElement = Parent;
                if (pElement == null)
                {
                    return null;
                }

                // An item under a group whose root is a section returns that section. A chain
                // ending in anything else gives null.
                ElementBase ele = GetRootNode(pElement);
                return ele as CustomizationSection;
            }
        }

        private ElementBase GetRootNode(ElementBase ele)
        {
            ElementBase pElement = ele;
            while (pElement.Parent != null)
                pElement = pElement.Parent;
            return pElement;
        }
        #endregion // Properties
    }
}

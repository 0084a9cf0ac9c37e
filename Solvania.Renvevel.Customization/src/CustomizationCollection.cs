using System;
using System.Collections;

namespace Solvania.Renvevel.Customization
{
    /// <summary>
    /// Summary description for CustomizationCollection.
    /// </summary>
    public class CustomizationCollection : CollectionBase
    {
        #region Private Data Members
        /// <summary>
        /// Parent element owner of this collection
        /// </summary>
        private WeakReference _owner;
        #endregion Private Data Members
        #region Constructors
        /// <summary>
        /// Protected constructor
        /// </summary>
        /// <param name="owner">CustomizationElement owner this collection</param>
        protected CustomizationCollection(CustomizationElement owner)
        {
            this.Owner = owner;
            return;
        }
        #endregion // Constructors
        #region Properties
        protected CustomizationElement Owner
        {
            get
            {
                if (_owner != null)
                    return _owner.Target as CustomizationElement;
                else
                    return null;
            }
            set
            {
                if (_owner == null)
                    _owner = new WeakReference(value);
                else
                    _owner.Target = value;
            }
        }
        #endregion // Properties
        #region Methods
        //	
        //-------------------------------------------------------------
        // Determine whether the CustomizationCollection 
        // contains a specific CustomizationElement.
        //
        // customElement    - CustomizationElement to look for
        //		return - true if exists or false otherwise.
        public virtual bool Contains(CustomizationElement customElement)
        {
            if (List != null)
            {
                foreach (CustomizationElement ele in List)
                {
                    if (ele.ElementID == customElement.ElementID)
                        return true;
                }
            }
            return false;
        }
        //
        //-------------------------------------------------------------
        // Find the index of an element.
        //
        // param   - elementId - id of element to find
        //		return  - index of the element or -1 when not found.
        public virtual int IndexOf(string elementId)
        {
            int nPos = -1;
            if(List != null && !Util.IsEmpty(elementId))
            {
                foreach (CustomizationElement ele in List)
                {
                    nPos++;
                    if (Util.IsEqualNoCase(ele.ElementID,elementId))
                        return nPos;
                }
            }
            return -1;
        }
        //
        //-------------------------------------------------------------
        // Replaces the contents of a specific CustomizationElement 
        // in this CustomizationCollection with the contents of another CustomizationElement.
        //
        // exitstElement    - CustomizationElement to be replaced.
        // newElement       - CustomizationElement to replace existing Element.
        //		return - None
        public virtual void Replace(CustomizationElement existElement, CustomizationElement newElement)
        {
            if (List.IndexOf(existElement) > -1)
            {
                existElement.Replace(newElement);
            }
            return;
        }

        //	
        //-------------------------------------------------------------
        // Post process all menu items in this collection.
        //
        // param - owner - Owner Menu group element
        //		return         - None
        internal virtual void PostProcessCollection(CustomizationElement owner)
        {
            this.Owner = owner;
        }
        #endregion // Methods
        #region Revision Processing
        /// <summary>
        /// Modified all the elements inside this collection.
        /// </summary>
        protected virtual void OnModified()
        {
            if (Owner != null)
            {
                Owner.SetRevision();
                Owner.FireModifiedEvent();
            }
            return;
        }
        public CustomizationElement this[int index]
        {
            get { return (CustomizationElement)List[index]; }
            set { List[index] = value; }
        }
        #endregion // Revision Processing
        #region CollectionBase Members
        protected override void OnClear()
        {
            base.OnClear();
            SetOwnerIsModified();
        }

        protected override void OnRemoveComplete(int idx, object o)
        {
            base.OnRemoveComplete(idx, o);
            SetOwnerIsModified();
        }

        protected override void OnInsertComplete(int idx, Object o)
        {
            base.OnInsertComplete(idx, o);
            SetOwnerIsModified();
        }
        protected override void OnSetComplete(int idx, Object oldObject, Object newObject)
        {
            base.OnSetComplete(idx, oldObject, newObject);
        }

        protected virtual void OnInsert(int index, CustomizationElement element)
        {
            if (!CustomizationSection.IsParsing)
            {
                if (Owner != null)
                {
                    ElementBase owner = Owner;
                    if (owner is HeaderSection)
                        owner = owner.Parent;
                    SetOwnerIsModified(owner);
                }
            }
            return;
        }

        /// <summary>
        /// An element inserted, removed or cleared outside parsing marks the owner's part.
        /// </summary>
        private void SetOwnerIsModified()
        {
            if (!CustomizationSection.IsParsing && Owner != null)
                SetOwnerIsModified(Owner is HeaderSection ? Owner.Parent : Owner);
        }

        /// <summary>
        /// The owner marks the part it is saved in; the header section's list, the workspaces, marks the section's workspaces.
        /// </summary>
        private static void SetOwnerIsModified(ElementBase owner)
        {
            if (owner is CustomizationSection section)
                section.SetWorkspacesAreModified();
            else
                owner?.SetIsModified();
        }
        #endregion // ICustomizationContainer Members
    }
}

/*
 * Models one category in a tree of object properties used for quick-property and rollover-tooltip
 * settings. The category owns a PropertyCollection of ObjectPropertyBase children, and its
 * check-box state is derived from them: if every child has the same state, the category reports
 * that state, and if they differ it reports 2. Setting the state pushes 0 or 1 down to every
 * child, then raises change notifications for the state and both tooltip keys. PostProcess passes
 * the parent to the base, then runs PostProcess on each child with this category as the parent.
 */
using System;
using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization
{
    [XmlType("QuickObjectPropertyCategory")]
    public class ObjectPropertyCategory : ObjectPropertyBase
    {
        private PropertyCollection mPropertyList;
        /// <summary>
        /// Stays -1 unless a constructor that takes a category id or a source category sets it, and
        /// it is left out of the XML.
        /// </summary>
        [XmlIgnore]
        public int categoryId { get; set; } = -1;

        internal ObjectPropertyCategory()
            : base()
        {
            mPropertyList = new PropertyCollection(this);
        }

        /// <summary>
        /// The two naming constructors add the new category to the parent's collection, so creating
        /// one is enough to place it in the tree.
        /// </summary>
        public ObjectPropertyCategory(ObjectType parent, string strName, int catId)
            : base(parent, strName)
        {
            mPropertyList = new PropertyCollection(this);
            this.categoryId = catId;
            parent.PropCollection.Add(this);
        }

        public ObjectPropertyCategory(ObjectPropertyCategory parent, string strName, int catId)
            : base(parent, strName)
        {
            mPropertyList = new PropertyCollection(this);
            this.categoryId = catId;
            parent.PropertyList.Add(this);
        }

        /// <summary>
        /// Copy constructors take only the category id from the source and start with an empty
        /// child list, and they do not add the copy to the parent's collection.
        /// </summary>
        public ObjectPropertyCategory(ObjectPropertyCategory source, ObjectType parent, int index)
            : base(source, parent, index)
        {
            mPropertyList = new PropertyCollection(this);
            this.categoryId = source.categoryId;
        }

        public ObjectPropertyCategory(ObjectPropertyCategory source, ObjectPropertyCategory parent, int index)
            : base(source, parent, index)
        {
            mPropertyList = new PropertyCollection(this);
            this.categoryId = source.categoryId;
        }

        /// <summary>
        /// The parent may be an ObjectType or another category, and base.PostProcess runs only for
        /// those two types. The children are always post-processed, with this category as their
        /// parent.
        /// </summary>
        internal override void PostProcess(ElementBase mr)
        {
            ObjectType objType = mr as ObjectType;
            ObjectPropertyCategory objPropCat = mr as ObjectPropertyCategory;
            if (objType != null)
            {
                base.PostProcess(objType);
            }
            else if (objPropCat != null)
            {
                base.PostProcess(objPropCat);
            }

            foreach (ObjectPropertyBase propBase in PropertyList)
            {
                propBase.PostProcess(this);
            }
        }
        /// <summary>
        /// Sets every direct child to the same value and does nothing on an empty list.
        /// </summary>
        public void setSubItemState(int newVal)
        {
            if (mPropertyList.Count <= 0)
                return;

            foreach (ObjectPropertyBase propBase in mPropertyList)
            {
                propBase.state = newVal;
            }
        }

        [XmlIgnore]
        public PropertyCollection PropertyList
        {
            get
            {
                // Creates a list without an owner if none exists, unlike the constructors, which
                // pass this as the owner.
                mPropertyList = mPropertyList ?? new PropertyCollection();
                return mPropertyList;
            }
            internal set
            {
                mPropertyList = value;
            }
        }
        public override int state
        {
            get
            {
                // Example: child states 1, 1, 0 give curState 1 from the first child, and the
                // third child differs, so 2 is returned. An empty list gives 0.
                int curState = 0;
                if (PropertyList != null)
                {
                    for (int i = 0; i < PropertyList.Count; i++)
                    {
                        ObjectPropertyBase propBase = PropertyList[i];
                        if (i == 0)
                            curState = propBase.state;
                        else if (curState != propBase.state)
                            return 2;
                    }
                }
                return curState;
            }
            set
            {
                // Only 0 and 1 can be set; 2 can only come from children whose states differ.
                if (value < 0 || value > 1)
                    throw new ArgumentOutOfRangeException(string.Format("EXCEPTION_PROPERTY_State_OutOfRange"));
                setSubItemState(value);
                OnPropertyChanged("state");
                // The tooltip texts depend on state, so bound readers are told to fetch them
                // again.
                OnPropertyChanged("CategoryCheckBoxToolTip1");
                OnPropertyChanged("CategoryCheckBoxToolTip2");
            }
        }

        [XmlIgnore]
        public string CategoryCheckBoxToolTip1
        {
            get
            {
                // Returns a resource key chosen by state, with a QP_ prefix for quick properties
                // or RT_ when the owning object type is a tooltip.
                if (!objectType.IsTooltip)
                {
                    return state == 2 ? "QP_CategoryCheckBoxIndet\n" : state == 1 ? "QP_CategoryCheckBoxOn\n" : "QP_CategoryCheckBoxOff\n";
                }
                else
                {
                    return state == 2 ? "RT_CategoryCheckBoxIndet\n" : state == 1 ? "RT_CategoryCheckBoxOn\n" : "RT_CategoryCheckBoxOff\n";
                }
            }
        }

        [XmlIgnore]
        public string CategoryCheckBoxToolTip2
        {
            get
            {
                // The message key follows the same state mapping as the first tooltip: 2 is
                // indeterminate, 1 is "will", 0 is "will not".
                if (!objectType.IsTooltip)
                {
                    return state == 2 ? "QP_CategoryCheckBoxIndetMsg" :
                        state == 1 ? "QP_CategoryCheckBoxWillMsg" : "QP_CategoryCheckBoxWillNotMsg";
                }
                else
                {
                    return state == 2 ? "RT_CategoryCheckBoxIndetMsg" :
                        state == 1 ? "RT_CategoryCheckBoxWillMsg" : "RT_CategoryCheckBoxWillNotMsg";
                }
            }
        }
    }
}

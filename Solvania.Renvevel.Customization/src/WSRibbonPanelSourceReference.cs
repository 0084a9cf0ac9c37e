/*
 * Holds one ribbon panel's placement inside a workspace tab: its panel id, whether it is docked or
 * floating, its floating group, order and orientation, its coordinates, its resize order and its
 * visibility. Each setter stores the value and calls FireRevisionChanged only when the value
 * differs, so assigning the current value raises no change. Setting Orientation also adjusts
 * FloatingGroup and FloatingOrder, which makes the order of assignments in CopyFrom matter. Create
 * builds an instance from a RibbonPanelSourceReference, and FindPanelSource looks up the panel
 * source using the menu group of the parent tab reference.
 */
using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization
{
    public class WSRibbonPanelSourceReference : CustomizationElement
    {
        private int _floatingGroup;
        private int _floatingOrder;
        /// <summary>
        /// The global:: qualifier is needed because inside this class the simple name Orientation
        /// refers to the RibbonPanelOrient property, not to the enum type.
        /// </summary>
        private Orientation _floatingOrientation = global::Solvania.Renvevel.Customization.Orientation.Vertical;
        private string _panelId;
        /// <summary>
        /// Resize order starts at 100 for every new instance, including those built by Create,
        /// which sets only PanelId.
        /// </summary>
        private int _panelResizeOrder = 100;
        /// <summary>
        /// New panels start docked, and since _isVisibleInTab below starts true they are also
        /// shown.
        /// </summary>
        private RibbonPanelOrient _orientation = RibbonPanelOrient.Docked;
        private int _xVal;
        private int _yVal;
        private bool _isVisibleInTab = true;

        /// <summary>
        /// The parameterless constructor leaves Parent null, so until a parent is assigned the
        /// Orientation setter will not move a floating panel to FloatingOrder 1.
        /// </summary>
        public WSRibbonPanelSourceReference()
            : base(null)
        {
        }

        public WSRibbonPanelSourceReference(WSRibbonTabSourceReference parent)
            : base(parent)
        {
        }

        public int FloatingOrder
        {
            get
            {
                return _floatingOrder;
            }
            set
            {
                if (_floatingOrder == value)
                {
                    return;
                }
                _floatingOrder = value;
                FireRevisionChanged();
            }
        }
        public Orientation FloatingOrientation
        {
            get
            {
                return _floatingOrientation;
            }
            set
            {
                if (_floatingOrientation == value)
                {
                    return;
                }
                _floatingOrientation = value;
                FireRevisionChanged();
            }
        }

        public int FloatingGroup
        {
            get
            {
                return _floatingGroup;
            }
            set
            {
                if (_floatingGroup == value)
                {
                    return;
                }
                _floatingGroup = value;
                FireRevisionChanged();
            }
        }

        public RibbonPanelOrient Orientation
        {
            get
            {
                return _orientation;
            }
            set
            {
                // Comparing through the getter means that reassigning the current orientation
                // returns early and leaves the floating values untouched.
                if (Orientation == value)
                {
                    return;
                }
                _orientation = value;
                // Docking clears the floating position: FloatingGroup and FloatingOrder go to 0,
                // each raising its own revision change if it was nonzero, so a panel with group 2
                // and order 3 ends with 0 and 0. Otherwise, switching to floating on an element
                // that has a parent and belongs to a section that is not parsing sets
                // FloatingOrder to 1; while parsing, the values read in are kept.
                if (Orientation == RibbonPanelOrient.Docked)
                {
                    FloatingGroup = 0;
                    FloatingOrder = 0;
                }
                else if (CustomizationSection != null && !CustomizationSection.IsParsing && Parent != null)
                {
                    // Put in stack and let UI handle placement.
                    FloatingOrder = 1;
                }
                // The orientation change itself is reported after any floating-value changes made
                // above.
                FireRevisionChanged();
            }
        }

        public string PanelId
        {
            get
            {
                return _panelId;
            }
            set
            {
                if (_panelId == value)
                {
                    return;
                }
                _panelId = value;
                FireRevisionChanged();
            }
        }
        public int PanelResizeOrder
        {
            get
            {
                return _panelResizeOrder;
            }
            set
            {
                if (_panelResizeOrder == value)
                {
                    return;
                }
                _panelResizeOrder = value;
                FireRevisionChanged();
            }
        }
        public bool Show
        {
            get
            {
                return _isVisibleInTab;
            }
            set
            {
                if (Show == value)
                {
                    return;
                }
                _isVisibleInTab = value;
                FireRevisionChanged();
            }
        }
        public int XCoordinate
        {
            get
            {
                return _xVal;
            }
            set
            {
                if (XCoordinate == value)
                {
                    return;
                }
                _xVal = value;
                FireRevisionChanged();
            }
        }
        public int YCoordinate
        {
            get
            {
                return _yVal;
            }
            set
            {
                if (YCoordinate == value)
                {
                    return;
                }
                _yVal = value;
                FireRevisionChanged();
            }
        }

        /// <summary>
        /// Copy constructor for copying and clonning
        /// </summary>
        /// <param name="item"></param>
        public virtual void CopyFrom(WSRibbonPanelSourceReference item)
        {
            // The floating values are copied before Orientation, so the Orientation setter can
            // overwrite them: if this element changes to Docked they become 0, and if it changes
            // to floating while attached and outside parsing, FloatingOrder becomes 1.
            FloatingGroup = item.FloatingGroup;
            FloatingOrder = item.FloatingOrder;
            FloatingOrientation = item.FloatingOrientation;
            PanelId = item.PanelId;
            PanelResizeOrder = item.PanelResizeOrder;
            Orientation = item.Orientation;
            Show = item.Show;
            XCoordinate = item.XCoordinate;
            YCoordinate = item.YCoordinate;
        }
        /// <summary>
        /// Create from panel source reference.
        /// </summary>
        /// <param name="panelSourceref"></param>
        /// <returns></returns>
        public static WSRibbonPanelSourceReference Create(RibbonPanelSourceReference panelSourceref)
        {
            // Returns null for a null input; otherwise only PanelId is carried over, and every
            // other property keeps its default (floating values 0, resize order 100, docked,
            // shown), with no parent.
            WSRibbonPanelSourceReference panelInternal = null;
            if (panelSourceref != null)
            {
                panelInternal = new WSRibbonPanelSourceReference {
                    PanelId = panelSourceref.PanelId
                };
            }
            return panelInternal;
        }

        /// <summary>
        /// Find panel source
        /// We need to use both menu group name and tab name to make sure we find the correct panel source
        /// If somehow pass in an empty menu group name, we are in trouble but hopefully not
        /// </summary>
        /// <param name="cuiFiles"></param>
        /// <returns></returns>
        public RibbonPanelSource FindPanelSource(System.Collections.ObjectModel.Collection<CustomizationSection> cuiFiles)
        {
            string tabName = string.Empty;
            string menuGroupName = string.Empty;
            // The menu group comes from the parent only when that parent is a
            // WSRibbonTabSourceReference; otherwise an empty name is passed on, and tabName stays
            // empty in every case.
            if (string.IsNullOrEmpty(menuGroupName))
            {
                if (Parent != null)
                {
                    WSRibbonTabSourceReference parentRef = Parent as WSRibbonTabSourceReference;
                    if (parentRef != null)
                    {
                        menuGroupName = parentRef.MenuGroup;
                    }
                }
            }
            // RibbonRoot.FindPanelSource searches the given sections using these two names.
            return RibbonRoot.FindPanelSource(cuiFiles, menuGroupName, tabName);
        }

        /// <summary>
        /// Adds no properties of its own; the bag is filled by the base class alone.
        /// </summary>
        public override void FillPropertyBag(IPropertyBag bag)
        {
            base.FillPropertyBag(bag);
        }

        /// <summary>
        /// Replace
        /// </summary>
        /// <param name="element"></param>
        public override void Replace(CustomizationElement element)
        {
            // Delegates entirely to the base class with no panel-specific handling.
            base.Replace(element);
        }
    }
}

using System;
using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization
{
    /// <summary>
    /// Summary description for CustomizationElement.
    /// </summary>
    public class CustomizationElement : VersionableElement
    {
        #region Private Data
        /// <summary>
        /// String id Uniquely identifies this element
        /// </summary>
        private string _sElementID;
        #endregion // Private Data
        #region Constructors
        /// <summary>
        /// Used for constructing the CustomizationElement
        /// through the XmlSerialization class on the client
        /// side (for WorkSpace and Menus developed through
        /// the Editors).
        /// </summary>
        internal CustomizationElement()
            : base(null, Version.CurrentVersion)
        {
            return;
        }
        /// <summary>
        /// This constructor is called by the menu and workspace editors
        /// in order to initialize the elements parent. This constructor
        /// issues a unique id to aide in copying this element. All elements
        /// created by the editors for this class MUST call this constructor.
        /// </summary>
        /// <param name="parent">parent element</param>
        public CustomizationElement(ElementBase parent)
            : this(parent, Version.CurrentVersion)
        {
            return;
        }

        /// <summary>
        /// This constructor is called by the menu and workspace editors
        /// in order to initialize the elements parent. This constructor
        /// issues a unique id to aide in copying this element. All elements
        /// created by the editors for this class MUST call this constructor.
        /// </summary>
        /// <param name="parent">parent element</param>
        /// <param name="revision">element version number.</param>
        public CustomizationElement(ElementBase parent, Version revision) :
            base(parent, revision)
        {
            // Only issue new id when we're in a valid parent tree.
            if (this.CustomizationSection != null)
                _sElementID = this.CustomizationSection.UIDTable.IssueUID(null, GetUIDPrefix(), this);
        }

        /// <summary>
        /// Constructor used by component merge users.  
        /// </summary>
        /// <param name="parent">parent element</param>
        /// <param name="revision">element version number.</param>
        internal CustomizationElement(ElementBase parent, Revision revision) :
            base(parent, revision)
        {
            // Only issue new id when we're in a valid parent tree.
            if (this.CustomizationSection != null)
                _sElementID = this.CustomizationSection.UIDTable.IssueUID(null, GetUIDPrefix(), this);
        }

        #endregion // Constructors
        #region Public Methods
        public virtual void Replace(CustomizationElement element)
        {
        }
        internal override void PostProcess(ElementBase parent)
        {
            base.PostProcess(parent);
            this.CustomizationSection.UIDTable.PostProcessElement(this);
        }

        /// <summary>
        /// A hashtable is used internally for all elements which deal with UIDs.  The
        /// entries within this hashtable are built by this function.  Each element
        /// should have the correct prefix that it returns.
        /// </summary>
        internal virtual string GetUIDPrefix()
        {
            return ("UID" + this.UserPrefix());
        }
        protected string UserPrefix()
        {
            if (CustomizationSection.IsBldEnv())
                return string.Empty;
            else
                return ("U");
        }
        internal void NullifyUID()
        {
            _sElementID = null;
        }
        public virtual void FillPropertyBag(IPropertyBag bag)
        {
        }
        #endregion // Public Methods
        #region
        /// <summary>
        /// Unique id to aid copying elements from one menu to
        /// another.
        /// </summary>
        [XmlAttribute(DataType = "ID")]
        public virtual string ElementID
        {
            get { return _sElementID; }
            set
            {
                _sElementID = value;
                // An id given in code looks its element up as one read from a file does.
                if (value != null)
                    this.CustomizationSection?.UIDTable.PostProcessElement(this);
            }
        }
        public bool PreserveTargetElementID { get; set; }
        #endregion // Properties
    }
}

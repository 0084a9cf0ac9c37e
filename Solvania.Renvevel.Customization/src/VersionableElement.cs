using System;
using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization
{
    /// <summary>
    /// Summary description for VersionableElement.
    /// </summary>
    public class VersionableElement : ElementBase
    {
        private Revision _revision;
        private Revision _compatibleRevision;

        public event EventHandler Modified;

        #region Constructors
        /// <summary>
        /// Called by component merge users, during the copy process.
        /// </summary>
        /// <param name="parent">parent element</param>
        protected VersionableElement(ElementBase parent)
            : this(parent, null)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parent">parent element</param>
        /// <param name="revision">element version number</param>
        internal VersionableElement(ElementBase parent, Revision revision)
            : base(parent)
        {
            if (parent == null)
                return;

            if (revision == null)
            {
                // We have to use the default one in MainBld for CurrentVersion.
                int UserVersion = (CustomizationSection.IsBldEnv() == false ? 1 : 0);
                _revision = new Revision(CustomizationSection.CurrMajorVer, CustomizationSection.CurrMinorVer, UserVersion);
            }
            else
                _revision = new Revision(revision);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parent">parent element</param>
		/// <param name="revision">element version number</param>
        protected VersionableElement(ElementBase parent, Version revision)
            : base(parent)
        {
            if (parent == null)
                return;

            _revision = new Revision(revision);
        }
        #endregion // Constructors

        /// <summary>
        /// Add Common Properties for internalUse.
        /// </summary>
        public void addInternalUseProperties(IPropertyBag bag)
        {
        }
        /// <summary>
        /// Fires the Modified event.
        /// </summary>
        public void FireModifiedEvent()
        {
            if (Modified != null)
                Modified(this, EventArgs.Empty);
        }
        /// <summary>
        /// Check to see if an element has been modified by the user.
        /// </summary>
        /// <returns>true if modified. false otherwise.</returns>
        public bool UserModified()
        {
            if (this.Revision == null)
                return false;

            if (this.Revision.UserVersion > 0)
                return true;
            else
                return false;
        }


        #region Process Revisions
        /// <summary>
        /// The job of SetRevision is to destinguish and increment the internal
        /// user revision when it applies to the element.
        /// </summary>
        public virtual void SetRevision()
        {
        }
        internal virtual void FireRevisionChanged()
        {
            if (this.Parent == null || this.CustomizationSection == null)
                return;

            CustomizationSection custSec = this.CustomizationSection;

            // We don't want to increase revision when a new object was added.
            if (this._revision == null)
            {
                this._revision = new Revision(Version.CurrentVersion);
            }
            else
            {
                this._revision.Compatibility = Version.CurrentVersion;
            }
            
            SetIsModified();

            custSec.FireModifiedEvent();
        }

        [XmlElement(ElementName = "Revision")]
        internal Revision Revision
        {
            get { return _revision; }
            set { _revision = value; }
        }
        internal Revision CompatibilityRevision
        {
            get { return _compatibleRevision; }
            set { if (_compatibleRevision != value) { _compatibleRevision = value; } }
        }
        /// <summary>
        /// Return modified version.
        /// </summary>
        public Version ModifiedRevision
        {
            get
            {
                if (_revision == null)
                    return Version.CurrentVersion;
                return _revision.Compatibility;
            }
        }
        #endregion // Process Revisions
    }
}

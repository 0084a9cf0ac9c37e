/*
 * Defines a ribbon item with no state of its own; both constructors pass a parent to the base, and
 * each sets Id from the same lookup key.
 */
using Solvania.Renvevel.Customization;

namespace Solvania.Renvevel.Customization
{
    public class RibbonPanelBreak : RibbonItem
    {
        #region Constructors

        /// <summary>
        /// Internal constructor.
        /// </summary>
        internal RibbonPanelBreak() : base(null)
        {
            // With no parent passed, the Id still comes from the shared lookup, so every break
            // created here gets the same Id.
            this.Id = Solvania.Renvevel.Customization.Util.SRibbonItemIds["RibbonPanelBreak"];
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="parent">Parent to which this element belongs.</param>
        public RibbonPanelBreak(RibbonPanelSource parent) : base(parent)
        {
            this.Id = Solvania.Renvevel.Customization.Util.SRibbonItemIds["RibbonPanelBreak"];
        }

        #endregion

    }

}

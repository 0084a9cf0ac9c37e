using Solvania.Renvevel.Customization;

namespace Solvania.Renvevel.Customization
{
    public class RibbonSplitButtonCommand : RibbonCommandHolder
    {

        #region Constructors

        /// <summary>
        /// Internal constructor.
        /// </summary>
        internal RibbonSplitButtonCommand() : base(null)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="splitbutton">Parent to which this object belongs.</param>
        public RibbonSplitButtonCommand(RibbonSplitButton splitbutton) : base(splitbutton)
        {
        }
        #endregion


        /// <summary>
        /// Copies the properties defined in the specified source instance into
        /// this object.
        /// </summary>
        /// <param name="source">Instance from which to copy from</param>
        public override void CopyFrom(RibbonItem source)
        {
            if (!(source is RibbonButton))
            {
                base.CopyFrom(source);
            }
        }

    }
}

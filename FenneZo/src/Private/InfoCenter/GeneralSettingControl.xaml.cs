/*
 * Options page for general settings; loading and saving only run the base class steps, and it
 * carries two flags, both false by default, for updating the poll timer and changing the
 * animation.
 */
using System.Windows.Controls;

using Solvania.Windows;


namespace Solvania.Private.InfoCenter
{
    /// <summary>
    /// Interaction logic for GeneralSettingControl.xaml
    /// </summary>
    [PrivateUseOnly]
    public partial class GeneralSettingControl : BasicSettingControl
    {
        #region Constructors

        public GeneralSettingControl()
        {
            InitializeComponent();
        }
        #endregion

        #region Override Methods
        public override void ConfigControl()
        {
            base.ConfigControl();
        }

        public override void SaveToConfiguration()
        {
            base.SaveToConfiguration();
        }
        #endregion

        #region Implement Methods

        /// <summary>
        /// Starts false and is not set anywhere in this class.
        /// </summary>
        public bool IsNeedToUpdatePollTimer { get; set; } = false;

        public bool IsNeedToChangeAnimate { get; set; } = false;

        #endregion

    }
}

/*
 * Base class for the options pages. The first Loaded event calls ConfigControl, which derived
 * pages override to fill their controls and then call base. Calling base sets _isConfigured, so
 * later Loaded events, such as after re-parenting, do not reload the page. SaveToConfiguration and
 * ValidateTextBox do nothing by default.
 */
using Solvania.Windows;
using System.Windows;
using System.Runtime.Serialization.Json;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Controls.Primitives;

namespace Solvania.Private.InfoCenter
{
    [PrivateUseOnly]
    public class BasicSettingControl : UserControl
    {
        protected bool _isConfigured;
        
        protected bool _needToUpdatePalette;

        #region Constructors

        public BasicSettingControl()
        {
            this.Loaded += OnLoaded;
        }

        #endregion

        #region Override Methods

        public virtual void SaveToConfiguration()
        {
        }

        /// <summary>
        /// Overrides must call this, or the page is reloaded from configuration on every Loaded
        /// event. It also resets the palette-update flag to false.
        /// </summary>
        public virtual void ConfigControl()
        {
            _isConfigured = true;
            _needToUpdatePalette = false;
        }

        public virtual void ValidateTextBox(System.Windows.Controls.TextBox textBox)
        {
        }

        #endregion

        #region Event Handler

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire more than once; the flag limits configuration to the first time
            // unless ConfigControl was already called directly.
            if (!_isConfigured)
            {
                ConfigControl();
            }
        }

        #endregion

        #region Properties
        public bool IsNeedToUpdatePalette
        {
            get { return _needToUpdatePalette; }
            set { _needToUpdatePalette = value; }
        }
        #endregion
    }
}

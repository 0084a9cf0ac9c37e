/*
 * Defines a pane that separates others. Its width comes from the internal DividerWidth dependency
 * property, 3 by default, and marking it as a sub divider narrows it to 1.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Solvania.Renvevel.StatusBar
{
    /// <summary>
    /// A Divider is part of an StatusBar description and
    /// describes a divider <see cref="Pane"/>.
    /// </summary>
    public class Divider : Pane
    {
        #region Public Methods and Properties
        // Indicate whether this divider is the sub divider.
        private bool _isSubDivider = false;
        #endregion

        #region Public Static Data members
        /// <summary>
        /// Identifies the DividerWidth dependency property
        /// </summary>
        internal static readonly DependencyProperty DividerWidthProperty =
            DependencyProperty.Register("DividerWidth", typeof(int),
                                        typeof(Divider), new FrameworkPropertyMetadata(3));
        #endregion

        #region Public Properties
        /// <summary>
        /// Backed by a plain field rather than a dependency property, so it cannot be bound or
        /// styled.
        /// </summary>
        public bool IsSubDivider
        {
            get
            {
                return _isSubDivider;
            }
            set
            {
                _isSubDivider = value;
                // Setting true sets DividerWidth to 1. Setting false leaves DividerWidth as it is,
                // so a former sub divider stays 1 wide unless DividerWidth is set again.
                if (_isSubDivider)
                {
                    DividerWidth = 1;
                }
            }
        }

        /// <summary>
        /// Internal, so only this assembly can change it; reads give the registered default of 3
        /// until it is set.
        /// </summary>
        internal int DividerWidth
        {
            get { return (int)GetValue(DividerWidthProperty); }
            set { SetValue(DividerWidthProperty, value); }
        }
        #endregion
    }
}

/*
 * A user control that starts Hidden and exposes three string properties stored in dependency
 * properties, so they can be bound and styled through the WPF property system.
 */
using System.Windows.Controls;
using Solvania.Windows;

namespace Solvania.Internal.InfoCenter
{
    [PrivateUseOnly] public partial class DykUserControl : UserControl {
        [PrivateUseOnly] public DykUserControl() {
            // Starts Hidden, so it keeps its layout space but stays invisible until something sets
            // Visibility.
            Visibility = System.Windows.Visibility.Hidden;
        }

        #region " DependencyProperties "

        [PrivateUseOnly] public string HelpUrl {
            // The getter casts directly, so a non-string value stored in the property would throw
            // here.
            get { return ((string)( GetValue( HelpUrlProperty ) )); }
            set {
                SetValue( HelpUrlProperty, value );
            }
        }

        [PrivateUseOnly] public string TopicId {
            get { return ((string)(GetValue(TopicIdProperty))); }
            set {
                SetValue( TopicIdProperty, value );
            }
        }

        [PrivateUseOnly] public string Topic {
            get { return ((string)( GetValue( TopicProperty ) )); }
            set {
                SetValue( TopicProperty, value );
            }
        }

        #endregion
    }
}

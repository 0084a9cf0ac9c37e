/*
 * Declares three string dependency properties for a WPF window, each defaulting to an empty
 * string, so its markup can bind a title, a displayed URL and a close-button caption.
 */
using System;
using System.Windows;

namespace Solvania.Renvevel.Windows.InfoCenterAcconn;

/// <summary>
/// Interaction logic for ShorelineNotificationDialog.xaml
/// </summary>
public partial class ShorelineNotificationDialog : Window
{
    /// <summary>
    /// Registered as "WindowTitle", so binding paths must use that exact name.
    /// </summary>
    public static readonly DependencyProperty WindowTitleProperty = DependencyProperty.Register("WindowTitle", typeof(string), typeof(ShorelineNotificationDialog), new PropertyMetadata(String.Empty));

    public static readonly DependencyProperty DisplayUrlProperty = DependencyProperty.Register("DisplayUrl", typeof(string), typeof(ShorelineNotificationDialog), new PropertyMetadata(String.Empty));

    public static readonly DependencyProperty CloseButtonProperty = DependencyProperty.Register("CloseButton", typeof(string), typeof(ShorelineNotificationDialog), new PropertyMetadata(String.Empty));
}

/*
 * Defines a pane whose content is a DataTemplate held in a dependency property.
 * ContentProperty("Content") assigns a template written as the element's XAML child to Content.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.StatusBar
{
    /// <summary>
    /// A CustomPane is part of an StatusBar description and
    /// describes a custom <see cref="Pane"/>.
    /// </summary>
    [ContentProperty("Content")]
    public class CustomPane : Pane
    {
        /// <summary>
        /// Defaults to null; metadata without options, so a change does not by itself trigger a
        /// layout pass.
        /// </summary>
        public static readonly DependencyProperty ContentProperty = DependencyProperty.Register(
            "Content",
            typeof(DataTemplate),
            typeof(CustomPane),
            new FrameworkPropertyMetadata(null));

        /// <summary>
        /// A CustomContent is provided, contains a DataTemplate having a View and View Model
        /// </summary>
        public DataTemplate Content
        {
            // The property is registered with type DataTemplate, so the as-cast yields either the
            // template or null.
            get { return GetValue(ContentProperty) as DataTemplate; }
            set { SetValue(ContentProperty, value); }
        }
    }
}

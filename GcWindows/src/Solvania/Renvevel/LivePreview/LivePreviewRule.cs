using System;
using System.Windows.Controls;
using Solvania.Renvevel.Internal;

namespace Solvania.Renvevel.LivePreview
{
    /// <summary>
    /// A utility object that can be used inside of an ItemBinding to declare an
    /// item in a PreviewContext. 
    /// </summary>
    [System.Windows.Markup.ContentProperty("Content")]
    public class LivePreviewRule : IPreviewContext
    {

        /// <summary>
        /// This is the name of a rule that is inserted into the PreviewContext stack.
        /// The rule name is the same as we specified in the PreviewContext
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// This is a content object that will be the rule
        /// </summary>
        public string Content { get; set; }

        /// <summary>
        /// Description is basically debugging aid to help identify rules in the stack.
        /// </summary>
        public string Description { get; set; }
    }

    /// <summary>
    /// Legacy property bind S let you bind to the transient SelectionProperties.
    /// The Xaml compiler can look for these, and hoist its binding desires up to the rule
    /// container that knows how to set these up.
    /// </summary>
    public class SelectionPreviewBinding : System.Windows.Markup.MarkupExtension
    {
        /// <summary>
        /// Usually you construct this guy passing the name of the transient selection property
        /// </summary>
        /// <param name="propertyName"></param>
        public SelectionPreviewBinding(string propertyName)
        {
            this.Path = "Collections.Selection.CommonProperties." + propertyName;
        }

        /// <summary>
        /// Standard XAML interface - not supported here, always throws
        /// </summary>
        /// <param name="serviceProvider">Standard XAML service provider</param>
        /// <returns>Never returns</returns>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// This property specifies the binding path, would be the transient selection property in this case
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// This property lets you specify a converter for the binding. Name matches the SOM binding
        /// </summary>
        public System.Windows.Data.IValueConverter Converter { get; set; }
    }
}

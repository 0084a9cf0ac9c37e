namespace Solvania.Renvevel.Customization
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows.Automation.Peers;
    using IO = System.IO;

    /// <summary>
    /// An event handler called when the Image has been updated and PropertyGrid's preview of the image should be refreshed.
    /// </summary>
    public delegate void ImageUpdatedEventHandler(System.Object sender, ImageUpdatedEventArgs e);

    /// <summary>
    /// Object that needs to make preview updated can use this interface.
    /// </summary>
    public interface IImageContainer
    {
        /// <summary>
        /// The event should be triggered in the setter afterwards.
        /// </summary>
        event ImageUpdatedEventHandler ImageUpdated;
    }

    /// <summary>
    /// Customization Reference is an interface who hold reference to Customization Macro.
    /// When Customization Macro's DXFName showld be updated, call DXFNameUpdated. 
    /// </summary>
    public interface IReference
    {
        /// <summary>
        /// Gets and Sets the macro reference id.
        /// </summary>
        System.String MacroID { get; set; }

        /// <summary>
        /// Gets the macro reference menu macro.
        /// </summary>
        MenuMacro MenuMacroReference { get; }
    }
}

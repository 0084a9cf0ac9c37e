namespace Solvania.Renvevel.Customization
{
    using System.ComponentModel;
    using System.Resources;
    using System.Xml.Serialization;

    /// <summary>
    /// Customization Container is an interface that holds common part list of workspace and tos.
    /// </summary>
    public interface ICustomizationContainer
    {
        /// <summary>
        /// Gets the container collection.
        /// </summary>
        CustomizationCollection ContainerCollection { get; }
    }
}

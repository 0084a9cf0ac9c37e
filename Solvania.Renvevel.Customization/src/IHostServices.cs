namespace Solvania.Renvevel.Customization
{
    using System.Collections;
    using System.Drawing;

    /// <summary>
    /// Defines the <see cref="IHostServices" />
    /// </summary>
    public interface IHostServices
    {
        /// <summary>
        /// Evaluates a DIESEL expression.
        /// </summary>
        /// <param name="dieselExpression">The expression to evaluate</param>
        /// <returns>The evaluated string</returns>
        string GetDieselEvalString(string dieselExpression);

        /// <summary>
        /// Gets the product root key in the registry.
        /// </summary>
        /// <returns>The registry key</returns>
        string RegistryProductRootKey();

        /// <summary>
        /// Displays a message with a title.
        /// </summary>
        /// <param name="message">The message</param>
        /// <param name="title">The title</param>
        void DisplayMessage(string message, string title);

        /// <summary>
        /// Writes a message.
        /// </summary>
        /// <param name="message">The message</param>
        void WriteMessage(string message);

        /// <summary>
        /// Tells whether the host is an OEM product.
        /// </summary>
        /// <returns>True if OEM</returns>
        bool IsOEM();

        /// <summary>
        /// Finds a file.
        /// </summary>
        /// <param name="fileName">The file name</param>
        /// <returns>The found path</returns>
        string FindFile(string fileName);

        /// <summary>
        /// Gets the enterprise customization file.
        /// </summary>
        /// <returns>The enterprise customization section</returns>
        CustomizationSection EnterpriseCUIFile();

        /// <summary>
        /// Inserts a menu on the menu bar.
        /// </summary>
        /// <param name="menuGroupName">The menu group name</param>
        /// <param name="alias">The menu alias</param>
        void InsertMenuOnMenuBar(string menuGroupName, string alias);

        /// <summary>
        /// Gets the names of the loaded menu groups.
        /// </summary>
        /// <returns>The menu group names</returns>
        ArrayList GetLoadedMenuGroupNames();

        /// <summary>
        /// Queries the mode.
        /// </summary>
        /// <returns>The mode</returns>
        int QueryMode();

        /// <summary>
        /// Generates the property collection for an object type.
        /// </summary>
        /// <param name="ot">The object type</param>
        void GeneratePropertyCollection(ObjectType ot);

        /// <summary>
        /// Gets a cached image.
        /// </summary>
        /// <param name="imageId">The image id</param>
        /// <param name="return_null">Whether to return null when not found</param>
        /// <returns>The image</returns>
        Bitmap GetCachedImage(string imageId, bool return_null);
    }
}

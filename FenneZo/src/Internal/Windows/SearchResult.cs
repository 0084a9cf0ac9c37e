using System.Windows;
using Solvania.Windows;
using System.Windows.Controls;
using System.Security;
using System.Security.Permissions;
using System.Windows.Automation.Peers;

namespace Solvania.Internal.Windows
{
    /// <summary>
    /// Represents the result to be displayed in the result list
    /// If the path is set, then the result will be searched differently per path; otherwise,
    /// it will be searched against existing commands and add as anonymous command if not exists
    /// </summary>
    [InternalUseOnly]
    public class SearchResult : RibbonCommandItem
    {
        #region Dependency Property/Event Names

        /// <summary>
        /// Name of the Path property.
        /// </summary>
        [InternalUseOnly]
        public static readonly string PathPropertyName = "Path";

        #endregion Dependency Property/Event Names
    }
}

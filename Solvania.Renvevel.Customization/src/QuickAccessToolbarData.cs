using System.Xml.XPath;

namespace Solvania.Renvevel.Customization
{
    /// <summary>
    /// Holds the id and the orientation of a toolbar that is displayed
    /// as a Quick Access Toolbar.
    /// </summary>
    public class QuickAccessToolbarData
    {
        public string Id { get; set; }
        public QuickAccessToolbarOrientation Orientation { get; set; }
    }
}

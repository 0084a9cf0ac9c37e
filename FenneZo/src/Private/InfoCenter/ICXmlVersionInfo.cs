/*
 * Base for the list and tree types, with shared version numbers 1 and 0.
 */
using System.Xml.Serialization;
using Solvania.Windows;

namespace Solvania.Private.InfoCenter
{
    [PrivateUseOnly]
    public class ICXmlVersionInfo
    {
        public ICXmlVersionInfo() { }
        /// <summary>
        /// Static, so one value is shared by every instance and derived type; changing it affects
        /// all of them.
        /// </summary>
        [XmlAttribute("MajorVer")]
        public static int MajorVersion = 1;
        [XmlAttribute("MinorVer")]
        public static int MinorVersion = 0;
    }
}

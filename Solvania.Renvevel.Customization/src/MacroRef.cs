/*
 * XML shape holding a menu macro ID in a MenuMacroID attribute.
 */
using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization;

internal class MacroRef
{
    [XmlAttribute("MenuMacroID")]
    public string MenuMacroID { get; set; }
}

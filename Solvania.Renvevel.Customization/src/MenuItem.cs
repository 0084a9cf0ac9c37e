/*
 * XML shape wrapping a MacroRef element, which starts non-null by default.
 */
using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization;

internal class MenuItem
{
    [XmlElement("MacroRef")]
    public MacroRef MacroRef { get; set; } = new();
}

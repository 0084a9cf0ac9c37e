/*
 * XML shape for an image reference, with its name read from a Name attribute.
 */
using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization;

internal class ImageName
{
    [XmlAttribute("Name")]
    public string Name { get; set; }
}

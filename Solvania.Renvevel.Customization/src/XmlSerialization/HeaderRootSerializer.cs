/*
 * Reads and writes a HeaderRoot, whose root element is named CustSection rather than after the
 * type. CanDeserialize checks for that name in an empty namespace, and the number-138 methods do
 * the conversion.
 */
namespace Solvania.Renvevel.Customization.XmlSerialization {
    #pragma warning disable 1591

    internal sealed class HeaderRootSerializer : XmlSerializer1 {
        
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement("CustSection", @"");
        }
        
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriter1)writer).Write138_CustSection(objectToSerialize);
        }
        
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReader1)reader).Read138_CustSection();
        }
    }
}

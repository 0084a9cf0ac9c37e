/*
 * Converts PanelSetCollection to and from a PanelSetRoot document. The element check and the
 * number-137 read and write methods must name the same root element.
 */
namespace Solvania.Renvevel.Customization.XmlSerialization {
    #pragma warning disable 1591

    internal sealed class PanelSetCollectionSerializer : XmlSerializer1 {
        
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            // The namespace must be empty.
            return xmlReader.IsStartElement("PanelSetRoot", @"");
        }
        
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriter1)writer).Write137_PanelSetRoot(objectToSerialize);
        }
        
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReader1)reader).Read137_PanelSetRoot();
        }
    }
}

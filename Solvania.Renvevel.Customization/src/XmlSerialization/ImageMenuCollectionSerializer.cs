/*
 * Maps ImageMenuCollection to and from an ImageMenuRoot document. CanDeserialize recognizes the
 * root element, and Serialize and Deserialize pass the object through Write131 and Read131.
 */
namespace Solvania.Renvevel.Customization.XmlSerialization {
    #pragma warning disable 1591

    internal sealed class ImageMenuCollectionSerializer : XmlSerializer1 {
        
        /// <summary>
        /// IsStartElement skips leading whitespace and comments before it tests the element name.
        /// </summary>
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement("ImageMenuRoot", @"");
        }
        
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriter1)writer).Write131_ImageMenuRoot(objectToSerialize);
        }
        
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReader1)reader).Read131_ImageMenuRoot();
        }
    }
}

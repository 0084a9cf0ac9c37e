/*
 * Maps ObjectTypeCollection to a document rooted at QuickPropertiesRoot. CanDeserialize matches
 * that element name rather than the type name, and Write134 and Read134 perform the conversion in
 * each direction.
 */
namespace Solvania.Renvevel.Customization.XmlSerialization {
    #pragma warning disable 1591

    internal sealed class ObjectTypeCollectionSerializer : XmlSerializer1 {
        
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement("QuickPropertiesRoot", @"");
        }
        
        /// <summary>
        /// A writer of any other class makes this cast throw InvalidCastException.
        /// </summary>
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriter1)writer).Write134_QuickPropertiesRoot(objectToSerialize);
        }
        
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReader1)reader).Read134_QuickPropertiesRoot();
        }
    }
}

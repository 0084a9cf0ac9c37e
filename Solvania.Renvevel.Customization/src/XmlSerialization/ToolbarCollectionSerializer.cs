/*
 * Converts ToolbarCollection to and from a ToolbarRoot document via the number-128 methods.
 * XmlSerializerContract keeps a separate serializer for QuickAccessToolbarCollection, whose root
 * element is QuickAccessToolbarRoot.
 */
namespace Solvania.Renvevel.Customization.XmlSerialization {
    #pragma warning disable 1591

    internal sealed class ToolbarCollectionSerializer : XmlSerializer1 {
        
        /// <summary>
        /// Only the exact local name ToolbarRoot matches.
        /// </summary>
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement("ToolbarRoot", @"");
        }
        
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriter1)writer).Write128_ToolbarRoot(objectToSerialize);
        }
        
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReader1)reader).Read128_ToolbarRoot();
        }
    }
}

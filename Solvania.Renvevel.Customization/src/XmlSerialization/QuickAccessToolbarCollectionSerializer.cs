/*
 * Converts QuickAccessToolbarCollection to and from a QuickAccessToolbarRoot document.
 * CanDeserialize guards the root element, and the number-129 methods carry out the writing and
 * reading.
 */
namespace Solvania.Renvevel.Customization.XmlSerialization {
    #pragma warning disable 1591

    internal sealed class QuickAccessToolbarCollectionSerializer : XmlSerializer1 {
        
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement("QuickAccessToolbarRoot", @"");
        }
        
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriter1)writer).Write129_QuickAccessToolbarRoot(objectToSerialize);
        }
        
        /// <summary>
        /// The reader cast throws InvalidCastException for any reader class other than
        /// XmlSerializationReader1.
        /// </summary>
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReader1)reader).Read129_QuickAccessToolbarRoot();
        }
    }
}

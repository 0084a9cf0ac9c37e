/*
 * Maps LspFileCollection to a document rooted at LSPFiles, an element name that differs from the
 * type name. The number-133 reader and writer methods do the actual work.
 */
namespace Solvania.Renvevel.Customization.XmlSerialization {
    #pragma warning disable 1591

    internal sealed class LspFileCollectionSerializer : XmlSerializer1 {
        
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement("LSPFiles", @"");
        }
        
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriter1)writer).Write133_LSPFiles(objectToSerialize);
        }
        
        /// <summary>
        /// The cast requires the reader to be an XmlSerializationReader1.
        /// </summary>
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReader1)reader).Read133_LSPFiles();
        }
    }
}

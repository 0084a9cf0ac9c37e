/*
 * Reads and writes the DoubleClickRoot document, which XmlSerializerContract pairs with
 * DoubleClickCollection. Both directions are handed to the Read135 and Write135 methods of the
 * shared reader and writer classes.
 */
namespace Solvania.Renvevel.Customization.XmlSerialization {
    #pragma warning disable 1591

    internal sealed class DoubleClickCollectionSerializer : XmlSerializer1 {
        
        /// <summary>
        /// An element named DoubleClickRoot in any non-empty namespace fails this test.
        /// </summary>
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement("DoubleClickRoot", @"");
        }
        
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriter1)writer).Write135_DoubleClickRoot(objectToSerialize);
        }
        
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReader1)reader).Read135_DoubleClickRoot();
        }
    }
}

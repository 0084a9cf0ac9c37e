/*
 * Reads and writes RibbonRoot documents, whose root element shares the type's name. CanDeserialize
 * tests for RibbonRoot in no namespace, and the number-139 methods do the conversion.
 */
namespace Solvania.Renvevel.Customization.XmlSerialization {
    #pragma warning disable 1591

    internal sealed class RibbonRootSerializer : XmlSerializer1 {
        
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement("RibbonRoot", @"");
        }
        
        /// <summary>
        /// The object is passed on unchanged, with no type check at this point.
        /// </summary>
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriter1)writer).Write139_RibbonRoot(objectToSerialize);
        }
        
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReader1)reader).Read139_RibbonRoot();
        }
    }
}

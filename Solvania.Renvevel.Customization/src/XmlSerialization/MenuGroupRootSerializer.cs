/*
 * Reads and writes MenuGroupRoot through a root element called MenuGroup, handing each direction
 * to the number-141 methods. These are the highest-numbered root methods listed in
 * XmlSerializerContract.
 */
namespace Solvania.Renvevel.Customization.XmlSerialization {
    #pragma warning disable 1591

    internal sealed class MenuGroupRootSerializer : XmlSerializer1 {
        
        /// <summary>
        /// Matching is by the local name MenuGroup with no namespace.
        /// </summary>
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement("MenuGroup", @"");
        }
        
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriter1)writer).Write141_MenuGroup(objectToSerialize);
        }
        
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReader1)reader).Read141_MenuGroup();
        }
    }
}

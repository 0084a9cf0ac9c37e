/*
 * Declares the button-group collection that serializes under the XML root name DigitizerButtonRoot
 * and otherwise relies on ButtonGroupCollection.
 */
using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization
{
    [XmlRoot("DigitizerButtonRoot")]
    public class DigitizerButtonGroupCollection : ButtonGroupCollection
    {
        internal DigitizerButtonGroupCollection()
            : base()
        {
        }

        internal DigitizerButtonGroupCollection(MenuGroup parent, BUTTONPREFIX prefix)
            : base(parent, prefix)
        {
        }

        private void CopyFrom(object obj)
        {
            // Type names are compared as strings, so input of any other runtime type, even a
            // subclass, adds nothing; a null argument throws.
            if (obj.GetType().ToString() != GetType().ToString())
                return;
            foreach (ButtonGroup buttonGrp in ((DigitizerButtonGroupCollection)obj).List) {
                Add(buttonGrp as ButtonGroup); 
            }
        }
    }
}

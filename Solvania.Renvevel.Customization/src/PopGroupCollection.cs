/*
 * Collection of pop menu button groups serialized under the root element named by
 * Customization.ElementnamePOPROOT, built on ButtonGroupCollection with a parent menu group and a
 * button prefix. CopyFrom appends another collection's groups, as the same instances, only when
 * its runtime type name is exactly the same.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.XPath;

using Solvania.Renvevel.Colors;
using Solvania.Renvevel.UI;
using Solvania.AutoCAD.Runtime;
using Solvania.AutoCAD.Customization;
using CUILib;
using LinetypeProperties = Solvania.Renvevel.Colors.LinetypeProperties;
using Solvania.Renvevel.ComponentModel;

namespace Solvania.Renvevel.Customization
{
    [XmlRoot(Customization.ElementnamePOPROOT)]
    public partial class PopGroupCollection : ButtonGroupCollection
    {
        internal PopGroupCollection()
        {
        }

        internal PopGroupCollection(MenuGroup parent, BUTTONPREFIX prefix): base(parent, prefix)
        {
        }

        private void CopyFrom(object obj)
        {
            if (obj.GetType().ToString() != this.GetType().ToString())
                return;

            PopGroupCollection buttonGroupCollection = (obj as PopGroupCollection);
            foreach (ButtonGroup buttonGroup in buttonGroupCollection.List)
                Add(buttonGroup);
        }
    }
}

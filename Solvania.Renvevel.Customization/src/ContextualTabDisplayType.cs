using System.Xml.Serialization;
using System.ComponentModel;

namespace Solvania.Renvevel.Customization {
    [XmlType]
    public enum ContextualTabDisplayType{
        
        [Description("PROP_Value_Full")]  //"完整"
        Full   = 0x00000000,		
        [Description("PROP_Value_Merged")]  //"合并"
        Merged = 0x00000001,		
        [Description("PROP_Value_FullWithoutFocus")]  //"完整（无焦点）"
        FullWithoutFocus = 0x00000002,		
        /// <summary>No display type: the attribute is not written.</summary>
        None = -1,
    }
}

/*
 * Lists modifier-key combinations for an accelerator, from NONE up to all three keys together.
 * Every member except NONE carries a Description label, and the combined members also carry an
 * XmlEnum name that is used as their XML text.
 */
namespace Solvania.Renvevel.Customization {
        [System.Xml.Serialization.XmlTypeAttribute()]
    internal enum AcceleratorKey {
        
        NONE,

        [System.ComponentModel.Description("Shift")]
        SHIFT,
        
        [System.ComponentModel.Description("Ctrl")]
        CTRL,
        
        [System.ComponentModel.Description("Alt")]
        ALT,

        /// <summary>
        /// So SHIFTCTRL is written and read in XML as SHIFT+CTRL, even though its Description
        /// orders the keys as Ctrl_Shift.
        /// </summary>
        [System.ComponentModel.Description("Ctrl_Shift")]
        [System.Xml.Serialization.XmlEnumAttribute("SHIFT+CTRL")]
        SHIFTCTRL,
        
        [System.ComponentModel.Description("Shift_Alt")]
        [System.Xml.Serialization.XmlEnumAttribute("SHIFT+ALT")]
        SHIFTALT,
        
        [System.ComponentModel.Description("Ctrl_Alt")]
        [System.Xml.Serialization.XmlEnumAttribute("CTRL+ALT")]
        CTRLALT,
        
        [System.ComponentModel.Description("Ctrl_Shift_Alt")]
        [System.Xml.Serialization.XmlEnumAttribute("SHIFT+CTRL+ALT")]
        SHIFTCTRLALT,
    }
}

/*
 * Four visibility states for the application and drawing status bars. XML uses the member names,
 * while the numeric values follow declaration order, so AllOn is 2 and DrawingStatusBarOnly is 3.
 */
namespace Solvania.Renvevel.Customization {
        [System.Xml.Serialization.XmlTypeAttribute()]
    public enum ApplicationAndDrawingStatusBarsToggle {
        
        [System.ComponentModel.Description("PROP_Value_AllOff")]
        AllOff,
        
        [System.ComponentModel.Description("PROP_Value_ApplicationOnly")]
        ApplicationOnly,
        
        [System.ComponentModel.Description("PROP_Value_AllOn")]
        AllOn,
        
        [System.ComponentModel.Description("PROP_Value_DrawingStatusBarOnly")]
        DrawingStatusBarOnly,
    }
}

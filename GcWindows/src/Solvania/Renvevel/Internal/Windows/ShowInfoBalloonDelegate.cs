/*
 * Property kinds, the info balloon callback signature, and internal trigger reasons. Auto is zero,
 * so a default PropertyType reads as Auto.
 */
namespace Solvania.Renvevel.Internal.Windows
{
    public enum PropertyType
    {
        Auto = 0,
        Distance = 1,
        Angle = 2,
        Color = 3,
        LineType = 4,
        LineWeight = 5,
    }

    public delegate void ShowInfoBalloonDelegate(object sender, InfoBalloonEventArgs args);

    internal enum TriggerReason
    {
        None = 0,
        Selection = 1,
        SystemVar = 2,
    }
}

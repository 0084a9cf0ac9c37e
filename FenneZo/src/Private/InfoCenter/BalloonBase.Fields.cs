/*
 * The other half of BalloonBase: the stored id and display settings, and the opacity check that
 * keeps an opacity between 0 (transparent) and 1 (opaque).
 */
namespace Solvania.Private.InfoCenter
{
    internal partial class BalloonBase
    {
        private string _id;
        private int _displayDuration;
        private double _opacity = 1.0;
        private bool _isFadingEnabled;

        private static double CheckedOpacity(double opacity)
        {
            if (double.IsNaN(opacity) || opacity > 1.0)
            {
                return 1.0;
            }
            return opacity < 0.0 ? 0.0 : opacity;
        }
    }
}

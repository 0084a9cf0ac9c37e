/*
 * Panel edges as bit flags whose corners combine two edges: EnTopLeft 3 is EnTop 1 plus EnLeft 2.
 */
namespace Solvania.Renvevel.Windows
{
    internal enum OrientationEnum
    {
        None = 0,
        EnTop = 1,
        EnLeft = 2,
        EnBottom = 4,
        EnRight = 8,
        EnTopLeft = 3,
        EnTopRight = 9,
        EnBottomLeft = 6,
        EnBottomRight = 12,
        /// <summary>
        /// Floating-drawing values add 16: EnFloatingDrawingBottom 20 is 16 plus EnBottom 4.
        /// </summary>
        EnFloatingDrawing = 16,
        EnFloatingDrawingTop = 17,
        EnFloatingDrawingBottom = 20,
    }
}

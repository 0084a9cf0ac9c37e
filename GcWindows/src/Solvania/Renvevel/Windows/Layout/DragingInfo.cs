/*
 * Immutable snapshot of a drag: the dragged object, the cursor position and the current bounds,
 * which OnMoving tests against the window edges.
 */
namespace Solvania.Renvevel.Windows.Layout
{
    using System.Windows;

    /// <summary>
    ///  拖动时的元素的信息 
    /// </summary>
    internal class DragingInfo
    {
        public object Target { get; private set; }
        public Point CursorPosition { get; private set; }
        public Rect TargetBounds { get; private set; }

        public DragingInfo(object target, Point cursorPosition, Rect targetBounds)
        {
            this.Target = target;
            this.CursorPosition = cursorPosition;
            this.TargetBounds = targetBounds;
        }
    }
}

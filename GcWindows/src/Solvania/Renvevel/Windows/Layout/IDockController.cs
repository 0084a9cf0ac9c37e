/*
 * Dock states, display modes, and the controller contract that docks, undocks, tracks moves,
 * restores and hides panels.
 */
namespace Solvania.Renvevel.Windows.Layout
{
    internal enum DockState
    {
        None = 0,
        /// <summary>
        /// The anchored states add edge values to 1024. For example, AnchoredTop 1025 is 1024 plus
        /// 1, and AnchoredRight 1032 is 1024 plus 8, matching the OrientationEnum edges.
        /// </summary>
        Anchored = 1024,
        AnchoredTop = 1025,
        AnchoredLeft = 1026,
        AnchoredBottom = 1028,
        AnchoredRight = 1032,
        AnchoredFloatingDrawingTop = 1041,
        AnchoredFloatingDrawingBottom = 1044,
        DockedInESW = 2048,
        Floating = 4096,
    }

    internal enum EnumDockDisplay
    {
        None = 0,
        Transparent = 1,
        Hidden = 2,
    }

    internal interface IDockController
    {
        bool DockPanel(object target, DockContext dockContext);

        bool UndockPanel(object target);

        /// <summary>
        /// Returns a DockContext, the same type that DockPanel accepts.
        /// </summary>
        DockContext OnMoving(DragingInfo dragInfo);

        void EndMove();

        void Recover(bool state);

        bool HidePanel();
    }
}

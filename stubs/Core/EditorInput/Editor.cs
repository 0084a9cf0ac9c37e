// Stand-in for the host's editor: the drawing's input and view; the stand-in has one viewport at the
// origin, so screen and world points are the same.
using System;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.Geometry;

namespace Solvania.Renvevel.EditorInput
{
    public sealed class Editor
    {
        internal Editor(Document document)
        {
            Document = document;
        }

        public Document Document { get; }

        /// <summary>The viewport entity of the current layout's active viewport; the null id, as the stand-in's drawings have none.</summary>
        public Solvania.Renvevel.DatabaseServices.ObjectId CurrentViewportObjectId => Solvania.Renvevel.DatabaseServices.ObjectId.Null;

        /// <summary>The active viewport's id; the null id, as the stand-in's drawings have none.</summary>
        public Solvania.Renvevel.DatabaseServices.ObjectId ActiveViewportId => Solvania.Renvevel.DatabaseServices.ObjectId.Null;

        public int GetViewportNumber(System.Windows.Point point) => 1;

        public System.Windows.Point PointToScreen(Point3d point, int viewportNumber) => new System.Windows.Point(point.X, point.Y);

        public Point3d PointToWorld(System.Windows.Point point, int viewportNumber) => new Point3d(point.X, point.Y, 0.0);

        public Point3d PointToWorld(System.Windows.Point point) => PointToWorld(point, 1);

        public EditorUserInteraction StartUserInteraction(IntPtr modalWindow) => new EditorUserInteraction(modalWindow);

        public void WriteMessage(string message) => Console.Write(message);
    }

    /// <summary>Hides a modal window while the user picks in the drawing; disposing it ends the interaction.</summary>
    public sealed class EditorUserInteraction : IDisposable
    {
        internal EditorUserInteraction(IntPtr modalWindow)
        {
            ModalWindow = modalWindow;
        }

        public IntPtr ModalWindow { get; }

        public void End()
        {
        }

        public void Dispose() => End();
    }

    public enum PromptStatus
    {
        None = 0,
        OK = 1,
        Keyword = 2,
        Cancel = 3,
        Error = 4,
        Modeless = 5,
        Other = 6,
    }

    public enum SelectionMode
    {
        Pick = 0,
        Window = 1,
        Crossing = 2,
        Fence = 3,
    }
}

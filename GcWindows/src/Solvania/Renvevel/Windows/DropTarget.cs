using System.Windows.Forms;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.Windows
{
    /// <summary>
    /// DropTarget represents an object that can be the target of a drag/drop operation
    /// </summary>
    public abstract class DropTarget
    {
        /// <summary>
        /// This method is called to inform a windows forms control that it has received a drop.
        /// </summary>
        /// <param name="e">Specifies a reference to the corresponding System.Windows.Forms.DragEventArgs.</param>
        public abstract void OnDrop(DragEventArgs e);

        /// <summary>
        /// This method is called to inform a windows forms control that the data being dragged has moved over it.
        /// </summary>
        /// <param name="e">Specifies a reference to the corresponding System.Windows.Forms.DragEventArgs.</param>
        public virtual void OnDragOver(DragEventArgs e) { }

        /// <summary>
        /// This method is called to inform a windows forms control that the data being dragged has moved away from it.
        /// </summary>
        public virtual void OnDragLeave() { }

        /// <summary>
        /// This method is called to inform a windows forms control that the data is being dragged over it.
        /// </summary>
        /// <param name="e">Specifies a reference to the corresponding System.Windows.Forms.DragEventArgs.</param>
        public virtual void OnDragEnter(DragEventArgs e) { }
    }
}

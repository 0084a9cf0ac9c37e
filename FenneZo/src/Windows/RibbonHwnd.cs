/*
 * Base for ribbon items that host a native window. Subclasses override BuildWindowCore to create a
 * child of the given parent and DestroyWindowCore to destroy the window it returned. The base
 * implementations create nothing, destroy nothing and report a zero size.
 */
using System.Runtime.InteropServices;
using System.Windows;

namespace Solvania.Windows;

/// <summary>
/// Exclude RibbonHwnd during implementation.
/// </summary>
#region Exclude from Public API
[InternalUseOnly]
public class RibbonHwnd : RibbonItem
{
    /// <summary>
    /// Builds the window that will be hosted within the ribbon window.
    /// It is recommended that you use a child window class as the parent,
    /// although that is not required.
    /// </summary>
    /// <param name="parent">HandleRef of the parent window</param>
    /// <returns>A HandleRef that wraps the created window</returns>
    [InternalUseOnly]
    protected internal virtual HandleRef BuildWindowCore(HandleRef parent)
    {
        // default(HandleRef) wraps a zero handle with no wrapper object, so an item that does not
        // override this method creates no window.
        return default;
    }

    /// <summary>
    /// Destroys the window that was built with BuildWindowCore.
    /// </summary>
    /// <param name="window">A HandleRef that represents the window that is to be destroyed.</param>
    [InternalUseOnly]
    protected internal virtual void DestroyWindowCore(HandleRef window)
    {
    }

    /// <summary>
    /// Retrive the Size of window that is created.
    /// return a size of zero tells the ribbon to use a default size.
    /// </summary>
    /// <param name="window"></param>
    /// <returns></returns>
    [System.Obsolete]
    [InternalUseOnly]
    protected internal virtual Size GetWindowSize(HandleRef window) => new(0, 0);
}
#endregion

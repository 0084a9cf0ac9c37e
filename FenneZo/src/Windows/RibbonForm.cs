using System.Windows;

namespace Solvania.Windows;
#region Exclude from Public API
/// <summary>
/// Exclude RibbonForm during implementation.
/// </summary>
[InternalUseOnly]
public abstract class RibbonForm : RibbonItem
{
    /// <summary>
    /// creates the control for this object
    /// </summary>
    /// <returns></returns>
    [InternalUseOnly]
    protected internal abstract object CreateControl();
}
#endregion

namespace Solvania.Renvevel.Customization
{
    using System.Diagnostics.CodeAnalysis;
    using System.Windows.Input;    
    
    /// <summary>
    /// Defines the <see cref="IShortcutKeyCombo" />
    /// </summary>
    public interface IShortcutKeyCombo
    {
        /// <summary>
        /// Use Name() &amp; Key() instead of direct query for uninitialized shortcut name &amp; key, which changes how the interface is used.
        /// </summary>
        string ShortcutName();

        /// <summary>
        /// Use Name() &amp; Key() instead of direct query for uninitialized shortcut name &amp; key, which changes how the interface is used.
        /// </summary>
        /// <returns>Returns where can be a null refs</returns>
        string ShortcutKey();
    }
}

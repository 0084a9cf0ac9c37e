/*
 * The set of 2D view commands that DataBindings.Views2DCommands hands to the ribbon.
 */
namespace Solvania.Renvevel.Windows.Data {
    public class Views2DCommands {
        /// <summary>
        /// Called on every refresh of the bindings; the set holds no state to bring up to date.
        /// </summary>
        internal void Notify() {
        }
    }
}

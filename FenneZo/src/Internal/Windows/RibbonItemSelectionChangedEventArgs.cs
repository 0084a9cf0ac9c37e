using System;
using Solvania.Internal.Windows;
using Solvania.Windows;

namespace Solvania.Internal.Windows {





    /// <summary>
    /// An event arguments for events, fired when item selection changed (for classes, which implement <see cref="ICheckable"/> interface)
    /// </summary>
    [InternalUseOnly]
    public class RibbonItemSelectionChangedEventArgs : EventArgs {
        /// <summary>Initializes a new instance of the <see cref="RibbonItemSelectionChangedEventArgs"/> class.</summary>
        /// <param name="oldItem">Old selected item</param>
        /// <param name="newItem">New selected item</param>
        [InternalUseOnly]
        internal RibbonItemSelectionChangedEventArgs(RibbonItem oldItem, RibbonItem newItem) {
            OldSelectedItem = oldItem;
            NewSelectedItem = newItem;
        }


        /// <summary>
        /// Gets or sets old selected item
        /// </summary>
        [InternalUseOnly]
        public RibbonItem OldSelectedItem { get; set; }


        /// <summary>
        /// Gets or sets new selected item
        /// </summary>
        [InternalUseOnly]
        public RibbonItem NewSelectedItem { get; set; }
    }
}

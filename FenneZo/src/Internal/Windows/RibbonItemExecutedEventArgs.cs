using System;
using Solvania.Windows;

namespace Solvania.Internal.Windows {





    /// <summary>
    /// An event arguments for events, fired when an instance of <see cref="RibbonItemHost"/> class executed.
    /// </summary>
    [InternalUseOnly]
    public class RibbonItemExecutedEventArgs : EventArgs {



        ///<summary>
        ///Constructor
        ///</summary>
        ///<param name="tab">Ribbon Tab</param>
        ///<param name="panel">Ribbon Panel</param>
        ///<param name="parentContainer">Container item</param>
        ///<param name="host">Host for item</param>
        ///<param name="item">The ribbon item</param>
        internal RibbonItemExecutedEventArgs(RibbonItemHost host, RibbonItem item, RibbonItem parentContainer, RibbonPanel panel, RibbonTab tab) {
            Tab = tab;
            Panel = panel;
            Parent = parentContainer;
            ItemHost = host;
            Item = item;
        }

        /// <summary>
        /// Gets or sets the ribbon item
        /// </summary>
        [InternalUseOnly]
        public RibbonItem Item { get; set; }




        /// <summary>
        /// Gets or sets the host of the ribbon item
        /// </summary>
        [InternalUseOnly]
        public RibbonItemHost ItemHost { get; set; }



        /// <summary>
        /// Gets or sets the ribbon item parent container
        /// </summary>
        [InternalUseOnly]
        public RibbonItem Parent { get; set; }





        /// <summary>
        /// Gets or sets the ribbon item parent panel
        /// </summary>
        [InternalUseOnly]
        public RibbonPanel Panel { get; set; }


        /// <summary>
        /// Gets or sets the ribbon item parent tab
        /// </summary>
        [InternalUseOnly]
        public RibbonTab Tab { get; set; }
    }
}

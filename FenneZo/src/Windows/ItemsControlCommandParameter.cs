/*
 * Carries an items control, the dependency property in play and an item together as one command
 * parameter. The values are set once by the internal constructor, so only this assembly creates
 * instances, and the values are read-only to other classes afterwards.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Solvania.Windows
{
    /// <summary>
    /// Part of MGD API
    /// </summary>
    [InternalUseOnly]
    [MgdUse]
    public class ItemsControlCommandParameter {
        [InternalUseOnly]
        public DependencyObject Control { get; private set; }
        [InternalUseOnly]
        public DependencyProperty CurrentProperty { get; private set; }
        [InternalUseOnly]
        public Object Item { get; private set; }


        internal ItemsControlCommandParameter(DependencyObject control, DependencyProperty currentProperty, Object item) {
            this.Control = control;
            this.CurrentProperty = currentProperty;
            this.Item = item;
        }
    }
}

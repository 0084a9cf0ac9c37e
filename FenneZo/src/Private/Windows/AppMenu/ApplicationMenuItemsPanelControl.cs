/*
 * Vertical virtualizing panel that hosts items inside an application menu item's template. When
 * WPF makes it an items host, it finds the nearest templated-parent ItemsControl. If that control
 * is an ApplicationMenuItemControl, the panel registers itself as the control's InternalItemsHost,
 * and it clears that registration when it stops being the host.
 */
using Solvania.Windows;
using System.Windows;
using System.Windows.Controls;


namespace Solvania.Private.Windows.AppMenu
{
    internal class ApplicationMenuItemsPanelControl : VirtualizingStackPanel
    {
        static ApplicationMenuItemsPanelControl()
        {
            // Overrides the Orientation default for this type only, so items stack vertically
            // unless a style or local value says otherwise.
            VirtualizingStackPanel.OrientationProperty.OverrideMetadata(typeof(ApplicationMenuItemsPanelControl), new FrameworkPropertyMetadata(Orientation.Vertical));
        }

        /// <summary>
        /// Starts at this panel's own templated parent and returns the first ItemsControl up the
        /// TemplatedParent chain. Returns null once the chain ends or reaches a
        /// non-FrameworkElement.
        /// </summary>
        private ItemsControl ParentItemsControl
        {
            get
            {
                FrameworkElement obj = (FrameworkElement)this;
                while (obj != null)
                {
                    obj = obj.TemplatedParent as FrameworkElement;
                    ItemsControl ic = obj as ItemsControl;
                    if (ic != null)
                        return ic;
                }

                return null;
            }
        }
        protected override void OnIsItemsHostChanged(bool oldIsItemsHost, bool newIsItemsHost)
        {
            base.OnIsItemsHostChanged(oldIsItemsHost, newIsItemsHost);
            ItemsControl ic = this.ParentItemsControl;
            ApplicationMenuItemControl mitem = ic as ApplicationMenuItemControl;
            if (mitem != null)
            {
                if (newIsItemsHost)
                {
                    System.Windows.Controls.Primitives.IItemContainerGenerator dummy = ic.ItemContainerGenerator;
                    // The generator for this panel equals the control's own generator only when
                    // the panel hosts the control's top-level items; a panel for a group inside
                    // grouped items gets a different generator and is not registered.
                    if (dummy!= null && dummy.GetItemContainerGeneratorForPanel(this) == dummy)
                    {
                        mitem.InternalItemsHost = this;
                    }
                }
                else
                {
                    // Clears the registration only if it still names this panel, so another panel
                    // that has taken over stays registered.
                    if (mitem != null && mitem.InternalItemsHost == this)
                        mitem.InternalItemsHost = null;
                }
            }
        }
        protected override Size MeasureOverride(Size availableSize)
        {
            return base.MeasureOverride(availableSize);
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            return base.ArrangeOverride(finalSize);
        }
    }
}

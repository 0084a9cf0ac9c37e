/*
 * Extends the ribbon item holder with bindings for a RibbonList: template bindings applied to each
 * list entry, plus Current and ItemsSource on the list itself. Every accessor casts the list's
 * Bindings to this type, so that holder, and whatever CreateBindings returns, must be a
 * BindingsRibbonList. Template getters with no stored binding return a new Binding with no Source.
 * WPF resolves such a binding against the DataContext of the element it is applied to, so its path
 * names a property of the entry.
 */
using Solvania.Windows;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using IxneLia;

namespace Solvania.Internal.Windows
{
    /// <summary>
    /// Inherits the Text, IsVisible, IsEnabled and image bindings and the change event.
    /// </summary>
    internal class BindingsRibbonList : BindingsRibbonItem
    {
        #region TemplateItemText

        /// <summary>
        /// Stays null until SetTemplateItemTextBinding stores a binding; after that the getter
        /// stops returning its default.
        /// </summary>
        BindingBase TemplateItemTextBinding { get; set; }
        /// <summary>
        /// The default on path Text has no Source, so it reads the entry's Text, unlike
        /// GetTextBinding, which binds to the list's own Text.
        /// </summary>
        public static BindingBase GetTemplateItemTextBinding(RibbonList o)
        {
            // The cast throws InvalidCastException when Bindings is a plain BindingsRibbonItem; a
            // null Bindings passes through as null.
            BindingsRibbonList bindings = (BindingsRibbonList)o.Bindings;
            if (bindings is null || bindings.TemplateItemTextBinding is null)
            {
                Binding newBinding = new();
                newBinding.Path = new PropertyPath("Text");
                return newBinding;
            }
            return bindings.TemplateItemTextBinding;
        }
        /// <summary>
        /// Creates the holder when it is missing; the cast requires CreateBindings on a RibbonList
        /// to return this type.
        /// </summary>
        public static void SetTemplateItemTextBinding(RibbonList o, BindingBase bind)
        {
            var bindings = (BindingsRibbonList)o.Bindings;
            if (bindings is null)
            {
                bindings = (BindingsRibbonList)o.CreateBindings();
            }
            bindings.TemplateItemTextBinding = bind;
        }
        #endregion
        #region TemplateItemId
        BindingBase TemplateItemIdBinding { get; set; }
        /// <summary>
        /// The default binds the entry's Id.
        /// </summary>
        public static BindingBase GetItemTemplateIdBinding(RibbonList o)
        {
            BindingsRibbonList bindings = (BindingsRibbonList)o.Bindings;
            if (bindings is null || bindings.TemplateItemIdBinding is null)
            {
                Binding newBinding = new();
                newBinding.Path = new PropertyPath("Id");
                return newBinding;
            }
            return bindings.TemplateItemIdBinding;
        }
        public static void SetTemplateItemIdBinding(RibbonList o, BindingBase bind)
        {
            var bindings = (BindingsRibbonList)o.Bindings;
            if (bindings is null)
            {
                bindings = (BindingsRibbonList)o.CreateBindings();
            }
            bindings.TemplateItemIdBinding = bind;
        }
        #endregion

        #region TemplateItemToolTip
        BindingBase TemplateItemToolTipBinding { get; set; }
        /// <summary>
        /// The default binds the entry's ToolTipResolver property.
        /// </summary>
        public static BindingBase GetTemplateItemToolTipBinding(RibbonList o)
        {
            BindingsRibbonList bindings = (BindingsRibbonList)o.Bindings;
            if (bindings is null || bindings.TemplateItemToolTipBinding is null)
            {
                Binding newBinding = new();
                newBinding.Path = new PropertyPath("ToolTipResolver");
                return newBinding;
            }
            return bindings.TemplateItemToolTipBinding;
        }
        /// <summary>
        /// Each template setter only stores its binding; nothing is attached to the entries here.
        /// </summary>
        public static void SetTemplateItemToolTipBinding(RibbonList o, BindingBase bind)
        {
            var bindings = (BindingsRibbonList)o.Bindings;
            if (bindings is null)
            {
                bindings = (BindingsRibbonList)o.CreateBindings();
            }
            bindings.TemplateItemToolTipBinding = bind;
        }
        #endregion

        #region TemplateItemImage
        /// <summary>
        /// Generic image binding that the standard and large template image getters fall back on.
        /// </summary>
        BindingBase TemplateItemImageBinding { get; set; }
        /// <summary>
        /// Returns null, not a default binding, when nothing is stored or there is no holder.
        /// </summary>
        public static BindingBase GetTemplateItemImageBinding(RibbonList o)
        {
            BindingsRibbonList bindings = (BindingsRibbonList)o.Bindings;
            if (bindings is null)
            {
                return null;
            }
            return bindings.TemplateItemImageBinding;
        }
        public static void SetTemplateItemImageBinding(RibbonList o, BindingBase bind)
        {
            var bindings = (BindingsRibbonList)o.Bindings;
            if (bindings is null)
            {
                bindings = (BindingsRibbonList)o.CreateBindings();
            }
            bindings.TemplateItemImageBinding = bind;
        }
        #endregion
        #region TemplateItemStandardImage
        BindingBase TemplateItemStandardImageBinding { get; set; }
        /// <summary>
        /// Resolves in this order: the stored standard-image binding, then
        /// TemplateItemImageBinding, then a new Binding on the entry's Image. Example: if only
        /// SetTemplateItemImageBinding was called, this getter and GetTemplateItemLargeImageBinding
        /// both return that same binding object.
        /// </summary>
        public static BindingBase GetTemplateItemStandardImageBinding(RibbonList o)
        {
            BindingsRibbonList bindings = (BindingsRibbonList)o.Bindings;
            if (bindings is not null && bindings.TemplateItemStandardImageBinding is not null)
            {
                return bindings.TemplateItemStandardImageBinding;
            }
            else if (bindings is not null && bindings.TemplateItemImageBinding is not null)
            {
                return bindings.TemplateItemImageBinding;
            }
            Binding newBinding = new();
            newBinding.Path = new PropertyPath("Image");
            return newBinding;
        }
        public static void SetTemplateItemStandardImageBinding(RibbonList o, BindingBase bind)
        {
            var bindings = (BindingsRibbonList)o.Bindings;
            if (bindings is null)
            {
                bindings = (BindingsRibbonList)o.CreateBindings();
            }
            bindings.TemplateItemStandardImageBinding = bind;
        }
        #endregion
        #region TemplateItemLargeImage
        BindingBase TemplateItemLargeImageBinding { get; set; }
        /// <summary>
        /// Uses the same order as the standard-image getter and ends with a default binding on the
        /// entry's LargeImage.
        /// </summary>
        public static BindingBase GetTemplateItemLargeImageBinding(RibbonList o)
        {
            BindingsRibbonList bindings = (BindingsRibbonList)o.Bindings;
            if (bindings is not null && bindings.TemplateItemLargeImageBinding is not null)
            {
                return bindings.TemplateItemLargeImageBinding;
            }
            else if (bindings is not null && bindings.TemplateItemImageBinding is not null)
            {
                return bindings.TemplateItemImageBinding;
            }
            Binding newBinding = new();
            newBinding.Path = new PropertyPath("LargeImage");
            return newBinding;
        }
        public static void SetTemplateItemLargeImageBinding(RibbonList o, BindingBase bind)
        {
            var bindings = (BindingsRibbonList)o.Bindings;
            if (bindings is null)
            {
                bindings = (BindingsRibbonList)o.CreateBindings();
            }
            bindings.TemplateItemLargeImageBinding = bind;
        }
        #endregion

        #region TemplateItemShowOverlayImage
        BindingBase TemplateItemShowOverlayImageBinding { get; set; }
        /// <summary>
        /// The default passes the entry's ShowOverlayImage through a BooleanToVisibilityConverter,
        /// so true gives Visible and false gives Collapsed; a stored binding replaces the converter
        /// as well.
        /// </summary>
        public static BindingBase GetTemplateItemShowOverlayImageBinding(RibbonList o)
        {
            BindingsRibbonList bindings = (BindingsRibbonList)o.Bindings;
            if (bindings is null || bindings.TemplateItemShowOverlayImageBinding is null)
            {
                Binding newBinding = new();
                newBinding.Path = new PropertyPath("ShowOverlayImage");
                newBinding.Converter = new BooleanToVisibilityConverter();
                return newBinding;
            }
            return bindings.TemplateItemShowOverlayImageBinding;
        }
        public static void SetTemplateItemShowOverlayImageBinding(RibbonList o, BindingBase bind)
        {
            var bindings = (BindingsRibbonList)o.Bindings;
            if (bindings is null)
            {
                bindings = (BindingsRibbonList)o.CreateBindings();
            }
            bindings.TemplateItemShowOverlayImageBinding = bind;
        }
        #endregion
        #region TemplateItemOverlayImage
        BindingBase TemplateItemOverlayImageBinding { get; set; }
        /// <summary>
        /// The default binds the entry's OverlayImage.
        /// </summary>
        public static BindingBase GetTemplateItemOverlayImageBinding(RibbonList o)
        {
            BindingsRibbonList bindings = (BindingsRibbonList)o.Bindings;
            if (bindings is null || bindings.TemplateItemOverlayImageBinding is null)
            {

                Binding newBinding = new();
                newBinding.Path = new PropertyPath("OverlayImage");
                return newBinding;
            }
            return bindings.TemplateItemOverlayImageBinding;
        }
        public static void SetTemplateItemOverlayImageBinding(RibbonList o, BindingBase bind)
        {
            var bindings = (BindingsRibbonList)o.Bindings;
            if (bindings is null)
            {
                bindings = (BindingsRibbonList)o.CreateBindings();
            }
            bindings.TemplateItemOverlayImageBinding = bind;
        }
        #endregion
        #region Current
        /// <summary>
        /// The only list binding with a dependency property target, so Current is the only list
        /// binding that can be read or written here.
        /// </summary>
        BindingBase CurrentBinding { get; set; }
        /// <summary>
        /// Typed as object so any entry type fits; it uses the shared callback, so its changes
        /// raise DependencyPropertyChanged.
        /// </summary>
        public static readonly DependencyProperty CurrentProperty =
            DependencyProperty.Register("Current", typeof(object), typeof(BindingsRibbonList), new PropertyMetadata(OnDependencyPropertyChanged));

        /// <summary>
        /// Returns the bound value without a cast, and returns true with null when the source
        /// yields null.
        /// </summary>
        public static bool TryGetCurrent(RibbonList o, out object? value)
        {
            BindingsRibbonList bindings = (BindingsRibbonList)o.Bindings;
            if (bindings is not null && bindings.CurrentBinding is not null)
            {
                value = GetValue(bindings, CurrentProperty, bindings.CurrentBinding);
                return true;
            }
            value = null;
            return false;
        }
        /// <summary>
        /// A OneWay or Default Current binding still returns true but writes nothing.
        /// </summary>
        public static bool TrySetCurrent(RibbonList o, object? value)
        {
            BindingsRibbonList bindings = (BindingsRibbonList)o.Bindings;
            if (bindings is not null && bindings.CurrentBinding is not null)
            {
                SetValue(bindings, CurrentProperty, bindings.CurrentBinding, value);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Unlike the template defaults, this fallback has the list as Source and binds the list's
        /// own Current.
        /// </summary>
        public static BindingBase GetCurrentBinding(RibbonList o)
        {
            BindingsRibbonList bindings = (BindingsRibbonList)o.Bindings;
            if (bindings is null || bindings.CurrentBinding is null)
            {

                Binding newBinding = new();
                newBinding.Source = o;
                newBinding.Path = new PropertyPath("Current");
                return newBinding;
            }
            return bindings.CurrentBinding;
        }
        public static void SetCurrentBinding(RibbonList o, BindingBase bind)
        {
            var bindings = (BindingsRibbonList)o.Bindings;
            if (bindings is null)
            {
                bindings = (BindingsRibbonList)o.CreateBindings();
            }
            bindings.CurrentBinding = bind;
        }
        #endregion
        #region ItemsSource
        /// <summary>
        /// Stays null until SetItemsSourceBinding runs; HasItemsSourceBinding reports whether it is
        /// set.
        /// </summary>
        BindingBase ItemsSourceBinding { get; set; }
        /// <summary>
        /// The fallback binds the list's own ItemsView; since there is no property target here, the
        /// binding is only returned and never attached by this class.
        /// </summary>
        public static BindingBase GetItemsSourceBinding(RibbonList o)
        {
            BindingsRibbonList bindings = (BindingsRibbonList)o.Bindings;
            if (bindings is null || bindings.ItemsSourceBinding is null)
            {

                Binding newBinding = new();
                newBinding.Source = o;
                newBinding.Path = new PropertyPath("ItemsView");
                return newBinding;
            }
            return bindings.ItemsSourceBinding;
        }
        /// <summary>
        /// Stores the binding, creating a list holder through CreateBindings when needed.
        /// </summary>
        public static void SetItemsSourceBinding(RibbonList rl, BindingBase binding)
        {
            BindingsRibbonList bindings = (BindingsRibbonList)rl.Bindings;
            if (bindings is null)
            {
                bindings = (BindingsRibbonList)rl.CreateBindings();
            }
            bindings.ItemsSourceBinding = binding;
        }
        /// <summary>
        /// Like the getters, this throws on a holder of the base type.
        /// </summary>
        public static bool HasItemsSourceBinding(RibbonList o)
        {
            BindingsRibbonList bindings = (BindingsRibbonList)o.Bindings;
            return bindings is not null && bindings.ItemsSourceBinding is not null;
        }
        #endregion
    }
}

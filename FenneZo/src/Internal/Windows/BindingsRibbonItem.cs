/*
 * Stores per-item WPF bindings for a RibbonItem and resolves its Text, IsVisible, IsEnabled,
 * LargeImage and Image through dependency properties on the holder itself. A SetXBinding call
 * stores a binding, and it gets the holder from CreateBindings when the item has none. TryGetX and
 * TrySetX then attach that binding to the matching property on first use and read or write through
 * it, returning false when nothing is stored. GetXBinding returns the stored binding or a new one
 * on the item's own property. Property changes surface through the DependencyPropertyChanged
 * event.
 */
using Solvania.Windows;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using IxneLia;

namespace Solvania.Internal.Windows
{ 
    /// <summary>
    /// Acts as the target object for each stored binding and as a change source for
    /// DependencyPropertyChangedEventManager; BindingsRibbonList adds list bindings on top of it.
    /// </summary>
    internal class BindingsRibbonItem : DependencyObject, DependencyPropertyChangedEventManager.INotifyPropertyChanged
    {   protected static void OnDependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((BindingsRibbonItem)d).DependencyPropertyChanged.Invoke(d, new DependencyPropertyChangedEventManager.PropertyChangedEventArgs(e));
        }
        /// <summary>
        /// Raised when a registered property's effective value changes, including when a newly
        /// attached binding pulls a value that differs from the previous one.
        /// </summary>
        public event DependencyPropertyChangedEventManager.PropertyChangedEventHandler DependencyPropertyChanged;
        /// <summary>
        /// Passes this holder and the target item to
        /// DependencyPropertyChangedEventManager.AddListener, the same registration OnCreated
        /// makes.
        /// </summary>
        public void OnCopied(RibbonItem target, RibbonItem source)
        {
            DependencyPropertyChangedEventManager.AddListener(this, target);
        }
        public void OnCreated(RibbonItem target)
        {
            DependencyPropertyChangedEventManager.AddListener(this, target);
        }

        /// <summary>
        /// Writing a local value onto a property held by a OneWay binding would remove that
        /// binding. So the write happens only when the mode carries values to the source; under
        /// TwoWay the write keeps the binding and updates the source.
        /// </summary>
        public static void SetValue(DependencyObject dO, DependencyProperty dP, BindingBase bind, object ob)
        {
            // The binding is attached only once, so a binding stored in the holder after the
            // property is bound is not applied.
            if (!BindingOperations.IsDataBound(dO, dP))
            {
                BindingOperations.SetBinding(dO, dP, bind);
            }
            if (ShouldUpdateSource(dO, dP, bind))
            {
                dO.SetValue(dP, ob);
            }
        }

        /// <summary>
        /// Attaching first makes the value come from the binding source instead of the property
        /// default, which is null for string and ImageSource and false for bool.
        /// </summary>
        public static object GetValue(DependencyObject dO, DependencyProperty dP, BindingBase bind)
        {
            if (!BindingOperations.IsDataBound(dO, dP))
            {
                BindingOperations.SetBinding(dO, dP, bind);
            }
            return dO.GetValue(dP);
        }

        /// <summary>
        /// A Binding left at BindingMode.Default yields false, so writes through it are skipped.
        /// </summary>
        private static bool ShouldUpdateSource(DependencyObject dO, DependencyProperty dP, BindingBase bind)
        {
            var bindingMode = GetBindingMode(dO, dP, bind);
            return bindingMode == BindingMode.OneWayToSource || bindingMode == BindingMode.TwoWay;
        }

        /// <summary>
        /// Reads Mode from a Binding or MultiBinding; any other BindingBase, such as a
        /// PriorityBinding, counts as TwoWay.
        /// </summary>
        private static BindingMode GetBindingMode(DependencyObject dO, DependencyProperty dP, BindingBase bindingBase)
        {
            var mode = BindingMode.TwoWay;

            if (bindingBase is Binding binding)
            {
                mode = binding.Mode;
            }
            else if(bindingBase is MultiBinding multibinding)
            {
                mode = multibinding.Mode;
            }

            return mode;
        }


        /// <summary>
        /// Target of the stored TextBinding; it is registered on the base holder, so list holders
        /// have it too.
        /// </summary>
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
            "Text", typeof(string), typeof(BindingsRibbonItem), new PropertyMetadata(OnDependencyPropertyChanged));


        /// <summary>
        /// Stays null until SetTextBinding runs, and while it is null TryGetText and TrySetText
        /// return false.
        /// </summary>
        BindingBase TextBinding { get; set; }
        /// <summary>
        /// Returns true whenever a Text binding is stored, even if the bound value is null; returns
        /// false with null when there is no holder or no binding.
        /// </summary>
        public static bool TryGetText(RibbonItem item, out string? ret)
        {
            BindingsRibbonItem bindings = item.Bindings;
            if (bindings is not null && bindings.TextBinding is not null)
            {
                ret = (string)GetValue(bindings, TextProperty, bindings.TextBinding);
                return true;
            }
            ret = null;
            return false;
        }
        
        /// <summary>
        /// A true result does not mean the source changed, because SetValue skips the write for
        /// OneWay and Default bindings.
        /// </summary>
        public static bool TrySetText(RibbonItem item, string? value)
        {
            BindingsRibbonItem bindings = item.Bindings;
            if (bindings is not null && bindings.TextBinding is not null)
            {
                SetValue(bindings, TextProperty, bindings.TextBinding, value);
                return true;
            }
            return false;
        }
        /// <summary>
        /// The fallback is a new Binding with the item as Source and path Text, so it reads the
        /// item's own Text; it is built on each call and never stored.
        /// </summary>
        public static BindingBase GetTextBinding(RibbonItem o)
        {
            BindingsRibbonItem bindings = o.Bindings;
            if (bindings is null || bindings.TextBinding is null)
            {

                Binding newBinding = new();
                newBinding.Source = o;
                newBinding.Path = new PropertyPath("Text");
                return newBinding;
            }
            return bindings.TextBinding;
        }
        /// <summary>
        /// Only stores the binding; it is attached on the next TryGetText or TrySetText.
        /// </summary>
        public static void SetTextBinding(RibbonItem item, BindingBase bind)
        {
            var bindings = item.Bindings;
            if (bindings is null)
            {
                bindings = item.CreateBindings();
            }
            bindings.TextBinding = bind;
        }
        public static bool HasTextBinding(RibbonItem item)
                    => item.Bindings is not null && item.Bindings.TextBinding is not null;

        #region IsVisible
        /// <summary>
        /// Follows the same pattern as Text: a stored binding, a property target, try accessors,
        /// and a binding getter and setter.
        /// </summary>
        BindingBase IsVisibleBinding { get; set; }
        public static readonly DependencyProperty IsVisibleProperty =
            DependencyProperty.Register("IsVisible", typeof(bool), typeof(BindingsRibbonItem), new PropertyMetadata(OnDependencyPropertyChanged));
        /// <summary>
        /// With no holder or no binding this returns false with value false, so only the return
        /// value tells this case apart from a bound false.
        /// </summary>
        public static bool TryGetIsVisible(RibbonItem o, out bool value)
        {
            BindingsRibbonItem bindings = o.Bindings;
            if (bindings is not null && bindings.IsVisibleBinding is not null)
            {
                value = (bool)GetValue(bindings, IsVisibleProperty, bindings.IsVisibleBinding);
                return true;
            }

            value = false;
            return false;
        }
        public static bool TrySetIsVisible(RibbonItem o, bool value)
        {
            BindingsRibbonItem bindings = o.Bindings;
            if (bindings is not null && bindings.IsVisibleBinding is not null)
            { 
                SetValue(bindings, IsVisibleProperty, bindings.IsVisibleBinding, value);
                return true;
            }
            return false;
        }
        /// <summary>
        /// The fallback binds to the item's own IsVisible.
        /// </summary>
        public static BindingBase GetIsVisibleBinding(RibbonItem o)
        {
            BindingsRibbonItem bindings = o.Bindings;
            if (bindings is null || bindings.IsVisibleBinding is null)
            {

                Binding newBinding = new();
                newBinding.Source = o;
                newBinding.Path = new PropertyPath("IsVisible");
                return newBinding;
            }
            return bindings.IsVisibleBinding;
        }
        /// <summary>
        /// Obtains a holder from CreateBindings when the item has none.
        /// </summary>
        public static void SetIsVisibleBinding(RibbonItem o, BindingBase bind)
        {
            var bindings = o.Bindings;
            if (bindings is null)
            {
                bindings = o.CreateBindings();
            }
            bindings.IsVisibleBinding = bind;
        }
        public static bool HasIsVisibleBinding(RibbonItem o)
        {
            var b = o.Bindings;
            return b is not null && b.IsVisibleBinding is not null;
        }
        #endregion
        #region IsEnabled
        BindingBase IsEnabledBinding { get; set; }
        public static readonly DependencyProperty IsEnabledProperty =
            DependencyProperty.Register("IsEnabled", typeof(bool), typeof(BindingsRibbonItem), new PropertyMetadata(OnDependencyPropertyChanged));
        /// <summary>
        /// A false return means no binding is stored, not that the item is disabled.
        /// </summary>
        public static bool TryGetIsEnabled(RibbonItem o, out bool value)
        {
            BindingsRibbonItem bindings = o.Bindings;
            if (bindings is not null && bindings.IsEnabledBinding is not null)
            {
                value = (bool)GetValue(bindings, IsEnabledProperty, bindings.IsEnabledBinding);
                return true;
            }
            value = false;
            return false;
        }
        public static bool TrySetIsEnabled(RibbonItem o, bool value)
        {
            BindingsRibbonItem bindings = o.Bindings;
            if (bindings is not null && bindings.IsEnabledBinding is not null)
            {
                SetValue(bindings, IsEnabledProperty, bindings.IsEnabledBinding, value);
                return true;
            }
            return false;
        }
        public static BindingBase GetIsEnabledBinding(RibbonItem o)
        {
            BindingsRibbonItem bindings = o.Bindings;
            if (bindings is null || bindings.IsEnabledBinding is null)
            {

                Binding newBinding = new();
                newBinding.Source = o;
                newBinding.Path = new PropertyPath("IsEnabled");
                return newBinding;
            }
            return bindings.IsEnabledBinding;
        }
        /// <summary>
        /// Replacing the binding here has no effect on a property that SetValue or GetValue has
        /// already bound.
        /// </summary>
        public static void SetIsEnabledBinding(RibbonItem o, BindingBase bind)
        {
            var bindings = o.Bindings;
            if (bindings is null)
            {
                bindings = o.CreateBindings();
            }
            bindings.IsEnabledBinding = bind;
        }
        public static bool HasIsEnabledBinding(RibbonItem o)
        {
            var b = o.Bindings;
            return b is not null && b.IsEnabledBinding is not null;
        }
        #endregion


        #region LargeImage
        /// <summary>
        /// ImageSource property; a missing binding gives null, as does a bound source that yields
        /// no image.
        /// </summary>
        BindingBase LargeImageBinding { get; set; }
        public static readonly DependencyProperty LargeImageProperty =
            DependencyProperty.Register("LargeImage", typeof(ImageSource), typeof(BindingsRibbonItem), new PropertyMetadata(OnDependencyPropertyChanged));
        public static bool TryGetLargeImage(RibbonItem o, out ImageSource? value)
        {
            BindingsRibbonItem bindings = o.Bindings;
            if (bindings is not null && bindings.LargeImageBinding is not null)
            {
                value = (ImageSource)GetValue(bindings, LargeImageProperty, bindings.LargeImageBinding);
                return true;
            }
            value = null;
            return false;
        }
        /// <summary>
        /// A null image is written like any other value when the mode allows it.
        /// </summary>
        public static bool TrySetLargeImage(RibbonItem o, ImageSource? value)
        {
            BindingsRibbonItem bindings = o.Bindings;
            if (bindings is not null && bindings.LargeImageBinding is not null)
            {
                SetValue(bindings, LargeImageProperty, bindings.LargeImageBinding, value);
                return true;
            }
            return false;
        }
        public static BindingBase GetLargeImageBinding(RibbonItem o)
        {
            BindingsRibbonItem bindings = o.Bindings;
            if (bindings is null || bindings.LargeImageBinding is null)
            {

                Binding newBinding = new();
                newBinding.Source = o;
                newBinding.Path = new PropertyPath("LargeImage");
                return newBinding;
            }
            return bindings.LargeImageBinding;
        }
        public static void SetLargeImageBinding(RibbonItem o, BindingBase bind)
        {
            var bindings = o.Bindings;
            if (bindings is null)
            {
                bindings = o.CreateBindings();
            }
            bindings.LargeImageBinding = bind;
        }
        public static bool HasLargeImageBinding(RibbonItem o)
        {
            var b = o.Bindings;
            return b is not null && b.LargeImageBinding is not null;
        }
        #endregion
        #region Image
        /// <summary>
        /// Kept apart from LargeImage, with no fallback between the two, unlike the list holder's
        /// template image getters.
        /// </summary>
        BindingBase ImageBinding { get; set; }
        public static readonly DependencyProperty ImageProperty =
            DependencyProperty.Register("Image", typeof(ImageSource), typeof(BindingsRibbonItem), new PropertyMetadata(OnDependencyPropertyChanged));
        public static bool TryGetImage(RibbonItem o, out ImageSource? value)
        {
            BindingsRibbonItem bindings = o.Bindings;
            if (bindings is not null && bindings.ImageBinding is not null)
            {
                value = (ImageSource)GetValue(bindings, ImageProperty, bindings.ImageBinding);
                return true;
            }
            value = null;
            return false;
        }
        public static bool TrySetImage(RibbonItem o, ImageSource? value)
        {
            BindingsRibbonItem bindings = o.Bindings;
            if (bindings is not null && bindings.ImageBinding is not null)
            {
                SetValue(bindings, ImageProperty, bindings.ImageBinding, value);
                return true;
            }
            return false;
        }
        /// <summary>
        /// The fallback binds to the item's own Image.
        /// </summary>
        public static BindingBase GetImageBinding(RibbonItem o)
        {
            BindingsRibbonItem bindings = o.Bindings;
            if (bindings is null || bindings.ImageBinding is null)
            {

                Binding newBinding = new();
                newBinding.Source = o;
                newBinding.Path = new PropertyPath("Image");
                return newBinding;
            }
            return bindings.ImageBinding;
        }
        public static void SetImageBinding(RibbonItem o, BindingBase bind)
        {
            var bindings = o.Bindings;
            if (bindings is null)
            {
                bindings = o.CreateBindings();
            }
            bindings.ImageBinding = bind;
        }
        public static bool HasImageBinding(RibbonItem o)
        {
            var b = o.Bindings;
            return b is not null && b.ImageBinding is not null;
        }
        #endregion
    }
}

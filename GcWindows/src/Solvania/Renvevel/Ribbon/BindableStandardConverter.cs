/*
 * Collects binding helpers for the ribbon. BindableStandardConverter wraps a StandardConverter and
 * exposes its SourceType and TargetType as dependency properties, and their callbacks copy each
 * new value into the inner converter. BindingSource holds one value, BindingValue, which may be
 * redirected through its HcBindings base; every change raises ValueChanged and PropertyChanged,
 * and a custom type descriptor exposes the value as an ExactValue property typed by the current
 * value. BooleanAndConverter ANDs several booleans, optionally returning a Visibility, and
 * ByteToDoubleConverter maps a byte to a double and clamps it back into 0 to 100.
 */
using System;
using System.Windows.Markup;
using System.Globalization;
using System.Windows.Data;
using System.Windows;

using Solvania.Renvevel.Windows.Data;
using Solvania.JalveTors.Ribbon;

namespace Solvania.Renvevel.Ribbon
{
    /// <summary>
    /// Deriving from DependencyObject lets SourceType and TargetType take bindings in markup.
    /// </summary>
    class BindableStandardConverter : DependencyObject, IValueConverter
    {
        public static readonly DependencyProperty SourceTypeProperty =
         DependencyProperty.Register("SourceType", typeof(System.Type), typeof(BindableStandardConverter),
            new PropertyMetadata(null, new PropertyChangedCallback(OnSourceTypeChanged)));

        public static readonly DependencyProperty TargetTypeProperty =
            DependencyProperty.Register("TargetType", typeof(System.Type), typeof(BindableStandardConverter),
            new PropertyMetadata(null, new PropertyChangedCallback(OnTargetTypeChanged)));

        /// <summary>
        /// Does the actual conversion; the property callbacks keep its SourceType and TargetType in
        /// step with the dependency properties.
        /// </summary>
        private StandardConverter _standardConverter = new StandardConverter();

        public System.Type SourceType
        {
            get { return (System.Type)GetValue(SourceTypeProperty); }
            set { SetValue(SourceTypeProperty, value); }
        }

        public System.Type TargetType
        {
            get { return (System.Type)GetValue(TargetTypeProperty); }
            set { SetValue(TargetTypeProperty, value); }
        }

        /// <summary>
        /// Callbacks fire only when the value changes, so the inner converter keeps whatever was
        /// last assigned, and a type set back to null is copied as null too.
        /// </summary>
        protected static void OnSourceTypeChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
             ((BindableStandardConverter) obj)._standardConverter.SourceType = (System.Type) e.NewValue;
        }

        protected static void OnTargetTypeChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
             ((BindableStandardConverter) obj)._standardConverter.TargetType = (System.Type)e.NewValue;
        }

        public object Convert(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
           
            // Conversion is handed to the inner converter first; if TargetType is set on it, that
            // type replaces the one the binding asked for when the result is judged.
            object convertedValue = _standardConverter.Convert(value, targetType, parameter, culture);

            if (null != _standardConverter.TargetType)
            {
                targetType = _standardConverter.TargetType;
            }

            // 转换后类型相同但与目标不符新的convertedValue，需要把binding设为DoNothing，以表明转换不成功
            if (null != value && null != convertedValue && value.GetType().Equals(convertedValue.GetType()) && !value.GetType().Equals(targetType))
            {
                return Binding.DoNothing;
            }
            return convertedValue;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            // Mirrors Convert in the other direction, with SourceType taking the place of
            // TargetType when deciding whether the converted-back value counts as a success.
            object convertedBackValue = _standardConverter.ConvertBack(value, targetType, parameter, culture);

            if (null != _standardConverter.SourceType)
            {
                targetType = _standardConverter.SourceType;
            }

            // 转换后类型相同但与目标不符新的convertedBackValue，需要把binding设为DoNothing，以表明转换不成功
            if (null != value && null != convertedBackValue && value.GetType().Equals(convertedBackValue.GetType()) && !value.GetType().Equals(targetType))
            {
                return Binding.DoNothing;
            }
            return convertedBackValue;
        }
    }

    /// <summary>
    /// The ContentProperty attribute lets XAML element content set BindingValue directly.
    /// </summary>
    [ContentProperty("BindingValue")]
    class BindingSource : HcBindings, IValue, System.ComponentModel.ICustomTypeDescriptor, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Holds per-property binding data for the HcBindings base; the entry under
        /// BindingValuePropertyName is what GetBindingValue and SetBindingValue receive.
        /// </summary>
        private HcBindingDatas _bindingDatas = new HcBindingDatas();
        public HcBindingDatas BindingDatas
        {
            get
            {
                return _bindingDatas;
            }
        }

        public static readonly string BindingValuePropertyName = "BindingValue";
        /// <summary>
        /// Registered with a change callback, so every change to the dependency property value
        /// reaches ValuePropertyChanged.
        /// </summary>
        public static readonly DependencyProperty BindingValueProperty =
            DependencyProperty.Register(BindingValuePropertyName, typeof(object), typeof(BindingSource), new FrameworkPropertyMetadata(PropertyChangedCallback));

        private static void PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            BindingSource bindingSource = d as BindingSource;
            if (bindingSource != null)
            {
                bindingSource.ValuePropertyChanged(e);
            }
        }

        public object BindingValue
        {
            get
            {
                object value;
                // When GetBindingValue reports success for the BindingValue entry, its value is
                // returned; otherwise the dependency property's own value is. The setter works the
                // same way, so a value taken by SetBindingValue never reaches SetValue, and this
                // path does not trigger the change callback.
                if (GetBindingValue(BindingValueProperty, this.BindingDatas[BindingValuePropertyName], out value))
                {
                    return value;
                }
                return GetValue(BindingValueProperty);
            }
            set
            {
                if (SetBindingValue(BindingValueProperty, this.BindingDatas[BindingValuePropertyName], value))
                {
                    return;
                }
                SetValue(BindingValueProperty, value);
            }
        }

        /// <summary>
        /// Value is the IValue view of BindingValue, and ExactValueDescriptor also reads and writes
        /// through it, so all three names share one store.
        /// </summary>
        public object Value
        {
            get
            {
                return BindingValue;
            }
            set
            {
                BindingValue = value;
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string name)
        {
            if (null != PropertyChanged)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
            }
        }

        public event DependencyPropertyChangedEventHandler ValueChanged;
        /// <summary>
        /// ValueChanged carries the old and new values; the PropertyChanged notifications that
        /// follow let bindings on Value, ExactValue and the other names listed here read them
        /// again.
        /// </summary>
        private void ValuePropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            if (null != ValueChanged)
            {
                ValueChanged(this, e);
            }
            OnPropertyChanged("Value");
            OnPropertyChanged("ExactValue");
            OnPropertyChanged("EqualTo");
            OnPropertyChanged("NotEqualTo");
            OnPropertyChanged("SelfValidFor");
            OnPropertyChanged("SelfValidForNot");
        }

        #region ICustomTypeDescriptor 成员

        /// <summary>
        /// Only GetProperties is supported; every other ICustomTypeDescriptor member throws
        /// NotSupportedException, so callers of this descriptor may only ask for properties.
        /// </summary>
        object System.ComponentModel.ICustomTypeDescriptor.GetPropertyOwner(System.ComponentModel.PropertyDescriptor pd)
        {
            throw new System.NotSupportedException();
        }

        System.ComponentModel.AttributeCollection System.ComponentModel.ICustomTypeDescriptor.GetAttributes()
        {
            throw new System.NotSupportedException();
        }

        string System.ComponentModel.ICustomTypeDescriptor.GetClassName()
        {
            throw new System.NotSupportedException();
        }

        string System.ComponentModel.ICustomTypeDescriptor.GetComponentName()
        {
            throw new System.NotSupportedException();
        }

        System.ComponentModel.TypeConverter System.ComponentModel.ICustomTypeDescriptor.GetConverter()
        {
            throw new System.NotSupportedException();
        }

        System.ComponentModel.EventDescriptor System.ComponentModel.ICustomTypeDescriptor.GetDefaultEvent()
        {
            throw new System.NotSupportedException();
        }

        System.ComponentModel.PropertyDescriptor System.ComponentModel.ICustomTypeDescriptor.GetDefaultProperty()
        {
            throw new System.NotSupportedException();
        }

        object System.ComponentModel.ICustomTypeDescriptor.GetEditor(System.Type editorBaseType)
        {
            throw new System.NotSupportedException();
        }

        System.ComponentModel.EventDescriptorCollection System.ComponentModel.ICustomTypeDescriptor.GetEvents(System.Attribute[] attributes)
        {
            throw new System.NotSupportedException();
        }

        System.ComponentModel.EventDescriptorCollection System.ComponentModel.ICustomTypeDescriptor.GetEvents()
        {
            throw new System.NotSupportedException();
        }

        System.ComponentModel.PropertyDescriptorCollection System.ComponentModel.ICustomTypeDescriptor.GetProperties()
        {
            // Both overloads ignore any attribute filter and return the same lazily created
            // collection.
            return this.Properties;
        }

        System.ComponentModel.PropertyDescriptorCollection System.ComponentModel.ICustomTypeDescriptor.GetProperties(System.Attribute[] attributes)
        {
            return this.Properties;
        }

        #endregion

        #region CustomPropertieCollection

        private CustomPropertieCollection _valueProperties;
        private CustomPropertieCollection Properties
        {
            get
            {
                // The collection is created on first use and then reused, so a descriptor that
                // Find adds to it stays there for later lookups.
                if (_valueProperties == null)
                {
                    _valueProperties = new CustomPropertieCollection(this);
                }
                return _valueProperties;
            }
        }

        private class CustomPropertieCollection : System.ComponentModel.PropertyDescriptorCollection
        {
            private BindingSource _bindingSource;
            public CustomPropertieCollection(BindingSource bindingSource)
                : base(null)
            {
                _bindingSource = bindingSource;
            }

            public override System.ComponentModel.PropertyDescriptor Find(string name, bool ignoreCase)
            {
                System.ComponentModel.PropertyDescriptor pd = base.Find(name, ignoreCase);
                // The name check is case-sensitive even when ignoreCase is true. The first
                // ExactValue lookup creates and stores a descriptor, and later lookups return the
                // stored one. If another descriptor holds that name, a fresh one is returned
                // without being stored. Other names go to the base lookup unchanged.
                if ("ExactValue".Equals(name))
                {
                    if (null == pd)
                    {
                        pd = new ExactValueDescriptor(_bindingSource);
                        this.Add(pd);
                    }
                    else if (!(pd is ExactValueDescriptor))
                    {
                        pd = new ExactValueDescriptor(_bindingSource);
                    }
                }
                return pd;
            }

            internal class ExactValueDescriptor : System.ComponentModel.PropertyDescriptor
            {
                private BindingSource _bindingSource;
                public ExactValueDescriptor(BindingSource bindingSource)
                    : base("ExactValue", null)
                {
                    _bindingSource = bindingSource;
                }

                /// <summary>
                /// The type follows the current value, so it can change between reads: a boxed int
                /// gives Int32, a string gives String, and null gives object.
                /// </summary>
                public override Type PropertyType
                {
                    get
                    {
                        var value = GetValue(_bindingSource);
                        if (null == value)
                        {
                            return typeof(object);
                        }
                        return value.GetType();
                    }
                }

                public override string Name
                {
                    get
                    {
                        return "ExactValue";
                    }
                }

                public override Type ComponentType
                {
                    get
                    {
                        return typeof(BindingSource);
                    }
                }

                public override bool CanResetValue(object component)
                {
                    return false;
                }

                public override void ResetValue(object component)
                {
                }

                public override object GetValue(object component)
                {
                    // Only the BindingSource that created this descriptor is accepted; for reads
                    // and writes alike, any other component throws NotSupportedException.
                    if (component.Equals(_bindingSource))
                    {
                        return _bindingSource.Value;
                    }
                    throw new System.NotSupportedException();
                }

                public override void SetValue(object component, object value)
                {
                    if (!component.Equals(_bindingSource))
                    {
                        throw new System.NotSupportedException();
                    }

                    _bindingSource.Value = value;
                }

                /// <summary>
                /// The descriptor always reports a value to serialize, never resets, and is
                /// writable.
                /// </summary>
                public override bool ShouldSerializeValue(object component)
                {
                    return true;
                }

                public override bool IsReadOnly
                {
                    get
                    {
                        return false;
                    }
                }

            }
        }

        #endregion CustomPropertieCollection
    }

    class BooleanAndConverter : IMultiValueConverter
    {
        /// <summary>
        /// When true, the results are Visibility.Collapsed and Visibility.Visible instead of false
        /// and true.
        /// </summary>
        public bool AsVisibility { get; set; }

        public object Convert(object[] values, System.Type targetType, object parameter, CultureInfo culture)
        {
            // The first value that is null, not a bool, or false ends the loop with false or
            // Collapsed. Example: [true, true] gives true and [true, "yes"] gives false, while an
            // empty array gives true.
            foreach (object value in values)
            {
                if (value == null || !(value is bool) || !(bool)value)
                {
                    if (AsVisibility)
                    {
                        return Visibility.Collapsed;
                    }
                    return false;
                }
            }

            if (AsVisibility)
            {
                return Visibility.Visible;
            }
            return true;
        }

        public object[] ConvertBack(object value, System.Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }
    }

	public class BothTrueSystemVariablesToIsEnableConverter : IMultiValueConverter
    {
        public object Convert(object[] value, System.Type targetType, object parameters, CultureInfo culture)
        {
            return null;
        }

        public object[] ConvertBack(object value, System.Type[] targetType, object parameters, CultureInfo culture)
        {
            return null;
        }
    }

    public class ByteToDoubleConverter : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                return System.Convert.ToDouble(value);
            }

            return null;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                // The value must be a boxed double, or the cast throws. It is clamped to 0..100,
                // and then Convert.ToByte rounds to the nearest integer, with halves going to the
                // even one: 150.2 gives 100, 42.5 gives 42, and 42.6 gives 43.
                double dTemp = (double)value;

                dTemp = System.Math.Max(0, dTemp);
                dTemp = System.Math.Min(100, dTemp);

                return System.Convert.ToByte(dTemp);
            }

            return null;
        }
    }
}

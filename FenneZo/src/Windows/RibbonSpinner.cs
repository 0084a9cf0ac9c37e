/*
 * Ribbon spinner item holding a value that may be null, an int, a double or another object,
 * stepped up or down within optional bounds. Public properties forward to a nested implementation
 * built in the constructor. It keeps fields, lets Value and Change be served by a binding, and on
 * each Value write parses strings with the invariant culture and clamps ints and doubles to
 * Minimum and Maximum. The outer class adds stepping through Spin, the current-culture text form
 * TextValue, and a ValueChanged event after each Value write, so a spin or text edit is clamped
 * twice, once on each side.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using ComponentModel = System.ComponentModel;

namespace Solvania.Windows
{
	[PublicApi]
	public class RibbonSpinner : RibbonItem, IResizableWidget
	{

            [PublicApi]
            public RibbonSpinner()
                : base()
            {
                // Builds the implementation first; every property below reads through Impl.
                InitImpl();
            }
            [HcUseOnly]
            internal override void InitImpl()
            {
                // Creates the implementation only once, so repeated calls keep the existing
                // values.
                if (_impl == null)
                {
                    _impl = new RibbonSpinnerImpl(this);
                    CheckImpl();
                }
            }
            [HcUseOnly]
            internal RibbonSpinnerImpl Impl
            {
                get
                {
                    // False for null too, so use before InitImpl ends in the ArgumentException.
                    if (_impl is RibbonSpinnerImpl impl)
                        return impl;
                    else
                        throw new ArgumentException("_impl is not RibbonSpinnerImpl!");
                }
            }       

            [ComponentModel.DefaultValue(null)]
            public object Value
            {
                get
                {
                    return Impl.Value;
                }
                set
                {
                    // OnValueChanged follows unconditionally, so ValueChanged fires on every
                    // write, even when the implementation found the value unchanged and stored
                    // nothing.
                    Impl.Value = value;
                    OnValueChanged();
                }
            }
 
            /// <summary>
            /// The public name strings declared in this class are reused unqualified by the nested
            /// implementation as BindingDatas keys and notification names.
            /// </summary>
            [PublicApi]
            public static readonly string ChangePropertyName = "Change";
            [PublicApi]
            [ComponentModel.DefaultValue(null)]
            public object Change
            {
                get
                {
                    return Impl.Change;
                }
                set
                {
                    Impl.Change = value;
                }
            }
            [PublicApi]
            public static readonly string IsEditablePropertyName = "IsEditable";
            [ComponentModel.DefaultValue(false)]
            [PublicApi]
            public bool IsEditable
            {
                get
                {
                    return Impl.IsEditable;
                }
                set
                {
                    Impl.IsEditable = value;
                }
            }
            [PublicApi]
            public static readonly string MaximumPropertyName = "Maximum";
            [PublicApi]
            public static readonly string MinimumPropertyName = "Minimum";
            /// <summary>
            /// Bounds are plain objects; the clamping helpers understand only null, int and double,
            /// and any other type makes them throw InvalidOperationException when a value is
            /// clamped.
            /// </summary>
            [ComponentModel.DefaultValue(null)]
            [PublicApi]
            public object Maximum
            {
                get
                {
                    return Impl.Maximum;
                }
                set
                {
                    Impl.Maximum = value;
                }
            }
            [ComponentModel.DefaultValue(null)]
            [PublicApi]
            public object Minimum
            {
                get
                {
                    return Impl.Minimum;
                }
                set
                {
                    Impl.Minimum = value;
                }
            }            
            [PublicApi]
            public static readonly string ResizableBoxWidthPropertyName = "ResizableBoxWidth";
            [InternalUseOnly]
            [ComponentModel.DefaultValue(double.NaN)]
            public double ResizableBoxWidth
            {
                get
                {
                    return Impl.ResizableBoxWidth;
                }
                set
                {
                    Impl.ResizableBoxWidth = value;
                }
            }
            [PublicApi]
            public static readonly string ValuePropertyName = "Value";
            [PublicApi]
            public event ComponentModel.PropertyChangedEventHandler ValueChanged;
            [InternalUseOnly]
            protected virtual void OnValueChanged()
            {
                // The event is raised before NotifyPropertyChanged, and both carry the name Value,
                // so ValueChanged handlers run before the general property-change path.
                ValueChanged?.Invoke(this, new ComponentModel.PropertyChangedEventArgs(ValuePropertyName));
                NotifyPropertyChanged(ValuePropertyName);
                return;
            }

            [InternalUseOnly]
            public BindingBase ValueBinding
            {
                get
                {
                    throw new Exception("NotImplementedYet");
                }
                set
                {
                    throw new Exception("NotImplementedYet");
                }
            }

            [InternalUseOnly]
            public BindingBase ChangeBinding
            {
                get
                {
                    throw new Exception("NotImplementedYet");
                }
                set
                {
                    throw new Exception("NotImplementedYet");
                }
            }

            /// <summary>The value as the spinner's text box shows and takes it.</summary>
            [PrivateUseOnly]
            public string TextValue
            {
                get
                {
                    // Reads Value through the possibly bound implementation and formats it with
                    // the user's current culture, so 1.5 shows as 1,5 under a culture that uses a
                    // comma for decimals.
                    return ConvertToString(Value, CultureInfo.CurrentCulture);
                }
                set
                {
                    // Parsing and clamping happen here with the current culture, then the Value
                    // setter clamps again in the implementation. With Minimum 0 and Maximum 10,
                    // the text 12 parses to int 12 and is stored as 10; the text abc parses to
                    // null, and ValidateValue returns the current Value, so nothing changes,
                    // though ValueChanged still fires.
                    Value = ValidateValue(ConvertFromString(value, CultureInfo.CurrentCulture));
                }
            }

            // The text follows the value.
            protected override void OnPropertyChanged(string propertyName)
            {
                base.OnPropertyChanged(propertyName);
                // Compared by content with the public ValuePropertyName, so only changes announced
                // as Value add the extra TextValue announcement; all others pass through the base
                // call alone.
                if (propertyName == ValuePropertyName)
                {
                    base.OnPropertyChanged(nameof(TextValue));
                }
            }

            /// <summary>
            /// Turns a bound or step value into an int: ints as they are, doubles rounded down, so
            /// 2.7 gives 2 and -2.3 gives -3; any other type throws.
            /// </summary>
            private static Int32 ToInt32(Object value)
            {
                if (value is int intValue)
                {
                    return intValue;
                }
                else if (value is double doubleValue)
                {
                    return (int)Math.Floor(doubleValue);
                }

                throw new InvalidOperationException("Unsupported operation: Implement RibbonSpinner.Spin override");
            }

            private Int32 SpinInt32(Int32 value, bool up)
            {
                // Steps by 1 unless Change is set; a double Change is floored, so with Change 2.9
                // and value 4, a step up gives 6 and a step down gives 2, each then clamped. The
                // variable is reused to hold the stepped result.
                Int32 change = 1;
                if (Change is not null)
                {
                    change = ToInt32(Change);
                }
                change = up ? value + change : value - change;
                return ValidateInt32(change);

            }

            private Int32 ValidateInt32(Int32 value)
            {
                // Missing bounds fall back to the full int range, so a spinner with neither
                // Minimum nor Maximum never clamps. Double bounds are floored first: Maximum 9.9
                // clamps to 9, and Minimum -0.5 to -1.
                Int32 max = Int32.MaxValue;
                if (Maximum is not null)
                {
                    max = ToInt32(Maximum);
                }
                Int32 min = Int32.MinValue;
                if (Minimum is not null)
                {
                    min = ToInt32(Minimum);
                }
                // Checked on every clamp, not when the bounds are set, so Minimum 5 with Maximum 3
                // is accepted by the setters and only throws once a value is validated or spun.
                if (min >  max)
                {
                    throw new InvalidOperationException("Spinner control requires Maximum ≥ Minimum constraint");
                }
                Int32 ret = value;
                // Values equal to a bound are kept; only values strictly outside are replaced.
                if (value < min)
                {
                    ret = min;
                }
                else if (value > max)
                {
                    ret = max;
                } 
                return ret;
            }
            private static Double ToDouble(Object value)
            {
                if (value is int intValue)
                {
                    return (Double)intValue;
                }
                else if (value is Double doubleValue)
                {
                    return doubleValue;
                }
                throw new InvalidOperationException("Unsupported operation: Implement RibbonSpinner.Spin override");
            }           

            private Double ValidateDouble(Double value)
            {
                // Double.MaxValue and Double.MinValue stand for a missing bound. A NaN value fails
                // both comparisons below and passes through unclamped.
                Double max = Double.MaxValue;
                if (Maximum is not null)
                {
                    max = ToDouble(Maximum);
                }
                Double min = Double.MinValue;
                if (Minimum is not null)
                {
                    min = ToDouble(Minimum);
                }

                if (min > max)
                {
                    throw new InvalidOperationException("Spinner control requires Maximum ≥ Minimum constraint");
                }

                Double ret = value;
                if (value < min)
                {
                    ret = min;
                }
                else if (value > max)
                {
                    ret = max;
                }
                return ret;
            }

            private Double SpinDouble(Double value, bool up)
            {
                // Same step rule as the int path, but Change is used unfloored: value 1.5 with
                // Change 0.25 steps up to 1.75.
                Double change = 1.0;
                if (Change is not null)
                {
                    change = ToDouble(Change);
                }
                change = up ? value + change : value - change;
                return ValidateDouble(change);

            }

            /// <summary>
            /// The int test comes first, so an int stays an int and a double stays a double after
            /// spinning; null spins to null, and any other type throws, so other value types are
            /// handled only by an override.
            /// </summary>
            protected virtual Object? Spin(Object? value, bool up)
            {
                if (value is not null)
                {
                    if (value is int intValue)
                    {
                        return SpinInt32((Int32)intValue, up);
                    }
                    else if (value is double doubleValue)
                    {
                        return SpinDouble(doubleValue, up);
                    }
                    throw new InvalidOperationException("Implement RibbonSpinner.Spin override for custom value handling");
                }

                return null;
            }

            internal void Spin(bool up)
            {
                // Writes through the Value setter, so the result is clamped a second time in the
                // implementation, and ValueChanged fires even when the spin leaves the value where
                // it was, for example at Maximum.
                Value = Spin(Value, up);
                return;
            }

            [PublicApi]
            public override void CopyFrom(RibbonItem source)
            {
                base.CopyFrom(source);
                return;
            }
            // Text of a value: empty for none, a double with up to eight significant digits.
            protected virtual string? ConvertToString(object value, CultureInfo info)
            {
                // With the G8 format, one third shows as 0.33333333 under the invariant culture,
                // and 123456789.0 as 1.2345679E+08.
                if (value is Double doubleValue)
                {
                    return doubleValue.ToString("G8", info);
                }
                return value?.ToString() ?? String.Empty;
            }
            // Value of a text: an integer if it reads as one, else a double; empty text keeps the
            // current value and text that reads as neither gives null.
            protected virtual object? ConvertFromString(string source, CultureInfo info)
            {
                if (String.IsNullOrEmpty(source))
                {
                    // Empty text returns the current Value, which ValidateValue then clamps again,
                    // so setting TextValue to empty text keeps the value.
                    return Value;
                }
                // NumberStyles.Integer rejects group separators and decimal points, so under an
                // English culture 1,000 fails here and falls through to the double parse, which
                // accepts it as 1000.0, while 42 stays an int.
                if (Int32.TryParse(source, NumberStyles.Integer, info, out Int32 intValue))
                {
                    return intValue;
                }
                if (Double.TryParse(source, NumberStyles.Number, info, out Double doubleValue))
                {
                    return doubleValue;
                }
                return null;
            }
            // A number is kept within Minimum and Maximum; null keeps the current value.
            protected virtual object? ValidateValue(object? value)
            {
                if (value is int intValue)
                {
                    return ValidateInt32(intValue);
                }
                if (value is double doubleValue)
                {
                    return ValidateDouble(doubleValue);
                }
                // Other non-null types, such as a decimal or a string, pass through unchanged
                // here.
                return value ?? Value;
            }

            [HcUseOnly]
            internal class RibbonSpinnerImpl : RibbonItemImpl
            {
                public RibbonSpinnerImpl(RibbonItem item) : base(item)
                {
                    ShowImage = false;
                }
 
                /// <summary>
                /// All four start null, which the outer helpers read as no value, a step of 1 and
                /// no bounds.
                /// </summary>
                private Object? _value = null;
 
                private Object? _change = null;

                private Object? _maximum = null;

                private Object? _minimum = null;

                private bool _isEditable = false;

                private double _resizableBoxWidth = Double.NaN;

                /// <summary>
                /// After the base copy, all six spinner fields are taken from another spinner
                /// implementation; other types get only the base copy. Fields are written directly,
                /// so neither clamping nor notifications run.
                /// </summary>
                public override void CopyFrom(RibbonItemImpl impl)
                {
                    base.CopyFrom(impl);

                    if (impl is RibbonSpinnerImpl)
                    {
                        RibbonSpinnerImpl spinnerImpl = (RibbonSpinnerImpl)impl;
                        _value = spinnerImpl._value;
                        _change = spinnerImpl._change;
                        _maximum = spinnerImpl._maximum;
                        _minimum = spinnerImpl._minimum;
                        _isEditable = spinnerImpl._isEditable;
                        _resizableBoxWidth = spinnerImpl._resizableBoxWidth;
                    }
                    return;
                }

                /// <summary>
                /// Names of the dependency properties that carry bound Value and Change; the change
                /// handler below reports them under the public names instead.
                /// </summary>
                public static readonly string ValueIndirectPropertyName = "ValueIndirect";
                public static readonly string ChangeIndirectPropertyName = "ChangeIndirect";

                public static readonly DependencyProperty ValueIndirectProperty =
                    DependencyProperty.Register(ValueIndirectPropertyName,
                        typeof(Object), typeof(RibbonSpinnerImpl),
                        new PropertyMetadata(null, OnDependencyPropertyChanged));

                public static readonly DependencyProperty ChangeIndirectProperty =
                    DependencyProperty.Register(ChangeIndirectPropertyName,
                        typeof(Object), typeof(RibbonSpinnerImpl),
                        new PropertyMetadata(null, OnDependencyPropertyChanged));

                protected override void OnDependencyPropertyChanged(DependencyPropertyChangedEventArgs e)
                {
                    // Only Value and Change can come from a binding; Maximum, Minimum, IsEditable
                    // and ResizableBoxWidth exist only as fields.
                    if (e.Property == ValueIndirectProperty)
                    {
                        NotifyRibbonItemPropertyChanged(ValuePropertyName);
                    }
                    else if (e.Property == ChangeIndirectProperty)
                    {
                        NotifyRibbonItemPropertyChanged(ChangePropertyName);
                    }
                    else
                    {
                        base.OnDependencyPropertyChanged(e);
                    }
                    return;
                }

                public Object? Value
                {
                    get
                    {
                        // A successful binding lookup wins over _value and is returned without a
                        // cast, so any object type may come back.
                        if (GetBindingValue(ValueIndirectProperty, BindingDatas[ValuePropertyName], out object? value))
                        {
                            return value;
                        }
                        return _value;
                    }
                    set
                    {
                        // Coercion runs before the binding sees the value, so both the bound
                        // source and the field receive the parsed and clamped result.
                        var v = CoerceValue(value);
                        if (!SetBindingValue(ValueIndirectProperty, BindingDatas[ValuePropertyName], v))
                        {
                            // Objects compare by reference: two separately boxed 5s are different,
                            // so this early return mainly fires when coercion handed back the very
                            // object already stored, as when null input falls back to the current
                            // stored value.
                            if (_value == v)
                                return;
                            _value = v;
                        }
                        // Reached both after a field change and after SetBindingValue took the
                        // value, so a write through the binding is announced here too.
                        NotifyRibbonItemPropertyChanged(ValuePropertyName);
                        return;
                    }
                }
                public Object? Change
                {
                    get
                    {
                        if (GetBindingValue(ChangeIndirectProperty, BindingDatas[ChangePropertyName], out object? value))
                        {
                            return value;
                        }
                        return _change;
                    }
                    set
                    {
                        // Change is not coerced; a string or other type is stored and only fails
                        // later when a step converts it.
                        if (!SetBindingValue(ChangeIndirectProperty, BindingDatas[ChangePropertyName], value))
                        {
                            if (_change != value)
                            {
                                _change = value;
                                NotifyRibbonItemPropertyChanged(ChangePropertyName);
                            }
                        }
                    }
                }
                public object? Maximum
                {
                    get
                    {
                        return _maximum;
                    }
                    set
                    {
                        // Reference comparison again: setting Maximum to a freshly boxed 10 when
                        // it already holds 10 still notifies. The current Value is not clamped
                        // again when a bound moves.
                        if (_maximum != value)
                        {
                            _maximum = value;
                            NotifyRibbonItemPropertyChanged(MaximumPropertyName);
                        }
                    }
                }
 
                public object? Minimum
                {
                    get
                    {
                        return _minimum;
                    }
                    set
                    {
                        if (_minimum != value)
                        {
                            _minimum = value;
                            NotifyRibbonItemPropertyChanged(MinimumPropertyName);
                        }
                    }
                }
 
                public bool IsEditable
                {
                    get
                    {
                        return _isEditable;
                    }
                    set
                    {
                        if (_isEditable != value)
                        {
                            _isEditable = value;
                            NotifyRibbonItemPropertyChanged(IsEditablePropertyName);
                        }
                    }
                }

                public Double ResizableBoxWidth
                {
                    get
                    {
                        return _resizableBoxWidth;
                    }
                    set
                    {
                        // NaN never equals itself, so writing NaN while the width is already NaN
                        // still counts as a change and repeats all three steps below.
                        if (_resizableBoxWidth != value)
                        {
                            _resizableBoxWidth = value;
                            NotifyRibbonItemPropertyChanged(RibbonSpinner.ResizableBoxWidthPropertyName);
                            // Any change of box width also resets the item's Width to NaN and sets
                            // ResizeStyle to NoResize, after announcing the new width.
                            Width = Double.NaN;
                            ResizeStyle = RibbonItemResizeStyles.NoResize;
                        }
                    }
                }

                private Object? CoerceValue(object? value)
                {
                    // Only strings are parsed here, and with the invariant culture, so 1.5 becomes
                    // the double 1.5 whatever the user's culture; numbers and other objects go
                    // straight to ValidateValue.
                    object? objectValue = ConvertObjOfCultureInfo(value, CultureInfo.InvariantCulture);
                    return ValidateValue(objectValue);
                }

                /// <summary>
                /// Clamps with this object's own fields, using the same rules as the outer
                /// ValidateDouble, with missing bounds widened to the full double range.
                /// </summary>
                private double GetLimitDouble(Double value)
                {
                    //ValidateMinMax
                    Double max = Double.MaxValue;
                    if (Maximum is not null)
                    {
                        max = ObjectToDouble(Maximum);
                    }
                    Double min = Double.MinValue;
                    if (Minimum is not null)
                    {
                        min = ObjectToDouble(Minimum);
                    }
 
                    if (min > max)
                    {
                        throw new InvalidOperationException("Spinner control requires Maximum ≥ Minimum constraint");
                    }

                    Double ret = value;
                    if (value < min)
                    {
                        ret = min;
                    }
                    else if (value > max)
                    {
                        ret = max;
                    }
                    return ret;
                }
                /// <summary>
                /// Int counterpart: bounds are floored to int, the full int range is used when a
                /// bound is missing, and the same throw follows when Minimum exceeds Maximum.
                /// </summary>
                private int GetLimitIntValue(Int32 value)
                {
                    Int32 max = Int32.MaxValue;
                    if (Maximum is not null)
                    {
                        max = ObjectToInt(Maximum);
                    }
                    Int32 min = Int32.MinValue;
                    if (Minimum is not null)
                    {
                        min = ObjectToInt(Minimum);
                    }
                    if (min > max)
                    {
                        throw new InvalidOperationException("Spinner control requires Maximum ≥ Minimum constraint");
                    }
                    Int32 ret = value;
                    if (value < min)
                    {
                        ret = min;
                    }
                    else if (value > max)
                    {
                        ret = max;
                    }
                    return ret;
                }
 
               private static int ObjectToInt(Object value)
                {
                    if (value is int intValue)
                    {
                        return intValue;
                    }
                    else if (value is double doubleValue)
                    {
                        return (int)Math.Floor(doubleValue);
                    }
                    throw new InvalidOperationException("Unsupported operation: Implement RibbonSpinner.Spin override");
                }
 
               private static Double ObjectToDouble(Object value)
               {
                    if (value is int intValue)
                    {
                        return (Double)intValue;
                    }
                    else if (value is Double doubleValue)
                    {
                        return doubleValue;
                    }
                    throw new InvalidOperationException("Unsupported operation: Implement RibbonSpinner.Spin override");
               }

                private object? ConvertObjOfCultureInfo(object? value, CultureInfo info)
                {
                    if (value is string stringValue)
                    {
                        return ConvertFromString(stringValue, info);
                    }
                    return value;
                }

                protected virtual string? ConvertToString(object? value, CultureInfo info)
                {
                    if (value is null)
                    {
                        return String.Empty;
                    }
                    if (value is Double doubleValue)
                    {
                        return doubleValue.ToString("G8", info);
                    }
                    return value.ToString();
                }
                /// <summary>
                /// Same parsing as the outer ConvertFromString, but an empty string yields this
                /// implementation's Value, which may come from a binding.
                /// </summary>
                protected virtual object? ConvertFromString(string source, CultureInfo info)
                {
                    if (String.IsNullOrEmpty(source))
                    {
                        return this.Value;
                    }
                    if (Int32.TryParse(source, NumberStyles.Integer, info, out Int32 result))
                    {
                        return result;
                    }

                    if (Double.TryParse(source, NumberStyles.Number, info, out Double resultDouble))
                    {
                        return resultDouble;
                    }
                    return null;
                }
                /// <summary>
                /// Null is replaced by this.Value before any check, and that current value is
                /// returned unclamped. A double is clamped with double bounds, so Maximum 9.9 stays
                /// 9.9 here, while an int is clamped to 9.
                /// </summary>
                protected virtual object? ValidateValue(object? objValue)
                {
                    if (objValue is int v1)
                    {
                        return GetLimitIntValue(ObjectToInt(objValue));
                    }
                    else if (objValue is Double v2)
                    {
                        return GetLimitDouble(ObjectToDouble(objValue));
                    }
                    else if(objValue is null)
                    {
                        return this.Value;
                    }
                    return objValue;
                }
            }
 
    }
}

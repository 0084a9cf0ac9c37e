/*
 * Ribbon slider item whose public properties hold no state of their own: the constructor creates a
 * nested implementation object once, and every working getter and setter forwards to it through
 * Impl. The implementation keeps each setting in a private field. Value, Minimum, Maximum and the
 * text-box text can instead be served by a binding through GetBindingValue and SetBindingValue,
 * and the field is used only when those report false. Each change the implementation records is
 * announced through NotifyRibbonItemPropertyChanged under the outer class's public property name,
 * and changes arriving on the Indirect dependency properties are renamed to those same names.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;
using ComponentModel = System.ComponentModel;

namespace Solvania.Windows
{
    [PublicApi]
       public class RibbonSlider : RibbonItem
       {
            /// <summary>
            /// These names are shared by the outer class and the nested implementation: they are
            /// the keys looked up in BindingDatas and the names passed to
            /// NotifyRibbonItemPropertyChanged, so changing one string changes both the binding
            /// lookup and the name listeners see.
            /// </summary>
            [HcUseOnly]
            internal static readonly string ValuePropertyName = "Value";
            [HcUseOnly]
            internal static readonly string MinimumPropertyName = "Minimum";
            [HcUseOnly]
            internal static readonly string MaximumPropertyName = "Maximum";
            /// <summary>
            /// The text name is the public TextBox1Text rather than the internal TextBoxText, so
            /// text changes are announced under the name that outside code uses.
            /// </summary>
            [HcUseOnly]
            internal static readonly string TextBoxTextPropertyName = "TextBox1Text";

            [PublicApi]
            public RibbonSlider() : base()
            {
                 // Builds the implementation before any property can be touched; every working
                 // property below reads through Impl and would throw without it.
                 InitImpl();
            }

            [HcUseOnly]
            internal override void InitImpl()
            {
                // Creates the implementation only when none exists, so a second call keeps the
                // current object and the values it already holds.
                if (_impl == null)
                {
                    _impl = new RibbonSliderImpl(this);
                    CheckImpl();
                }
            }

            [HcUseOnly]
            internal RibbonSliderImpl Impl
            {
                get
                {
                    // The type pattern is false for null as well as for another implementation
                    // type, so reaching here before InitImpl has run also ends in the
                    // ArgumentException.
                    if (_impl is RibbonSliderImpl impl)
                        return impl;
                    else
                        throw new ArgumentException("_impl is not RibbonSliderImpl!");
                }
            }
 
            //Defaullt: 0
            [ComponentModel.DefaultValue(0.0)]  
            [PublicApi]
            public double Value
            {
                get
                {
                    return Impl.Value;
                }
                set
                {
                    // There is no change check at this level: the nested setter decides whether to
                    // bind, store or notify.
                    Impl.Value = value;
                }
            }

            //Defaullt: 0
            [ComponentModel.DefaultValue(0.0)]  
            [PublicApi]
            public double Minimum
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

            //Defaullt: 0
            [ComponentModel.DefaultValue(0.0)]  
            [PublicApi]
            public double Maximum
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
 
            //Defaullt: True
            [ComponentModel.DefaultValue(true)]  
            [PublicApi]
            public bool IsSnapToTickEnabled
            {
                get
                {
                    return Impl.IsSnapToTickEnabled;
                }
                set
                {
                    Impl.IsSnapToTickEnabled = value;
                }
            }
 
            [ComponentModel.DefaultValue(TickPlacement.None)]  
            [PublicApi]
            public TickPlacement TickPlacement
            {
                get
                {
                    return Impl.TickPlacement;
                }
                set
                {
                    Impl.TickPlacement = value;
                }
            }
 
            //Defaullt: Empty
            [ComponentModel.DefaultValue(null)]  
            [PublicApi]
            public DoubleCollection Ticks
            {
                get
                {
                    // The collection is handed out as is, so adding numbers to it changes the
                    // slider's ticks without any change notification, since the setter is never
                    // called.
                    return Impl.Ticks;
                }
                set
                {
                    Impl.Ticks = value;
                }
            }
            [ComponentModel.DefaultValue(Visibility.Collapsed)]  
            [InternalUseOnly]
            internal Visibility TextBoxVisibility
            {
                get
                {
                    return Impl.TextBoxVisibility;
                }
                set
                {
                    // Like the other internal text-box settings, this goes straight to an
                    // implementation field with no binding path.
                    Impl.TextBoxVisibility = value;
                }
            }

            [ComponentModel.DefaultValue(true)]  
            [InternalUseOnly]
            internal bool TextBoxEditable
            {
                get
                {
                    return Impl.TextBoxEditable;
                }
                set
                {
                    Impl.TextBoxEditable = value;
                }
            }

            //Defaullt: 27
            [ComponentModel.DefaultValue(27.0)]  
            [InternalUseOnly]
            internal double TextBoxWidth
            {
                get
                {
                    return Impl.TextBoxWidth;
                }
                set
                {
                    Impl.TextBoxWidth = value;
                }
            }

            //Defaullt: Empty
            [ComponentModel.DefaultValue(null)]  
            [InternalUseOnly]
            internal string TextBoxText
            {
                get
                {
                    return Impl.TextBoxText;
                }
                set
                {
                    Impl.TextBoxText = value;
                }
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
            public BindingBase MinimumBinding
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
            public BindingBase MaximumBinding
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

            [ComponentModel.DefaultValue(Visibility.Collapsed)]  
            [PublicApi]
            public Visibility TextBox1Visibility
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

            [ComponentModel.DefaultValue(false)]  
            [PublicApi]
            public bool TextBox1Editable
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

            //Defaullt: 27
            [ComponentModel.DefaultValue(27.0)]  
            [PublicApi]
            public double TextBox1Width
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

            //Defaullt: Empty
            [ComponentModel.DefaultValue(null)]  
            [PublicApi]
            public string TextBox1Text
            {
                get
                {
                    // TextBox1Text is a second name for the internal TextBoxText, so both read and
                    // write the same field or binding in the implementation.
                    return TextBoxText;
                }
                set
                {
                    TextBoxText = value;
                }
            }

            [InternalUseOnly]
            public BindingBase TextBox1TextBinding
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

            [PublicApi]
            public override void CopyFrom(RibbonItem source)
            {
                base.CopyFrom(source);
                return;
            }
            [HcUseOnly]
            internal class RibbonSliderImpl : RibbonItemImpl
            {
                /// <summary>
                /// Starts with the values given at the field declarations; Value, Minimum and
                /// Maximum are all 0 until set, so a fresh slider has a range of zero width.
                /// </summary>
                public RibbonSliderImpl(RibbonItem item) : base(item)
                {
                }

                //Defaullt: 0
                private double _value = 0;

                //Defaullt: 0
                private double _minimum = 0;
                
                //Defaullt: 0
                private double _maximum = 0;
                
                //Defaullt: True
                private bool _isSnapToTickEnabled = true;
                
                private TickPlacement _tickPlacement = TickPlacement.None;
                
                //Defaullt: Empty
                private DoubleCollection? _ticks = null;
                
                private Visibility _textBoxVisibility = Visibility.Collapsed;
                
                private bool _textBoxEditable = false;
                
                //Defaullt: 27
                private double _textBoxWidth = 27;
                
                //Defaullt: Empty
                String? _textBoxText = null;

                /// <summary>
                /// Copies every slider field from another slider implementation after the base
                /// copy; any other implementation type gets only the base copy. The copy writes
                /// fields directly, so no change notification is raised for the copied values, and
                /// the Ticks collection is shared by reference, so later edits to its contents show
                /// in both sliders.
                /// </summary>
                public override void CopyFrom(RibbonItemImpl impl)
                {
                    base.CopyFrom(impl);

                    if (impl is RibbonSliderImpl)
                    {
                        // The explicit cast cannot fail because the is test above has already
                        // checked the type.
                        RibbonSliderImpl sliderImpl = (RibbonSliderImpl)impl;
                        _value = sliderImpl._value;
                        _minimum = sliderImpl._minimum;
                        _maximum = sliderImpl._maximum;
                        _isSnapToTickEnabled = sliderImpl._isSnapToTickEnabled;
                        _tickPlacement = sliderImpl._tickPlacement;
                        _ticks = sliderImpl._ticks;
                        _textBoxText = sliderImpl._textBoxText;
                        _textBoxVisibility = sliderImpl._textBoxVisibility;
                        _textBoxEditable = sliderImpl._textBoxEditable;
                        _textBoxWidth = sliderImpl._textBoxWidth;
                    }
                    return;
                }

                /// <summary>
                /// Names of the dependency properties that carry bound values; they differ from the
                /// public names, and the change handler below translates them.
                /// </summary>
                public static readonly string ValueIndirectPropertyName = "ValueIndirect";
                public static readonly string MinimumIndirectPropertyName = "MinimumIndirect";
                public static readonly string MaximumIndirectPropertyName = "MaximumIndirect";
                public static readonly string TextBoxTextIndirectPropertyName = "TextBoxTextIndirect";

                /// <summary>
                /// Each Indirect property starts at the same default as its field (0.0, or null for
                /// the text) and uses the same change callback.
                /// </summary>
                public static readonly DependencyProperty ValueIndirectProperty =
                    DependencyProperty.Register(ValueIndirectPropertyName,
                        typeof(double), typeof(RibbonSliderImpl),
                        new PropertyMetadata(0.0, OnDependencyPropertyChanged));

                public static readonly DependencyProperty MinimumIndirectProperty =
                    DependencyProperty.Register(MinimumIndirectPropertyName,
                        typeof(double), typeof(RibbonSliderImpl),
                        new PropertyMetadata(0.0, OnDependencyPropertyChanged));

                public static readonly DependencyProperty MaximumIndirectProperty =
                    DependencyProperty.Register(MaximumIndirectPropertyName,
                        typeof(double), typeof(RibbonSliderImpl),
                        new PropertyMetadata(0.0, OnDependencyPropertyChanged));

                public static readonly DependencyProperty TextBoxTextIndirectProperty =
                    DependencyProperty.Register(TextBoxTextIndirectPropertyName,
                        typeof(String), typeof(RibbonSliderImpl),
                        new PropertyMetadata(null, OnDependencyPropertyChanged));

                /// <summary>
                /// Maps a change on an Indirect property to a notification under the matching
                /// public name, so for example a change on ValueIndirect is announced as Value.
                /// </summary>
                protected override void OnDependencyPropertyChanged(DependencyPropertyChangedEventArgs e)
                {
                    if (e.Property == ValueIndirectProperty)
                    {
                        NotifyRibbonItemPropertyChanged(ValuePropertyName);
                    }
                    else if (e.Property == MaximumIndirectProperty)
                    {
                        NotifyRibbonItemPropertyChanged(MaximumPropertyName);
                    }
                    else if (e.Property == MinimumIndirectProperty)
                    {
                        NotifyRibbonItemPropertyChanged(MinimumPropertyName);
                    }
                    else if (e.Property == TextBoxTextIndirectProperty)
                    {
                        // Text changes from the binding side carry the TextBox1Text name, matching
                        // the setter path below.
                        NotifyRibbonItemPropertyChanged(TextBoxTextPropertyName);
                    }
                    else
                    {
                        // Properties not handled here still reach the base handler; without this
                        // branch, changes on base-class dependency properties would go unreported.
                        base.OnDependencyPropertyChanged(e);
                    }
                    return;
                }

                public double Value
                {
                    get
                    {
                        // When the binding lookup succeeds, its result wins over _value; the
                        // unboxing cast then needs a boxed double, so a bound int or string would
                        // throw InvalidCastException.
                        if (GetBindingValue(ValueIndirectProperty, BindingDatas[ValuePropertyName], out object value))
                        {
                            return (double)value;
                        }
                        // Without a binding result the stored field is returned, which is 0 until
                        // a setter or CopyFrom writes it.
                        return _value;
                    }
                    set
                    {
                        // SetBindingValue returning true means the binding took the value, so
                        // neither the field nor a notification is touched here; otherwise the
                        // field is stored and announced only on a real change.
                        if (!SetBindingValue(ValueIndirectProperty, BindingDatas[ValuePropertyName], value))
                        {
                            // With doubles, NaN never equals itself, so assigning NaN again still
                            // counts as a change and notifies each time; 0.0 and -0.0 compare
                            // equal, so switching between them is silent.
                            if (_value != value)
                            {
                                _value = value;
                                // Notifies only after the field is written, so a handler that
                                // reads Value back sees the new number.
                                NotifyRibbonItemPropertyChanged(ValuePropertyName);
                            }
                        }
                    }
                }

                public double Minimum
                {
                    get
                    {
                        // Same binding-first rule as Value: a successful lookup must yield a boxed
                        // double.
                        if (GetBindingValue(MinimumIndirectProperty, BindingDatas[MinimumPropertyName], out object value))
                        {
                            return (double)value;
                        }
                        return _minimum;
                    }
                    set
                    {
                        // Minimum is stored without any check against Maximum or Value, so a range
                        // such as Minimum 5 with Maximum 0 is kept as given.
                        if (!SetBindingValue(MinimumIndirectProperty, BindingDatas[MinimumPropertyName], value))
                        {
                            if (_minimum != value)
                            {
                                _minimum = value;
                                NotifyRibbonItemPropertyChanged(MinimumPropertyName);
                            }
                        }
                    }
                }

                public double Maximum
                {
                    get
                    {
                        // Mirrors Minimum: binding first, field otherwise.
                        if (GetBindingValue(MaximumIndirectProperty, BindingDatas[MaximumPropertyName], out object value))
                        {
                            return (double)value;
                        }
                        return _maximum;
                    }
                    set
                    {
                        // Stored and announced only when the field really changes, with no check
                        // against Minimum.
                        if (!SetBindingValue(MaximumIndirectProperty, BindingDatas[MaximumPropertyName], value))
                        {
                            if (_maximum != value)
                            {
                                _maximum = value;
                                NotifyRibbonItemPropertyChanged(MaximumPropertyName);
                            }
                        }
                    }
                }

                //Defaullt: True
                public bool IsSnapToTickEnabled
                {
                    // Properties from here down to TextBoxText have no binding path: they live
                    // only in their fields and notify under nameof, which gives the same names as
                    // the outer class's properties.
                    get
                    {
                        return _isSnapToTickEnabled;
                    }
                    set
                    {
                        if (_isSnapToTickEnabled != value)
                        {
                            _isSnapToTickEnabled = value;
                            NotifyRibbonItemPropertyChanged(nameof(IsSnapToTickEnabled));
                        }
                    }
                }

                public TickPlacement TickPlacement
                {
                    get
                    {
                        return _tickPlacement;
                    }
                    set
                    {
                        if (_tickPlacement != value)
                        {
                            _tickPlacement = value;
                            NotifyRibbonItemPropertyChanged(nameof(TickPlacement));
                        }
                    }
                }

                //Defaullt: Empty
                public DoubleCollection? Ticks
                {
                    get
                    {
                        return _ticks;
                    }
                    set
                    {
                        // DoubleCollection is compared by reference, so a new collection holding
                        // the same numbers still counts as a change, while null to null does not.
                        if (_ticks != value)
                        {
                            _ticks = value;
                            NotifyRibbonItemPropertyChanged(nameof(Ticks));
                        }
                    }
                }

                public Visibility TextBoxVisibility
                {
                    get
                    {
                        return _textBoxVisibility;
                    }
                    set
                    {
                        if (_textBoxVisibility != value)
                        {
                            _textBoxVisibility = value;
                            NotifyRibbonItemPropertyChanged(nameof(TextBoxVisibility));
                        }
                    }
                }

                public bool TextBoxEditable
                {
                    get
                    {
                        return _textBoxEditable;
                    }
                    set
                    {
                        if (_textBoxEditable != value)
                        {
                            _textBoxEditable = value;
                            NotifyRibbonItemPropertyChanged(nameof(TextBoxEditable));
                        }
                    }
                }

                //Defaullt: 27
                public double TextBoxWidth
                {
                    get
                    {
                        return _textBoxWidth;
                    }
                    set
                    {
                        // Any double is stored as given, including 0, negatives and NaN; for NaN
                        // the inequality test is always true, so each NaN assignment notifies
                        // again.
                        if (_textBoxWidth != value)
                        {
                            _textBoxWidth = value;
                            NotifyRibbonItemPropertyChanged(nameof(TextBoxWidth));
                        }
                    }
                }

                //Defaullt: Empty
                public String? TextBoxText
                {
                    get
                    {
                        // A bound text may be null; the cast to a nullable string accepts null but
                        // throws for a non-string object.
                        if (GetBindingValue(TextBoxTextIndirectProperty, BindingDatas[TextBoxTextPropertyName], out object value))
                        {
                            return (String?)value;
                        }
                        return _textBoxText;
                    }
                    set
                    {
                        if (!SetBindingValue(TextBoxTextIndirectProperty, BindingDatas[TextBoxTextPropertyName], value))
                        {
                            // Strings compare by content here, so writing an equal but separate
                            // string is silent, while null and the empty string count as
                            // different.
                            if (_textBoxText != value)
                            {
                                // As for Value, the field is written before the notification goes
                                // out.
                                _textBoxText = value;
                                NotifyRibbonItemPropertyChanged(TextBoxTextPropertyName);
                            }
                        }
                    }
                }
            }
        }
}

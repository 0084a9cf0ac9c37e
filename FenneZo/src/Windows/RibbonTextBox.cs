/*
 * Implements a ribbon text box whose public properties forward to a nested RibbonTextBoxImpl,
 * which InitImpl creates once. The implementation keeps two linked forms of the content: Value,
 * the typed object, and TextValue, the string shown in the box. It converts between them with its
 * own virtual ConvertFromString and ConvertToString. TextValue and CommandHandler are read and
 * written through a binding stored in BindingDatas whenever GetBindingValue or SetBindingValue
 * reports success, and through a plain backing field otherwise. Changes to the indirect dependency
 * properties behind them are re-raised as ribbon notifications under the public names.
 * SetValueFromText converts typed text, stores the result and rewrites the text from it.
 */
using Solvania.Private.Windows;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Controls;

namespace Solvania.Windows
{
    [PublicApi]
    public class RibbonTextBox : RibbonItem, IResizableWidget, IRibbonTextProperties
    {
        [PublicApi]
        public RibbonTextBox()
        {
            // Every property reads and writes through Impl, so the implementation has to exist
            // before any property is touched.
            InitImpl();
        }

        [HcUseOnly]
        internal override void InitImpl()
        {
            // The null check keeps InitImpl idempotent; a repeated call keeps the existing
            // implementation and its state.
            if (_impl == null)
            {
                this._impl = new RibbonTextBoxImpl(this);
                CheckImpl();
            }
        }

        [HcUseOnly]
        internal RibbonTextBoxImpl Impl
        {
            get
            {
                // If _impl is null or another implementation type, callers get an
                // ArgumentException instead of a null reference.
                RibbonTextBoxImpl impl = this._impl as RibbonTextBoxImpl;
                if (impl != null)
                {
                    return impl;
                }
                else
                {
                    throw (new System.ArgumentException("_impl is not RibbonTextBoxImpl!"));
                }
            }
        }

        #region Public Properties

        ///<summary>
        ///Value
        ///</summary>
        [PublicApi]
        public static readonly string ValuePropertyName = "Value";
        ///<summary>
        /// This is the property that should be used for all of the control's logic. 
        /// If we type to something that does not represent the expected value, the 
        /// validation rule should not allow us to change this value.
        [PublicApi, DefaultValue(null)]
        public object Value
        {
            get
            {
                return Impl.Value;
            }
            set
            {
                // In the implementation, a string assigned here passes through its
                // ConvertFromString, and the text is regenerated from the stored value.
                Impl.Value = value;
            }
        }

        ///<summary>
        ///ImageLocation
        ///</summary>
        [PublicApi]
        public static readonly string ImageLocationPropertyName = "ImageLocation";
        ///<summary>
        [PublicApi, DefaultValue(RibbonTextBoxImageLocation.Left)]
        public RibbonTextBoxImageLocation ImageLocation
        {
            get
            {
                return Impl.ImageLocation;
            }
            set
            {
                Impl.ImageLocation = value;
            }
        }

        ///<summary>
        ///ResizableBoxWidth, used during resizable item resize operations.
        ///</summary>
        [PublicApi]
        public static readonly string ResizableWidthPropertyName = "ResizableBoxWidth";
        ///<summary>
        [InternalUseOnly]
        [DefaultValue(double.NaN)]
        public double ResizableBoxWidth
        {
            // NaN is the default and means automatic width. Each change to this value also resets
            // the item's Width to NaN and its ResizeStyle to NoResize inside the implementation.
            get { return Impl.ResizableBoxWidth; }
            set { Impl.ResizableBoxWidth = value; }
        }
        ///<summary>
        ///ShowImageAsButton
        ///</summary>
        [PublicApi]
        public static readonly string ShowImageAsButtonPropertyName = "ShowImageAsButton";
        ///<summary>
        [PublicApi, DefaultValue(false)]
        public bool ShowImageAsButton
        {
            get
            {
                return Impl.ShowImageAsButton;
            }
            set
            {
                Impl.ShowImageAsButton = value;
            }
        }

        ///<summary>
        ///SelectTextOnFocus
        ///</summary>
        [PublicApi]
        public static readonly string SelectTextOnFocusPropertyName = "SelectTextOnFocus";
        ///<summary>
        [PublicApi, DefaultValue(false)]
        public bool SelectTextOnFocus
        {
            get
            {
                return Impl.SelectTextOnFocus;
            }
            set
            {
                Impl.SelectTextOnFocus = value;
            }
        }

        ///<summary>
        ///AcceptTextOnLostFocus
        ///</summary>
        [PublicApi]
        public static readonly string AcceptTextOnLostFocusPropertyName = "AcceptTextOnLostFocus";
        ///<summary>
        [PublicApi, DefaultValue(true)]
        public bool AcceptTextOnLostFocus
        {
            get
            {
                return Impl.AcceptTextOnLostFocus;
            }
            set
            {
                Impl.AcceptTextOnLostFocus = value;
            }
        }

        ///<summary>
        ///InvokesCommand
        ///</summary>
        [PublicApi]
        public static readonly string InvokesCommandPropertyName = "InvokesCommand";
        ///<summary>
        [PublicApi, DefaultValue(false)]
        public bool InvokesCommand
        {
            get
            {
                return Impl.InvokesCommand;
            }
            set
            {
                Impl.InvokesCommand = value;
            }
        }

        ///<summary>
        ///Prompt
        ///</summary>
        [PublicApi]
        public static readonly string PromptPropertyName = "Prompt";
        ///<summary>
        [PublicApi, DefaultValue(null)]
        public string Prompt
        {
            get
            {
                return Impl.Prompt;
            }
            set
            {
                Impl.Prompt = value;
            }
        }

        ///<summary>
        ///TextValue, bound to PART_TextBox
        ///</summary>
        [HcUseOnly]
        internal static readonly string TextValuePropertyName = "TextValue";
        ///<summary>
        [PrivateUseOnly]
        public string TextValue
        {
            get
            {
                return Impl.TextValue;
            }
            set
            {
                Impl.TextValue = value; ;
            }
        }

        ///<summary>
        ///CommandHandler
        ///</summary>
        [PublicApi]
        public static readonly string CommandHandlerPropertyName = "CommandHandler";
        ///<summary>
        [PublicApi, DefaultValue(null)]
        public ICommand CommandHandler
        {
            get
            {
                return Impl.CommandHandler;
            }
            set
            {
                Impl.CommandHandler = value;
            }
        }

        ///<summary>
        ///IsEmptyTextValid
        ///</summary>
        [PublicApi]
        public static readonly string IsEmptyTextValidPropertyName = "IsEmptyTextValid";
        ///<summary>
        [PublicApi, DefaultValue(true)]
        public bool IsEmptyTextValid
        {
            get { return Impl.IsEmptyTextValid; }
            set { Impl.IsEmptyTextValid = value; }
        }

        #endregion Public Properties

        #region Internal Properties

        ///<summary>
        ///TextValueBinding, used during implementation of TextValue in ribbon files.
        ///</summary>
        [InternalUseOnly]
        public BindingBase TextValueBinding
        {
            get { throw new Exception("NotImplementedYet"); }
            set { throw new Exception("NotImplementedYet"); }
        }

        ///<summary>
        ///CommandHandlerBinding, used during implementation of CommandHandler in ribbon files.
        ///</summary>
        [InternalUseOnly]
        public BindingBase CommandHandlerBinding
        {
            get { throw new Exception("NotImplementedYet"); }
            set { throw new Exception("NotImplementedYet"); }
        }
        #endregion Internal Properties

        #region Public Methods

        /// <summary>
        /// Copy this ribbon item from another Ribbon item.
        /// </summary>
        /// <param name="source">Source to copy this object from.</param>
        /// 
        [PublicApi]
        public override void CopyFrom(RibbonItem source)
        {
            base.CopyFrom(source);

            RibbonTextBox textBoxSource = source as RibbonTextBox;
            if (textBoxSource != null)
            {
                // Prompt goes through the public setter, so it raises a Prompt notification only
                // when the source's prompt differs from this one.
                Prompt = textBoxSource.Prompt;
            }
        }

        ///<summary>
        /// Orientation of this item.
        ///</summary>
        [PrivateUseOnly]
        public Orientation Orientation
        {
            get { throw new Exception("NotImplementedYet"); }
        }

        [HcUseOnly]
        internal bool SetValueFromText(string text)
        {
            // Returns false, leaving Value and TextValue unchanged, when the implementation's
            // conversion yields null.
            return Impl.SetValueFromText(text);
        }

        #endregion Public Methods

        #region Virtual Methods

        /// <summary>
        /// Converts a value2 object to a string
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        [InternalUseOnly]
        protected virtual string ConvertToString(object value)
        {
            // The implementation's Value setter and SetValueFromText call RibbonTextBoxImpl's own
            // converters, not this method, so overriding it here does not change how values are
            // shown or parsed.
            throw new Exception("NotImplementedYet");
        }

        /// <summary>
        /// Converts a string to a value2
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        [InternalUseOnly]
        protected virtual object ConvertFromString(string source)
        {
            throw new Exception("NotImplementedYet");
        }

        #endregion

        #region RibbonTextBoxImpl
        [HcUseOnly]
        internal class RibbonTextBoxImpl : RibbonItem.RibbonItemImpl
        {
            #region Constructors

            public RibbonTextBoxImpl(RibbonItem item)
                : base(item)
            {
            }
            #endregion //Constructors         

            #region Base Class Overrides

            public override void CopyFrom(RibbonItem.RibbonItemImpl impl)
            {
                base.CopyFrom(impl);

                RibbonTextBoxImpl source = impl as RibbonTextBoxImpl;
                if (source != null)
                {
                    // Fields are copied directly, so no notifications are raised and BindingDatas
                    // is not consulted. _textValue is copied even when this instance reads its
                    // text from a binding. Reference-typed values such as _value and
                    // _commandHandler end up shared between the two objects.
                    _value = source._value;
                    _imageLocation = source._imageLocation;
                    _showImageAsButton = source._showImageAsButton;
                    _selectTextOnFocus = source._selectTextOnFocus;
                    _acceptTextOnLostFocus = source._acceptTextOnLostFocus;
                    _invokesCommand = source._invokesCommand;
                    _prompt = source._prompt;
                    _commandHandler = source._commandHandler;
                    _isEmptyTextValid = source._isEmptyTextValid;
                    _resizableBoxWidth = source._resizableBoxWidth;
                    _textValue = source._textValue;
                }
            }

            protected override void OnDependencyPropertyChanged(DependencyPropertyChangedEventArgs e)
            {
                // Changes to the three indirect dependency properties are re-raised under the
                // public property names; any other property falls through to the base handler.
                if (e.Property == TextValueIndirectProperty)
                {
                    NotifyRibbonItemPropertyChanged(RibbonTextBox.TextValuePropertyName);
                }
                else if (e.Property == ValueIndirectProperty)
                {
                    NotifyRibbonItemPropertyChanged(RibbonTextBox.ValuePropertyName);
                }
                else if (e.Property == CommandHandlerIndirectProperty)
                {
                    NotifyRibbonItemPropertyChanged(RibbonTextBox.CommandHandlerPropertyName);
                }
                else
                {
                    base.OnDependencyPropertyChanged(e);
                }
            }
            #endregion

            #region Private Properties

            ///<summary>
            ///Value
            private object _value = null;
            ///<summary>
            public object Value
            {
                get
                {
                    return _value;
                }
                set
                {
                    // A string is passed through ConvertFromString first. With the default
                    // converter it comes back unchanged, so assigning "5" stores the string "5",
                    // not a number.
                    object val = (value is string) ? ConvertFromString(value as string) : value;
                    // On object, != compares references, so assigning a second, separately boxed
                    // 3.0 counts as a change and notifies again.
                    if (_value != val)
                    {
                        _value = val;
                        // The text is regenerated before the Value notification, so Value
                        // listeners already see matching text. TextValueInternal may send it to a
                        // binding instead of _textValue.
                        TextValueInternal = ConvertToString(_value);

                        NotifyRibbonItemPropertyChanged(RibbonTextBox.ValuePropertyName);
                    }
                }
            }

            ///<summary>
            ///ImageLocation
            private RibbonTextBoxImageLocation _imageLocation = RibbonTextBoxImageLocation.Left;
            ///<summary>
            public RibbonTextBoxImageLocation ImageLocation
            {
                get { return _imageLocation; }
                set
                {
                    if (_imageLocation != value)
                    {
                        _imageLocation = value;

                        NotifyRibbonItemPropertyChanged(RibbonTextBox.ImageLocationPropertyName);
                    }
                }
            }

            ///<summary>
            ///ResizableBoxWidth
            private double _resizableBoxWidth = double.NaN; //default is auto
            ///<summary>
            public double ResizableBoxWidth
            {
                get { return _resizableBoxWidth; }
                set
                {
                    // NaN never equals itself, so assigning NaN while the width is already NaN
                    // still counts as a change and repeats the notification and the resets below.
                    if (_resizableBoxWidth != value)
                    {
                        _resizableBoxWidth = value;
                        NotifyRibbonItemPropertyChanged(RibbonTextBox.ResizableWidthPropertyName);

                        // Any later change of box width therefore overrides an explicit Width or
                        // ResizeStyle set on the item earlier.
                        Width = Double.NaN; //default is auto
                        ResizeStyle = RibbonItemResizeStyles.NoResize;
                    }
                }
            }

            ///<summary>
            ///ShowImageAsButton
            private bool _showImageAsButton = false;
            ///<summary>
            public bool ShowImageAsButton
            {
                get { return _showImageAsButton; }
                set
                {
                    if (_showImageAsButton != value)
                    {
                        _showImageAsButton = value;

                        NotifyRibbonItemPropertyChanged(RibbonTextBox.ShowImageAsButtonPropertyName);
                    }
                }
            }

            ///<summary>
            ///SelectTextOnFocus
            private bool _selectTextOnFocus = false;
            ///<summary>
            public bool SelectTextOnFocus
            {
                get { return _selectTextOnFocus; }
                set
                {
                    if (_selectTextOnFocus != value)
                    {
                        _selectTextOnFocus = value;

                        NotifyRibbonItemPropertyChanged(RibbonTextBox.SelectTextOnFocusPropertyName);
                    }
                }
            }

            ///<summary>
            ///AcceptTextOnLostFocus
            private bool _acceptTextOnLostFocus = true;
            ///<summary>
            public bool AcceptTextOnLostFocus
            {
                get { return _acceptTextOnLostFocus; }
                set
                {
                    if (_acceptTextOnLostFocus != value)
                    {
                        _acceptTextOnLostFocus = value;

                        NotifyRibbonItemPropertyChanged(RibbonTextBox.AcceptTextOnLostFocusPropertyName);
                    }
                }
            }

            ///<summary>
            ///InvokesCommand
            private bool _invokesCommand = false;
            ///<summary>
            public bool InvokesCommand
            {
                get { return _invokesCommand; }
                set
                {
                    if (_invokesCommand != value)
                    {
                        _invokesCommand = value;

                        NotifyRibbonItemPropertyChanged(RibbonTextBox.InvokesCommandPropertyName);
                    }
                }
            }

            ///<summary>
            ///Prompt
            private string _prompt = null;
            ///<summary>
            public string Prompt
            {
                get { return _prompt; }
                set
                {
                    if (_prompt != value)
                    {
                        _prompt = value;

                        NotifyRibbonItemPropertyChanged(RibbonTextBox.PromptPropertyName);
                    }
                }
            }

            ///<summary>
            ///TextValue, bound to PART_TextBox
            private string _textValue = null;
            ///<summary>
            public string TextValue
            {
                // TextValue holds no state of its own; both directions go through
                // TextValueInternal, which prefers a binding over _textValue.
                get { return TextValueInternal; }
                set { TextValueInternal = value; }
            }

            ///<summary>
            ///CommandHandler
            private ICommand _commandHandler = null;
            ///<summary>
            public ICommand CommandHandler
            {
                get
                {
                    object value;
                    // A bound value wins when GetBindingValue reports one, and a bound value that
                    // is not an ICommand reads as null through the as cast. Otherwise the field is
                    // returned.
                    if (GetBindingValue(CommandHandlerIndirectProperty, BindingDatas[RibbonTextBox.CommandHandlerPropertyName], out value))
                    {
                        return (value as ICommand);
                    }
                    else
                    {
                        return _commandHandler;
                    }
                }
                set
                {
                    // When SetBindingValue accepts the value, _commandHandler is left untouched
                    // and this setter raises no notification of its own.
                    if (SetBindingValue(CommandHandlerIndirectProperty, BindingDatas[RibbonTextBox.CommandHandlerPropertyName], value))
                    {
                        return;
                    }
                    if (_commandHandler != value)
                    {
                        _commandHandler = value;

                        NotifyRibbonItemPropertyChanged(RibbonTextBox.CommandHandlerPropertyName);
                    }
                }
            }

            ///<summary>
            ///IsEmptyTextValid
            private bool _isEmptyTextValid = true;
            ///<summary>
            public bool IsEmptyTextValid
            {
                get { return _isEmptyTextValid; }
                set
                {
                    if (_isEmptyTextValid != value)
                    {
                        _isEmptyTextValid = value;

                        NotifyRibbonItemPropertyChanged(RibbonTextBox.IsEmptyTextValidPropertyName);
                    }
                }
            }

            #endregion Private Properties

            #region Virtual Methods

            /// <summary>
            /// Converts a string to an value2
            /// </summary>
            /// <param name="source"></param>
            /// <returns></returns>
            [InternalUseOnly]
            protected virtual object ConvertFromString(string source)
            {
                // The default conversion returns the text itself, so SetValueFromText fails only
                // for null text; an empty string succeeds and becomes the value "".
                return source;
            }

            /// <summary>
            /// Converts an value2 object to a string
            /// </summary>
            /// <param name="value"></param>
            /// <returns></returns>
            [InternalUseOnly]
            protected virtual string ConvertToString(object value)
            {
                // Null maps to an empty string, so clearing Value clears the displayed text.
                if (value == null)
                {
                    return string.Empty;
                }

                // Doubles use eight significant digits in the current culture: 1.0/3 gives
                // "0.33333333" and 123456789.0 gives "1.2345679E+08". Every other type uses its
                // own ToString.
                return (value is double number) ? number.ToString("G8") : value.ToString();
            }
            #endregion

            #region Private Methods
            internal bool SetValueFromText(string text)
            {
                object val = ConvertFromString(text);
                // A null conversion result marks the text as rejected; Value and TextValue stay as
                // they were.
                if (val == null)
                {
                    return false;
                }

                // reformat text based on value type
                ValueInternal = val;
                TextValueInternal = ConvertToString(val);
                return true;
            }
            #endregion Private Methods

            #region Private Internal Properties

            ///<summary>
            ///Value
            public static readonly string ValueIndirectPropertyName = "ValueIndirect";
            ///<summary>
            public static readonly DependencyProperty ValueIndirectProperty = DependencyProperty.Register(ValueIndirectPropertyName, typeof(object), typeof(RibbonTextBoxImpl), new PropertyMetadata(null, OnDependencyPropertyChanged));

            /// <summary>
            /// Unlike Value's setter, this stores the object unconverted and does not touch the
            /// text, so callers must refresh TextValue themselves, as SetValueFromText does.
            /// </summary>
            private object ValueInternal
            {
                get
                {
                    return _value;
                }
                set
                {
                    if (_value != value)
                    {
                        _value = value;

                        NotifyRibbonItemPropertyChanged(RibbonTextBox.ValuePropertyName);
                    }
                }
            }

            ///<summary>
            ///TextValue, bound to PART_TextBox
            public static readonly string TextValueIndirectPropertyName = "TextValueIndirect";
            ///<summary>
            public static readonly DependencyProperty TextValueIndirectProperty = DependencyProperty.Register(TextValueIndirectPropertyName, typeof(object), typeof(RibbonTextBoxImpl), new PropertyMetadata(null, OnDependencyPropertyChanged));

            private string TextValueInternal
            {
                get
                {
                    object value;
                    // When GetBindingValue finds a bound value it supplies the text, and a
                    // non-string bound value reads as null; otherwise the field is returned.
                    if (GetBindingValue(TextValueIndirectProperty, BindingDatas[RibbonTextBox.TextValuePropertyName], out value))
                    {
                        return (value as string);
                    }
                    else
                    {
                        return _textValue;
                    }
                }
                set
                {
                    // When the binding takes the write, _textValue keeps its old value and no
                    // notification is raised here; the getter then keeps reading from the binding.
                    if (SetBindingValue(TextValueIndirectProperty, BindingDatas[RibbonTextBox.TextValuePropertyName], value))
                    {
                        return;
                    }
                    if (_textValue != value)
                    {
                        _textValue = value;

                        NotifyRibbonItemPropertyChanged(RibbonTextBox.TextValuePropertyName);
                    }
                }
            }

            ///<summary>
            ///CommandHandler
            public static readonly string CommandHandlerIndirectPropertyName = "CommandHandlerIndirect";
            ///<summary>
            public static readonly DependencyProperty CommandHandlerIndirectProperty = DependencyProperty.Register(CommandHandlerIndirectPropertyName, typeof(object), typeof(RibbonTextBoxImpl), new PropertyMetadata(null, OnDependencyPropertyChanged));


            #endregion

        }
        #endregion //RibbonTextBoxImpl
    }
}

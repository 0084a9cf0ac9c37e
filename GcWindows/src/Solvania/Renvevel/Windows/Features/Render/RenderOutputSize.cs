/*
 * Models one render output size entry, with width, height and optional DPI, as a WPF dependency
 * object that also implements the shared description/separator contract. Width, Height, DPI and
 * DisplayName are dependency properties whose change callback calls RefreshDisplayValue. The
 * Width, Height and DPI setters call it once more after SetValue, so a change made through those
 * setters refreshes the display value twice.
 */
using Solvania.Renvevel.Runtime;
using System;
using System.ComponentModel;
using System.Windows;

namespace Solvania.Renvevel.Windows.Features.Render
{
    public partial class RenderOutputSize : DependencyObject, RenderCommon.IStyleCommonProperties
    {
        private bool _isSeparator;
        private string _description;
        private RenderOutputSize.RenderOutputSizeType _type;

        /// <summary>
        /// Width and Height have no explicit default and start at 0, while DPI starts at null; the
        /// callback fires only when a value actually changes.
        /// </summary>
        public static readonly DependencyProperty HeightProperty = DependencyProperty.Register("Height", typeof(int), typeof(RenderOutputSize), new UIPropertyMetadata(new PropertyChangedCallback(NamePropertyHasChangedCallback)));
        public static readonly DependencyProperty DPIProperty = DependencyProperty.Register("DPI", typeof(Nullable<float>), typeof(RenderOutputSize), new UIPropertyMetadata(new PropertyChangedCallback(NamePropertyHasChangedCallback)));

        public static readonly DependencyProperty WidthProperty = DependencyProperty.Register("Width", typeof(int), typeof(RenderOutputSize), new UIPropertyMetadata(new PropertyChangedCallback(NamePropertyHasChangedCallback)));

        public int Height
        {
            get
            {
                return (int)GetValue(HeightProperty);
            }
            set
            {
                SetValue(HeightProperty, value);
                RefreshDisplayValue();
            }
        }

        public string Desc { get; set; }

        public Nullable<float> DPI
        {
            get
            {
                return (Nullable<float>)GetValue(DPIProperty);
            }
            set
            {
                SetValue(DPIProperty, value);
                RefreshDisplayValue();
            }
        }

        public bool IsSeparator
        {
            get
            {
                return _isSeparator;
            }

            set
            {
                _isSeparator = value;
            }
        }

        public RenderOutputSize.RenderOutputSizeType Type { get => _type; set => _type = value; }

        public int Width
        {
            get
            {
                return (int)GetValue(WidthProperty);
            }
            set
            {
                SetValue(WidthProperty, value);
                RefreshDisplayValue();
            }
        }

        public RenderOutputSize()
        {
            // New entries count as separators until IsSeparator is set to false.
            this._isSeparator = true;
        }

        public enum RenderOutputSizeType { Display, ARCH, ISO, Custom, Edit };


        public static readonly DependencyProperty DisplayNameProperty = DependencyProperty.Register("DisplayName", typeof(string), typeof(RenderOutputSize), new UIPropertyMetadata(new PropertyChangedCallback(NamePropertyHasChangedCallback)));

        public string DisplayName
        {
            get
            {
                return (string)GetValue(DisplayNameProperty);
            }
            set
            {
                SetValue(DisplayNameProperty, value);
            }
        }

        /// <summary>
        /// Registered only on RenderOutputSize properties, so obj is always a RenderOutputSize
        /// here.
        /// </summary>
        private static void NamePropertyHasChangedCallback(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            (obj as RenderOutputSize).RefreshDisplayValue();
        }

        /// <summary>
        /// For Width 1920, Height 1080 and DPI 300 this gives "1920 x 1080 x 300DPI"; a null DPI
        /// formats as empty, giving "1920 x 1080 x DPI".
        /// </summary>
        public override string ToString()
        {
            return String.Format(StandardStringFormat, this.Width, this.Height, this.DPI);
        }

        public static string StandardStringFormat => "{0} x {1} x {2}DPI";

        /// <summary>
        /// Backs IStyleCommonProperties.Description and is separate from Desc, so setting one
        /// leaves the other unchanged.
        /// </summary>
        public string Description { get => _description; set => _description = value; }
    }
}

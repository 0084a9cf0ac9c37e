/*
 * Defines a lookless WPF colour-picker control whose visuals come from a theme style keyed to its
 * own type. Its dependency properties choose which special entries the template offers and supply
 * the index, true, special and recent colour lists. None of the Supports* flags or the lists are
 * read by code in this class; they exist for the template and bindings. CurrentColor holds the
 * selected ColorItem, and a change to it is routed through the static OnCurrentColorChanged to the
 * instance. ClosePopup shuts the template's PART_Popup from other code in the same assembly. The
 * wrappers typed with the program's own Color, and MoreColorsCommand, throw on every access.
 */
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.Internal;
using Solvania.Renvevel.Internal.Windows;
using Solvania.Renvevel.Runtime;
using Solvania.Internal.Windows;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using Colors = Solvania.Renvevel.Colors;

namespace Solvania.Renvevel.Windows
{
    public class ColorComboBox : Control
    {
        /// <summary>
        /// Overriding DefaultStyleKey makes WPF look up the theme style that targets ColorComboBox;
        /// without it the control would pick up the Control style and have no template of its own.
        /// </summary>
        static ColorComboBox()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
                typeof(ColorComboBox),
                new FrameworkPropertyMetadata(typeof(ColorComboBox)));
        }

        #region SupportsByLayer

        /// <summary>
        /// Defaults to true. Like the other flags below, it is stored here for the template and
        /// bindings to read.
        /// </summary>
        public static readonly DependencyProperty SupportsByLayerProperty =
            DependencyProperty.Register(
                "SupportsByLayer",
                typeof(bool),
                typeof(ColorComboBox),
                new PropertyMetadata(true));

        public bool SupportsByLayer
        {
            get { return (bool)GetValue(SupportsByLayerProperty); }
            set { SetValue(SupportsByLayerProperty, value); }
        }

        #endregion

        #region SupportsByBlock

        /// <summary>
        /// Defaults to true, like SupportsByLayer.
        /// </summary>
        public static readonly DependencyProperty SupportsByBlockProperty =
            DependencyProperty.Register(
                "SupportsByBlock",
                typeof(bool),
                typeof(ColorComboBox),
                new PropertyMetadata(true));

        public bool SupportsByBlock
        {
            get { return (bool)GetValue(SupportsByBlockProperty); }
            set { SetValue(SupportsByBlockProperty, value); }
        }

        #endregion

        #region Highlight

        /// <summary>
        /// Defaults to HighlightMode.None.
        /// </summary>
        public static readonly DependencyProperty HighlightProperty =
            DependencyProperty.Register(
                "Highlight",
                typeof(HighlightMode),
                typeof(ColorComboBox),
                new PropertyMetadata(HighlightMode.None));

        public HighlightMode Highlight
        {
            get { return (HighlightMode)GetValue(HighlightProperty); }
            set { SetValue(HighlightProperty, value); }
        }

        #endregion

        #region SupportsNone

        /// <summary>
        /// Defaults to false, unlike SupportsByLayer and SupportsByBlock.
        /// </summary>
        public static readonly DependencyProperty SupportsNoneProperty =
            DependencyProperty.Register(
                "SupportsNone",
                typeof(bool),
                typeof(ColorComboBox),
                new PropertyMetadata(false));

        public bool SupportsNone
        {
            get { return (bool)GetValue(SupportsNoneProperty); }
            set { SetValue(SupportsNoneProperty, value); }
        }

        #endregion

        #region IndexColors

        /// <summary>
        /// Defaults to null, so no default list instance is ever shared between controls. Each
        /// control has a list only after one is assigned, and the assigned reference is stored as
        /// it is given.
        /// </summary>
        public static readonly DependencyProperty IndexColorsProperty =
            DependencyProperty.Register(
                "IndexColors",
                typeof(IList<ColorItem>),
                typeof(ColorComboBox),
                new PropertyMetadata(null));

        public IList<ColorItem> IndexColors
        {
            get { return (IList<ColorItem>)GetValue(IndexColorsProperty); }
            set { SetValue(IndexColorsProperty, value); }
        }

        #endregion

        #region MaxRecentColorCount

        /// <summary>
        /// Defaults to 9. There is no validation callback, so zero or negative values are stored
        /// unchanged.
        /// </summary>
        public static readonly DependencyProperty MaxRecentColorCountProperty =
            DependencyProperty.Register(
                "MaxRecentColorCount",
                typeof(int),
                typeof(ColorComboBox),
                new PropertyMetadata(9));

        public int MaxRecentColorCount
        {
            get { return (int)GetValue(MaxRecentColorCountProperty); }
            set { SetValue(MaxRecentColorCountProperty, value); }
        }

        #endregion

        #region PreviewSafeColor

        /// <summary>
        /// The field is public while the CLR wrapper below is private, so code outside the class
        /// can still read or set this value through GetValue and SetValue on
        /// PreviewSafeColorProperty.
        /// </summary>
        public static readonly DependencyProperty PreviewSafeColorProperty =
            DependencyProperty.Register(
                "PreviewSafeColor",
                typeof(ColorItem),
                typeof(ColorComboBox),
                new PropertyMetadata(null));

        private ColorItem PreviewSafeColor
        {
            get { return (ColorItem)GetValue(PreviewSafeColorProperty); }
            set { SetValue(PreviewSafeColorProperty, value); }
        }

        #endregion

        #region RecentColors

        /// <summary>
        /// Defaults to null, like IndexColors. Whatever list is assigned is stored by reference.
        /// </summary>
        public static readonly DependencyProperty RecentColorsProperty =
            DependencyProperty.Register(
                "RecentColors",
                typeof(IList<ColorItem>),
                typeof(ColorComboBox),
                new PropertyMetadata(null));

        public IList<ColorItem> RecentColors
        {
            get { return (IList<ColorItem>)GetValue(RecentColorsProperty); }
            set { SetValue(RecentColorsProperty, value); }
        }

        #endregion

        #region SelectionBoxItemTemplate

        /// <summary>
        /// DataTemplate for the closed control's selection box. It defaults to null.
        /// </summary>
        public static readonly DependencyProperty SelectionBoxItemTemplateProperty =
            DependencyProperty.Register(
                "SelectionBoxItemTemplate",
                typeof(DataTemplate),
                typeof(ColorComboBox),
                new PropertyMetadata(null));

        public DataTemplate SelectionBoxItemTemplate
        {
            get { return (DataTemplate)GetValue(SelectionBoxItemTemplateProperty); }
            set { SetValue(SelectionBoxItemTemplateProperty, value); }
        }

        #endregion

        #region SpecialColors

        /// <summary>
        /// Defaults to null, like the other colour lists.
        /// </summary>
        public static readonly DependencyProperty SpecialColorsProperty =
            DependencyProperty.Register(
                "SpecialColors",
                typeof(IList<ColorItem>),
                typeof(ColorComboBox),
                new PropertyMetadata(null));

        public IList<ColorItem> SpecialColors
        {
            get { return (IList<ColorItem>)GetValue(SpecialColorsProperty); }
            set { SetValue(SpecialColorsProperty, value); }
        }

        #endregion

        #region SupportsByEntity

        /// <summary>
        /// Defaults to false.
        /// </summary>
        public static readonly DependencyProperty SupportsByEntityProperty =
            DependencyProperty.Register(
                "SupportsByEntity",
                typeof(bool),
                typeof(ColorComboBox),
                new PropertyMetadata(false));

        public bool SupportsByEntity
        {
            get { return (bool)GetValue(SupportsByEntityProperty); }
            set { SetValue(SupportsByEntityProperty, value); }
        }

        #endregion

        #region SupportsMoreColors

        /// <summary>
        /// Defaults to true.
        /// </summary>
        public static readonly DependencyProperty SupportsMoreColorsProperty =
            DependencyProperty.Register(
                "SupportsMoreColors",
                typeof(bool),
                typeof(ColorComboBox),
                new PropertyMetadata(true));

        public bool SupportsMoreColors
        {
            get { return (bool)GetValue(SupportsMoreColorsProperty); }
            set { SetValue(SupportsMoreColorsProperty, value); }
        }

        #endregion

        #region SupportsUseCurrent

        /// <summary>
        /// Defaults to false.
        /// </summary>
        public static readonly DependencyProperty SupportsUseCurrentProperty =
            DependencyProperty.Register(
                "SupportsUseCurrent",
                typeof(bool),
                typeof(ColorComboBox),
                new PropertyMetadata(false));

        public bool SupportsUseCurrent
        {
            get { return (bool)GetValue(SupportsUseCurrentProperty); }
            set { SetValue(SupportsUseCurrentProperty, value); }
        }

        #endregion

        #region TrueColors

        /// <summary>
        /// Defaults to null, like the other colour lists.
        /// </summary>
        public static readonly DependencyProperty TrueColorsProperty =
            DependencyProperty.Register(
                "TrueColors",
                typeof(IList<ColorItem>),
                typeof(ColorComboBox),
                new PropertyMetadata(null));

        public IList<ColorItem> TrueColors
        {
            get { return (IList<ColorItem>)GetValue(TrueColorsProperty); }
            set { SetValue(TrueColorsProperty, value); }
        }

        #endregion

        #region CurrentColor

        /// <summary>
        /// The metadata is built from a callback only, so the default value is null and each change
        /// of the value runs OnCurrentColorChanged.
        /// </summary>
        public static readonly DependencyProperty CurrentColorProperty =
            DependencyProperty.Register(
                "CurrentColor",
                typeof(ColorItem),
                typeof(ColorComboBox),
                new PropertyMetadata(OnCurrentColorChanged));

        public ColorItem CurrentColor
        {
            get { return (ColorItem)GetValue(CurrentColorProperty); }
            set { SetValue(CurrentColorProperty, value); }
        }

        /// <summary>
        /// Both accessors throw Runtime.Exception with ErrorStatus.NotImplementedYet, so the
        /// selection can only be read or written through CurrentColor.
        /// </summary>
        public Solvania.Renvevel.Colors.Color CurrentDalvivoColor
        {
            get
            {
#warning warning 1094
                throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
            set
            {
#warning warning 1094
                throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }

        /// <summary>
        /// Both accessors throw Runtime.Exception with ErrorStatus.NotImplementedYet, the same as
        /// CurrentDalvivoColor.
        /// </summary>
        public Solvania.Renvevel.Colors.Color PreviewSafeAcadColor
        {
            get
            {
#warning warning 1094
                throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
            set
            {
#warning warning 1094
                throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }

        /// <summary>
        /// WPF passes the owning object as d. The as-cast with ?. skips the call when d is not a
        /// ColorComboBox, and otherwise hands the change to that instance.
        /// </summary>
        private static void OnCurrentColorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var comboBox = d as ColorComboBox;
            comboBox?.ChangeCurrentColor();
        }

        private void ChangeCurrentColor()
        {
        }

        #endregion

        #region MoreColorsCommand

        /// <summary>
        /// Reading this property throws Runtime.Exception with ErrorStatus.NotImplementedYet, so
        /// anything that evaluates it gets an exception rather than a command.
        /// </summary>
        public ICommand MoreColorsCommand
        {
            get
            {
#warning warning 1094
                throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }

        #endregion

        /// <summary>
        /// FindName needs the templated parent, this, to resolve a name inside the applied template
        /// instance. If there is no template, no element named PART_Popup, or that element is not a
        /// Popup, the method returns without doing anything.
        /// </summary>
        internal void ClosePopup()
        {
            var template = this.Template;
            if (template == null)
                return;
            var element = template.FindName("PART_Popup", this) as Popup;
            if (element != null)
                element.IsOpen = false;
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
        }
    }
}

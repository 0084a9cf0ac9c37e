/*
 * Defines the WPF control that shows a ribbon item. Dependency properties drive its size,
 * orientation, text visibility, tooltip and key tip, while help source and help topic values pass
 * down the element tree. When its template is applied, the control reads a RibbonItem from its
 * DataContext and turns its text on, unless the control is marked as sitting in the quick access
 * toolbar.
 */
using Solvania.Internal.Windows;
using System;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;

using Solvania.Private.Windows;

namespace Solvania.Windows
{
    /// <summary>
    /// UI control element for a ribbon element.
    /// </summary>
    [PublicApi]
    public class RibbonItemControl : RibbonItemControlBase, IRibbonTextProperties
    {
        /// <summary>
        /// Points the default style key at this type, so the theme style keyed by RibbonItemControl
        /// is used rather than the base class style.
        /// </summary>
        static RibbonItemControl()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(RibbonItemControl), new FrameworkPropertyMetadata(typeof(RibbonItemControl)));
        }

        #region Attached dependency properties
        /// <summary>
        /// Defaults to true and has no change callback or layout flags, so changing it only matters
        /// where styles or code read it.
        /// </summary>
        internal static readonly DependencyProperty IsToolTipEnabledProperty =
           DependencyProperty.Register("IsToolTipEnabled",
           typeof(bool),
           typeof(RibbonItemControl),
           new FrameworkPropertyMetadata(true,
                   FrameworkPropertyMetadataOptions.None,
                   null
                   )
             );

        internal bool IsToolTipEnabled
        {
            get { return (bool)GetValue(IsToolTipEnabledProperty); }
            set { SetValue(IsToolTipEnabledProperty, value); }
        }

        /// <summary>
        /// Owned by FrameworkElement and flagged Inherits, so a Uri set on an ancestor flows to
        /// every descendant that has no local value of its own; the default is null.
        /// </summary>
        internal static readonly DependencyProperty HelpSourceProperty =
        DependencyProperty.Register("HelpSource",
        typeof(Uri), typeof(FrameworkElement),
        new FrameworkPropertyMetadata((Uri)null, FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        /// These static accessors let any FrameworkElement, not only this control, read or set the
        /// inherited help source.
        /// </summary>
        internal static Uri GetHelpSource(FrameworkElement elem)
        {
            return (Uri)elem.GetValue(HelpSourceProperty);
        }
        internal static void SetHelpSource(FrameworkElement elem, Uri value)
        {
            elem.SetValue(HelpSourceProperty, value);
        }

        /// <summary>
        /// Follows the same inheriting pattern as HelpSource but holds a topic string, which
        /// defaults to null.
        /// </summary>
        internal static readonly DependencyProperty HelpTopicProperty =
         DependencyProperty.Register("HelpTopic",
         typeof(string), typeof(FrameworkElement),
         new FrameworkPropertyMetadata((string)null, FrameworkPropertyMetadataOptions.Inherits));

        internal static string GetHelpTopic(FrameworkElement elem)
        {
            return (string)elem.GetValue(HelpTopicProperty);
        }
        internal static void SetHelpTopic(FrameworkElement elem, string value)
        {
            elem.SetValue(HelpTopicProperty, value);
        }

        /// <summary>
        /// Defaults to 0.0, does not inherit, and triggers no layout pass when it changes.
        /// </summary>
        internal static readonly DependencyProperty MinResizeRangeProperty =
           DependencyProperty.Register("MinResizeRange",
           typeof(double),
           typeof(FrameworkElement),
           new FrameworkPropertyMetadata(0.0,
                   FrameworkPropertyMetadataOptions.None,
                   null
                   )
             );

        [PrivateUseOnly]
        public double MinResizeRange
        {
            get { return (double)GetValue(MinResizeRangeProperty); }
            set { SetValue(MinResizeRangeProperty, value); }
        }

        // Identifies the RibbonItemControl:Size XAML property
        [PrivateUseOnly]
        public static readonly DependencyProperty SizeProperty = DependencyProperty.Register("Size",
            typeof(RibbonItemSize), typeof(RibbonItemControl),
            new FrameworkPropertyMetadata(RibbonItemSize.Standard, FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsMeasure));

        /// <summary>
        /// Changing Size remeasures both this control and its parent, because the metadata sets
        /// both measure flags; the default is Standard.
        /// </summary>
        [PrivateUseOnly]
        public RibbonItemSize Size
        {
            get { return (RibbonItemSize)GetValue(SizeProperty); }
            set { SetValue(SizeProperty, value); }
        }

        // Identifies the RibbonItemControl:Orientation XAML property.
        [PrivateUseOnly]
        public static readonly DependencyProperty OrientationProperty = DependencyProperty.Register("Orientation",
            typeof(Orientation), typeof(RibbonItemControl),
            new FrameworkPropertyMetadata(Orientation.Horizontal, FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsMeasure));

        /// <summary>
        /// Like Size, a change remeasures this control and its parent; the default is Horizontal.
        /// </summary>
        [PrivateUseOnly]
        public Orientation Orientation
        {
            get { return (Orientation)GetValue(OrientationProperty); }
            set { SetValue(OrientationProperty, value); }
        }

        // Identifies the RibbonItemControl:IsTextVisible XAML property.
        [PrivateUseOnly]
        public static readonly DependencyProperty IsTextVisibleProperty = DependencyProperty.Register("IsTextVisible",
           typeof(bool), typeof(RibbonItemControl),
           new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsParentMeasure));

        /// <summary>
        /// Cr977456:该属性用于控制QAT上的图标中文字是否显示．
        /// </summary>
        [PrivateUseOnly]
        public bool IsTextVisible
        {
            get { return (bool)GetValue(IsTextVisibleProperty); }
            set { SetValue(IsTextVisibleProperty, value); }
        }


        /// <summary>
        /// Registered without metadata, so its default is null.
        /// </summary>
        internal static readonly DependencyProperty KeyTipProperty = DependencyProperty.Register(
            "KeyTip",
            typeof(string),
            typeof(RibbonItemControl)
            );

        internal string KeyTip
        {
            get { return (string)GetValue(KeyTipProperty); }
            set { SetValue(KeyTipProperty, value); }
        }

        #endregion

        /// <summary>
        /// Runs only when a template is applied, so IsInQat has to be set before then for a toolbar
        /// copy to keep its text hidden.
        /// </summary>
        [PrivateUseOnly]
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            if (DataContext is RibbonItem ribbonItem)
            {
                // Can only switch text on. With ShowText true, IsTextVisible false and IsInQat
                // false, IsTextVisible becomes true, which also remeasures the control and its
                // parent. A value already true, or a control in the toolbar, is left unchanged.
                if (ribbonItem.ShowText && !IsTextVisible && !IsInQat)
                {
                    IsTextVisible = true;
                }
            }
        }

        /// <summary>
        /// Determine whether control is put into quick access toolbar
        /// </summary>
        internal bool IsInQat { get; set; } = false;
    }
}

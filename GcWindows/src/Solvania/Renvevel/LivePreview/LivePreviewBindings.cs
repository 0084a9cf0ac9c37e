/*
 * Declares the attached properties that mark elements for live preview and carry their preview
 * value, target, state, rule and delay. Changes to four of them are raised again as internal
 * static events, which code elsewhere in the assembly subscribes to.
 */
using System.Windows;
using Solvania.Renvevel.Internal;

namespace Solvania.Renvevel.LivePreview
{
    public class LivePreviewBindings : DependencyObject
    {
        /// <summary>
        /// Attached property, so any DependencyObject can carry it; a change raises
        /// IsPreviewableChanged.
        /// </summary>
        public static readonly DependencyProperty IsPreviewableProperty =
            DependencyProperty.RegisterAttached(
                "IsPreviewable",
                typeof(bool),
                typeof(LivePreviewBindings),
                new UIPropertyMetadata(
                    false,
                    new PropertyChangedCallback(OnPreviewableChanged)));
      
        public static bool GetIsPreviewable(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsPreviewableProperty);
        }

        public static void SetIsPreviewable(DependencyObject obj, bool value)
        {
            obj.SetValue(IsPreviewableProperty, value);
        }       
    
        /// <summary>
        /// The same object instance is always returned, so callers test for it by reference.
        /// </summary>
        public static readonly object mEndPreview = new object();

        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.RegisterAttached(
                "Value",
                typeof(object),
                typeof(LivePreviewBindings),
                new UIPropertyMetadata(
                    mEndPreview,
                    new PropertyChangedCallback(OnValueChanged)));
  
        /// <summary>
        /// XAML finds the accessors of the attached property "Value" by the names GetValue and
        /// SetValue; these static versions take a DependencyObject, so they do not clash with the
        /// inherited instance GetValue(DependencyProperty).
        /// </summary>
        public static object GetValue(DependencyObject obj)
        {
            return (object)obj.GetValue(ValueProperty);
        }
  
        public static void SetValue(DependencyObject obj, object value)
        {
            obj.SetValue(ValueProperty, value);
        }

        /// <summary>
        /// Binds two-way by default, so a binding on Target writes back to its source without
        /// Mode=TwoWay.
        /// </summary>
        public static readonly DependencyProperty TargetProperty =
            DependencyProperty.RegisterAttached(
                "Target",
                typeof(object),
                typeof(LivePreviewBindings),
                new FrameworkPropertyMetadata(
                    mEndPreview,
                    FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    new PropertyChangedCallback(OnTargetChanged)));

        public static object GetTarget(DependencyObject obj)
        {
            return (object)obj.GetValue(TargetProperty);
        }
  
        public static void SetTarget(DependencyObject obj, object value)
        {
            obj.SetValue(TargetProperty, value);
        }

        public static readonly DependencyProperty IsPreviewingProperty =
            DependencyProperty.RegisterAttached(
                "IsPreviewing",
                typeof(bool),
                typeof(LivePreviewBindings),
                new UIPropertyMetadata(
                    false,
                    new PropertyChangedCallback(OnPreviewingChanged)));

        public static bool GetIsPreviewing(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsPreviewingProperty);
        }

        public static void SetIsPreviewing(DependencyObject obj, bool value)
        {
            obj.SetValue(IsPreviewingProperty, value);
        }

        public static readonly DependencyProperty IsMarkedProperty =
            DependencyProperty.RegisterAttached(
                "IsMarked",
                typeof(bool),
                typeof(LivePreviewBindings),
                new UIPropertyMetadata(
                    false));
        public static bool IsEvaluated(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsMarkedProperty);
        }

        public static void SetIsEvaluated(DependencyObject obj, bool value)
        {
           obj.SetValue(IsMarkedProperty, value);
        }

        /// <summary>
        /// No change callback is registered, so setting a rule raises no event.
        /// </summary>
        public static readonly DependencyProperty RuleProperty =
            DependencyProperty.RegisterAttached(
                "Rule",
                typeof(global::Solvania.Renvevel.Internal.ILivePreviewRule),
                typeof(LivePreviewBindings),
                new UIPropertyMetadata(
                    null));

        public static ILivePreviewRule GetRule(DependencyObject obj)
        {
            return (ILivePreviewRule)obj.GetValue(RuleProperty);
        }

        public static void SetRule(DependencyObject obj, ILivePreviewRule value)
        {
            obj.SetValue(RuleProperty, value);
        }

        /// <summary>
        /// Typed as short with a default of -1, the same default LivePreviewControl gives its own
        /// delay.
        /// </summary>
        public static readonly DependencyProperty PreviewDelayProperty =
            DependencyProperty.RegisterAttached(
                "PreviewDelay",
                typeof(short),
                typeof(LivePreviewBindings),
                new UIPropertyMetadata(
                    (short)-1));
        public static short GetPreviewDelay(DependencyObject obj)
        {
            return (short)obj.GetValue(PreviewDelayProperty);
        }

        public static void SetPreviewDelay(DependencyObject obj, short value)
        {
            obj.SetValue(PreviewDelayProperty, value);
        }
  
        public static object EndPreview
        {
            get { return mEndPreview; }
        }
  
        /// <summary>
        /// Static events share one list of subscribers for all elements; the changed element
        /// arrives as the sender.
        /// </summary>
        internal static event DependencyPropertyChangedEventHandler IsPreviewableChanged;
        internal static event DependencyPropertyChangedEventHandler ValueChanged;
        internal static event DependencyPropertyChangedEventHandler TargetChanged;
        internal static event DependencyPropertyChangedEventHandler IsPreviewingChanged;
        
        /// <summary>
        /// With no subscribers the change is dropped; otherwise the element and the change
        /// arguments are passed on unchanged.
        /// </summary>
        private static void OnPreviewableChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (IsPreviewableChanged == null)
                return;
            IsPreviewableChanged(d, e);
        }

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (ValueChanged == null)
                return;
            ValueChanged(d, e);
        }

        private static void OnTargetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (TargetChanged == null)
                return;
            TargetChanged(d, e);
        }

        private static void OnPreviewingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (IsPreviewingChanged == null)
                return;
            IsPreviewingChanged(d, e);
        }
    }

}

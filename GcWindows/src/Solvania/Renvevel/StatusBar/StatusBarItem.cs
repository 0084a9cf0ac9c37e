/*
 * The base of every status bar entry (panes, popup panes, menu items and tray items). An item is a
 * dependency object that the status bar's lists show through their item templates, which bind to
 * its image, text, visibility and tool tip. Images and ToolTips hold the named states an item can
 * show; the host picks one by key through SetItemActiveStateImage and SetItemActiveToolTip. A press
 * on the item's container reaches OnMouseDown, which raises the item's MouseDown event for the host.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

namespace Solvania.Renvevel.StatusBar
{
    public class StatusBarItem : DependencyObject
    {
        public static readonly DependencyProperty ImageProperty =
            DependencyProperty.Register("Image", typeof(ImageSource), typeof(StatusBarItem), new PropertyMetadata(null));

        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(StatusBarItem), new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty VisibleProperty =
            DependencyProperty.Register("Visible", typeof(bool), typeof(StatusBarItem),
                new PropertyMetadata(true, (d, e) => ((StatusBarItem)d).OnIsVisibleChanged((bool)e.NewValue)));

        public static readonly DependencyProperty ToolTipProperty =
            DependencyProperty.Register("ToolTip", typeof(object), typeof(StatusBarItem), new PropertyMetadata(null));

        public static readonly DependencyProperty IsSupportSwitchStatusProperty =
            DependencyProperty.Register("IsSupportSwitchStatus", typeof(bool), typeof(StatusBarItem), new PropertyMetadata(true));

        public static readonly DependencyProperty IsSupportTextModeProperty =
            DependencyProperty.Register("IsSupportTextMode", typeof(bool), typeof(StatusBarItem), new PropertyMetadata(true));

        private readonly Dictionary<string, object> _images = new Dictionary<string, object>();
        private readonly Dictionary<string, object> _toolTips = new Dictionary<string, object>();

        /// <summary>The image shown for the item.</summary>
        public ImageSource Image
        {
            get { return (ImageSource)GetValue(ImageProperty); }
            set { SetValue(ImageProperty, value); }
        }

        /// <summary>The text shown for the item when the status bar does not use icons.</summary>
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        /// <summary>The tool tip shown for the item.</summary>
        public object ToolTip
        {
            get { return GetValue(ToolTipProperty); }
            set { SetValue(ToolTipProperty, value); }
        }

        /// <summary>Whether the item is shown on the status bar.</summary>
        public bool Visible
        {
            get { return (bool)GetValue(VisibleProperty); }
            set { SetValue(VisibleProperty, value); }
        }

        /// <summary>Whether a press switches the item's state on and off.</summary>
        public bool IsSupportSwitchStatus
        {
            get { return (bool)GetValue(IsSupportSwitchStatusProperty); }
            set { SetValue(IsSupportSwitchStatusProperty, value); }
        }

        /// <summary>Whether the item shows its text when the status bar does not use icons.</summary>
        public bool IsSupportTextMode
        {
            get { return (bool)GetValue(IsSupportTextModeProperty); }
            set { SetValue(IsSupportTextModeProperty, value); }
        }

        /// <summary>True for an item that the host added beyond the predefined ones.</summary>
        public bool IsExtend { get; set; }

        /// <summary>The list container that shows the item, set when it is pressed.</summary>
        public FrameworkElement ParentElement { get; set; }

        /// <summary>The state images (StatusBarItemStateImage) by state key.</summary>
        public Dictionary<string, object> Images => _images;

        /// <summary>The tool tips by state key.</summary>
        public Dictionary<string, object> ToolTips => _toolTips;

        /// <summary>Raised when the item is pressed.</summary>
        public event MouseButtonEventHandler MouseDown;

        public BindingExpressionBase SetBinding(DependencyProperty property, BindingBase binding)
        {
            return BindingOperations.SetBinding(this, property, binding);
        }

        /// <summary>Sets a property on the item's own thread, later.</summary>
        public void SetPropertyAsync(DependencyProperty property, object value)
        {
            Dispatcher.BeginInvoke(new Action(() => SetValue(property, value)));
        }

        /// <summary>Shows the state image kept under the key; an unknown key changes nothing.</summary>
        public void SetItemActiveStateImage(string key)
        {
            if (key != null && Images.TryGetValue(key, out object image))
            {
                if (image is StatusBarItemStateImage stateImage)
                    SetBinding(ImageProperty, new Binding("Image") { Source = stateImage });
                else
                    Image = image as ImageSource;
            }
        }

        /// <summary>Shows the tool tip kept under the key; an unknown key changes nothing.</summary>
        public void SetItemActiveToolTip(string key)
        {
            if (key != null && ToolTips.TryGetValue(key, out object toolTip))
                ToolTip = toolTip;
        }

        /// <summary>
        /// Called when the item's container is pressed; raises the item's MouseDown event.
        /// </summary>
        public virtual void OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            MouseDown?.Invoke(this, e);
        }

        /// <summary>Called when Visible changes.</summary>
        protected virtual void OnIsVisibleChanged(bool isVisible)
        {
        }
    }

    /// <summary>One named state image of a status bar item.</summary>
    public class StatusBarItemStateImage : DependencyObject
    {
        public static readonly DependencyProperty ImageProperty =
            DependencyProperty.Register("Image", typeof(ImageSource), typeof(StatusBarItemStateImage), new PropertyMetadata(null));

        public ImageSource Image
        {
            get { return (ImageSource)GetValue(ImageProperty); }
            set { SetValue(ImageProperty, value); }
        }

        public BindingExpressionBase SetBinding(DependencyProperty property, BindingBase binding)
        {
            return BindingOperations.SetBinding(this, property, binding);
        }
    }
}

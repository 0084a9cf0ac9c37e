/*
 * Shows a one-line clean-screen hint as a prefix, a button holding the shortcut key text, and a
 * suffix. The control is its own data context, so the XAML binds straight to these three
 * dependency properties. On every Loaded it reads a localized format string and the accelerator
 * text for the clean-screen command, then splits the formatted sentence around the shortcut. It
 * takes its theme resources from the current theme at construction and updates them on each theme
 * change.
 */
using System;
using System.Windows;
using System.Windows.Controls;


using Solvania.Internal.Windows;

using Solvania.Renvevel.Internal;
using Solvania.Renvevel.Windows.Layout;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.ApplicationServices.Core;
using Solvania.Renvevel.ApplicationServices;

using Solvania.Windows;

namespace Solvania.Renvevel.ViewModel.FullScreenTip
{
    internal partial class FullScreenTipControl : UserControl
    {
        #region 依赖属性

        /// <summary>
        /// All three properties default to empty strings, so the layout shows nothing until Loaded
        /// fills them.
        /// </summary>
        public static readonly DependencyProperty PrefixProperty = DependencyProperty.Register("Prefix", typeof(string), typeof(FullScreenTipControl), new PropertyMetadata(""));
        public static readonly DependencyProperty SuffixProperty = DependencyProperty.Register("Suffix", typeof(string), typeof(FullScreenTipControl), new PropertyMetadata(""));
        public static readonly DependencyProperty ButtonTextProperty = DependencyProperty.Register("ButtonText", typeof(string), typeof(FullScreenTipControl), new PropertyMetadata(""));

        public string Prefix
        {
            get { return (string)this.GetValue(PrefixProperty); }
            set { this.SetValue(PrefixProperty, value); }
        }

        public string Suffix
        {
            get { return (string)this.GetValue(SuffixProperty); }
            set { this.SetValue(SuffixProperty, value); }
        }

        public string ButtonText
        {
            get { return (string)this.GetValue(ButtonTextProperty); }
            set { this.SetValue(ButtonTextProperty, value); }
        }

        #endregion

        public FullScreenTipControl() 
        {
            InitializeComponent();
            // Setting the data context to the control itself is what lets the XAML bindings to
            // Prefix, ButtonText and Suffix resolve. Without it they would look in an inherited
            // context instead.
            this.DataContext = this;
            this.Initialize();
        }

        #region 事件处理

        private void Initialize()
        {
            // The control subscribes to the change event before copying the current theme's
            // resources, so a change that follows construction is still applied.
            ThemeManager.Instance.ThemeChanged += Instance_ThemeChanged;
            ModuleThemeHelp.InitModuleThemeResource(this.Resources, Solvania.Internal.Windows.ThemeManager.Instance.Themes[Solvania.Internal.Windows.ThemeManager.Instance.CurrentTheme].ThemeResource);
            Loaded += FullScreenTipControl_Loaded;
        }

        /// <summary>
        /// Loaded can fire more than once, for example when the control is re-parented, so the text
        /// is recomputed each time from the current resource and key binding.
        /// </summary>
        private void FullScreenTipControl_Loaded(object sender, RoutedEventArgs e)
        {
            string promptFormat = Solvania.Windows.ComponentManager.Resources.ResStrHelper["FullScreenTip_Content"];
            string shortCut = InternalUtils.GetAccTextByMacroID("ID_CleanScreen");
            ParsePromptTip(promptFormat, shortCut);
        }

        /// <summary>
        /// For example, the format "Press {0} to exit" with the shortcut "Ctrl+0" gives "Press
        /// Ctrl+0 to exit". The shortcut is found at index 6, so Prefix is "Press ", ButtonText is
        /// "Ctrl+0" and Suffix is " to exit".
        /// </summary>
        private void ParsePromptTip(string promptFormat, string shortCut)
        {
            if (string.IsNullOrEmpty(promptFormat))
            {
                // An empty or missing format leaves the three properties at their earlier values.
                return;
            }
            if (shortCut == null)
            {
                shortCut = string.Empty;
            }
            // string.Format throws FormatException if the resource text holds a malformed
            // placeholder.
            string prompt = string.Format(promptFormat, shortCut);
            // The search is ordinal and ignores case, and it takes the first match. If the
            // shortcut text also appears earlier in the sentence, the split happens at that
            // earlier spot.
            int shortCutIndex = prompt.IndexOf(shortCut, StringComparison.OrdinalIgnoreCase);
            // With no shortcut, or one that the format never places, the whole sentence goes into
            // Prefix and the button text is empty.
            if (string.IsNullOrEmpty(shortCut) || shortCutIndex < 0)
            {
                this.Prefix = prompt;
                this.Suffix = "";
                this.ButtonText = "";
                return;
            }

            this.Prefix = prompt.Substring(0, shortCutIndex);
            this.Suffix = prompt.Substring(shortCutIndex + shortCut.Length);
            this.ButtonText = shortCut;

        }

        private void Instance_ThemeChanged(object sender, ThemeChangedEventArgs e)
        {
            ModuleThemeHelp.SetModuleThemeResource(this.Resources, e.OldTheme.ThemeResource, e.NewTheme.ThemeResource);
        }

        private void ExitFullScreenButton_Click(object sender, RoutedEventArgs e)
        {
        }

        #endregion
    }
}

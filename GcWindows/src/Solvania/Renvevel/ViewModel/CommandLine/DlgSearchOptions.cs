/*
 * Holds command-line search settings as WPF dependency properties so dialog controls can bind to
 * them, grouped into autocomplete behaviour and the set of content kinds to search. Each property
 * is registered without metadata, so it starts at its type's default: false for the flags and 0
 * for the short values. ContentItems holds a name and an enabled flag for each content kind.
 */
using System.Collections.ObjectModel;
using System.Windows;

namespace Solvania.Renvevel.ViewModel.CommandLine
{
    /// <summary>
    /// Deriving from DependencyObject ties an instance to the thread that created it, and GetValue
    /// or SetValue called from another thread throws.
    /// </summary>
    public class DlgSearchOptions : DependencyObject
    {
        //
        // Minimum
        //

        public static readonly DependencyProperty AutoCompleteProperty =
            DependencyProperty.Register(
                nameof(AutoComplete),
                typeof(bool),
                typeof(DlgSearchOptions));
        /// <summary>
        /// This is a typed wrapper over AutoCompleteProperty; bindings and styles go to the
        /// registered property directly and not through this accessor, so any logic added here
        /// would be bypassed.
        /// </summary>
        public bool AutoComplete
        {
            // The cast unboxes the stored value and cannot fail for values set through the
            // wrapper, because registration fixes the property type to bool.
            get => (bool)GetValue(AutoCompleteProperty);
            set => SetValue(AutoCompleteProperty, value);
        }

        public static readonly DependencyProperty AutoCorrectProperty =
            DependencyProperty.Register(
                nameof(AutoCorrect),
                typeof(bool),
                typeof(DlgSearchOptions));
        public bool AutoCorrect
        {
            get => (bool)GetValue(AutoCorrectProperty);
            set => SetValue(AutoCorrectProperty, value);
        }

        public static readonly DependencyProperty SupportAutoCorrectProperty =
            DependencyProperty.Register(
                nameof(SupportAutoCorrect),
                typeof(bool),
                typeof(DlgSearchOptions));
        public bool SupportAutoCorrect
        {
            get => (bool)GetValue(SupportAutoCorrectProperty);
            set => SetValue(SupportAutoCorrectProperty, value);
        }

        public static readonly DependencyProperty RememberMisTypeProperty =
            DependencyProperty.Register(
                nameof(RememberMisType),
                typeof(bool),
                typeof(DlgSearchOptions));
        public bool RememberMisType
        {
            get => (bool)GetValue(RememberMisTypeProperty);
            set => SetValue(RememberMisTypeProperty, value);
        }

        /// <summary>
        /// Registered as short, so a value set directly on this dependency property must be a boxed
        /// short; a boxed int throws because its type does not match.
        /// </summary>
        public static readonly DependencyProperty MisTypeTimesProperty =
            DependencyProperty.Register(
                nameof(MisTypeTimes),
                typeof(short),
                typeof(DlgSearchOptions));
        public short MisTypeTimes
        {
            get => (short)GetValue(MisTypeTimesProperty);
            set => SetValue(MisTypeTimesProperty, value);
        }

        public static readonly DependencyProperty DisplaySysvarProperty =
            DependencyProperty.Register(
                nameof(DisplaySysvar),
                typeof(bool),
                typeof(DlgSearchOptions));
        public bool DisplaySysvar
        {
            get => (bool)GetValue(DisplaySysvarProperty);
            set => SetValue(DisplaySysvarProperty, value);
        }

        public static readonly DependencyProperty SeparateSysvarProperty =
            DependencyProperty.Register(
                nameof(SeparateSysvar),
                typeof(bool),
                typeof(DlgSearchOptions));
        public bool SeparateSysvar
        {
            get => (bool)GetValue(SeparateSysvarProperty);
            set => SetValue(SeparateSysvarProperty, value);
        }


        public static readonly DependencyProperty MidStringProperty =
            DependencyProperty.Register(
                nameof(MidString),
                typeof(bool),
                typeof(DlgSearchOptions));
        public bool MidString
        {
            get => (bool)GetValue(MidStringProperty);
            set => SetValue(MidStringProperty, value);
        }

        /// <summary>
        /// Also short-typed, with the same default of 0 and the same boxed-type rule as
        /// MisTypeTimes.
        /// </summary>
        public static readonly DependencyProperty DelayTimeProperty =
            DependencyProperty.Register(
                nameof(DelayTime),
                typeof(short),
                typeof(DlgSearchOptions));
        public short DelayTime
        {
            get => (short)GetValue(DelayTimeProperty);
            set => SetValue(DelayTimeProperty, value);
        }

        public static readonly DependencyProperty SortByUsageProperty =
            DependencyProperty.Register(
                nameof(SortByUsage),
                typeof(bool),
                typeof(DlgSearchOptions));
        public bool SortByUsage
        {
            get => (bool)GetValue(SortByUsageProperty);
            set => SetValue(SortByUsageProperty, value);
        }

        //
        // Content
        //

        public static readonly DependencyProperty SearchContentProperty =
            DependencyProperty.Register(
                nameof(SearchContent),
                typeof(bool),
                typeof(DlgSearchOptions));
        public bool SearchContent
        {
            get => (bool)GetValue(SearchContentProperty);
            set => SetValue(SearchContentProperty, value);
        }

        /// <summary>
        /// Created once and never replaced, since ContentItems has no setter; callers change its
        /// contents, and ObservableCollection reports adds and removes to bindings.
        /// </summary>
        private ObservableCollection<ContentItem> _contentItems =
            new ObservableCollection<ContentItem>();
        public ObservableCollection<ContentItem> ContentItems
        {
            get => _contentItems;
        }

        /// <summary>
        /// A plain data holder without change notification, so edits to Name or Enabled after
        /// binding are not pushed to the view; only adding or removing items is.
        /// </summary>
        public class ContentItem
        {
            public ContentItem(string sName, bool bEnabled)
            {
                Name = sName;
                Enabled = bEnabled;
            }

            private bool _bEnabled;
            /// <summary>
            /// Starts as an empty string rather than null, but the constructor overwrites it with
            /// whatever name it is given.
            /// </summary>
            private string _sName = "";

            public string Name
            {
                set => _sName = value;
                get => _sName;
            }

            public bool Enabled
            {
                set => _bEnabled = value;
                get => _bEnabled;
            }
        }
    }
}

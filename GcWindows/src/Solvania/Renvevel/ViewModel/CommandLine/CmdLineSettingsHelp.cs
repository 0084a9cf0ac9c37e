/*
 * The command line's input search settings: autocomplete, autocorrect, the suggestion list and
 * what it shows, and the drawing content kinds searched, in their order. Every change raises
 * SettingsChnaged.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Solvania.Renvevel.ViewModel.CommandLine
{
    /// <summary>
    /// Holds one shared set of command-line input settings. Only the five flags backed by fields
    /// can change, and they change only through Set.
    /// </summary>
    internal class CmdLineSettingsHelp
    {
        /// <summary>One content kind the search covers.</summary>
        internal class SettingsContentItem
        {
            /// <summary>
            /// ContentType is fixed once the item is built, while Enabled can be switched later
            /// without replacing the item in the ordered list.
            /// </summary>
            public SettingsContentItem(ContentHintItemType contentType, bool enabled)
            {
                ContentType = contentType;
                Enabled = enabled;
            }

            public ContentHintItemType ContentType { get; }

            public bool Enabled { get; set; }
        }

        /// <summary>
        /// Created on the first read of Instance and returned on every read after that.
        /// </summary>
        private static CmdLineSettingsHelp s_instance;

        /// <summary>
        /// All five changeable flags start out true.
        /// </summary>
        private bool _autoComplete = true;
        private bool _autoCorrect = true;
        private bool _displaySysvar = true;
        private bool _searchContent = true;
        private bool _midString = true;

        public static CmdLineSettingsHelp Instance => s_instance ??= new CmdLineSettingsHelp();

        public event PropertyChangedEventHandler SettingsChnaged;

        public bool AutoComplete
        {
            get => _autoComplete;
            set => Set(ref _autoComplete, value);
        }

        public bool AutoCorrect
        {
            get => _autoCorrect;
            set => Set(ref _autoCorrect, value);
        }

        public bool DisplaySysvar
        {
            get => _displaySysvar;
            set => Set(ref _displaySysvar, value);
        }

        public bool SearchContent
        {
            get => _searchContent;
            set => Set(ref _searchContent, value);
        }

        public bool MidString
        {
            get => _midString;
            set => Set(ref _midString, value);
        }

        /// <summary>
        /// These get-only flags are initialised to true and have no setter, so they never change
        /// and never raise SettingsChnaged.
        /// </summary>
        public bool AutoAppend { get; } = true;

        public bool DisplaySuggestHint { get; } = true;

        public bool SeparateSysvar { get; } = true;

        public bool ShowTooltip { get; } = true;

        public bool SupportAutoCorrect { get; } = true;

        /// <summary>Set when the next key release must refresh the hints even if they are shown.</summary>
        public bool ForceUpdateSuggestFromKeyUp { get; set; }

        /// <summary>The content kinds in the order their hints are listed.</summary>
        public List<SettingsContentItem> OrderSettingsContentItems { get; } = new List<SettingsContentItem>
        {
            new SettingsContentItem(ContentHintItemType.eBlock, true),
            new SettingsContentItem(ContentHintItemType.eLayer, true),
            new SettingsContentItem(ContentHintItemType.eHatch, true),
            new SettingsContentItem(ContentHintItemType.eTextStyle, true),
            new SettingsContentItem(ContentHintItemType.eDimStyle, true),
            new SettingsContentItem(ContentHintItemType.eVisualStyle, true),
        };

        /// <summary>
        /// CallerMemberName fills name with the calling property, so the AutoCorrect setter reports
        /// "AutoCorrect" to listeners.
        /// </summary>
        private void Set(ref bool field, bool value, [CallerMemberName] string name = null)
        {
            // Setting a flag to the value it already holds returns here without notifying anyone.
            // For example, setting AutoComplete to true while it is true raises nothing.
            if (field == value)
                return;
            field = value;
            // The event is raised only after the field is stored, so a handler that reads the
            // property back sees the new value.
            SettingsChnaged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}

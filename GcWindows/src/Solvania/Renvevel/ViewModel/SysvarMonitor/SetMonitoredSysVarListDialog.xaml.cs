/*
 * Supplies the data side of the dialog that chooses which system variables are monitored. Two
 * lists of SystemVariableItem objects, candidates and selected, are built from SysVarNode
 * collections by copying only the names. Each list also gets a filtered copy that starts out
 * holding the same items. Glob matches names against patterns using the * and ? wildcards, and
 * SystemVariableItem.Sort orders items by name. The setter methods replace their collections on
 * each call and the properties raise no change notification, so anything that read a property
 * earlier keeps the old collection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using Solvania.Renvevel.Internal;
using System.Text.RegularExpressions; //For matching the string with "*"

using System.Windows.Interop;
using Solvania.Internal.Windows;
using System.Windows.Threading;
using System.Windows.Markup;
using System.Windows.Controls.Ribbon;


namespace Solvania.Renvevel.ViewModel.SysvarMonitor
{
    /// <summary>
    /// The item for system variable candidates of both left and right part of the dialog.
    /// </summary>
    [TypeConverter(typeof(HighlightedNameConvert))]
    public class SystemVariableItem
    {
        public string Name
        {
            get;
            set;
        }

        public Inline HighlightedName
        {
            get;
            set;
        }

        public SystemVariableItem()
        {
        }

        /// <summary>
        /// Non-generic IComparer that orders items by Name using string.CompareTo, which is
        /// culture-sensitive; a null Name on the first item throws.
        /// </summary>
        public class Sort : IComparer
        {
            public int Compare(Object x, Object y)
            {
                SystemVariableItem xSysVar = x as SystemVariableItem;
                SystemVariableItem ySysVar = y as SystemVariableItem;
                if (xSysVar == null || ySysVar == null)
                {
                    // If either argument is null or not a SystemVariableItem, the result is -1, so
                    // such a pair reports less-than in both orders.
                    return -1;
                }

                // key is the sysvar name, use it to sort
                return xSysVar.Name.CompareTo(ySysVar.Name);
            }
        }
    }

    /// <summary>
    /// Attached to SystemVariableItem through the TypeConverter attribute. It reports no target
    /// type as convertible, and ConvertTo returns null, so TypeDescriptor-based conversion of an
    /// item yields nothing.
    /// </summary>
    class HighlightedNameConvert : TypeConverter
    {
        public override Boolean CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return false;
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            return null;
        }
    }

    public static class StringExtensions
    {
        /// <summary>
        /// Turns the wildcard into an anchored, case-insensitive regex. Escape protects all other
        /// characters, then the escaped \* and \? become .* and . respectively. For example, DIM*
        /// matches dimscale, and OS?ODE matches OSMODE but not OSMODES. Singleline lets the
        /// wildcards match newlines too, a new Regex is built on every call, and a null str makes
        /// IsMatch throw ArgumentNullException.
        /// </summary>
        public static bool Glob(this String str, String wildcard)
        {
            var regex = new Regex(
                "^" + Regex.Escape(wildcard).Replace("\\*", ".*").Replace("\\?", ".") + "$",
                RegexOptions.IgnoreCase | RegexOptions.Singleline
            );

            return regex.IsMatch(str);
        }
    }


    public partial class SetMonitoredSysVarListDialog : Window
    {
        /// <summary>
        /// Constructs a new instance of SetMonitoredSysVarListDialog (without view model)
        /// </summary>
        public SetMonitoredSysVarListDialog()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Set data for candidate list
        /// </summary>
        /// <param name="ListCandidates"></param>
        /// <returns></returns>
        public bool setSysVarCandidates( ObservableCollection<SysVarNode> ListCandidates )
        {
            // SysVarCandidates
            this.SysVarCandidates = new ObservableCollection<SystemVariableItem>();
            // Each node becomes a new item holding only its Name. The filtered list is a separate
            // collection over the same item objects, so removing an item from one leaves the other
            // intact. The method always returns true.
            foreach (SysVarNode currentItem in ListCandidates)
            {
                SystemVariableItem newitem = new SystemVariableItem();
                newitem.Name = currentItem.Name;
                this.SysVarCandidates.Add(newitem);
            }
            this.SysVarFilteredCandidates = new ObservableCollection<SystemVariableItem>(this.SysVarCandidates);
            return true;
        }

        /// <summary>
        /// Set data for monitored sysvar list
        /// </summary>
        /// <param name="ListMonitored"></param>
        /// <returns></returns>
        public bool setSysVarMonitored( ObservableCollection<SysVarNode> ListMonitored )
        {
            // SysVarSelected
            this.SysVarSelected = new ObservableCollection<SystemVariableItem>();
            // Follows the same pattern as setSysVarCandidates for the monitored list: names only,
            // with SysVarFilteredSelected starting as a separate collection of the same items.
            foreach (SysVarNode currentItem in ListMonitored)
            {
                SystemVariableItem newitem = new SystemVariableItem();

                newitem.Name = currentItem.Name;
                this.SysVarSelected.Add(newitem);
            }
            this.SysVarFilteredSelected = new ObservableCollection<SystemVariableItem>(this.SysVarSelected);
            return true;
        }


        /// <summary>
        /// Original monitored list got from MonitoredSysvarContext
        /// </summary>
        public Collection<SystemVariableItem> OriginalMonitoredSysVar
        {
            set;
            get;
        }
        public ObservableCollection<SystemVariableItem> SysVarCandidates
        {
            set;
            get;
        }
        public ObservableCollection<SystemVariableItem> SysVarFilteredCandidates
        {
            set;
            get;
        }
        public ObservableCollection<SystemVariableItem> SysVarSelected
        {
            set;
            get;
        }
        public ObservableCollection<SystemVariableItem> SysVarFilteredSelected
        {
            set;
            get;
        }

        /// <summary>
        /// Sys variables to be added to the monitored list
        /// </summary>
        public Collection<SystemVariableItem> TobeAddedMonitoredSysVar
        {
            set;
            get;
        }
        /// <summary>
        /// Sys variables to be removed from the monitored list
        /// </summary>
        public Collection<SystemVariableItem> TobeRemovedMonitoredSysVar
        {
            set;
            get;
        }
    }
}

/*
 * Models a ribbon tab selector: a rule string plus an ordered list of tab IDs. The list is stored
 * as one semicolon-separated string, which is serialized as the Tabs attribute. Append, Insert and
 * Remove read the split array from Tabs and write a rebuilt string back through
 * RibbonSelectorTabs. The Rule and RibbonSelectorTabs setters fire a revision change only when the
 * value actually changes.
 */
using System;
using System.Xml.Serialization;
using System.Text;
using System.Collections;

namespace Solvania.Renvevel.Customization
{
    public class RibbonTabSelector : RibbonItem
    {
        string _rule;
        string _tabs;

        internal RibbonTabSelector()
            : base(null)
        {

        }
        internal RibbonTabSelector(RibbonRoot ribbonRoot)
            : base(ribbonRoot)
        {

        }

        /// <summary>
        /// Rejects an empty id or one already present, compared case-sensitively. Example: "A;B"
        /// plus "C" becomes "A;B;C".
        /// </summary>
        public bool Append(string sId)
        {
            if (string.IsNullOrEmpty(sId) || Contains(sId))
                return false;

            if (string.IsNullOrEmpty(RibbonSelectorTabs))
                RibbonSelectorTabs = sId;
            else
                RibbonSelectorTabs = RibbonSelectorTabs + ";" + sId;
            return true;
        }
        /// <summary>
        /// Compares each split entry to sId exactly and case-sensitively.
        /// </summary>
        public bool Contains(string sId)
        {
            if (!string.IsNullOrEmpty(sId))
            {
                foreach (string str in Tabs)
                {
                    if (sId == str)
                        return true;
                }
            }
            return false;
        }
        public override void CopyFrom(RibbonItem source)
        {
            base.CopyFrom(source);
            InitPropertiesOfCopy(source);
        }

        /// <summary>
        /// Copies only when the source is also a tab selector. Any other item type keeps the
        /// current rule and tabs.
        /// </summary>
        private void InitPropertiesOfCopy(RibbonItem source)
        {
            RibbonTabSelector ribbonTabSelector = source as RibbonTabSelector;
            if (ribbonTabSelector != null)
            {
                this.Rule = ribbonTabSelector.Rule;
                RibbonSelectorTabs = ribbonTabSelector.RibbonSelectorTabs;
            }
        }

        /// <summary>
        /// Succeeds only when sId is new and sInsertBefore is present. Example: inserting "X"
        /// before "B" in "A;B" gives "A;X;B".
        /// </summary>
        public bool Insert(string sId, string sInsertBefore)
        {
            if (string.IsNullOrEmpty(sId) || string.IsNullOrEmpty(sInsertBefore) ||
                Contains(sId) || !Contains(sInsertBefore))
            {
                return false;
            }
            ArrayList tabs = new ArrayList(Tabs);
            if (tabs == null)
            {
                return false;
            }
            int nIndex = -1;
            for (int i = 0; i < tabs.Count; i++)
            {
                if (sInsertBefore.Equals(tabs[i] as string))
                {
                    nIndex = i;
                    break;
                }
            }
            if (nIndex < 0)
            {
                return false;
            }
            tabs.Insert(nIndex, sId);

            StringBuilder ribbonSelectorTabs = new StringBuilder();
            int nCount = tabs.Count;
            if (nCount > 0)
            {
                ribbonSelectorTabs.Append(tabs[0]);
                for (int i = 1; i < nCount; i++)
                {
                    ribbonSelectorTabs.Append(';');
                    ribbonSelectorTabs.Append(tabs[i]);
                }
            }
            RibbonSelectorTabs = ribbonSelectorTabs.ToString();
            return true;
        }

        /// <summary>
        /// Drops every entry equal to sId, then removes the trailing separator. Example: "A;B;C"
        /// without "B" becomes "A;C". It returns true even when sId was not present.
        /// </summary>
        public bool Remove(string sId)
        {
            if (string.IsNullOrEmpty(sId) || (Tabs == null))
            {
                return false;
            }
            StringBuilder temp = new StringBuilder();
            string s;
            for (int i = 0; i < Tabs.Length; i++)
            {
                if (sId != Tabs[i])
                {
                    temp.Append(Tabs[i]);
                    temp.Append(';');
                }
            }
            s = temp.ToString();
            RibbonSelectorTabs = s.TrimEnd(';');
            return true;
        }
        internal override void PostProcess(ElementBase parent)
        {
            base.PostProcess(parent);
        }
        public override void Replace(CustomizationElement element)
        {
            base.Replace(element);
        }

        public override void FillPropertyBag(IPropertyBag bag)
        {
            base.FillPropertyBag(bag);
        }

        public string Rule
        {
            get
            {
                return _rule;
            }
            set
            {
                if (Rule == value)
                    return;
                _rule = value;
                this.FireRevisionChanged();
            }
        }
        [XmlAttribute("Tabs")]
        internal string RibbonSelectorTabs
        {
            get
            {
                return _tabs;
            }
            set
            {
                if (RibbonSelectorTabs == value)
                    return;
                _tabs = value;
                this.FireRevisionChanged();
            }
        }

        /// <summary>
        /// Empty entries are removed from the split, so "A;;B" gives two tabs. A null string gives
        /// an empty array.
        /// </summary>
        public string[] Tabs
        {
            get
            {
                char[] delim = { ';' };
                return (_tabs ?? string.Empty).Split(delim, StringSplitOptions.RemoveEmptyEntries);
            }
        }
    }
}

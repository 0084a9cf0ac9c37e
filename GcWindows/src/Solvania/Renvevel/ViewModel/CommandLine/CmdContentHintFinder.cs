/*
 * Searches drawing content such as blocks, layers, hatches and styles by name, through one child
 * finder per content type. Before each search, CheckValid rebuilds the child list from the user's
 * ordered and enabled settings. DoFilter reads the stored auto-complete result to find the command
 * the input refers to. The content finders use that command to decide which types to list in full,
 * and the combined result is stored on the context.
 */
namespace Solvania.Renvevel.ViewModel.CommandLine
{
    using Solvania.Renvevel.Windows.Data;
    using System.Collections.Generic;

    internal class CmdContentHintFinder : CompositeHintFinder
    {
        /// <summary>
        /// Built once in the constructor; CheckValid takes finders from here when it rebuilds
        /// FinderList, because FinderList itself is cleared.
        /// </summary>
        private Dictionary<ContentHintItemType, HintFinder> m_FinderTypes = new Dictionary<ContentHintItemType, HintFinder>();

        public CmdContentHintFinder()
        {
            FinderList.Add(new ContentFinder(ContentHintItemType.eBlock));
            FinderList.Add(new ContentFinder(ContentHintItemType.eLayer));
            FinderList.Add(new ContentFinder(ContentHintItemType.eHatch));
            FinderList.Add(new ContentFinder(ContentHintItemType.eTextStyle));
            FinderList.Add(new ContentFinder(ContentHintItemType.eDimStyle));
            FinderList.Add(new ContentFinder(ContentHintItemType.eVisualStyle));

            foreach (HintFinder finderItem in FinderList)
            {
                // Only ContentByNameFinder entries are added to the map; they are keyed by the
                // content type they search.
                ContentByNameFinder contentFinder = finderItem as ContentByNameFinder;
                if (contentFinder != null)
                {
                    m_FinderTypes.Add(contentFinder.ContentHintItemType, contentFinder);
                }
            }
        }

        protected override bool CheckValid()
        {
            if (!CmdLineSettingsHelp.Instance.SearchContent || FinderCtx.FastFinder)
            {
                return false;
            }

            List<CmdLineSettingsHelp.SettingsContentItem> orderedList = CmdLineSettingsHelp.Instance.OrderSettingsContentItems;
            if (orderedList == null)
            {
                return false;
            }

            // Replaces the list in settings order, leaving out disabled types and types that have
            // no finder in the map.
            FinderList.Clear();
            foreach (CmdLineSettingsHelp.SettingsContentItem item in orderedList)
            {
                HintFinder itemFinder;
                if (item.Enabled && m_FinderTypes.TryGetValue(item.ContentType, out itemFinder))
                {
                    FinderList.Add(itemFinder);
                }
            }

            return true;
        }

        public override HintFinderResult DoFilter()
        {
            // Cleared first so the command from a previous input cannot leak into this search.
            FinderCtx.UnderlyingCommandName = string.Empty;
            HintFinderResult autoCompleteResult = FinderCtx.AutoCompleteResult;
            if (autoCompleteResult != null)
            {
                // The starts-match item is preferred, and the first auto-complete hint is the
                // fallback. The command is upper-cased before ContentByNameFinder looks it up in
                // RelativeCommands.
                CmdSysvarHintItem sysvarItem = FinderCtx.StartsMatchFromAutoComplete ?? CmdSysvarHintFinder.FirstHintItem(autoCompleteResult);
                if (sysvarItem != null && !string.IsNullOrEmpty(sysvarItem.UnderlyingCommand))
                {
                    FinderCtx.UnderlyingCommandName = sysvarItem.UnderlyingCommand.ToUpper();
                }
            }

            return FinderCtx.DwgContentSearchResult = base.DoFilter();
        }
    }
}

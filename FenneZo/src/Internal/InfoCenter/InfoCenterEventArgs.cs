/*
 * Defines the argument objects that info-center events carry: a help request, an info-center
 * launch, a profile change, the exchange link, a result click, a search-location click and a batch
 * of search results. Most are filled once by their constructors and read-only afterwards. The
 * launch and exchange-link arguments are mutable, so whoever raises the event and whoever handles
 * it can both read and write the same instance.
 */
using System;
using System.Collections.ObjectModel;
using Solvania.Private.InfoCenter;
using Solvania.Windows;

namespace Solvania.Internal.InfoCenter
{
    /// <summary>
    /// Event arguments for a help request, either a topic in a help file or an address
    /// </summary>
    [InternalUseOnly] public class HelpEventArgs : EventArgs {
        /// <summary>
        /// File form: Topic may be null, Uri is left null and IsChmFile is true, so handlers should
        /// branch on IsChmFile before reading the other properties.
        /// </summary>
        internal HelpEventArgs( string filename, string topic ) {
            ChmFilename = filename;
            Topic = topic;
            IsChmFile = true;
        }

        /// <summary>
        /// Address form: ChmFilename and Topic stay null and IsChmFile is false.
        /// </summary>
        internal HelpEventArgs( string uri ) {
            Uri = uri;
            IsChmFile = false;
        }

        [InternalUseOnly] public string ChmFilename { get; }

        [InternalUseOnly] public string Topic { get; }

        [InternalUseOnly] public string Uri { get; }

        [InternalUseOnly] public bool IsChmFile { get; }
    }

    /// <summary>
    /// Event arguments for launching the information center
    /// </summary>
    [InternalUseOnly] public class IcLaunchEventArgs : EventArgs {
        /// <summary>
        /// Public fields with no constructor logic, so they start at 0 and null until the sender
        /// assigns them.
        /// </summary>
        [InternalUseOnly] public int mIcType;
        [InternalUseOnly] public string mGroup;
        [InternalUseOnly] public string mCategory;
        [InternalUseOnly] public string mTitle;
        [InternalUseOnly] public string mUrl;

        public IcLaunchEventArgs( ) {
        }
    }

    /// <summary>
    /// Event arguments for a change of the user profile
    /// </summary>
    [InternalUseOnly] public class ProfileChangedEventArgs : EventArgs {
        [InternalUseOnly] public ProfileChangedEventArgs( string newProfileRegKey ) {
            ProfileRegKey = newProfileRegKey;
        }

        [InternalUseOnly] public string ProfileRegKey { get; }
    }

    /// <summary>
    /// Event arguments for requesting the link of the exchange button
    /// </summary>
    [InternalUseOnly] public class RequestExchangeButtonUrlEventArgs : EventArgs {
        /// <summary>
        /// All three properties have setters, so a handler can write values into the same instance
        /// that the raiser reads back after the event returns.
        /// </summary>
        public string ProductLine { get; set; }

        public string Release { get; set; }

        public string FullUrl { get; set; }
    }

    /// <summary>
    /// Event arguments for a click on a result item
    /// </summary>
    [InternalUseOnly] public class ResultClickEventArgs : EventArgs {
        public ResultClickEventArgs( ) {
        }
    }

    /// <summary>
    /// Event arguments for a click on a search location
    /// </summary>
    [InternalUseOnly] public class SearchLocationClickedEventArgs : EventArgs {
        /// <summary>
        /// Values are fixed at construction; there are no setters, so a handler cannot change them.
        /// </summary>
        [InternalUseOnly] public SearchLocationClickedEventArgs( bool searchAll, string category, string group, string query ) {
            SearchAll = searchAll;
            SearchCategory = category;
            SearchGroup = group;
            QueryText = query;
        }

        [InternalUseOnly] public string SearchCategory { get; }

        [InternalUseOnly] public string SearchGroup { get; }

        [InternalUseOnly] public string QueryText { get; }

        [InternalUseOnly] public bool SearchAll { get; }
    }

    /// <summary>
    /// Event arguments raised when search results are available
    /// </summary>
    [InternalUseOnly] public class SearchResultsAvailableEventArgs : EventArgs {
        public SearchResultsAvailableEventArgs( Collection<ResultItemCollection> allResults ) {
            // Keeps a reference to the caller's collection, not a copy, so later changes to that
            // collection are visible through SearchResults.
            SearchResults = allResults;
        }

        [InternalUseOnly] public Collection<ResultItemCollection> SearchResults { get; }
    }
}

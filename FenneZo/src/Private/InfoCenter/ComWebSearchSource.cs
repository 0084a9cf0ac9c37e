/*
 * Search source that answers the help-center box from a remote web search. ExecuteQuery clears the
 * previous results, takes the current search location from the connector, and chooses a path. With
 * no location it offers two fixed help entries. If communications are enabled it sends a query and
 * parses the reply into result items, and otherwise or when parsing fails it shows three error and
 * settings entries. All results go into the shared _resultItems collection, which is returned.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Solvania.Windows;
using Solvania.Internal.InfoCenter;
using Razorbill.Communication.Webservice.Facets;

using Razorbill.Communication.Webservice.Facets.Search;
using Razorbill.Internal.Common;
using Razorbill.Internal.Service.Client;
using Razorbill.Internal.Instrumentation.WebService.QueryData.SearchLocation;

namespace Solvania.Private.InfoCenter
{
    [PrivateUseOnly]
    public partial class ComWebSearchSource : SourceBase
    {
        #region Constructors

        [PrivateUseOnly]
        public ComWebSearchSource(ICommunicationCenterConnector commCtrConn, bool searchAllLanguages)
        {
            // Keeps the connector for all later queries; searchAllLanguages decides both the
            // query's count limit and the flag passed to QuerySearchLocation.
            _connectionStrategy = commCtrConn;
            _searchAllLanguages = searchAllLanguages;
        }

        /// <summary>
        /// Builds a Query from trimmed text and the connector's current culture and product. The
        /// product is code and version joined with no separator: "X" and "1" give "X1". The
        /// localize value is always "-1". The count limit is num only when allLanguages is true and
        /// is -1 otherwise.
        /// </summary>
        [PrivateUseOnly]
        public object getQuery(string text, bool allLanguages, int num)
        {
            Query query;


            string country = _connectionStrategy.CurrentCountryCode;
            string language = _connectionStrategy.CurrentLanguage;
            string productCode = _connectionStrategy.CurrentProdCode;
            string productVersion = _connectionStrategy.CurrentProdVer;
            string localize = "-1";

            if (allLanguages)
            {
                query = new Query("Text=" + text.Trim(), language, country, productCode + productVersion, localize, num);
            }
            else
            {
                query = new Query("Text=" + text.Trim(), language, country, productCode + productVersion, localize, -1);
            }
            return query;
        }
        #endregion

        #region Override methods

        [PrivateUseOnly]
        public override ResultItemCollection ExecuteQuery()
        {
            // Cleared first so every call returns only this search's results; callers holding the
            // returned collection see it emptied.
            _resultItems.Clear();

            _source = _connectionStrategy.CurrentSearchLocation;
            if (null == _source)
            {
                ResultItem resultItem = _resultItems.CreateResultItem();
                resultItem.Title = _helpString.HelpInquire;
                resultItem.Info = _helpString.VisitURL;
                // Builds the fallback help link by appending the URL-encoded search text to the
                // default URL.
                resultItem.LocationValue.Url = _helpString.DefaultURL + Uri.EscapeDataString(_resultItems.SearchingText ?? string.Empty);
                resultItem.PresentState = ResultItemState.NormalResult;
                _resultItems.Add(resultItem);

                resultItem = _resultItems.CreateResultItem();
                resultItem.Title = _helpString.GlobeSearch;
                resultItem.Info = _helpString.SearchGlobe;
                // A local command marker rather than a web address; the ResultType of LocalCommand
                // tells consumers to run it as a command.
                resultItem.LocationValue.Url = "LocalCommandRunSearchingOfAllLocations";
                resultItem.ResultType = ResultItemTypeEnum.LocalCommand;
                resultItem.PresentState = ResultItemState.NormalResult;
                _resultItems.Add(resultItem);
                return _resultItems;
            }
            else if (_connectionStrategy.CommunicationsIsEnabled)
            {
                // Always passes -1 as the count; with searchAllLanguages set this is the limit
                // used, and otherwise getQuery uses -1 anyway.
                object query = getQuery(_resultItems.SearchingText, _searchAllLanguages, -1);

                _connectionStrategy.QuerySearchLocation(query, _searchAllLanguages, out _respond);
                // The reply arrives through the out field _respond; an unusable reply appends the
                // error entries after any items already added.
                if (!ParseComSearchResponse(_respond))
                    ErrorPage();
            }
            else  //no network error
            {
                ErrorPage();
            }
            return _resultItems;
        }
        #endregion

        #region Implement methods

        /// <summary>
        /// Appends three entries: a retry command flagged as an error message with a unique id,
        /// then commands that open the settings on the general area and on the proxy tab.
        /// </summary>
        private void ErrorPage()
        {
            ResultItem resultItem = _resultItems.CreateResultItem();
            resultItem.Id = CreateUniqueId("NetworkError");
            resultItem.ResultType = ResultItemTypeEnum.ErrorMessage;
            resultItem.Title = _helpString.LostNetwork;
            resultItem.Info = _helpString.Check;
            resultItem.LocationValue.Url = "LocalCommandRetryDataRetrieve";
            resultItem.PresentState = ResultItemState.NormalResult;
            _resultItems.Add(resultItem);

            resultItem = _resultItems.CreateResultItem();
            resultItem.ResultType = ResultItemTypeEnum.LocalCommand;
            resultItem.Title = _helpString.UserSetting;
            resultItem.Info = _helpString.Configurate;
            resultItem.LocationValue.Url = "LocalCommandShowInfoCenterSetting_Exp";
            resultItem.PresentState = ResultItemState.NormalResult;
            _resultItems.Add(resultItem);

            resultItem = _resultItems.CreateResultItem();
            resultItem.ResultType = ResultItemTypeEnum.LocalCommand;
            resultItem.Title = _helpString.ProxySetting;
            resultItem.Info = _helpString.ProxyConfig;
            resultItem.LocationValue.Url = "LocalCommandShowInfoCenterSetting_ProxyTab";
            resultItem.PresentState = ResultItemState.NormalResult;
            _resultItems.Add(resultItem);
        }

        [PrivateUseOnly]
        public bool ParseComSearchResponse(object respond)
        {
            // A reply of another type throws InvalidCastException; only null is reported as
            // failure.
            WSSearchRespond searchRespond = (WSSearchRespond)respond;
            if (searchRespond == null)
            {
                return false;
            }
            // Only the first entry in Query is read; a reply with none counts as failure and shows
            // the error entries.
            IList query = searchRespond.Query;
            if (query.Count <= 0)
            {
                return false;
            }
            WSQueryResults results = (WSQueryResults)query[0];
            string language = _connectionStrategy.CurrentLanguage;
            string localize = _connectionStrategy.CurrentLocalize;
            foreach (WSSearchResults searchResult in results.QueryData)
            {
                // Keeps results localized either to the current language or to the current
                // localize value and skips all others.
                if (searchResult.LocalizedLanguage != language && searchResult.LocalizedLanguage != localize)
                    continue;
                ResultItemCollection dest = _resultItems;
                // Default group id for features that come before any header in a result.
                string sourceId = "com_search";
                foreach (WSLocation location in searchResult.Paths)
                {
                    // A header opens a group: it adds a non-selectable title item and sets
                    // sourceId, so the features that follow are tagged with that header's id until
                    // the next header.
                    if (location.EntryType == WSEntryType.SearchHeader)
                    {
                        ResultItem item = dest.CreateResultItem();

                        item.ResultType = ResultItemTypeEnum.RemoteSearch;
                        sourceId = location.Id;
                        item.SourceId = sourceId;
                        item.PresentState = ResultItemState.SearchingGroupTitle;
                        item.KeyTipEnable = false;
                        item.Title =string.Format( Resources.SR.ResultTitle_Communication_SearchMsg, location.Name);
                        dest.Add(item);

                        continue;
                    }
                    if (location.EntryType == WSEntryType.SearchFeature)
                    {
                        ResultItem item = dest.CreateResultItem();
                        item.ResultType = ResultItemTypeEnum.RemoteSearch;
                        item.SourceId = sourceId;
                        item.PresentState = ResultItemState.NormalResult;
                        item.Title = location.Name;
                        item.LocationValue.Url = location.Url;
                        // Each feature gets its own fresh enumerator over the same StructuralData,
                        // so all features of one search result bind to the same data.
                        item.BindData(searchResult.StructuralData.GetEnumerator());
                        dest.Add(item);

                        continue;
                    }
                    else
                    {
                        // Entry types other than header and feature are skipped.
                        continue;
                    }

                }

            }
            // Reports success even when language filtering left no items, as long as the reply had
            // a query entry.
            return true;
        }
        #endregion

        #region Properties

        [PrivateUseOnly]
        public string Name
        {
            get
            {
                return "ComWebSearchSource";
            }
        }

        [PrivateUseOnly]
        public bool IsAvailable
        {
            get
            {
                // Follows the connector's switch at the moment of reading, not at construction.
                return _connectionStrategy.CommunicationsIsEnabled;
            }
        }
        #endregion
    }
}

/*
 * Stand-in for the web-service client library that the info-center web search uses (namespace
 * Razorbill), which is not part of this code base: the query sent to the search service and the
 * parts of its reply that the search source reads. The host's communication-center connector
 * sends the query and fills the reply.
 */
using System.Collections;
using System.Collections.Generic;

namespace Razorbill.Internal.Service.Client
{
    /// <summary>A search request: its text and the culture and product it is made for.</summary>
    public class Query
    {
        public Query(string text, string language, string country, string product, string localize, int count)
        {
            Text = text;
            Language = language;
            Country = country;
            Product = product;
            Localize = localize;
            Count = count;
        }

        public string Text { get; private set; }
        public string Language { get; private set; }
        public string Country { get; private set; }
        public string Product { get; private set; }
        public string Localize { get; private set; }
        /// <summary>The most results wanted; -1 for no limit.</summary>
        public int Count { get; private set; }
    }
}

namespace Razorbill.Communication.Webservice.Facets
{
    /// <summary>The reply to a search: one WSQueryResults for each query sent.</summary>
    public class WSSearchRespond
    {
        public IList Query { get; } = new ArrayList();
    }
}

namespace Razorbill.Communication.Webservice.Facets.Search
{
    /// <summary>The results of one query, one entry per localized result set.</summary>
    public class WSQueryResults
    {
        public List<WSSearchResults> QueryData { get; } = new List<WSSearchResults>();
    }

    /// <summary>A result set in one language: the headers and features found, and their data.</summary>
    public class WSSearchResults
    {
        public string LocalizedLanguage { get; set; }
        public List<Razorbill.Internal.Instrumentation.WebService.QueryData.SearchLocation.WSLocation> Paths { get; } =
            new List<Razorbill.Internal.Instrumentation.WebService.QueryData.SearchLocation.WSLocation>();
        public ArrayList StructuralData { get; } = new ArrayList();
    }
}

namespace Razorbill.Internal.Common
{
    /// <summary>What an entry of a result set is: a group header or a found feature.</summary>
    public enum WSEntryType
    {
        SearchHeader,
        SearchFeature
    }
}

namespace Razorbill.Internal.Instrumentation.WebService.QueryData.SearchLocation
{
    /// <summary>An entry of a result set.</summary>
    public class WSLocation
    {
        public Razorbill.Internal.Common.WSEntryType EntryType { get; set; }
        public string Id { get; set; }
        public string Name { get; set; }
        public string Url { get; set; }
    }
}

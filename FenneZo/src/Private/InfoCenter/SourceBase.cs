/*
 * Base of the info-center's search sources: each keeps the collection its results go into, the
 * connector to the communication center, the help texts of its fixed entries, the current
 * search location and the last reply. ExecuteQuery runs the search for the collection's
 * SearchingText and gives the collection.
 */
using Solvania.Internal.InfoCenter;
using Solvania.Windows;

namespace Solvania.Private.InfoCenter
{
    [PrivateUseOnly]
    public abstract class SourceBase
    {
        private static int s_nextId;

        protected ResultItemCollection _resultItems = new ResultItemCollection();
        protected ICommunicationCenterConnector _connectionStrategy;
        protected HelpStrings _helpString = new HelpStrings();
        protected object _source;
        protected object _respond;

        /// <summary>The collection the results go into; its SearchingText is what is searched for.</summary>
        public ResultItemCollection ResultItems
        {
            get { return _resultItems; }
        }

        public abstract ResultItemCollection ExecuteQuery();

        /// <summary>An id no other entry has, made of prefix and a running number.</summary>
        protected static string CreateUniqueId(string prefix)
        {
            return prefix + "_" + System.Threading.Interlocked.Increment(ref s_nextId);
        }
    }

    /// <summary>
    /// The texts of the fixed help and error entries of the search results.
    /// </summary>
    [PrivateUseOnly]
    public class HelpStrings
    {
        public string HelpInquire { get; set; } = "Search the Help";
        public string VisitURL { get; set; } = "Look up the search text in the online Help.";
        /// <summary>The online help's search address, which the search text is appended to; the host sets it.</summary>
        public string DefaultURL { get; set; } = string.Empty;
        public string GlobeSearch { get; set; } = "Search all locations";
        public string SearchGlobe { get; set; } = "Search the text in every search location.";
        public string LostNetwork { get; set; } = "The search service cannot be reached.";
        public string Check { get; set; } = "Check the network connection, then search again.";
        public string UserSetting { get; set; } = "Info Center settings";
        public string Configurate { get; set; } = "Choose the search locations and the network settings.";
        public string ProxySetting { get; set; } = "Proxy settings";
        public string ProxyConfig { get; set; } = "Set the proxy server the Info Center goes online through.";
    }
}

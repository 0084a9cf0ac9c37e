/*
 * Defines what an Info Center host can read from and ask of the Communication Center: registry
 * paths for the current profile and product, the values SubAware requests need, the search service
 * URL, the UI culture and the product profile. CurrentProfileChanged signals that profile-based
 * values such as CurrentProfileKey and ProductRootKey may now point at a different profile, so
 * values read before the event can be out of date.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Solvania.Windows;

namespace Solvania.Internal.InfoCenter
{
    /// <summary>
    /// This interface provides an Info Center host the ability to interact with
    /// services and data provided by the Communication Center (CommCntr).
    /// </summary>
    [InternalUseOnly]
    public interface ICommunicationCenterConnector
    {
        #region Properties

        /// <summary>
        /// Registry path to the current user profile.
        /// </summary>
        [InternalUseOnly]
        string CurrentProfileKey
        {
            // Read-only to hosts. The value follows the current profile, so read it again after
            // CurrentProfileChanged rather than keeping an earlier copy.
            get;
        }

        /// <summary>
        /// Registry key path for the parent product branch in the current user
        /// profile.  This is equivalent to CurrentProfileKey + "\\" +
        /// ProductName + ProductVersion.
        /// </summary>
        [InternalUseOnly]
        string ProductRootKey
        {
            // The documented formula puts a backslash only after the profile key and none between
            // name and version. For example, a profile key "Profiles\A", name "Prod" and version
            // "2" give "Profiles\A\Prod2".
            get;
        }

        /// <summary>
        /// String that must be passed in where a "SubAware_ClientInfo" string
        /// is expected (for SubAware request purposes)
        /// </summary>
        [InternalUseOnly]
        string SubAwareClientInfo
        {
            // Hosts pass this value unchanged into SubAware requests. SubAwareServiceUrl, below,
            // supplies the endpoint those requests go to.
            get;
        }

        /// <summary>
        /// Service URL that must be passed in where a SubAware service URL
        /// is expected (for SubAware request purposes)
        /// </summary>
        [InternalUseOnly]
        string SubAwareServiceUrl
        {
            get;
        }

        /// <summary>
        /// Service URL that must be passed in where a WebSearch service URL
        /// is expected (for WebSearch request purposes). This property can
        /// return an empty string indicating that WebSearch is not an option
        /// for the current CommCntr configuration.
        /// </summary>
        [InternalUseOnly]
        string SearchServiceUrl
        {
            // An empty string is a valid result here, not a failure. Callers building a WebSearch
            // request must test for it first.
            get;
        }

        #endregion

        #region Events

        #region CurrentProfileChanged

        /// <summary>
        /// Occurs when the CommCntr reports that the current user has changed
        /// to a different profile.
        /// </summary>
        [InternalUseOnly]
        event EventHandler<EventArgs> CurrentProfileChanged;

        #endregion

        #endregion

        #region Methods

        /// <summary>
        /// Retrieves a language identifier for current UI motor language.  This
        /// method is only used when an Info Center host is running in
        /// stand-alone mode and the host should return its own motor language
        /// if it contains its own string resources (otherwise a default of
        /// "enu" will be used).
        /// </summary>
        /// <returns>Culture corresponding to the current UI motor language.
        /// </returns>
        [InternalUseOnly]
        CultureInfo CurrentUICulture();

        /// <summary>
        /// Retrieves ProductProfile information for the current running Info
        /// Center host.
        /// </summary>
        /// <returns>Sanitized profile information for the host.</returns>
        [InternalUseOnly]
        ProductProfile GetProductProfile();


        /// <summary>
        /// The SubAware 'Launch' API POSTs a request to the SubAware Service to
        /// get a link for a resource
        /// </summary>
        /// <param name="resReqId">Resource request id</param>
        /// <param name="CourseId">Course id string</param>
        /// <param name="ModuleId">Module id string</param>
        [InternalUseOnly]
        void LaunchSubAwareModule(short resReqId, string CourseId, string ModuleId);

        #endregion

        #region Web search

        /// <summary>The country the searches are made for.</summary>
        [InternalUseOnly]
        string CurrentCountryCode { get; }

        /// <summary>The language the searches are made in.</summary>
        [InternalUseOnly]
        string CurrentLanguage { get; }

        /// <summary>The localization the product is installed in; results in it are kept too.</summary>
        [InternalUseOnly]
        string CurrentLocalize { get; }

        [InternalUseOnly]
        string CurrentProdCode { get; }

        [InternalUseOnly]
        string CurrentProdVer { get; }

        /// <summary>The search location chosen by the user, or null when none is.</summary>
        [InternalUseOnly]
        object CurrentSearchLocation { get; }

        /// <summary>Whether the communication center may go online.</summary>
        [InternalUseOnly]
        bool CommunicationsIsEnabled { get; }

        /// <summary>Sends query to the current search location and gives its reply.</summary>
        [InternalUseOnly]
        void QuerySearchLocation(object query, bool searchAllLanguages, out object respond);

        #endregion
    }
}

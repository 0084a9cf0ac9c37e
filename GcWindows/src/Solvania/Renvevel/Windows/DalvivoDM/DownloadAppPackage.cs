/*
 * Defines plain data shapes for a web/mobile status record: status codes, result values, access
 * points and per-language message text, all nested in one class with no behavior.
 */
using Solvania.Renvevel.Internal;
using System.Collections.Concurrent;

namespace Solvania.Renvevel.Windows.DalvivoDM
{
    public class DownloadAppPackage
    {
        /// <summary>
        /// Members carry explicit numbers, so casting the integer 800 to this enum yields
        /// eDeprecated; an unlisted number still casts but names no member.
        /// </summary>
        public enum WebMobStatusCode
        {
            eNormal = 100,
            eDeprecated = 800,
            eRetired = 900
        }
        /// <summary>
        /// eAbort is 0, so a default-initialized WebMobStatusResult reads as eAbort.
        /// </summary>
        public enum WebMobStatusResult
        {
            eAbort = 0,
            eUnknown = 1,
            eOk = 2
        }
        public enum UIAccessPoint { QAT, AppMenu, CLI }
        /// <summary>
        /// Has one string property per locale, each starting empty rather than null, so reading an
        /// untranslated locale returns an empty string.
        /// </summary>
        public class LocalizedMessage
        {
            public string csCZ { get; set; } = string.Empty;
            public string deDE { get; set; } = string.Empty;
            public string enUS { get; set; } = string.Empty;
            public string esES { get; set; } = string.Empty;
            public string frFR { get; set; } = string.Empty;
            public string huHU { get; set; } = string.Empty;
            public string itIT { get; set; } = string.Empty;
            public string jaJP { get; set; } = string.Empty;
            public string koKR { get; set; } = string.Empty;
            public string plPL { get; set; } = string.Empty;
            public string ptBR { get; set; } = string.Empty;
            public string ruRU { get; set; } = string.Empty;
            public string zhCN { get; set; } = string.Empty;
            public string zhTW { get; set; } = string.Empty;
        }
        public class WebMobStatus
        {
            /// <summary>
            /// Has no initializer, so a new record holds 0, which matches no WebMobStatusCode
            /// member.
            /// </summary>
            public WebMobStatusCode StatusCode { get; set; }
            public string Status { get; set; } = string.Empty;
            public string Version { get; set; } = string.Empty;

            public LocalizedMessage ButtonText1 { get; set; } = new LocalizedMessage();
            public LocalizedMessage ButtonText2 { get; set; } = new LocalizedMessage();
            public LocalizedMessage ContentText { get; set; } = new LocalizedMessage();
            public LocalizedMessage FooterText { get; set; } = new LocalizedMessage();
            public LocalizedMessage MainInstruction { get; set; } = new LocalizedMessage();
            public LocalizedMessage URL { get; set; } = new LocalizedMessage();
            public LocalizedMessage URLText { get; set; } = new LocalizedMessage();
        }
    }
}

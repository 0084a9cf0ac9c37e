using Solvania.Windows;

namespace Solvania.Internal.InfoCenter
{
        /// <summary>
        /// Enumeration to identify the kind of Search Results returned to
        /// Psexplore
        /// </summary>
        [InternalUseOnly]
        public enum ResultType
        {
                /// <summary>
                /// Local File
                /// </summary>
                LocalFile = 0,

                /// <summary>
                /// InfoCenter Channel Sub-Module
                /// </summary>
                ChmFile = 1,

                /// <summary>
                /// Web Url
                /// </summary>
                WebUrl = 2,

                /// <summary>
                /// Error
                /// </summary>
                Error = 3,

                /// <summary>
                /// Unknown
                /// </summary>
                Unknown = 4
        };
}

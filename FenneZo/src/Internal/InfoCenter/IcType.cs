using Solvania.Windows;

namespace Solvania.Internal.InfoCenter
{
    /// <summary>
    /// Enumeration to identify the kind of Info Content
    /// </summary>
    [InternalUseOnly]
    public enum IcType
    {
        /// <summary>
        /// InfoCenter Channel Sub-Module
        /// </summary>
        kChm,

        /// <summary>
        /// Web Url
        /// </summary>
        kWeb,

        /// <summary>
        /// Local File
        /// </summary>
        kLocal,

        /// <summary>
        /// Live Update
        /// </summary>
        kLiveUpdate,

        /// <summary>
        /// SubAware
        /// </summary>
        kSubAware
    };
}

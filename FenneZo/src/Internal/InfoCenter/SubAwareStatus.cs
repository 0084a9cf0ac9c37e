using System;
using Solvania.Windows;

namespace Solvania.Internal.InfoCenter
{
        /// <summary>
        /// The bit-flagged enumeration of possible physical conditions or states
        /// for SubAware.
        /// </summary>
        [InternalUseOnly]
        [Flags]
        public enum SubAwareStatus
        {
                /// <summary>
                /// SubAware is disabled in the current profile's holodeck. This
                /// status always takes precedence over other values.
                /// </summary>
                Disabled = 0x00,

                /// <summary>
                /// SubAware status is not known. This is the initial status before
                /// any query.
                /// </summary>
                Unknown = 0x01,

                /// <summary>
                /// SubAware is alive and reporting normally.
                /// </summary>
                Active = 0x02,

                /// <summary>
                /// An error has occurred with SubAware. The user should take no
                /// action but to people working on the specific component's
                /// operation.
                /// </summary>
                Error = 0x04,

                /// <summary>
                /// SubAware service has returned a non-200-type status.
                /// The service is unavailable, perhaps down for maintenance or under
                /// heavy load, but the condition should change as time passes.
                /// </summary>
                Unavailable = 0x08
        }
}

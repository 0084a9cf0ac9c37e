using Solvania.Windows;

namespace Solvania.Internal.InfoCenter
{
        /// <summary>
        /// Used to choose which animation should be triggered at a time.
        /// </summary>
        [InternalUseOnly]
        public enum WebServicesAnimationType
        {
                /// <summary>
                /// Start the Login Animation.
                /// </summary>
                LoginAnimation,

                /// <summary>
                /// Start the Logout Animation.
                /// </summary>
                LogoutAnimation,

                /// <summary>
                /// Start the Upload Animation.
                /// </summary>
                UploadAnimation
        }
}

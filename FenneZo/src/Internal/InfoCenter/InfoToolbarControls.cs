/*
 * Numbers the Info Center toolbar buttons so that a click can be reported to the host by its
 * identifier.
 */
namespace Solvania.Internal.InfoCenter
{
        /// <summary>
        /// These are the identifiers for Info Center Toolbar buttons
        /// used to inform IDockableCanvasApplication when a button is clicked.
        /// Must be kept in sync with IDockableCanvasApplication.iToolbarControlID and
        /// CommCntrUIU.cToolbarButtonControl::
        /// </summary>
        public enum InfoToolbarControls
        {
                /// <summary>
                /// Unknown is -1, so the real members count up from zero in declaration order:
                /// ShowSearchText is 0, HideSearchText is 1 and SearchTextUserVisibility is 16.
                /// Inserting or reordering members shifts every later value.
                /// </summary>
                Unknown = -1,
                ShowSearchText,
                HideSearchText,
                SearchText,
                SearchButton,
                SubscriptionButton,
                CommCenterButton,
                FavoritesButton,
                WebservicesLoginButton,
                ClicBeforeSeparator,
                ClicUIButton,
                ClicAfterSeparator,
                ExchangeButton,
                StayConnectedButton,
                HelpSeparator,
                HelpButton,
                SupportAssistantButton,
                SearchTextUserVisibility
        }
}

/*
 * Holds the content of a notification bubble: title, text, description, hyperlink and its text,
 * and icon type. They are plain settable properties with no checks. Whatever shows the bubble
 * calls the internal BubbleWindowBubbleWindowClosed with a reason, which raises Closed with
 * arguments carrying that reason.
 */
using System;

namespace Solvania.Renvevel.StatusBar
{
    public class BubbleWindowClosedEventArgs
    {
        /// <summary>
        /// The BubbleWindowClosedReason that this BubbleWindow is closed.
        /// </summary>
        public BubbleWindowClosedReason ClosedReason
        {
            get;
            set;
        }

        /// <summary>
        /// Internal, so only this assembly creates these arguments. ClosedReason stays publicly
        /// settable, and all handlers of one raise share the same instance, so a handler's change
        /// is seen by later handlers.
        /// </summary>
        internal BubbleWindowClosedEventArgs(BubbleWindowClosedReason reason)
        {
            ClosedReason = reason;
        }
    }

    public class BubbleWindow
    {
        /// <summary>
        /// Getter And Setter The BubbleWindow text Content.
        /// </summary>
        public String Description
        {
            get;
            set;
        }

        /// <summary>
        /// Getter And Setter The hyper link Content.
        /// </summary>
        public String Hyperlink
        {
            get;
            set;
        }

        /// <summary>
        /// Getter And Setter The hyper text Content.
        /// </summary>
        public String Hypertext
        {
            get;
            set;
        }

        /// <summary>
        /// Getter And Setter The BubbleWindow title Content.
        /// </summary>
        public String Title
        {
            get;
            set;
        }

        /// <summary>
        /// Getter And Setter The BubbleWindow text Content.
        /// </summary>
        public String Text
        {
            get;
            set;
        }

        /// <summary>
        /// Getter And Setter The BubbleWindow icon type.
        /// </summary>
        public BubbleWindowIconType IconType
        {
            get;
            set;
        }

        /// <summary>
        /// Callback this event when the BubbleWindow is closeed.
        /// </summary>
        public event EventHandler<BubbleWindowClosedEventArgs> Closed;

        /// <summary>
        /// On the BubbleWindow is closeed.
        /// </summary>
        internal void BubbleWindowBubbleWindowClosed(BubbleWindowClosedReason closedReason)
        {
            // With no subscribers nothing happens. Handlers run synchronously on the caller's
            // thread, in subscription order.
            Closed?.Invoke(this, new BubbleWindowClosedEventArgs(closedReason));
        }
    }
}

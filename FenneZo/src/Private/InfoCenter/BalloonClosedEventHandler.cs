namespace Solvania.Private.InfoCenter
{
        /// <summary>
        /// The delegate of a balloon closed type notification
        /// </summary>
        /// <param name="sender"> sender of the event</param>
        /// <param name="e">BalloonClosedEventArgs</param>
        public delegate void BalloonClosedEventHandler(object sender, BalloonClosedEventArgs e);
}

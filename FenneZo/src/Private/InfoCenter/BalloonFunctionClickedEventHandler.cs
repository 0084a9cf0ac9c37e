namespace Solvania.Private.InfoCenter
{
        /// <summary>
        /// The delegate of a balloon function clicked event
        /// </summary>
        /// <param name="sender"> sender of the event</param>
        /// <param name="e">BalloonFunctionClickedEventArgs</param>
        public delegate void BalloonFunctionClickedEventHandler(object sender,
                                                               BalloonFunctionClickedEventArgs e);
}

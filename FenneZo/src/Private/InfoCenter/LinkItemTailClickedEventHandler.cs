using Solvania.Windows;

namespace Solvania.Private.InfoCenter
{
    /// <summary>
    /// The delegate of a link item tail clicked notification
    /// </summary>
    /// <param name="sender"> sender of the event</param>
    [PrivateUseOnly]
    public delegate void LinkItemTailClickedEventHandler(object sender);
}

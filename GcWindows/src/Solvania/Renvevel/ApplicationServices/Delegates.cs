// The delegates of the application services' events and of the tabbed-dialog extension callbacks.
namespace Solvania.Renvevel.ApplicationServices
{
    /// <summary>
    /// Takes no arguments and returns nothing, so any state the callback needs must come from its
    /// target or from captured variables.
    /// </summary>
    public delegate void TabbedDialogAction();

    /// <summary>
    /// This handler and the four after it follow the (sender, e) event shape, each with its own
    /// argument type.
    /// </summary>
    public delegate void TabbedDialogEventHandler(object sender, TabbedDialogEventArgs e);

    public delegate void DocumentWindowActivatedEventHandler(object sender, DocumentWindowActivatedEventArgs e);

    public delegate void DocumentWindowFloatedEventHandler(object sender, DocumentWindowFloatedEventArgs e);

    public delegate void DocumentWindowDockedEventHandler(object sender, DocumentWindowDockedEventArgs e);

    public delegate void DocumentWindowToBeDockedEventHandler(object sender, DocumentWindowToBeDockedEventArgs e);
}

namespace Solvania.Private.InfoCenter
{
    /// <summary>
    /// The delegate of a base balloon for CloseMe event
    /// </summary>
    /// <param name="bln">reference of the base balloon</param>
    internal delegate void BalloonClickedCloseEventHandler( BalloonBase bln );
}

namespace Solvania.Renvevel.Customization
{
    /// <summary>
    /// Selection states of a quick property (ObjectPropertyBase.state): a property read from a file, or
    /// checked by the user, is Normal and makes its object type worth writing.
    /// </summary>
    internal static class UpdateState
    {
        internal const int Normal = 1;
    }
}

/*
 * net48 compatibility for the bridge's files: string.Split(string), which .NET Framework 4.8 lacks,
 * as an extension member, so the call stays as it was written.
 */
internal static class Net48CompatibilityBridge
{
    /// <summary>Splits the text at each occurrence of the separator.</summary>
    public static string[] Split(this string text, string separator)
    {
        return text.Split(new[] { separator }, System.StringSplitOptions.None);
    }
}

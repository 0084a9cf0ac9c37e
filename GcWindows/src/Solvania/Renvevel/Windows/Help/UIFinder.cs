namespace Solvania.Renvevel.Windows.Help;

/// <summary>
/// This is a general purpose UI control finder library.
/// </summary>
public class UIFinder
{
}

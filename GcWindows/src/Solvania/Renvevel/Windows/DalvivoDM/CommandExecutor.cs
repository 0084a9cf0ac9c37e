/*
 * Declares an empty public class with no members, state or behavior.
 */
namespace Solvania.Renvevel.Windows.DalvivoDM;

public class CommandExecutor
{
}

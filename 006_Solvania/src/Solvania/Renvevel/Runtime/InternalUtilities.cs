namespace Solvania.Renvevel.Runtime
{
    public class InternalUtilities
    {
    }
}

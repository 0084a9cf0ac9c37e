namespace Solvania.Renvevel.Runtime
{
    public partial class InternalUtilities
    {
    }
}

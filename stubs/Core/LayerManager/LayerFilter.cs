// Stand-in for the host's layer filter: a named filter over the drawing's layers.
namespace Solvania.Renvevel.LayerManager
{
    public class LayerFilter
    {
    }
}

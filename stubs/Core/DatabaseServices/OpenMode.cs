// Stand-in for the host's open modes of a database object.
namespace Solvania.Renvevel.DatabaseServices
{
    public enum OpenMode
    {
        ForRead = 0,
        ForWrite = 1,
        ForNotify = 2,
    }
}

/*
 * Holds file description strings plus an integer modify time and size in public fields; both
 * constructors and both protected pointer-based helpers throw Runtime.Exception with status
 * NotImplementedYet.
 */
using System.Runtime.InteropServices;
using Runtime = Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.Internal;

public class AcShareFileData
{
    public string mstrProvider;

    public string mstrFileName;

    public string mstrPath;

    public string mstrID;

    public string mstrProviderId;

    public string mstrProviderSecId;

    public int mModifyTime;

    public int mSize;

    /// <summary>
    /// The raw GcString and int pointers mean callers need an unsafe context and must keep the
    /// pointed-to values alive for the duration of the call.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    protected unsafe bool formatRelativePath(global::GcString* inputPath, global::GcString* outputPath, global::GcString* outputName)
    {
        throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    protected unsafe bool getFileInfo(global::GcString* inputPath, int* outputSize, int* outputModifyTime)
    {
        throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
    }

    public AcShareFileData()
    {
        throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
    }

    public AcShareFileData(string filePath)
    {
        throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
    }
}

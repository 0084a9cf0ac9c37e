/*
 * Static helpers for sheet set files with the .dst extension, a recursive sheet walk that fills a
 * Hashtable, and a command-allowed flag; each method and the property getter throws
 * Runtime.Exception with status NotImplementedYet.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.Internal;

public static class AcSmUtils
{
    /// <summary>
    /// As a const, the value is copied into calling assemblies at compile time, so changing it
    /// requires rebuilding those callers.
    /// </summary>
    public const string SheetSetExtension = ".dst";

    private unsafe static void RecurseSheets(global::IAcSmEnumComponent* sheets, Hashtable dwgList)
    {
        throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
    }

    private static void ThrowHrIfFail(int hr)
    {
        // Runtime.Exception is qualified because System and Solvania.Renvevel.Runtime are both
        // imported, so a bare Exception would be ambiguous.
        throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool IsSheetSet(string path)
    {
        throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
    }

    public static void OpenSheetSet(string path)
    {
        throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
    }

    public static void GetDrawingsFromSheetSet(string sheetSetPath, Hashtable dwgList)
    {
        throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
    }

    public static bool SheetSetCmdAllowed
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }
    }
}

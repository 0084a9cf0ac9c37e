/*
 * These delegate types let managed dialog callbacks be invoked through function pointers. Each
 * bool return or parameter marked U1 marshals as a single byte holding 0 or 1, not the four-byte
 * default.
 */
using Solvania.Renvevel.DatabaseServices;
using System.Runtime.InteropServices;

public delegate void InvokeBESettings();

[return: MarshalAs(UnmanagedType.U1)]
public delegate bool InvokeBTableDialog(ObjectId tableId);

[return: MarshalAs(UnmanagedType.U1)]
public delegate bool InvokeBTableDialog3(ObjectId tableId, [MarshalAs(UnmanagedType.U1)] bool bAdd);

public delegate int InvokeBTableDialog2(BlockPropertiesTable table, int activeRow);

[return: MarshalAs(UnmanagedType.U1)]
public delegate bool InvokeLookupDialog(ObjectId lookupActionId);

/// <summary>
/// The out parameter hands the saved file path back to the caller. Both string inputs and the
/// StringCollection are passed in unchanged.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
public delegate bool InvokePublishBlockTemplateDialog(System.Collections.Specialized.StringCollection dwgList,
	string blkFile, [MarshalAs(UnmanagedType.U1)] bool bEdit, out string savedBlkFile);

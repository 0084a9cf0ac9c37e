/*
 * Pairs an opened DBObject with the object handed to callers as Item: Commit closes the DBObject,
 * and Dispose cancels it through CancelChanges.
 */
using System;
using System.Runtime.InteropServices;
using Solvania.Renvevel.DatabaseServices;

namespace Solvania.Renvevel.Windows.Data;

internal class DataItemTransaction : IDataItemTransaction
{
	private object mWrapper;

	private DBObject mDbObject;

	public DataItemTransaction(DBObject dbObject, object @object)
	{
		mWrapper = @object;
		mDbObject = dbObject;
	}

	public virtual void Commit()
	{
		mDbObject.Close();
		GC.KeepAlive(this);
	}

	public virtual object Item => mWrapper;

	private void CancelChanges()
	{
		mDbObject.Cancel();
		GC.KeepAlive(this);
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Only the disposing path cancels; a call with false touches nothing.
		if (disposing)
		{
			CancelChanges();
		}
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

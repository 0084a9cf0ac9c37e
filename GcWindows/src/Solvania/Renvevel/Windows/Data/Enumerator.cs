/*
 * Wraps a List<T> enumerator so a list of T can be walked as a sequence of I, relying on T
 * converting to I.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Solvania.Renvevel.Windows.Data;

internal struct Enumerator<I, T> : IEnumerator<I>, IEnumerator, IDisposable where T : I
{
	private List<T>.Enumerator mListEnumerator;

	public I Current => mListEnumerator.Current;

	object IEnumerator.Current => Current;

	public Enumerator(List<T>.Enumerator enumerator)
	{
		mListEnumerator = enumerator;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public bool MoveNext()
	{
		return mListEnumerator.MoveNext();
	}

	public void Reset()
	{
		// List<T>.Enumerator implements Reset only explicitly, so it is boxed, reset and copied
		// back into the field; without the copy the reset would be lost.
		IEnumerator boxed = mListEnumerator;
		boxed.Reset();
		mListEnumerator = (List<T>.Enumerator)boxed;
	}

	public void Dispose()
	{
	}
}

/*
 * Models block libraries for WPF-bound views, with one entry type and an observable list of
 * entries. BlockLibrary is a DependencyObject that also implements INotifyPropertyChanged, and it
 * keeps its values in readonly fields. BlockLibraryList is an ObservableCollection of those
 * entries and also holds a native list pointer. Both types use the same Dispose pattern: the
 * public Dispose routes to Dispose(true), which calls the type's own Destroy method, and the
 * finalizer path (false) releases nothing.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows;
using GcBlockLibrary = BlockLibraryMgd.GcBlockLibrary;

/// <summary>
/// As a DependencyObject, an instance has thread affinity to the dispatcher that created it, so
/// views should read it on that thread.
/// </summary>
public class BlockLibrary
	: DependencyObject, INotifyPropertyChanged, IDisposable
{
	#region properties

	public bool IsFolder
	{
		// MarshalAs U1 marshals the bool as a single byte, matching a native one-byte bool rather
		// than a four-byte Win32 BOOL; the setter's parameter carries the same marshalling.
		[return: MarshalAs(UnmanagedType.U1)]
		get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
		[param: MarshalAs(UnmanagedType.U1)]
		set { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
	}

	public string Provider
	{
		get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
		set { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
	}

	public string RelativePath
	{
		get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
		set { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
	}

	public DateTime LastAccessTime
	{
		get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
		set { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
	}

	public string FullPath
	{
		get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
		set { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
	}

	public string ProviderIdentifier
	{
		get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
		set { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
	}

	public string BackendId
	{
		get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
		set { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
	}

	#endregion properties

	#region methods

	/// <summary>
	/// Returns a raw native pointer, so callers need an unsafe context, and the garbage collector
	/// does not track what the pointer refers to.
	/// </summary>
	public unsafe GcBlockLibrary* asLibrary()
	{
		throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
	}

	public string MetadataRoot()
	{
		throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
	}

	#endregion methods

	#region INotifyPropertyChanged members

	public virtual event PropertyChangedEventHandler PropertyChanged
	{
		add { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
		remove { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
	}

	// This is how we fire the event
	[System.Runtime.CompilerServices.SpecialName]
	protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
	{
		throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
	}

	private PropertyChangedEventHandler m_PropertyChanged;

	#endregion INotifyPropertyChanged members

	public BlockLibrary()
	{
		throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
	}

	public unsafe BlockLibrary(GcBlockLibrary* lib)
	{
		throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
	}

	public BlockLibrary(string sFullPathName)
	{
		throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
	}

	#region protected members

	/// <summary>
	/// A_0 is true only when called from the public Dispose, so DestroyLibrary runs on explicit
	/// disposal alone; the false branch touches nothing, because during finalization other managed
	/// objects may already have been finalized.
	/// </summary>
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
	{
		if (A_0)
		{
			DestroyLibrary();
		}
		else
		{
			// Called by GC
		}
	}

	#endregion protected members

	#region public members

	/// <summary>
	/// The order matters: release first, then SuppressFinalize so the GC will not run the finalizer
	/// path afterwards. KeepAlive keeps this object reachable until Dispose(true) has returned, so
	/// it cannot be collected partway through.
	/// </summary>
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

	#endregion public members

	#region private members

	/// <summary>
	/// Readonly fields can be assigned only in a constructor, so these backing values are fixed for
	/// the life of each entry.
	/// </summary>
	private readonly string _BackendId;
	private readonly string _Provider;
	private readonly string _ProviderIdentifier;
	private readonly string _FullPath;
	private readonly string _RelativePath;
	private readonly DateTime _LastAccessTime;
	private readonly bool _IsFolder;

	/// <summary>
	/// default(DateTime) is DateTime.MinValue, midnight on 1 January of year 1. It is assigned once
	/// in the static constructor, before any instance exists.
	/// </summary>
	private static DateTime _epoch;

	static BlockLibrary()
	{
		_epoch = default(DateTime);
		throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
	}

	private void DestroyLibrary()
	{
		throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
	}

	#endregion private members
}

/// <summary>
/// DefaultMember("Item") marks the indexer inherited from the collection as the type's default
/// member, so reflection-based and late-bound callers can index the list directly.
/// </summary>
[System.Reflection.DefaultMember("Item")]
public class BlockLibraryList
	: System.Collections.ObjectModel.ObservableCollection<BlockLibrary>, IDisposable
{
	#region methods

	public void reload()
	{
		throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
	}

	public void save()
	{
		throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
	}

	#endregion methods

	public BlockLibraryList()
	{
		throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
	}

	#region protected members

	/// <summary>
	/// This follows the same split as BlockLibrary: only explicit disposal reaches DestroyList, and
	/// a finalizer call leaves the native list alone.
	/// </summary>
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
	{
		if (A_0)
		{
			DestroyList();
		}
		else
		{
			// Called by GC
		}
	}

	#endregion protected members

	#region public members

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

	#endregion public members

	#region private members

	/// <summary>
	/// The garbage collector neither tracks nor frees the memory behind this raw pointer, so its
	/// release depends on Dispose(true) reaching DestroyList.
	/// </summary>
	private unsafe GcBlockLibraryList* m_pBlockLibraryList;

	#endregion private members

	#region private members

	private void DestroyList()
	{
		throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
	}

	#endregion private members
}

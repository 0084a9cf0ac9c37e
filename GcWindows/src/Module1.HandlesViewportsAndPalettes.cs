/*
 * Links native memory blocks to managed objects and wraps native database, list, window and
 * palette calls. Most managed links work the same way: the first 8 bytes of a native slot hold a
 * GCHandle value. An Alloc helper writes that value, a Get or Read helper turns it back into a
 * typed object, a Set helper swaps the target in place, and a Free helper releases it and zeroes
 * the slot. So every slot must be allocated before any get, set or free, and freed only once. The
 * open and close wrappers for viewports, layers, entities and table records likewise read a native
 * object pointer from the first 8 bytes of their handle record. The list helpers size, allocate
 * and compare nodes through node pointers kept in that same first word.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Threading;

using Solvania.Renvevel.Internal;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Windows;
using Solvania.Renvevel.Windows.Data;

internal unsafe partial class Module1
{
	/// <summary>
	/// Copies _SourceSize bytes with memmove, so overlapping ranges are allowed. It returns 0 on
	/// success, or the error code that it also writes to errno. The checks run in order: empty
	/// copy, null destination, null source, then capacity. So a zero-length copy succeeds even with
	/// null pointers. Example: a 16-byte destination and a 20-byte source return 34 and copy
	/// nothing.
	/// </summary>
	internal static unsafe int CopyBufferChecked(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
	{
		// A zero-byte request returns before either pointer is inspected.
		if (_SourceSize == 0ul)
		{
			return 0;
		}
		// Each failure path sets errno, calls the runtime's invalid-parameter handler and returns
		// the same code, so callers that ignore errno still see the failure.
		if (_Destination == null)
		{
			*_errno() = 22;
			_invalid_parameter_noinfo();
			return 22;
		}
		if (_Source == null)
		{
			*_errno() = 22;
			_invalid_parameter_noinfo();
			return 22;
		}
		// Equal sizes pass; only a strictly smaller destination fails.
		if (_DestinationSize < _SourceSize)
		{
			*_errno() = 34;
			_invalid_parameter_noinfo();
			return 34;
		}
		memmove(_Destination, _Source, _SourceSize);
		return 0;
	}

	/// <summary>
	/// Reads the handle value from the slot's first 8 bytes and casts its target. The cast throws
	/// if the target is another type, and turning a zero slot into a GCHandle throws. So the slot
	/// must have been filled by AllocEnumItemHandle and not yet freed.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe EnumItemCollection GetEnumItemCollectionFromHandle(EnumItemHandle* a)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(long*)a);

		return (EnumItemCollection)handle.Target;
	}

	/// <summary>
	/// Freeing lets the collection be garbage-collected, and zeroing the slot means a later get or
	/// free throws on the conversion instead of using a stale handle.
	/// </summary>
	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void FreeEnumItemHandle(EnumItemHandle* a)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(long*)a);

		handle.Free();
		*(long*)a = 0L;
	}

	/// <summary>
	/// GCHandle.Alloc creates a normal handle that keeps t alive until FreeEnumItemHandle. Any
	/// handle already in the slot is overwritten, not freed. The slot pointer is returned so the
	/// call can be used as an expression.
	/// </summary>
	internal static unsafe EnumItemHandle* AllocEnumItemHandle(EnumItemHandle* a, EnumItemCollection t)
	{
		IntPtr intPtr = (nint)GCHandle.Alloc(t);

		*(long*)a = (long)intPtr;
		return a;
	}

	/// <summary>
	/// Reads the slot the same way as GetEnumItemCollectionFromHandle and expects a DataItemContext
	/// target.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe DataItemContext GetDataItemContextFromHandle(NativeHandle3* a)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(long*)a);

		return (DataItemContext)handle.Target;
	}

	/// <summary>
	/// Expects an EffectivePropertySource target; a zero slot or a different type throws.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe EffectivePropertySource GetEffectivePropertySourceFromHandle(NativeHandleBlock* a)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(long*)a);

		return (EffectivePropertySource)handle.Target;
	}

	/// <summary>
	/// Expects a SystemVariable target placed by SetSystemVariableHandle or
	/// CopySystemVariableHandle.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe SystemVariable GetSystemVariableFromHandle(NativeRecordBlock* a)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(long*)a);

		return (SystemVariable)handle.Target;
	}

	/// <summary>
	/// Each slot owns its own handle, so slots filled by CopySystemVariableHandle must each be
	/// freed once as well.
	/// </summary>
	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void FreeSystemVariableHandle(NativeRecordBlock* a)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(long*)a);

		handle.Free();
		*(long*)a = 0L;
	}

	/// <summary>
	/// Allocates a second, separate handle to the object behind r's handle. a and r can then be
	/// freed separately, and freeing one leaves the object reachable through the other. r must hold
	/// a live handle.
	/// </summary>
	[SpecialName]
	internal static unsafe NativeRecordBlock* CopySystemVariableHandle(NativeRecordBlock* a, NativeRecordBlock* r)
	{
		IntPtr intPtr = (nint)GCHandle.Alloc(((GCHandle)new IntPtr(*(long*)r)).Target);

		*(long*)a = (long)intPtr;
		return a;
	}

	internal static unsafe ATL.IAtlStringMgr* GetStringManager()
	{
		return AfxGetStringManager();
	}

	/// <summary>
	/// Gets the string from csw viewed as a COM variant source, then assigns it through the
	/// two-argument overload. Returns a.
	/// </summary>
	internal static unsafe GcString* AssignStringFromBuffer(GcString* a, ATL.AtlRawHandle* csw)
	{
		AssignStringFromBuffer(a, GetVariantString((ATL.ComVariantSource*)csw));
		return a;
	}

	/// <summary>
	/// Same order of checks and return codes as CopyBufferChecked: zero length gives 0, a null
	/// pointer gives 22, and a destination smaller than the source gives 34.
	/// </summary>
	internal static unsafe int CopyBufferSafe(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
	{
		if (_SourceSize == 0ul)
		{
			return 0;
		}
		if (_Destination == null)
		{
			*_errno() = 22;
			_invalid_parameter_noinfo();
			return 22;
		}
		if (_Source == null)
		{
			*_errno() = 22;
			_invalid_parameter_noinfo();
			return 22;
		}
		if (_DestinationSize < _SourceSize)
		{
			*_errno() = 34;
			_invalid_parameter_noinfo();
			return 34;
		}
		memmove(_Destination, _Source, _SourceSize);
		return 0;
	}

	/// <summary>
	/// Throws on every call, so no pointer is ever returned. Callers on this path get a runtime
	/// exception carrying NotImplementedYet.
	/// </summary>
	internal static unsafe OpaqueBlockO* ThrowNotSupportedLayer(OpaqueBlockO* a, GcDiDynamicObject* pLayer)
	{
		throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
	}

	/// <summary>
	/// Same checks and codes as CopyBufferChecked; memmove runs only after all three checks pass.
	/// </summary>
	internal static unsafe int CopyBufferSecure(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
	{
		if (_SourceSize == 0ul)
		{
			return 0;
		}
		if (_Destination == null)
		{
			*_errno() = 22;
			_invalid_parameter_noinfo();
			return 22;
		}
		if (_Source == null)
		{
			*_errno() = 22;
			_invalid_parameter_noinfo();
			return 22;
		}
		if (_DestinationSize < _SourceSize)
		{
			*_errno() = 34;
			_invalid_parameter_noinfo();
			return 34;
		}
		memmove(_Destination, _Source, _SourceSize);
		return 0;
	}

	/// <summary>
	/// Behaves the same as CopyBufferChecked, including success on a zero-length copy with null
	/// pointers.
	/// </summary>
	internal static unsafe int CopyBufferStrict(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
	{
		if (_SourceSize == 0ul)
		{
			return 0;
		}
		if (_Destination == null)
		{
			*_errno() = 22;
			_invalid_parameter_noinfo();
			return 22;
		}
		if (_Source == null)
		{
			*_errno() = 22;
			_invalid_parameter_noinfo();
			return 22;
		}
		if (_DestinationSize < _SourceSize)
		{
			*_errno() = 34;
			_invalid_parameter_noinfo();
			return 34;
		}
		memmove(_Destination, _Source, _SourceSize);
		return 0;
	}

	/// <summary>
	/// Expects a CommandEditor target in a live slot; a zero slot throws on the conversion.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe CommandEditor GetCommandEditorFromHandle(NativeHandle2* a)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(long*)a);

		return (CommandEditor)handle.Target;
	}

	internal static unsafe void ResetNewDataItemReactor(GcMgNewDataItemReactor* a)
	{
	}

	/// <summary>
	/// Reads the slot exactly as GetPendingNewDataItem does; both expect a NewDataItem target.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe NewDataItem GetNewDataItemFromHandle(NewDataItemHandle* a)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(long*)a);

		return (NewDataItem)handle.Target;
	}

	[System.Security.SecuritySafeCritical]
	internal static unsafe NewDataItem GetPendingNewDataItem(NewDataItemHandle* a)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(long*)a);

		return (NewDataItem)handle.Target;
	}

	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe NewDataItemHandle* SetNewDataItemHandleTarget(NewDataItemHandle* a, NewDataItem t)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(long*)a);

		handle.Target = t;
		return a;
	}

	/// <summary>
	/// Zeroing after Free makes a second free throw on the conversion rather than free a released
	/// handle.
	/// </summary>
	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void FreeNewDataItemHandle(NewDataItemHandle* a)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(long*)a);

		handle.Free();
		*(long*)a = 0L;
	}

	/// <summary>
	/// Overwrites the slot without freeing any earlier handle, so call FreeNewDataItemHandle first
	/// if the slot was in use.
	/// </summary>
	internal static unsafe NewDataItemHandle* AllocNewDataItemHandle(NewDataItemHandle* a, NewDataItem t)
	{
		IntPtr intPtr = (nint)GCHandle.Alloc(t);

		*(long*)a = (long)intPtr;
		return a;
	}

	/// <summary>
	/// Destroys the data item through its dynamic-object base, with the same pointer reinterpreted.
	/// </summary>
	internal static unsafe void DestroyDataItem(GcDataItem* a)
	{
		DestroyDynamicObject((GcDiDynamicObject*)a);
	}

	/// <summary>
	/// Destroys only the string at the start of the record. The record's own memory is not released
	/// here; DisposeFontInfo does that when asked.
	/// </summary>
	internal static unsafe void DestroyFontInfo(IGcTextEditorService.FontInfo* a)
	{
		DestroyString((GcString*)a);
	}

	internal static unsafe void delete(void* A_0, void* A_1, CrtPlacementA.__clr_placement_new_t A_2)
	{
	}

	/// <summary>
	/// Placement form: returns _Where unchanged without allocating. The matching delete overload
	/// above does nothing.
	/// </summary>
	internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, CrtPlacementA.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsUnset()
	{
		return false;
	}

	/// <summary>
	/// Closes only when the first 8 bytes hold a non-null pointer. The slot is not cleared here.
	/// </summary>
	internal static unsafe void ReleaseViewportTableRef(HandleRecordH* a)
	{
		if (*(long*)a != 0L)
		{
			CloseViewportTableRecordPointer((HandleRecordQ*)a);
		}
	}

	internal static unsafe void ReleaseViewportHandle(HandleRecordG* a)
	{
		if (*(long*)a != 0L)
		{
			CloseViewportObjectPointer((HandleRecordP*)a);
		}
	}

	/// <summary>
	/// Forwards to the pointer-level open with the handle record reinterpreted. The returned status
	/// is the only report of success, and the getters read whatever the slot then holds.
	/// </summary>
	internal static unsafe Dalvivo.ErrorStatus OpenViewportTableRecord(HandleRecordH* a, GcDbObjectId objId, GcDb.OpenMode mode, [MarshalAs(UnmanagedType.U1)] bool openErased)
	{
		return OpenViewportTableRecordPointer((HandleRecordQ*)a, objId, mode, openErased);
	}

	internal static unsafe void ReleaseViewportTableRecordHandle(HandleRecordQ* a)
	{
		if (*(long*)a != 0L)
		{
			CloseViewportTableRecordPointer(a);
		}
	}

	/// <summary>
	/// Reads the stored native pointer without a check, so it returns null when nothing is open.
	/// </summary>
	internal static unsafe GcDbViewportTableRecord* GetViewportTableRecordPointer(HandleRecordQ* a)
	{
		return (GcDbViewportTableRecord*)(*(long*)a);
	}

	internal static unsafe GcDbViewportTableRecord* GetViewportTableRecord(HandleRecordQ* a)
	{
		return (GcDbViewportTableRecord*)(*(long*)a);
	}

	/// <summary>
	/// Unlike ReleaseViewportTableRecordHandle, this reports an empty slot as eNullObjectPointer
	/// instead of doing nothing. Otherwise it closes and returns eOk.
	/// </summary>
	internal static unsafe Dalvivo.ErrorStatus CloseViewportTableRecord(HandleRecordQ* a)
	{
		if (*(long*)a == 0L)
		{
			return Dalvivo.ErrorStatus.eNullObjectPointer;
		}
		CloseViewportTableRecordPointer(a);
		return Dalvivo.ErrorStatus.eOk;
	}

	/// <summary>
	/// Same forwarding as OpenViewportTableRecord, for viewport objects.
	/// </summary>
	internal static unsafe Dalvivo.ErrorStatus OpenViewport(HandleRecordG* a, GcDbObjectId objId, GcDb.OpenMode mode, [MarshalAs(UnmanagedType.U1)] bool openErased)
	{
		return OpenViewportObjectPointer((HandleRecordP*)a, objId, mode, openErased);
	}

	internal static unsafe void ReleaseViewport(HandleRecordP* a)
	{
		if (*(long*)a != 0L)
		{
			CloseViewportObjectPointer(a);
		}
	}

	/// <summary>
	/// Returns the raw stored pointer, the same as GetViewport; null when nothing is open.
	/// </summary>
	internal static unsafe GcDbViewport* GetViewportPointer(HandleRecordP* a)
	{
		return (GcDbViewport*)(*(long*)a);
	}

	internal static unsafe GcDbViewport* GetViewport(HandleRecordP* a)
	{
		return (GcDbViewport*)(*(long*)a);
	}

	/// <summary>
	/// An empty slot gives eNullObjectPointer; otherwise the viewport is closed and eOk is
	/// returned.
	/// </summary>
	internal static unsafe Dalvivo.ErrorStatus CloseViewport(HandleRecordP* a)
	{
		if (*(long*)a == 0L)
		{
			return Dalvivo.ErrorStatus.eNullObjectPointer;
		}
		CloseViewportObjectPointer(a);
		return Dalvivo.ErrorStatus.eOk;
	}

	/// <summary>
	/// Same checks and codes as CopyBufferChecked.
	/// </summary>
	internal static unsafe int CopyBufferGuarded(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
	{
		if (_SourceSize == 0ul)
		{
			return 0;
		}
		if (_Destination == null)
		{
			*_errno() = 22;
			_invalid_parameter_noinfo();
			return 22;
		}
		if (_Source == null)
		{
			*_errno() = 22;
			_invalid_parameter_noinfo();
			return 22;
		}
		if (_DestinationSize < _SourceSize)
		{
			*_errno() = 34;
			_invalid_parameter_noinfo();
			return 34;
		}
		memmove(_Destination, _Source, _SourceSize);
		return 0;
	}

	/// <summary>
	/// Closes the entity only when a non-null pointer is stored.
	/// </summary>
	internal static unsafe void ReleaseEntityHandle(HandleRecordF* a)
	{
		if (*(long*)a != 0L)
		{
			CloseEntityPointer((HandleRecordO*)a);
		}
	}

	/// <summary>
	/// Frees every node through FreeAllNodes, passing the same pointer as both the list head and
	/// the allocator.
	/// </summary>
	internal static unsafe void ResetListNodeHandle(std.ListNodeHandle* a)
	{
		FreeAllNodes((std.ListNodeHead*)a, (std.ListAllocator*)a);
	}

	internal static unsafe void ReleaseTableRecordHandle(HandleRecordC* a)
	{
		if (*(long*)a != 0L)
		{
			CloseTableRecordPointer((HandleRecordK*)a);
		}
	}

	internal static unsafe void ReleaseLayerTableRecordHandle(LayerTableRecordHandle* a)
	{
		if (*(long*)a != 0L)
		{
			CloseLayerRecordPointer((HandleRecordL*)a);
		}
	}

	/// <summary>
	/// Iterators are compared only by the node pointer in their first 8 bytes; the owning list is
	/// not compared.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsDiffer(std.ListIterator* a, std.ListIterator* _Right)
	{
		return (byte)((*(long*)a != *(long*)_Right) ? 1 : 0) != 0;
	}

	/// <summary>
	/// Stores the node that LowerBoundNode returns for the key and returns b. Whether that node's
	/// key equals _Keyval is left to the caller.
	/// </summary>
	internal static unsafe std.ListIterator* FindIteratorByKey(std.ObjectIdList* a, std.ListIterator* b, GcDbObjectId* _Keyval)
	{
		*(long*)b = (long)LowerBoundNode(a, _Keyval);
		return b;
	}

	/// <summary>
	/// Copies the list's first word, its head pointer, into the iterator.
	/// </summary>
	internal static unsafe std.ListIterator* CopyIteratorValue(std.ObjectIdList* a, std.ListIterator* b)
	{
		*(long*)b = *(long*)a;
		return b;
	}

	internal static unsafe void ResetListHead(std.ObjectIdList* a)
	{
		FreeAllNodes((std.ListNodeHead*)a, (std.ListAllocator*)a);
	}

	/// <summary>
	/// Only the node pointer is stored; the list argument is ignored.
	/// </summary>
	internal static unsafe std.ListIterator* InitIteratorNode(std.ListIterator* a, std.ListNode* A_0, std.ListNodeHead* A_1)
	{
		*(long*)a = (long)A_0;
		return a;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsEqual(std.ListIterator* a, std.ListIterator* _Right)
	{
		return ((*(long*)a == *(long*)_Right) ? 1 : 0) != 0;
	}

	/// <summary>
	/// As with InitIteratorNode, _Plist is not recorded.
	/// </summary>
	internal static unsafe std.ListIteratorNode* InitIteratorWithNode(std.ListIteratorNode* a, std.ListNode* _Pnode, std.ListNodeHead* _Plist)
	{
		*(long*)a = (long)_Pnode;
		return a;
	}

	internal static unsafe std.ListNodeHead* GetListHeadNode(std.ObjectIdList* a)
	{
		return (std.ListNodeHead*)a;
	}

	internal static unsafe std.ListAllocator* GetListEnd(std.ObjectIdList* a)
	{
		return (std.ListAllocator*)a;
	}

	internal static unsafe std.ListAllocator* GetListEndFromNode(std.ListNodeContainer* a)
	{
		return (std.ListAllocator*)a;
	}

	/// <summary>
	/// Stores the head made by CreateListHead in the list's first 8 bytes. Any earlier value there
	/// is overwritten, not freed.
	/// </summary>
	internal static unsafe void ComputeListSize(std.ObjectIdList* a)
	{
		*(long*)a = (long)CreateListHead((std.ListAllocator*)a);
	}

	/// <summary>
	/// Forwards to SetStringAtIndex and returns its result.
	/// </summary>
	internal static unsafe OpaqueBlockAc* SetStringAt(OpaqueBlockAc* a, int index, GcString* value)
	{
		return SetStringAtIndex(a, index, value);
	}

	/// <summary>
	/// Reinterprets the layer handle record for the pointer-level open and passes its status back.
	/// </summary>
	internal static unsafe Dalvivo.ErrorStatus OpenLayerTableRecord(LayerTableRecordHandle* a, GcDbObjectId objId, GcDb.OpenMode mode, [MarshalAs(UnmanagedType.U1)] bool openErased)
	{
		return OpenLayerRecordPointer((HandleRecordL*)a, objId, mode, openErased);
	}

	internal static unsafe Dalvivo.ErrorStatus OpenEntity(HandleRecordF* a, GcDbObjectId objId, GcDb.OpenMode mode, [MarshalAs(UnmanagedType.U1)] bool openErased)
	{
		return OpenEntityPointer((HandleRecordO*)a, objId, mode, openErased);
	}

	internal static unsafe void ReleaseEntity(HandleRecordO* a)
	{
		if (*(long*)a != 0L)
		{
			CloseEntityPointer(a);
		}
	}

	internal static unsafe void ReleaseTableRecord(HandleRecordK* a)
	{
		if (*(long*)a != 0L)
		{
			CloseTableRecordPointer(a);
		}
	}

	internal static unsafe GcDbEntity* GetEntityPointer(HandleRecordK* a)
	{
		return (GcDbEntity*)(*(long*)a);
	}

	/// <summary>
	/// Reports an empty slot as eNullObjectPointer; otherwise it closes and returns eOk.
	/// </summary>
	internal static unsafe Dalvivo.ErrorStatus CloseTableRecord(HandleRecordK* a)
	{
		if (*(long*)a == 0L)
		{
			return Dalvivo.ErrorStatus.eNullObjectPointer;
		}
		CloseTableRecordPointer(a);
		return Dalvivo.ErrorStatus.eOk;
	}

	internal static unsafe void ReleaseLayerRecord(HandleRecordL* a)
	{
		if (*(long*)a != 0L)
		{
			CloseLayerRecordPointer(a);
		}
	}

	internal static unsafe GcDbLayerTableRecord* GetLayerRecordPointer(HandleRecordL* a)
	{
		return (GcDbLayerTableRecord*)(*(long*)a);
	}

	/// <summary>
	/// Same null handling as CloseTableRecord, for layer records.
	/// </summary>
	internal static unsafe Dalvivo.ErrorStatus CloseLayerRecord(HandleRecordL* a)
	{
		if (*(long*)a == 0L)
		{
			return Dalvivo.ErrorStatus.eNullObjectPointer;
		}
		CloseLayerRecordPointer(a);
		return Dalvivo.ErrorStatus.eOk;
	}

	internal static unsafe std.ListNodeHead* PassThroughNode(std.ListNodeHead* _Val)
	{
		return _Val;
	}

	internal static unsafe std.ListNodeHead* CastToNodeHead(std.ObjectIdList* a)
	{
		return (std.ListNodeHead*)a;
	}

	internal static unsafe std.ListNode* AllocateNodes(std.ListAllocator* a, ulong _Count)
	{
		// The bound is the largest count whose product with 40 fits in a ulong (461168601842738790
		// × 40 = 18446744073709551600), so the multiplication below cannot wrap.
		if (_Count > 461168601842738790uL)
		{
			ThrowBadArrayNewLength();
		}
		ulong num = _Count * 40;
		void* ptr;
		// Requests of 4096 bytes or more take the aligned-block path; smaller ones use plain @new.
		if (num >= 4096)
		{
			ptr = AllocateAlignedBlock(num);
		}
		else
		{
			// A zero-byte request allocates nothing and returns null.
			if (num == 0)
			{
				ptr = null;
			}
			else
			{
				ptr = @new(num);
			}
		}
		return (std.ListNode*)ptr;
	}

	/// <summary>
	/// The allocator argument is not used; the block is released through delete with a size of 40.
	/// </summary>
	internal static unsafe void DeallocateNodes(std.ListAllocator* _Al, std.ListNode* _Ptr)
	{
		delete(_Ptr, 40ul);
	}

	internal static unsafe std.ListIteratorBase* PassThroughIterator(std.ListIteratorBase* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void AssignNodePointer(std.ListNode** _Obj, std.ListNode** a)
	{
		*(long*)_Obj = *(long*)a;
	}

	internal static unsafe std.ListNodeHead* PassThroughHead(std.ListNodeHead* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Same bound check and byte count as AllocateNodes, without allocating anything.
	/// </summary>
	internal static ulong ComputeNodeBytes2(ulong _Count)
	{
		if (_Count > 461168601842738790uL)
		{
			ThrowBadArrayNewLength();
		}
		return _Count * 40;
	}

	internal static unsafe void ClearTreeHead(std.TreeHead* a)
	{
		ClearNativeBlock((std.NativeBlock16B*)a);
	}

	internal static unsafe GcDbObjectId* PassThroughObjectId(GcDbObjectId* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// The iterator argument is ignored; the order comes entirely from ObjectIdLessThan.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsObjectIdLess(std.ListIteratorBase* a, GcDbObjectId* _Left, GcDbObjectId* _Right)
	{
		return ObjectIdLessThan(_Left, _Right);
	}

	internal static unsafe std.ListIteratorBase* CastToIteratorBase(std.ObjectIdList* a)
	{
		return (std.ListIteratorBase*)a;
	}

	internal static unsafe std.ListAllocator* PassThroughList(std.ListAllocator* a)
	{
		return a;
	}

	internal static unsafe GcDbObjectId* PassThroughObjectIdValue(GcDbObjectId* _Val)
	{
		return _Val;
	}

	internal static unsafe void ClearTreeRoot(std.TreeRoot* a)
	{
		ClearNativeBlock((std.NativeBlock16B*)a);
	}

	internal static unsafe std.ListIteratorBase* CastToIterator(std.IteratorSource* a)
	{
		return (std.ListIteratorBase*)a;
	}

	/// <summary>
	/// Returns the same bound that AllocateNodes and ComputeNodeBytes2 enforce, whatever the list.
	/// </summary>
	internal static unsafe ulong GetMaxNodeCount(std.ObjectIdList* a)
	{
		return 461168601842738790;
	}

	internal static unsafe std.ListAllocator* CastToListBase(std.ObjectIdList* a)
	{
		return (std.ListAllocator*)a;
	}

	internal static unsafe ulong GetMaxListSize(std.ListAllocator* A_0)
	{
		return 461168601842738790;
	}

	internal static unsafe std.ListAllocator* CastToListNode(std.ListNodeContainer* a)
	{
		return (std.ListAllocator*)a;
	}

	internal static unsafe GcDbObjectId* PassThroughObjectIdRef(GcDbObjectId* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.ListIterator* PassThroughIteratorValue(std.ListIterator* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Writes the new pointer and returns the old one, so the caller now holds the previous node.
	/// </summary>
	internal static unsafe std.ListNode* ExchangeNodePointer(std.ListNode** _Val, std.ListNode** _New_val)
	{
		long previous = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (std.ListNode*)previous;
	}

	internal static unsafe void ReleaseNodes(std.ListAllocator* _Al, std.ListNode* _Ptr)
	{
		delete(_Ptr, 40ul);
	}

	internal static unsafe void ResetNodePointer(std.ListNode** _Obj)
	{
	}

	internal static unsafe std.ListNode** PassThroughNodePointer(std.ListNode** _Val)
	{
		return _Val;
	}

	internal static unsafe std.ListNode** PassThroughNodeRef(std.ListNode** _Arg)
	{
		return _Arg;
	}

	internal static unsafe GcDbObjectId* PassThroughObjectIdPointer(GcDbObjectId* _Val)
	{
		return _Val;
	}

	internal static unsafe void NoOpDestroyObjectId(std.ListAllocator* A_0, GcDbObjectId* _Ptr)
	{
	}

	/// <summary>
	/// Same exchange as ExchangeNodePointer, with the new value read from a void** source.
	/// </summary>
	internal static unsafe std.ListNode* ExchangeNodePointerVoid(std.ListNode** _Val, void** _New_val)
	{
		long previous = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (std.ListNode*)previous;
	}

	internal static unsafe std.ListNode** PassThroughNodeSlot(std.ListNode** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void AssignNodeSlot(std.ListNode** _Obj, std.ListNode** a)
	{
		*(long*)_Obj = *(long*)a;
	}

	internal static unsafe std.ListNode** PassThroughNodeHandle(std.ListNode** _Arg)
	{
		return _Arg;
	}

	internal static unsafe int CopyBufferVerified(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
	{
		if (_SourceSize == 0ul)
		{
			return 0;
		}
		if (_Destination == null)
		{
			*_errno() = 22;
			_invalid_parameter_noinfo();
			return 22;
		}
		if (_Source == null)
		{
			*_errno() = 22;
			_invalid_parameter_noinfo();
			return 22;
		}
		if (_DestinationSize < _SourceSize)
		{
			*_errno() = 34;
			_invalid_parameter_noinfo();
			return 34;
		}
		memmove(_Destination, _Source, _SourceSize);
		return 0;
	}

	/// <summary>
	/// Allocates a fresh handle for t. Any handle already in the slot is overwritten, not freed.
	/// </summary>
	internal static unsafe NativeRecordBlock* SetSystemVariableHandle(NativeRecordBlock* a, SystemVariable t)
	{
		IntPtr intPtr = (nint)GCHandle.Alloc(t);

		*(long*)a = (long)intPtr;
		return a;
	}

	internal static unsafe void delete(void* A_0, void* A_1, CrtPlacementB.__clr_placement_new_t A_2)
	{
	}

	internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, CrtPlacementB.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	/// <summary>
	/// Casts to void** so the call resolves to the other gcutDelBuffer overload rather than to this
	/// one.
	/// </summary>
	internal static unsafe void gcutDelBuffer(sbyte** pString)
	{
		gcutDelBuffer((void**)pString);
	}

	/// <summary>
	/// Treats the block's first 8 bytes as the base address of an array of 56-byte records; index 3
	/// gives base + 168. There is no bounds check, and a negative index points before the base.
	/// </summary>
	internal static unsafe IGcTextEditorService.FontInfo* GetFontInfoAt(OpaqueBlockAd* a, int index)
	{
		return (IGcTextEditorService.FontInfo*)(index * 56L + *(long*)a);
	}

	/// <summary>
	/// Always destroys the record's string. Only when bit 0 of A_0 is set are the 56 bytes also
	/// released: A_0 = 1 destroys and frees, A_0 = 0 only destroys. a is returned either way.
	/// </summary>
	internal static unsafe void* DisposeFontInfo(IGcTextEditorService.FontInfo* a, uint A_0)
	{
		DestroyString((GcString*)a);
		if ((A_0 & 1) != 0)
		{
			delete(a, 56ul);
		}
		return a;
	}

	internal static unsafe void CopyFontInfoRange([MarshalAs(UnmanagedType.U1)] bool bSameBuffer, IGcTextEditorService.FontInfo* pDest, int nBufLen, IGcTextEditorService.FontInfo* pSource, int nCount)
	{
	}

	internal static unsafe IGcTextEditorService.FontInfo* PassThroughFontInfo(IGcTextEditorService.FontInfo* _Arg)
	{
		return _Arg;
	}

	[System.Security.SecuritySafeCritical]
	internal static unsafe DocumentWindow GetDocumentWindowFromHandle(DocWindowHandle* a)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(long*)a);

		return (DocumentWindow)handle.Target;
	}

	/// <summary>
	/// Swaps the target inside the existing handle, so the slot must already hold a live handle.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe DocWindowHandle* SetDocumentWindowHandle(DocWindowHandle* a, DocumentWindow t)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(long*)a);

		handle.Target = t;
		return a;
	}

	[System.Security.SecuritySafeCritical]
	internal static unsafe DropTarget GetDropTargetFromHandle(DropTargetHandle* a)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(long*)a);

		return (DropTarget)handle.Target;
	}

	/// <summary>
	/// Reads r's target first and stores it into a's existing handle. a and r then keep separate
	/// handles to one DropTarget. a must already hold a live handle, such as one from
	/// AllocateEmptyHandle.
	/// </summary>
	internal static unsafe DropTargetHandle* AssignDropTargetHandle(DropTargetHandle* a, DropTargetHandle* r)
	{
		DropTarget dropTarget = ReadDropTarget(r);
		GCHandle handle = (GCHandle)new IntPtr(*(long*)a);

		handle.Target = dropTarget;
		return a;
	}

	/// <summary>
	/// Allocates a handle with a null target, so later setters can assign Target in place. The
	/// handle still needs freeing.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecuritySafeCritical]
	internal static unsafe DropTargetHandle* AllocateEmptyHandle(DropTargetHandle* a)
	{
		IntPtr intPtr = (nint)GCHandle.Alloc(null);

		*(long*)a = (long)intPtr;
		return a;
	}

	[System.Security.SecuritySafeCritical]
	internal static unsafe DropTarget ReadDropTarget(DropTargetHandle* a)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(long*)a);

		return (DropTarget)handle.Target;
	}

	internal static void KeepObjectAlive()
	{
		GC.KeepAlive(int.MaxValue);
	}

	/// <summary>
	/// Returns true for every palette.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsPaletteEnabled(GcMgPalette* a)
	{
		return true;
	}

	internal static unsafe AFX_MSGMAP* GetPaletteMessageMap(GcMgPalette* a)
	{
		return GetBasePaletteMessageMap();
	}

	internal static unsafe AFX_MSGMAP* GetWinformPaletteMessageMap(GcMgWinformPalette* a)
	{
		return GetBaseWinformPaletteMessageMap();
	}

	internal static unsafe void DestroyPalette(GcMgPalette* a)
	{
		DestroyBasePalette((CGdUiPalette*)a);
	}

	internal static unsafe void DestroyPaletteWindow(NativeStateBlock* a)
	{
		DestroyBaseWindow((CWnd*)a);
	}

	internal static unsafe AFX_MSGMAP* GetWpfPaletteMessageMap(GcMgWPFPalette* a)
	{
		return GetBaseWpfPaletteMessageMap();
	}

	internal static unsafe void ResetWpfPalette(GcMgWPFPalette* a)
	{
	}

	/// <summary>
	/// The base palette's creation result is returned unchanged.
	/// </summary>
	internal static unsafe int CreateWpfPalette(GcMgWPFPalette* a, CGdUiPaletteSet* pParent)
	{
		return CreateBasePalette((CGdUiPalette*)a, pParent);
	}

	internal static unsafe void HandleWpfPaletteFocus(GcMgWPFPalette* a, CWnd* pOldWnd)
	{
		OnBaseSetFocus((CWnd*)a, pOldWnd);
	}

	/// <summary>
	/// Setting Handled tells the WPF dispatcher to treat the exception as dealt with, so it is not
	/// rethrown and the dispatcher keeps running.
	/// </summary>
	internal static void MarkDispatcherExceptionHandled(object sender, DispatcherUnhandledExceptionEventArgs e)
	{
		e.Handled = true;
	}

	internal static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
	{
	}

	[System.Security.SecuritySafeCritical]
	internal static unsafe HwndSource GetHwndSourceFromHandle(HwndSourceHandle* a)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(long*)a);

		return (HwndSource)handle.Target;
	}

	/// <summary>
	/// Reads the slot the same way as GetHwndSourceHandle readers above and expects an HwndSource
	/// target.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe HwndSource ReadHwndSource(HwndSourceHandle* a)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(long*)a);

		return (HwndSource)handle.Target;
	}

	/// <summary>
	/// Replaces the target in place; the slot should come from AllocHwndSourceHandle.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe HwndSourceHandle* SetHwndSourceHandle(HwndSourceHandle* a, HwndSource t)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(long*)a);

		handle.Target = t;
		return a;
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe void FreeHwndSourceHandle(HwndSourceHandle* a)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(long*)a);

		handle.Free();
		*(long*)a = 0L;
	}

	/// <summary>
	/// Starts with a null target that SetHwndSourceHandle fills in later; FreeHwndSourceHandle
	/// releases it and zeroes the slot.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecuritySafeCritical]
	internal static unsafe HwndSourceHandle* AllocHwndSourceHandle(HwndSourceHandle* a)
	{
		IntPtr intPtr = (nint)GCHandle.Alloc(null);

		*(long*)a = (long)intPtr;
		return a;
	}

	[System.Security.SecuritySafeCritical]
	internal static unsafe Visual GetVisualFromHandle(VisualHandle* a)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(long*)a);

		return (Visual)handle.Target;
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe VisualHandle* SetVisualHandle(VisualHandle* a, Visual t)
	{
		// Swaps the target of the existing handle, which AllocVisualHandle must have created.
		GCHandle handle = (GCHandle)new IntPtr(*(long*)a);

		handle.Target = t;
		return a;
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe void FreeVisualHandle(VisualHandle* a)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(long*)a);

		handle.Free();
		*(long*)a = 0L;
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecuritySafeCritical]
	internal static unsafe VisualHandle* AllocVisualHandle(VisualHandle* a)
	{
		// A null-target handle; free it with FreeVisualHandle after use.
		IntPtr intPtr = (nint)GCHandle.Alloc(null);

		*(long*)a = (long)intPtr;
		return a;
	}

	[System.Security.SecuritySafeCritical]
	internal static unsafe Control GetControlFromHandle(ControlHandle* a)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(long*)a);

		return (Control)handle.Target;
	}

	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe ControlHandle* SetControlHandle(ControlHandle* a, Control t)
	{
		// Swaps the target of the existing handle from AllocControlHandle.
		GCHandle handle = (GCHandle)new IntPtr(*(long*)a);

		handle.Target = t;
		return a;
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe void FreeControlHandle(ControlHandle* a)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(long*)a);

		handle.Free();
		*(long*)a = 0L;
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecuritySafeCritical]
	internal static unsafe ControlHandle* AllocControlHandle(ControlHandle* a)
	{
		IntPtr intPtr = (nint)GCHandle.Alloc(null);

		*(long*)a = (long)intPtr;
		return a;
	}

	internal static unsafe void ClosePalette(CGdUiPalette* a)
	{
	}

	internal static unsafe void ExchangeWindowData(CWnd* a, CDataExchange* pDX)
	{
	}

	/// <summary>
	/// Reinterprets the rectangle as a point. With the Windows RECT layout, the point's x and y
	/// read the left and top fields.
	/// </summary>
	internal static unsafe CPoint* CastRectToPoint(CRect* a)
	{
		return (CPoint*)a;
	}

	internal static unsafe CRect* CopyRectangle(CRect* a, tagRECT* srcRect)
	{
		// CopyRect copies srcRect into a, and a is returned so calls can be chained.
		CopyRect((tagRECT*)a, srcRect);
		return a;
	}

	internal static unsafe int OnCreateWindow(CWnd* a, tagCREATESTRUCTW* lpCreateStruct)
	{
		// Hands creation to the default window procedure and returns its result as an int;
		// lpCreateStruct is not examined here.
		return (int)CallDefaultWindowProc(a);
	}

	internal static unsafe void* AllocateMemory(ulong nSize)
	{
		return @new(nSize);
	}

	internal static unsafe void OnWindowSize(CWnd* a, uint nType, int cx, int cy)
	{
		// The size arguments are not examined; the default window procedure handles the message.
		CallDefaultWindowProc(a);
	}

	internal static unsafe int GetClassName(HWND__* hWnd, char* lpClassName, int nMaxCount)
	{
		// GetClassNameW returns the number of characters copied, not counting the terminator, or 0
		// on failure.
		return GetClassNameW(hWnd, lpClassName, nMaxCount);
	}

	internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, CrtPlacementC.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal static unsafe int InitPaletteSet(GcMgPaletteSet* a, IUnknown* pUnk)
	{
		// Base palette-set initialisation runs before the host is attached with the same IUnknown.
		// The method returns 1 whatever these calls do.
		InitBasePaletteSet((CGdUiPaletteSet*)a, pUnk);
		AttachPaletteSetHost(a, pUnk);
		return 1;
	}
}

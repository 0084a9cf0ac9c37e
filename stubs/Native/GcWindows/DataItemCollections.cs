// Stand-in for the CAD's native data-item collections (the selection, colours, layers, styles...):
// each named collection exists as a native handle, empty, since the stand-in host has no drawing;
// its reactor holds the managed collection that follows it. Enumeration collections are none.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Solvania.Renvevel.Windows.Data;

internal partial class Module1
{
    static readonly Dictionary<string, IntPtr> s_collections = new Dictionary<string, IntPtr>(StringComparer.OrdinalIgnoreCase);

    internal static unsafe GcDiObservableCollection* GetDataItemCollection(string name)
    {
        if (!s_collections.TryGetValue(name, out IntPtr collection))
        {
            // The handle is an unmanaged copy of the name, made once for each name. Case is
            // ignored, so "Layers" and "layers" give the same pointer.
            collection = Marshal.StringToHGlobalUni(name);
            s_collections.Add(name, collection);
        }
        return (GcDiObservableCollection*)collection.ToPointer();
    }

    /// <summary>
    /// The reactor pointer is a GCHandle to the managed collection. It keeps that collection alive
    /// until RemoveCollectionReactor frees the handle, so each add needs exactly one remove.
    /// </summary>
    internal static unsafe Solvania.Renvevel.Windows.Data.GcMgCollectionReactor* AddCollectionReactor(GcDiObservableCollection* collection, DataItemCollection managed) =>
        (Solvania.Renvevel.Windows.Data.GcMgCollectionReactor*)GCHandle.ToIntPtr(GCHandle.Alloc(managed)).ToPointer();

    internal static unsafe void RemoveCollectionReactor(Solvania.Renvevel.Windows.Data.GcMgCollectionReactor* reactor) =>
        GCHandle.FromIntPtr(new IntPtr(reactor)).Free();

    internal static unsafe bool jxt(GcDiObservableCollection* collection) => false;
    internal static unsafe GcDiDynamicObject* jxs(GcDiObservableCollection* collection) => null;
    internal static unsafe void jxq(GcDiObservableCollection* collection, GcDiDynamicObject* item) { }
    internal static unsafe GcDiDynamicObject* jws(GcDiColorCollection* collection, GcCmColor* color) => null;
    internal static unsafe IntPtr[] GetFilteredLayers(GcDiDynamicObject* layerFilter) => new IntPtr[0];
    internal static unsafe bool IsCurrentLayer(GcDiDynamicObject* layer) => false;
    internal static unsafe bool IsNonEditable(GcDiDynamicObject* item, int filter) => false;

    internal static unsafe GcDiObservableEnumCollection* GetEnumCollection(IGcRxEnumeration* enumeration) => null;
    internal static unsafe bool IsLineWeightEnumeration(IGcRxEnumeration* enumeration) => false;

    internal static unsafe Solvania.Renvevel.Windows.Data.GcMgEnumItemCollectionReactor* AddEnumCollectionReactor(GcDiObservableEnumCollection* collection, EnumItemCollection managed) =>
        (Solvania.Renvevel.Windows.Data.GcMgEnumItemCollectionReactor*)GCHandle.ToIntPtr(GCHandle.Alloc(managed)).ToPointer();

    internal static unsafe void RemoveEnumCollectionReactor(Solvania.Renvevel.Windows.Data.GcMgEnumItemCollectionReactor* reactor) =>
        GCHandle.FromIntPtr(new IntPtr(reactor)).Free();
}

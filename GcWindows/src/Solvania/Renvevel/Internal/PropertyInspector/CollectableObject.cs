/*
 * Managed wrappers over native property-inspector objects. CollectableObject holds a native
 * pointer, and CategoryCollectable and PropertyCollectable are its subtypes. CollectionVector is
 * an indexed container of these objects, which a CategoryCollectable exposes through Properties.
 * Two static classes with private constructors take an ObjectId, a DBObject or a raw IUnknown
 * pointer and return a CollectionVector, a display name or a COM pointer, and an event manager
 * reached through Instance exposes four property-dialog events. Each GetImpObj reinterprets the
 * stored UnmanagedObject address as its own native type. Except for the GetImpObj methods and
 * CollectableObject's empty DeleteUnmanagedObject, every constructor, method, property and event
 * accessor here throws an Exception with ErrorStatus.NotImplementedYet.
 */
using System;
using System.Runtime.InteropServices;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Runtime;
using Exception = Solvania.Renvevel.Runtime.Exception;

namespace Solvania.Renvevel.Internal.PropertyInspector
{
    /// <summary>
    /// The attribute string names the native type that GetImpObj casts UnmanagedObject to.
    /// </summary>
    [Wrapper("CCollectableObject")]
    public class CollectableObject : DisposableWrapper
    {
        /// <summary>
        /// Reads the stored native address and casts it without any type check. GC.KeepAlive keeps
        /// this wrapper reachable until the address has been read, so the collector cannot treat it
        /// as dead while UnmanagedObject is still being used. That guarantee ends at the return.
        /// </summary>
        internal unsafe global::CCollectableObject* GetImpObj( )
        {
            var ptr = UnmanagedObject;
            void* result = ptr.ToPointer();
            GC.KeepAlive(this);
            return (global::CCollectableObject*)result;
        }
        /// <summary>
        /// success is never set to true and the try body always throws, so the finally block always
        /// disposes the new wrapper before the exception leaves the constructor. Both subclass
        /// constructors below run this one first, so they end the same way. Work placed before the
        /// try would not get this cleanup if it threw.
        /// </summary>
        internal CollectableObject(nint unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
            bool success = false;
            try
            {
                throw new Exception(ErrorStatus.NotImplementedYet);
            }
            finally
            {
                if (!success)
                {
                    Dispose(true);
                }
            }
        }
        /// <summary>
        /// This override frees nothing, whatever autoDelete says, and neither subclass replaces it.
        /// </summary>
        protected override void DeleteUnmanagedObject( ) { }
        /// <summary>
        /// Virtual, and PropertyCollectable overrides it, so a call through a CollectableObject
        /// reference reaches that override for property collectables.
        /// </summary>
        public virtual string CollectableName { get { throw new Exception(ErrorStatus.NotImplementedYet); } }
        /// <summary>
        /// CategoryCollectable hides this with new rather than overriding it, so which getter runs
        /// depends on the compile-time type of the reference.
        /// </summary>
        public virtual int Weight { get { throw new Exception(ErrorStatus.NotImplementedYet); } }
        public virtual int ObjectCollectableKind { get { throw new Exception(ErrorStatus.NotImplementedYet); } }
    }

    [Wrapper("CCategoryCollectable")]
    public class CategoryCollectable : CollectableObject
    {
        /// <summary>
        /// The body is empty, but the base constructor runs first and throws, so construction fails
        /// and the base finally block disposes the instance.
        /// </summary>
        internal CategoryCollectable(nint unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
        /// <summary>
        /// Hides the base GetImpObj with the same parameter list and a different pointer type. The
        /// address is the same; only its static type changes.
        /// </summary>
        internal unsafe global::CCategoryCollectable* GetImpObj( )
        {
            var ptr = UnmanagedObject;
            void* result = ptr.ToPointer();
            GC.KeepAlive(this);
            return (global::CCategoryCollectable*)result;
        }
        public bool IsCollapsed( ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public int ToggleState( ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public void RemoveDynamicCollectables( ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public void RemoveDynamicCollectables( bool deleteProperty ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public bool IsEqual( string name ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public bool IsEqual( string name, int categoryId ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public bool IsEqual( string name, int categoryId, int parentCategoryId ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        /// <summary>
        /// flags is passed by ref, so the callee can write into the caller's variable.
        /// </summary>
        public bool IsEqual( CategoryCollectable category, global::CHECK_LEVEL check, ref uint flags ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public void Sync( CategoryCollectable category ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public void Sync( CategoryCollectable category, uint inequalityFlags ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public void Sync( CategoryCollectable category, uint inequalityFlags, bool literalUnion ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        /// <summary>
        /// new hides CollectableObject.Weight and adds a setter. Code holding a CollectableObject
        /// reference still calls the base getter.
        /// </summary>
        public new virtual int Weight { get { throw new Exception(ErrorStatus.NotImplementedYet); } set { throw new Exception(ErrorStatus.NotImplementedYet); } }
        public int CategoryId { get { throw new Exception(ErrorStatus.NotImplementedYet); } }
        public string Name { get { throw new Exception(ErrorStatus.NotImplementedYet); } }
        public string Description { get { throw new Exception(ErrorStatus.NotImplementedYet); } }
        /// <summary>
        /// Returns a CollectionVector, the same container type that the static GetProperties
        /// methods return.
        /// </summary>
        public CollectionVector Properties { get { throw new Exception(ErrorStatus.NotImplementedYet); } }
    }

    [Wrapper("CCollectionVector")]
    public class CollectionVector : DisposableWrapper
    {
        internal unsafe global::CCollectionVector* GetImpObj( )
        {
            var ptr = UnmanagedObject;
            void* result = ptr.ToPointer();
            GC.KeepAlive(this);
            return (global::CCollectionVector*)result;
        }
        /// <summary>
        /// Unlike CollectableObject's empty override, this one throws, so any path that reaches it
        /// raises NotImplementedYet.
        /// </summary>
        protected override void DeleteUnmanagedObject( ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public int Count( ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public void Add( CollectableObject value ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public void Add( CollectionVector vector ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public CollectableObject Item( int index ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public void RemoveAt( int index ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public void RemoveDynamicCollectables( ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public void SetAt( int index, CollectableObject value ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public void InsertAt( int index, CollectableObject value ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        /// <summary>
        /// begin and finish are not range-checked here. Both Sort and SortVectorByWeights throw
        /// before they read them.
        /// </summary>
        public void Sort( int begin, int finish ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public void SortVectorByWeights( int begin, int finish ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public CategoryCollectable FindCategory( string name ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public CategoryCollectable FindCategory( string name, int categoryId ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public CategoryCollectable FindCategory( string name, int categoryId, int parentCategoryId ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        /// <summary>
        /// The FindCategory overloads grow from a name alone up to name, category id, parent id and
        /// zeroBased. Each overload throws on its own rather than forwarding to another.
        /// </summary>
        public CategoryCollectable FindCategory( string name, int categoryId, int parentCategoryId, bool zeroBased ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public void Cleanup( ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public void Cleanup( bool zeroBased ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public void RemoveAll( ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public void Print( string logFile ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public void Print( string logFile, bool append ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public void DestroyControls( ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public void DestroyControls( bool zeroBased ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public void SetCategoryWeight( string categoryName, int weight ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public void SetCategoryWeight( string categoryName, int weight, bool zeroBased ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public void ApplyOemFilter( string general ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public void ApplyOemFilter( string general, bool zeroBased ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public void NestCategories( ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public void NestCategories( bool zeroBased ) { throw new Exception(ErrorStatus.NotImplementedYet); }
    }

    /// <summary>
    /// The private constructor throws, so the class is reached only through its static members.
    /// </summary>
    public sealed class ObjectPropertyManagerProperties
    {
        private ObjectPropertyManagerProperties( ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public static CollectionVector GetProperties( ObjectId objId, bool bFilterable, bool bQPContext ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public static CollectionVector GetProperties( DBObject obj, bool bFilterable, bool bQPContext ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        /// <summary>
        /// The ObjectId, DBObject and IUnknown* overloads form a trio that repeats for
        /// GetPropertiesForSubtype and GetDisplayName. The Guts variants take a raw COM pointer, so
        /// callers need an unsafe context.
        /// </summary>
        public static unsafe CollectionVector GetPropertiesGuts( global::IUnknown* pUnk, bool bFilterable, bool bQPContext ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public static CollectionVector GetPropertiesForSubtype( ObjectId objId, bool bFilterable, string sGUID, bool bQPContext ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public static CollectionVector GetPropertiesForSubtype( DBObject obj, bool bFilterable, string sGUID, bool bQPContext ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public static unsafe CollectionVector GetPropertiesForSubtypeGuts( global::IUnknown* pUnk, bool bFilterable, string sGUID, bool bQPContext ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public static string GetDisplayName( ObjectId objId ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public static string GetDisplayName( DBObject obj ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public static unsafe string GetDisplayNameGuts( global::IUnknown* pUnk ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public static bool GetSubtypes( RXClass cls, System.Collections.Specialized.StringCollection GUIDs, System.Collections.Specialized.StringCollection displayNames ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public static bool ClassIsVetoed( RXClass cls, bool isQPContext ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public static bool IsDynamicProperty( PropertyCollectable prop, System.Collections.Specialized.StringCollection GUIDs ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public static int GetCategoryId( PropertyCollectable prop ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public static bool GetMultiplePropertyGuids( RXClass cls, System.Collections.Specialized.StringCollection GUIDs ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public static System.Collections.Generic.Dictionary<string, System.Collections.Specialized.StringCollection> GetNonEntityObjectTypes( bool isTooltipsContext ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        /// <summary>
        /// pEntOut is passed by ref, so the caller's Entity variable can be replaced; the ObjectId
        /// comes back separately as the return value.
        /// </summary>
        public static ObjectId GiveClassChanceToCreate( RXClass cls, Database db, ref Entity pEntOut, string sGUID ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public static bool ConvertBlkrefToXref( ObjectId objId ) { throw new Exception(ErrorStatus.NotImplementedYet); }
    }

    /// <summary>
    /// Static helpers that return COM interface pointers as nint, with a private constructor that
    /// throws, as in ObjectPropertyManagerProperties.
    /// </summary>
    public sealed class ObjectPropertyManagerPropertyUtility
    {
        private ObjectPropertyManagerPropertyUtility( ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public static nint GetIUnknownFromObjectId( ObjectId objId ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public static nint GetIUnknownFromObject( DBObject obj, bool bAttachToObject ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public static bool ObjectSupportsNonDBResidency( DBObject obj ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public static System.Runtime.InteropServices.ComTypes.ITypeInfo GetTypeInfo( object obj, int lcid ) { throw new Exception(ErrorStatus.NotImplementedYet); }
    }

    [Wrapper("CPropertyCollectable")]
    public class PropertyCollectable : CollectableObject
    {
        internal PropertyCollectable(nint unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
        internal unsafe global::CPropertyCollectable* GetImpObj( )
        {
            var ptr = UnmanagedObject;
            void* result = ptr.ToPointer();
            GC.KeepAlive(this);
            return (global::CPropertyCollectable*)result;
        }
        /// <summary>
        /// MarshalAs Struct makes value marshal as a COM VARIANT when it crosses into native code,
        /// and ref lets the callee fill it in.
        /// </summary>
        public bool GetValue( nint unknown, [MarshalAs(UnmanagedType.Struct)] ref object value ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public bool IsEqual( PropertyCollectable propertyCollectable, global::CHECK_LEVEL check, ref uint flags ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public void Sync( PropertyCollectable propertyCollectable ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public void Sync( PropertyCollectable propertyCollectable, uint inequalityFlags ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public virtual bool Skip( ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public override string CollectableName { get { throw new Exception(ErrorStatus.NotImplementedYet); } }
        public virtual int dispid { get { throw new Exception(ErrorStatus.NotImplementedYet); } }
        public virtual int Visible { get { throw new Exception(ErrorStatus.NotImplementedYet); } }
        /// <summary>
        /// Lower-case weight is a separate member from the inherited Weight, because C# names are
        /// case-sensitive. Setting one does not change the other.
        /// </summary>
        public virtual int weight { get { throw new Exception(ErrorStatus.NotImplementedYet); } set { throw new Exception(ErrorStatus.NotImplementedYet); } }
        public int MemberId { get { throw new Exception(ErrorStatus.NotImplementedYet); } }
        public object DISP { get { throw new Exception(ErrorStatus.NotImplementedYet); } }
        public string Name { get { throw new Exception(ErrorStatus.NotImplementedYet); } }
        public string Description { get { throw new Exception(ErrorStatus.NotImplementedYet); } }
    }

    public sealed class PropertyInspectorEventArgs : EventArgs
    {
        /// <summary>
        /// The public constructor throws, so no instance can be built to pass to a
        /// PropertyInspectorEventHandler.
        /// </summary>
        public PropertyInspectorEventArgs( ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public int OPMModeFlag { get { throw new Exception(ErrorStatus.NotImplementedYet); } }
        public nint ParentWindow { get { throw new Exception(ErrorStatus.NotImplementedYet); } }
        public object Value { get { throw new Exception(ErrorStatus.NotImplementedYet); } }
        public object Property { get { throw new Exception(ErrorStatus.NotImplementedYet); } }
    }

    public class PropertyInspectorEventManager
    {
        private PropertyInspectorEventManager( ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        /// <summary>
        /// Instance is the only way to get an object, because the constructor is private, and it
        /// throws as well.
        /// </summary>
        public static PropertyInspectorEventManager Instance( ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        /// <summary>
        /// The custom add and remove accessors throw and store no handler list, so += and -= on any
        /// of these four events raise an Exception at once.
        /// </summary>
        public event PropertyInspectorEventHandler propertyDialogDismissed { add { throw new Exception(ErrorStatus.NotImplementedYet); } remove { throw new Exception(ErrorStatus.NotImplementedYet); } }
        public event PropertyInspectorEventHandler propertyDialogInvoked { add { throw new Exception(ErrorStatus.NotImplementedYet); } remove { throw new Exception(ErrorStatus.NotImplementedYet); } }
        public event PropertyInspectorEventHandler propertyChanged { add { throw new Exception(ErrorStatus.NotImplementedYet); } remove { throw new Exception(ErrorStatus.NotImplementedYet); } }
        public event PropertyInspectorEventHandler propertyWillChange { add { throw new Exception(ErrorStatus.NotImplementedYet); } remove { throw new Exception(ErrorStatus.NotImplementedYet); } }
    }
}

// Placeholders for native standard-library types this module uses: opaque storage, as the other native placeholders of this module.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std
{
    /// <summary>
    /// Eight bytes; the one long field fills the declared Size exactly.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct AboSlot
    {
        private long value;
    }

    /// <summary>
    /// Same layout: Size 8 matches the long, so nothing pads it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct AbuBase
    {
        private long value;
    }

    /// <summary>
    /// No member reads the field; a copy moves all eight bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct AbzSource
    {
        private long value;
    }

    /// <summary>
    /// Holds only a long, so it is an unmanaged type and unsafe code may take pointers to it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct AcbSlot
    {
        private long value;
    }

    /// <summary>
    /// Sequential layout puts the field at offset 0 of eight bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct AcdBase
    {
        private long value;
    }

    /// <summary>
    /// One private long and no methods; eight bytes in all.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct AceSlot
    {
        private long value;
    }

    /// <summary>
    /// Eight-byte block whose field no member of the struct touches.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct AcfSlot
    {
        private long value;
    }

    /// <summary>
    /// Size 8, field at offset 0, nothing else.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct AchBase
    {
        private long value;
    }

    /// <summary>
    /// Eight bytes, copied whole on assignment as any struct is.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct AchSource
    {
        private long value;
    }

    /// <summary>
    /// Eight bytes with no behaviour of its own.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct AciAllocator
    {
        private long value;
    }

    /// <summary>
    /// Field and Size agree at eight bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct AcnSlot
    {
        private long value;
    }

    /// <summary>
    /// An unmanaged eight-byte value.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct AllocatorHolder
    {
        private long value;
    }

    /// <summary>
    /// Eight bytes behind a private long.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct AllocatorRef
    {
        private long value;
    }

    /// <summary>
    /// Eight bytes; no member exposes the field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct BufferHolder
    {
        private long value;
    }

    /// <summary>
    /// Layout identical to the types around it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct ContainerProxy
    {
        private long value;
    }

    /// <summary>
    /// One long, eight bytes, sequential.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct DialogAllocator
    {
        private long value;
    }

    /// <summary>
    /// Eight-byte value with no readable member.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct DocWindowPtrWrapper
    {
        private long value;
    }

    /// <summary>
    /// Size 8 and the long coincide, so there is no padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct DynamicObjectDeleter
    {
        private long value;
    }

    /// <summary>
    /// Eight bytes, one field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct DynamicObjectPair
    {
        private long value;
    }

    /// <summary>
    /// Its one field is a long; eight bytes in all.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct FloatHolder
    {
        private long value;
    }

    /// <summary>
    /// Again a single long and Size 8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct FloatSlot
    {
        private long value;
    }

    /// <summary>
    /// Eight bytes with the field at offset 0.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct IteratorBase
    {
        private long value;
    }

    /// <summary>
    /// Copying it copies the eight bytes, nothing more.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct IteratorCopy
    {
        private long value;
    }

    /// <summary>
    /// Eight-byte block, field unreachable from outside.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct IteratorRef
    {
        private long value;
    }

    /// <summary>
    /// Sequential, eight bytes, no members.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct IteratorSource
    {
        private long value;
    }

    /// <summary>
    /// One private long fills it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct ListAllocator
    {
        private long value;
    }

    /// <summary>
    /// Eight bytes; assignment copies them whole.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct ListIterator
    {
        private long value;
    }

    /// <summary>
    /// Same eight-byte shape.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct ListIteratorBase
    {
        private long value;
    }

    /// <summary>
    /// One long, Size 8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct ListIteratorNode
    {
        private long value;
    }

    /// <summary>
    /// Eight bytes of storage, no behaviour.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct ListNode
    {
        private long value;
    }

    /// <summary>
    /// Size 8, so no padding follows the field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct ListNodeContainer
    {
        private long value;
    }

    /// <summary>
    /// An unmanaged struct of eight bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct ListNodeHandle
    {
        private long value;
    }

    /// <summary>
    /// One field, offset 0, eight bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct ListNodeHead
    {
        private long value;
    }

    /// <summary>
    /// Eight bytes; no member here reads the field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct ListNodePtr
    {
        private long value;
    }

    /// <summary>
    /// Eight-byte sequential block.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct MapBase
    {
        private long value;
    }

    /// <summary>
    /// Eight bytes, one private long.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeBitmapList
    {
        private long value;
    }

    /// <summary>
    /// Size 24 pads past the long: bytes 0 to 7 are the field, bytes 8 to 23 belong to no field,
    /// yet the type still takes 24 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    public struct NativeBlock24B
    {
        private long value;
    }

    /// <summary>
    /// Same 24-byte layout as NativeBlock24B, declared as a separate type.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    public struct NativeBlock24C
    {
        private long value;
    }

    /// <summary>
    /// Size 64: the long covers bytes 0 to 7, and the other 56 are padding the attribute adds.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 64)]
    [NativeCppClass]
    public struct NativeBlock64
    {
        private long value;
    }

    /// <summary>
    /// Eight bytes; field and Size agree.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeMetaStorage
    {
        private long value;
    }

    /// <summary>
    /// One long, eight bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeVectorBase
    {
        private long value;
    }

    /// <summary>
    /// Eight-byte value, copied whole.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeVectorEntry
    {
        private long value;
    }

    /// <summary>
    /// Eight bytes, no members.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeWindowMap
    {
        private long value;
    }

    /// <summary>
    /// Field at offset 0, Size 8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NodeHolder
    {
        private long value;
    }

    /// <summary>
    /// Eight-byte unmanaged struct.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NodePtr
    {
        private long value;
    }

    /// <summary>
    /// Sequential long, eight bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct ObjectAllocator
    {
        private long value;
    }

    /// <summary>
    /// One long; it holds no managed references.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct ObjectIdList
    {
        private long value;
    }

    /// <summary>
    /// Eight bytes; assignment copies the block.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct StringCopy
    {
        private long value;
    }

    /// <summary>
    /// Eight bytes, one field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct StringIterator
    {
        private long value;
    }

    /// <summary>
    /// Same shape, one private long.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct StringIteratorRef
    {
        private long value;
    }

    /// <summary>
    /// Eight bytes; the nested _Clear_guard adds nothing to them, as a nested type takes no room in
    /// its outer struct.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct StringSlot
    {
        private long value;

        /// <summary>
        /// Its own eight-byte type, named as StringSlot._Clear_guard.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        [NativeCppClass]
        public struct _Clear_guard
        {
            private long value;
        }
    }

    /// <summary>
    /// Eight bytes, one long.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct StringValue
    {
        private long value;
    }

    /// <summary>
    /// Size 8 with the field at offset 0.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct TreeHead
    {
        private long value;
    }

    /// <summary>
    /// Eight-byte block like TreeHead, but a distinct type.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct TreeRoot
    {
        private long value;
    }

    /// <summary>
    /// One private long, eight bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct ValueHolder
    {
        private long value;
    }

    /// <summary>
    /// Eight bytes of unmanaged storage.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct ValuePtr
    {
        private long value;
    }

    /// <summary>
    /// Same eight-byte layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct _Container_base0
    {
        private long value;
    }

    /// <summary>
    /// Eight bytes, one long.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct _Exact_args_t
    {
        private long value;
    }

    /// <summary>
    /// One long; Size 8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct _Fake_allocator
    {
        private long value;
    }

    /// <summary>
    /// Eight-byte block.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct _Iterator_base0
    {
        private long value;
    }

    /// <summary>
    /// Eight bytes like _Iterator_base0, but a separate type.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct _Iterator_base12
    {
        private long value;
    }

    /// <summary>
    /// Eight bytes, one field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct _One_then_variadic_args_t
    {
        private long value;
    }

    /// <summary>
    /// Same eight-byte layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct _Zero_then_variadic_args_t
    {
        private long value;
    }

    /// <summary>
    /// Eight bytes, one long.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct acs
    {
        private long value;
    }

    /// <summary>
    /// Same layout as acs.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct acu
    {
        private long value;
    }

    /// <summary>
    /// One private long, Size 8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct acz
    {
        private long value;
    }

    /// <summary>
    /// Eight bytes, one field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct ada
    {
        private long value;
    }

    /// <summary>
    /// Eight bytes, one private long.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct piecewise_construct_t
    {
        private long value;
    }
}

// Placeholders for native helper structs (containers, smart pointers, handle holders) this module uses: opaque storage, as the other native placeholders of this module.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Declares opaque value types that give native helper objects a name and an 8-byte managed
/// footprint, so unsafe code can hold typed pointers to them or embed them by value. Every struct
/// here has sequential layout, an explicit Size of 8 and a single private long, so each is exactly
/// 8 bytes and blittable. Only StringSlot adds anything: a nested type of the same shape. None
/// exposes members, so their contents are reached only through pointers in unsafe code. A by-value
/// copy duplicates just those 8 bytes and runs no native copy or cleanup logic.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct AboSlot
{
    private long value;
}

/// <summary>
/// Because AbuBase is a distinct type, a pointer to it cannot be passed where a pointer to any
/// other struct in this file is expected without an explicit cast, which keeps different kinds of
/// native object apart at compile time.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct AbuBase
{
    /// <summary>
    /// The private long exists only to fill the 8 bytes that Size declares; nothing in these
    /// declarations reads or writes it, and default(AbuBase) leaves it zero.
    /// </summary>
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct AbzSource
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct AcbSlot
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct AcdBase
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct AceSlot
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct AcfSlot
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct AchBase
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct AchSource
{
    private long value;
}

/// <summary>
/// For sequential layout Size is a minimum: adding a field that pushes the contents past 8 bytes
/// would grow the struct and shift the offsets of anything that embeds it by value.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct AciAllocator
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct AoxAllocator
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct ArmBuffer
{
    private long value;
}

/// <summary>
/// Pointer arithmetic over an ArrayNode* steps by sizeof(ArrayNode), which is 8, so element 3 sits
/// 24 bytes past element 0.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct ArrayNode
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct AsdIterator
{
    /// <summary>
    /// Assigning one AsdIterator to another copies this long bit for bit; afterwards the two copies
    /// are independent, and a change written through a pointer to one is not seen in the other.
    /// </summary>
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct AseIterator
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct AvvBase
{
    private long value;
}

/// <summary>
/// The NativeCppClass attribute only marks the type in metadata as an unmanaged type; it changes
/// neither the size nor the field layout.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct CDC
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct CameraRefHolder
{
    private long value;
}

/// <summary>
/// A C# struct has no copy constructor or destructor, so no reference counting or release happens
/// when a ComPointerSlot is copied or goes out of scope; any such step has to be made explicitly by
/// the code that uses it.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct ComPointerSlot
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct ComReferenceSlot
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct ContextMenuSlot
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct ControlHandle
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct DataItemCollectionSlot
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct DocWindowCollectionHandle
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct DocWindowHandle
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct DropTargetHandle
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct EnumItemHandle
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct EventsHelperSlot
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct FloatHolder
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct FloatSlot
{
    private long value;
}

/// <summary>
/// The lettered HandleRecord structs share an identical layout, so a pointer cast from one to
/// another compiles and reads the same 8 bytes; once such a cast is written, the compiler no longer
/// tells them apart.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct HandleRecordA
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct HandleRecordC
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct HandleRecordD
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct HandleRecordE
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct HandleRecordF
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct HandleRecordG
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct HandleRecordH
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct HandleRecordI
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct HandleRecordK
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct HandleRecordL
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct HandleRecordM
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct HandleRecordN
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct HandleRecordO
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct HandleRecordP
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct HandleRecordQ
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct HwndSourceHandle
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct LayerTableRecordHandle
{
    private long value;
}

/// <summary>
/// With LayoutKind.Sequential, any fields added later keep their declaration order, which matters
/// whenever native code reads the same bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct ListNode
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct ManagedHandle
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct NativeHandle
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct NativeHandleBlock
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct NativeHandleO
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct NativeHandleP
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct NativeHandleQ
{
    private long value;
}

/// <summary>
/// sizeof(NativeRecordBlock) is 8, so a native block sized for n of these must be 8 × n bytes; for
/// example, 16 entries need 128 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct NativeRecordBlock
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct NativeValue
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct NativeWord8A
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct NativeWord8C
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct NewDataItemHandle
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct NodeAllocator
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct NodeValue
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct ObjectHandle
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct OpaqueBlockAb
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct OpaqueBlockAc
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct OpaqueBlockAd
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct OpaqueBlockAj
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct OpaqueBlockAl
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct OpaqueBlockF
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct OpaqueBlockG
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct OpaqueBlockH
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct OpaqueBlockO
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct OpaqueBlockR
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct PointCloudFilterPtr
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct StatusBarHandle
{
    private long value;
}

/// <summary>
/// Being blittable, Storage crosses to native code as its raw 8 bytes with no marshalling
/// conversion, whether passed by value or by pointer.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct Storage
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct StringIterator
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct StringSlot
{
    /// <summary>
    /// The nested _Clear_guard declaration below adds nothing to StringSlot's size: nesting only
    /// scopes the name, so sizeof(StringSlot) stays 8.
    /// </summary>
    private long value;

    /// <summary>
    /// Outside code names this type as StringSlot._Clear_guard. It is a separate 8-byte struct and
    /// is not stored inside StringSlot instances.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct _Clear_guard
    {
        private long value;
    }
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct StringValue
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct VisualHandle
{
    private long value;
}

/// <summary>
/// Copying or dropping an XmlDocumentPtr runs no COM AddRef or Release. Whatever it refers to is
/// managed outside this declaration, the same as for the other Xml*Ptr structs below.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct XmlDocumentPtr
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct XmlElementPtr
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct XmlNamedNodeMapPtr
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct XmlNodeListPtr
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct XmlNodePtr
{
    private long value;
}

/// <summary>
/// Because it is fixed at 8 bytes and unmanaged, adv can live in a stackalloc buffer or a fixed
/// native block and be handed to native code unchanged.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct adv
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct ajc
{
    /// <summary>
    /// default(ajc) is all zero bytes, and nothing in this declaration gives that pattern a meaning
    /// of its own.
    /// </summary>
    private long value;
}

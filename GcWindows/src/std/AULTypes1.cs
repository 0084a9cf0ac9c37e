/*
 * Declares fifteen field-less native C++ class types whose only managed property is their byte
 * size: one of 8 bytes, eight of 16, three of 24 and three of 32. Managed code uses them to size
 * and point at native storage without reading it.
 */
namespace std {
  using SM = System.Runtime.InteropServices;
  using SMCA = System.Runtime.CompilerServices;

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct _Basic_container_proxy_ptr12
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 16)]
  [SMCA.NativeCppClass]
  internal unsafe struct NativeBlock16A
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 16)]
  [SMCA.NativeCppClass]
  internal unsafe struct NativeBlock16C
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 16)]
  [SMCA.NativeCppClass]
  internal unsafe struct NativeBlock16D
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 16)]
  [SMCA.NativeCppClass]
  internal unsafe struct NativeBlock16E
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 16)]
  [SMCA.NativeCppClass]
  internal unsafe struct _Asan_aligned_pointers
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 16)]
  [SMCA.NativeCppClass]
  internal unsafe struct NativeBlock16B
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 16)]
  [SMCA.NativeCppClass]
  internal unsafe struct NativeBlock16F
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 16)]
  [SMCA.NativeCppClass]
  internal unsafe struct NativeBlock16G
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 24)]
  [SMCA.NativeCppClass]
  internal unsafe struct NativeBlock24A2
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 24)]
  [SMCA.NativeCppClass]
  internal unsafe struct NativeBlock24B2
  {
  }

  /// <summary>
  /// UnsafeValueType on the three 32-byte blocks marks them as holding a buffer that might
  /// overflow, so the runtime can add overrun checks where they sit on the stack. The 8-, 16- and
  /// 24-byte blocks here do not request those checks.
  /// </summary>
  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 32)]
  [SMCA.UnsafeValueType]
  [SMCA.NativeCppClass]
  internal unsafe struct NativeBlock32A
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 32)]
  [SMCA.UnsafeValueType]
  [SMCA.NativeCppClass]
  internal unsafe struct NativeBlock32B
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 32)]
  [SMCA.UnsafeValueType]
  [SMCA.NativeCppClass]
  internal unsafe struct NativeBlock32C
  {
  }

  /// <summary>
  /// NativeBlock24C2 follows the 32-byte group but matches the other 24-byte blocks: the same size
  /// and no UnsafeValueType.
  /// </summary>
  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 24)]
  [SMCA.NativeCppClass]
  internal unsafe struct NativeBlock24C2
  {
  }
}

/*
 * Declares opaque value types laid out to match native C++ objects: each names one long field,
 * while StructLayout Size sets the full byte count (8, 16 or 32). Each offers a static Destruct
 * that passes the object's pointer to a native Module1 routine.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace ATL
{
    /// <summary>
    /// AcpTyp.cs定义方法
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public unsafe struct CHgLayoutInfo
    {
        private long mData;

        /// <summary>
        /// 析构函数
        /// </summary>
        [SpecialName]
        public static void Destruct(CHgLayoutInfo* objPtr)
        {
            Module1.cto(objPtr);
        }
    }
}

namespace std
{
    /// <summary>
    /// std::exception_ptr结构体
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    internal unsafe struct exception_ptr
    {
        private long mData;

        /// <summary>
        /// 析构函数
        /// </summary>
        [SpecialName]
        public static void Destruct(exception_ptr* objPtr)
        {
            Module1.__ExceptionPtrDestroy(objPtr);
        }
    }
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal unsafe struct CMFCRestoredTabInfo
{
    private long mData;

    /// <summary>
    /// 析构函数
    /// </summary>
    [SpecialName]
    public static void Destruct(CMFCRestoredTabInfo* objPtr)
    {
        // Reinterprets the pointer as CHgLayoutInfo*, so this type goes through the same native
        // routine that CHgLayoutInfo.Destruct calls.
        Module1.cto((ATL.CHgLayoutInfo*)objPtr);
    }
}

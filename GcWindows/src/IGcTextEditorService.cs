/*
 * Fixed-size value types matching native layouts: an 8-byte opaque handle, and a nested 56-byte
 * FontInfo released by passing its pointer, cast to GcString*, to Module1.jmk.
 */
using System;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IGcTextEditorService
{
    private long _impl;

    [StructLayout(LayoutKind.Sequential, Size = 56)]
    [CLSCompliant(false)]
    public unsafe struct FontInfo
    {
        private long _impl;

        public static void ReleaseNative(FontInfo* fontInfo)
        {
            Module1.jmk((GcString*)fontInfo);
        }
    }
}

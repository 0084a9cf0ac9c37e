/*
 * Declares a second COM channel interface holding the landing page local and remote formatter
 * strings, both read and written as BSTRs. Its dispatch IDs 9 and 10 continue after
 * ICommCntrChannel's last ID of 8, so the two ranges do not overlap. It does not inherit from
 * ICommCntrChannel, so a caller reaches these members through a separate cast of the same COM
 * object.
 */
using Solvania.Windows;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Solvania.Private.InfoCenterLib
{
    /// <summary>
    ///    <para>Presents channel configuration</para>
    /// </summary>
    /// <remarks>
    ///    <para>Presents channel configuration</para>
    /// </remarks>
    [ComImport, Guid("00000000-0000-0000-0000-000000000000"), TypeLibType(4288), PrivateUseOnly]
    public interface ICommCntrChannel2
    {
        /// <summary>
        ///    <para>Gets the landing page remote formatter.</para>
        /// </summary>
        /// <value>
        ///    <para>The landing page remote formatter.</para>
        /// </value>
        [DispId(9), PrivateUseOnly]
        string LandingPageRemoteFormatter
        {
            [DispId(9)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(9)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set; }
        /// <summary>
        ///    <para>Gets the landing page local formatter.</para>
        /// </summary>
        /// <value>
        ///    <para>The landing page local formatter.</para>
        /// </value>
        [DispId(10), PrivateUseOnly]
        string LandingPageLocalFormatter
        {
            // Vtable slots follow declaration order, so this member must stay after
            // LandingPageRemoteFormatter, and new members belong at the end.
            [DispId(10)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(10)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set; }
    }
}

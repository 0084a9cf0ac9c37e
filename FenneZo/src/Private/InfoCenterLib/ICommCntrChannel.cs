/*
 * Declares the COM view of a communication center channel: its ID, type, display text,
 * description, two opt-in flags, a content collection and a landing page URL, mapped to dispatch
 * IDs 1 to 8 in declaration order. String properties cross as BSTRs. ContentCollection is the only
 * property with no setter, and it returns an IDispatch pointer typed as object. Because vtable
 * slots follow declaration order, members must stay in this order.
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
    public interface ICommCntrChannel
    {
        /// <summary>
        ///    <para>Gets the channel ID.</para>
        /// </summary>
        /// <value>
        ///    <para>The channel ID.</para>
        /// </value>
        [DispId(1), PrivateUseOnly]
        string ChannelID
        {
            // The accessors repeat the property's DispId, and COM selects get or put by call kind,
            // not by ID.
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set; }
        /// <summary>
        ///    <para>Gets the channel type.</para>
        /// </summary>
        /// <value>
        ///    <para>The channel type.</para>
        /// </value>
        [DispId(2), PrivateUseOnly]
        WSChannelType ChannelType
        {
            // WSChannelType crosses as its underlying integer, so its member values must match the
            // numbers the COM object uses.
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set; }
        /// <summary>
        ///    <para>Gets the display string.</para>
        /// </summary>
        /// <value>
        ///    <para>The display string.</para>
        /// </value>
        [DispId(3), PrivateUseOnly]
        string DisplayString
        {
            [DispId(3)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set; }
        /// <summary>
        ///    <para>Gets the description.</para>
        /// </summary>
        /// <value>
        ///    <para>The description.</para>
        /// </value>
        [DispId(4), PrivateUseOnly]
        string Description
        {
            [DispId(4)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set; }
        /// <summary>
        ///    <para>Gets the default on.</para>
        /// </summary>
        /// <value>
        ///    <para>The default on.</para>
        /// </value>
        [DispId(5), PrivateUseOnly]
        bool DefaultOn
        {
            // On a COM interface, bool marshals by default as VARIANT_BOOL, so true is -1 on the
            // native side. UserSignedUp behaves the same way.
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set; }
        /// <summary>
        ///    <para>Gets the user signed up.</para>
        /// </summary>
        /// <value>
        ///    <para>
        /// The user signed up.</para>
        /// </value>
        [DispId(6), PrivateUseOnly]
        bool UserSignedUp
        {
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set; }
        /// <summary>
        ///    <para>Gets the content collection.</para>
        /// </summary>
        /// <value>
        ///    <para>
        /// The content collection.</para>
        /// </value>
        [DispId(7), PrivateUseOnly]
        object ContentCollection
        {
            // Getter only. The IDispatch result arrives as a runtime-callable wrapper typed as
            // object, so callers must cast it to a known interface or use late binding to reach
            // its members.
            [DispId(7)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        ///    <para>Gets the landing page URL.</para>
        /// </summary>
        /// <value>
        ///    <para>The landing page URL.</para>
        /// </value>
        [DispId(8), PrivateUseOnly]
        string LandingPageURL
        {
            // DispId 8 is the last ID here. ICommCntrChannel2 continues at 9, so the two
            // interfaces never give one ID to different members.
            [DispId(8)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(8)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set; }
    }
}

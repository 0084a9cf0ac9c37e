/*
 * Declares the COM view of a product profile object. Each property maps to a dispatch ID and
 * crosses as a BSTR string, while GetEncryptedSerialNumber and MsiCanInstallProduct are calls on
 * the same object. MethodImpl(InternalCall) marks every member as implemented outside managed
 * code, so each access is a COM call, and a failing HRESULT surfaces as an exception. The
 * properties mostly match the fields of the ProductProfile struct. Country has no field there, and
 * the struct's ProductName, ProductLine and Release have no property here. Because vtable slots
 * follow declaration order, members must not be reordered, and new ones go at the end.
 */
using Solvania.Windows;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Solvania.Private.InfoCenter
{
    /// <summary>
    ///    <para>Embodies the product profile methods and command operations of the Info Center's Web Services Product Profile ActiveX/OCX object.</para>
    /// </summary>
    /// <remarks>
    ///    <para>Embodies the product profile methods and command operations of the Info Center's Web Services Product Profile ActiveX/OCX object.</para>
    /// </remarks>
    [ComImport, Guid("00000000-0000-0000-0000-000000000000"), TypeLibType(4288), PrivateUseOnly]
    public interface IWSProductProfile
    {
        /// <summary>
        ///    <para>Registry path to product information for the current user profile.</para>
        /// </summary>
        [DispId(1)]
        string HKCUPath
        {
            // The getter and setter carry the same DispId as the property. COM tells them apart as
            // property get and property put, not by ID.
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            // An [In] BSTR is owned by the caller for the length of the call only, so the object
            // must copy the string if it keeps it.
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set; }
        /// <summary>
        ///    <para>Registry path to machine product information for the current product.</para>
        /// </summary>
        [DispId(2)]
        string HKLMPath
        {
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set; }
        /// <summary>
        ///    <para>Name of the current product, including the release or version number.</para>
        /// </summary>
        [DispId(3)]
        string ProductNameVersion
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
        ///    <para>Detected, decoded or selected locale.</para>
        /// </summary>
        [DispId(4)]
        string Locale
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
        ///    <para>Product serial number.</para>
        /// </summary>
        [DispId(5)]
        string SerialNumber
        {
            // Returns the serial number as stored. The encrypted form comes instead from
            // GetEncryptedSerialNumber, DispId 7, which returns the serial number and its key data
            // as two out strings.
            [DispId(5)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set; }
        /// <summary>
        ///    <para>Detected, decoded or selected country.</para>
        /// </summary>
        [DispId(6)]
        string Country
        {
            [DispId(6)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set; }
        /// <summary>
        ///    <para>Encrypts the current serial number – returned from the Encrypted Serial Number property of the ActiveX/OCX object.</para>
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetEncryptedSerialNumber([MarshalAs(UnmanagedType.BStr)] out string pEncryptedSerialNumber, [MarshalAs(UnmanagedType.BStr)] out string pKeyData);
        /// <summary>
        ///    <para>Registry path to user-dependent or user-independent product data file.</para>
        /// </summary>
        [DispId(8)]
        string UserDataFilePath
        {
            // The IDs jump from 6 to 8 because DispId 7 belongs to GetEncryptedSerialNumber, which
            // is declared between these properties and also takes a vtable slot.
            [DispId(8)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(8)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set; }
        /// <summary>
        ///    <para>The Windows Installer installation GUID. The Product Profile ActiveX/OCX object will also soon support the target platform architecture x64 or x86 (default). The ActiveX/OCX object first checks the uninstall MSI GUID registry location for the string value of msiTargetPlatform, i.e.: [ProductMSIGUIDHKLM]\SoftWare\Microsoft\​Installer\MSIGUID\msiTargetPlatform.</para>
        /// </summary>
        [DispId(9)]
        string ProductMsiGUID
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
        ///    <para>Product installation path.</para>
        /// </summary>
        [DispId(10)]
        string ProductPath
        {
            // DispId 11 belongs to MsiCanInstallProduct, declared just after this property, so the
            // subscription properties resume at 12.
            [DispId(10)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(10)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set; }
        /// <summary>
        ///    <para>Available for Data Binding.</para>
        /// </summary>
        /// <param name="productCode">
        ///    <para>productCode of type BSTR</para>
        /// </param>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int MsiCanInstallProduct([In, MarshalAs(UnmanagedType.BStr)] string productCode);
        /// <summary>
        ///    <para>Subscription ID</para>
        /// </summary>
        [DispId(12)]
        string SubscriptionID
        {
            [DispId(12)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(12)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set; }
        /// <summary>
        ///    <para>Subscription Mac ID</para>
        /// </summary>
        [DispId(13)]
        string SubscriptionMacID
        {
            // SubscriptionMacID, at DispId 13, is the last slot. Appending new members after it
            // keeps every earlier slot and ID in place.
            [DispId(13)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(13)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set; }
    }
}

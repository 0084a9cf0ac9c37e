/*
 * Abstract, COM-visible base for a custom tool-palette tool. Its members fall into private helpers
 * that work on native COM types (tagVARIANT, IUnknown, _GUID, CComBSTR, window and instance
 * handles) and public virtual members, on managed types, that a derived class can override. Every
 * member here, including the protected constructor, throws a Runtime.Exception with
 * ErrorStatus.NotImplementedYet. Creating any derived tool therefore fails before the derived
 * constructor body runs. Disposal follows the standard pattern, with the public Dispose routing
 * through the virtual Dispose(bool).
 */
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.DatabaseServices;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;

namespace Solvania.Renvevel.Windows.ToolPalette
{
    /// <summary>
    /// ComVisible(true) exposes the public members to COM clients through interop.
    /// </summary>
    [ComVisible(true)]
    public abstract class CustomToolBase : IDisposable
    {
        private void initDefaults()
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        private void initPerPropDisplayVector()
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        private void initTool()
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Returns int, a status code, rather than throwing on failure in the COM manner; the value
        /// arrives as a tagVARIANT by value.
        /// </summary>
        private int PutToolProperty(int index, tagVARIANT vValue)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Writes its result through the tagVARIANT pointer and returns an int status.
        /// </summary>
        private unsafe int GetToolProperty(int index, tagVARIANT* vValue)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        private unsafe int LoadFromFlyout(IUnknown* pXmlElement)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Takes a raw native character pointer and writes the parsed value through the _GUID
        /// pointer.
        /// </summary>
        private unsafe int GuidFromString(char* pszGuid, _GUID* id)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        private unsafe int StringFromGuid(_GUID* id, ATL.CComBSTR* bstr)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Three parallel arrays whose length is nCount, given as an unmanaged IUnknown pointer
        /// array and two tagVARIANT buffers.
        /// </summary>
        private unsafe int GetUnknownArrays(int nCount, IUnknown** pObjUnkArray, tagVARIANT* pStatUnkArray, tagVARIANT* pDynPMUnkArrays)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        private int GetPropertyTypeInfo()
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Reads from a COleDataObject and fills a tagClipboardInfo through its pointer.
        /// </summary>
        private unsafe int GetClipInfo(COleDataObject* data, tagClipboardInfo* pClipboardInfo)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        private unsafe IUnknown* getIUnknown()
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Writes the converted managed object into the tagVARIANT the caller provides.
        /// </summary>
        private unsafe void objectToVariant(object o, tagVARIANT* var)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        private unsafe HINSTANCE__* GetResourceInstance()
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Virtual getter, so a derived tool can report its own edit mode.
        /// </summary>
        public virtual int EditMode
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }

        /// <summary>
        /// Both accessors throw; m_CurrentShapeId is never read or written through them.
        /// </summary>
        public Guid CurrentShapeId
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
            set
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }

        /// <summary>
        /// Both accessors throw, like CurrentShapeId.
        /// </summary>
        public Guid FlyoutPackageID
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
            set
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }

        public string ToolImage
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }

        public string ToolName
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }

        public Guid ToolGuid
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }

        /// <summary>
        /// The bool result crosses to native code as one byte because of the U1 marshaling.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool ExecuteCallback()
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Receives the drawing Entity dropped on the tool; its bool result is also marshaled as
        /// one byte.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool DropCallback(Entity entity)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public virtual object CreateTool()
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public virtual object GetStockTool()
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// [In] marks every parameter of this form as copied only from caller to callee during
        /// marshaling.
        /// </summary>
        public virtual void SetToolProperties([In] object toolProperties)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public virtual void Load([In] object xmlElement)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public virtual void Save([In] object xmlElement)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// The window, point and key-state arguments arrive as unsigned 32-bit integers rather than
        /// typed handles or structures.
        /// </summary>
        public virtual void Execute([In] int flag, [In] uint window, [In] uint point, [In] uint keyState)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Both arguments are passed by ref, so an override can replace the caller's objects.
        /// </summary>
        public virtual void GetData(ref object staticProperties, ref object dynamicProperties)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public virtual void BeginEdit()
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// The exception leaves before success is assigned, which the language allows for an out
        /// parameter.
        /// </summary>
        public virtual void Edit([In] object property, [In] IntPtr parentWindow, out bool success)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// U1 makes the cancellation flag a one-byte boolean at the native boundary.
        /// </summary>
        public virtual void EndEdit([In, MarshalAs(UnmanagedType.U1)] bool bEditCancelled)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public virtual void New()
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public virtual object GetDropTarget()
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// The menu handle and the idCommandFirst to idCommandLast range are plain uint values; the
        /// uint result is returned to the caller.
        /// </summary>
        public virtual uint GetContextMenu([In] int contextFlag, [In] uint menu, [In] uint idCommandFirst, [In] uint idCommandLast)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public virtual string GetCommandString([In] uint idCommand)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public virtual void InvokeCommand([In] uint idCommand, [In] uint window)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public virtual void GetDragDropContextInfo([In] object pIUnknown, out string toolName, out uint flag)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public virtual void Dropped([In] string url)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public virtual void Refreshed([In] string url)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public virtual void SetEditorWindow([In] IntPtr editorWindow, [In] object propertyInspector)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public virtual void ValidateEditChanges()
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public virtual object GetToolProperties()
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public virtual void BeginMultipleEdit([In] object tools, [In] object stockToolIds)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public virtual void EndMultipleEdit([In] object tools, [In] object stockToolIds, [In, MarshalAs(UnmanagedType.U1)] bool editCancelled)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Unlike the other methods, the parent window here is an int, not a uint or IntPtr.
        /// </summary>
        public virtual void MultipleEdit([In] object tools, [In] object stockToolIds, [In] int parentWindow, out bool success)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public virtual void DragLeave()
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// PreserveSig keeps the int as the method's direct return, an HRESULT, instead of turning
        /// failure codes into exceptions; the actual answer goes out through returnValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        public virtual int IsValueUnspecified([In] object id, out bool returnValue)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public virtual void SetUnspecified([In] object id, [In, MarshalAs(UnmanagedType.U1)] bool isUnspecified)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Same PreserveSig form as IsValueUnspecified: HRESULT as the return, result in
        /// returnValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        public virtual int IsUnspecifiedAllowed([In] object id, out bool returnValue)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public virtual string GetUnspecifiedString([In] object id)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public virtual void GetCustomPropertyCtrl([In] object id, [In] uint lcid, out string programId)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public virtual void GetPropertyIcon([In] object id, out object icon)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// ComAliasName shows the parameter as stdole OLE_COLOR in the type library while the
        /// managed type stays uint.
        /// </summary>
        public virtual void GetPropTextColor([In] object id, [ComAliasName("stdole::OLE_COLOR")] out uint textColor)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Two results come back through out parameters: a visibility flag and an integral height.
        /// </summary>
        public virtual void IsFullView([In] object id, out bool visible, out uint integralHeight)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public virtual void GetPropertyWeight([In] object id, out int pPropertyWeight)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public virtual void GetDisplayName([In] int dispatchId, out string propertyName)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public virtual void Editable([In] int dispatchId, out int editable)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public virtual void ShowProperty([In] int dispatchId, out int show)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// paletteId is passed by ref with [In], so the Guid is passed by address and only its
        /// incoming value is marshaled.
        /// </summary>
        public virtual uint Customize([In] int contextFlag, [In] uint menuHandle, [In] uint idCommandFirst, [In] uint idCommandLast, [In] ref Guid paletteId)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public virtual string GetMenuHelp([In] uint idCmd)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public virtual uint InvokeMenuCommand([In] uint idCmd, [In] ref Guid paletteId, [In] uint windowHandle)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public virtual void GetDisplayString([In] int dispatchId, out string value)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public virtual void GetPredefinedValue([In] int dispatchId, [In] uint cookie, out object value)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public virtual void MapPropertyToPage([In] int dispatchId, out Guid clsid)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// propertyValue is by ref, so an override can hand back a changed string; activeShapes
        /// carries object ids.
        /// </summary>
        public virtual void DoModal(ref string propertyValue, ObjectIdCollection activeShapes)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public virtual void SetFlyoutTools([In] object flyoutToolIds)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Dispose(true) throws, so a call here ends at the first line and never reaches
        /// SuppressFinalize. KeepAlive would otherwise keep the object reachable until the end of
        /// the method.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// With disposing true the method throws. With false, as a finalizer path would pass,
        /// nothing runs.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }

        /// <summary>
        /// Protected, so only derived classes construct it, and every such construction throws
        /// here.
        /// </summary>
        protected CustomToolBase()
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        private Guid m_CurrentShapeId;

        private Guid m_flyoutPackageId;

        private string m_FlyoutTools;

        private string m_toolname;

        private string m_toolimage;

        private Guid m_toolguid;

        private ushort m_mcfAutoCAD;

        private bool m_initialized;

        /// <summary>
        /// Color from the Solvania.Renvevel.Colors namespace, not System.Drawing.
        /// </summary>
        private Solvania.Renvevel.Colors.Color m_Color;

        private string m_szLayer;

        private int m_dispColor;

        private int m_dispLayer;

        private int m_dispFlyout;

        private int m_bColorUnspecified;

        private int m_bLayerUnspecified;

        /// <summary>
        /// Raw native window pointers; the garbage collector neither tracks nor frees them.
        /// </summary>
        private unsafe HWND__* m_hWndEditWindow;

        private unsafe HWND__* m_hPreviewWnd;

        /// <summary>
        /// Non-generic ArrayList, so entries are stored as object and need casts when read.
        /// </summary>
        private ArrayList m_ToolMap;

        /// <summary>
        /// Typed as object, so it can hold any managed or COM-wrapped reference.
        /// </summary>
        private object m_pAcadToolImpl;
    }
}

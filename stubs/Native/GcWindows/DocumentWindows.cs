// Stand-in for the CAD's document window manager: one window for each drawing the host has open, in
// the order the drawings are open, and the window manager's reactor, which reports to the bridge the
// window of each drawing the host opens, activates and closes. A window is a small block of native
// memory made when its drawing's window is first asked for; it is kept as long as the process runs,
// so no later window takes its address. The names are this stand-in's.
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Solvania.Renvevel.ApplicationServices;
using CoreApplication = Solvania.Renvevel.ApplicationServices.Core.Application;

internal partial class Module1
{
    static readonly Dictionary<Document, System.IntPtr> s_documentWindows = new Dictionary<Document, System.IntPtr>();

    internal static unsafe GcApDocWindow* GetDocumentWindow(Document document)
    {
        if (!s_documentWindows.TryGetValue(document, out System.IntPtr window))
        {
            window = Marshal.AllocHGlobal(8);
            s_documentWindows.Add(document, window);
        }
        return (GcApDocWindow*)window.ToPointer();
    }

    internal static int GetDocumentWindowCount() => CoreApplication.DocumentManager.Count;

    internal static unsafe GcApDocWindow* GetDocumentWindow(int index) =>
        GetDocumentWindow(CoreApplication.DocumentManager.Cast<Document>().ElementAt(index));

    /// <summary>Follows the host's drawings while the bridge listens to its document windows.</summary>
    sealed class DocWindowManagerReactor
    {
        public DocWindowManagerReactor()
        {
            CoreApplication.DocumentManager.DocumentCreated += OnCreated;
            CoreApplication.DocumentManager.DocumentActivated += OnActivated;
            CoreApplication.DocumentManager.DocumentToBeDestroyed += OnToBeDestroyed;
        }

        public void Remove()
        {
            CoreApplication.DocumentManager.DocumentCreated -= OnCreated;
            CoreApplication.DocumentManager.DocumentActivated -= OnActivated;
            CoreApplication.DocumentManager.DocumentToBeDestroyed -= OnToBeDestroyed;
        }

        static unsafe void OnCreated(object sender, DocumentCollectionEventArgs e) =>
            Application.DocumentWindowCollection.OnDocumentWindowCreated(GetDocumentWindow(e.Document));

        static unsafe void OnActivated(object sender, DocumentCollectionEventArgs e) =>
            Application.DocumentWindowCollection.OnDocumentWindowActivated(GetDocumentWindow(e.Document));

        static unsafe void OnToBeDestroyed(object sender, DocumentCollectionEventArgs e) =>
            Application.DocumentWindowCollection.OnDocumentWindowDestroyed(GetDocumentWindow(e.Document));
    }

    internal static unsafe GcMgApDocWindowManagerReactor* CreateDocWindowManagerReactor() =>
        (GcMgApDocWindowManagerReactor*)GCHandle.ToIntPtr(GCHandle.Alloc(new DocWindowManagerReactor())).ToPointer();

    internal static unsafe void DeleteDocWindowManagerReactor(GcMgApDocWindowManagerReactor* reactor)
    {
        GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(reactor));
        ((DocWindowManagerReactor)handle.Target).Remove();
        handle.Free();
    }
}

using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Runtime.InteropServices;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.Windows;
using Xunit;

namespace Solvania.Tests.Bridge
{
    // The document windows as the host's window manager reports them to the application services.
    [Collection("Host")]
    public class DocumentWindowTests
    {
        [Fact]
        public unsafe void WindowsAreAddedActivatedAndRemovedAsTheHostReportsThem()
        {
            DocumentWindowCollection windows = Application.DocumentWindowCollection;
            var changes = new List<NotifyCollectionChangedAction>();
            DocumentWindow activated = null;
            NotifyCollectionChangedEventHandler onChanged = (sender, e) => changes.Add(e.Action);
            DocumentWindowActivatedEventHandler onActivated = (sender, e) => activated = e.DocumentWindow;
            windows.CollectionChanged += onChanged;
            windows.DocumentWindowActivated += onActivated;
            IntPtr first = Marshal.AllocHGlobal(8), second = Marshal.AllocHGlobal(8);
            try
            {
                int before = windows.Count;
                DocumentWindow firstWindow = DocumentWindow.Create((GcApDocWindow*)first);
                windows.OnDocumentWindowCreated((GcApDocWindow*)first);
                DocumentWindow secondWindow = DocumentWindowCollection.CreateDocumentWindow((GcApDocWindow*)second);
                windows.OnDocumentWindowCreated((GcApDocWindow*)second);
                windows.OnDocumentWindowActivated((GcApDocWindow*)first);

                Assert.Equal(before + 2, windows.Count);
                Assert.Equal(new[] { firstWindow, secondWindow }, windows.Cast<DocumentWindow>().Skip(before).ToArray());
                Assert.IsType<DrawingDocumentWindow>(secondWindow);
                Assert.Same(firstWindow, activated);

                windows.OnDocumentWindowDestroyed((GcApDocWindow*)first);
                Assert.Equal(before + 1, windows.Count);
                Assert.Equal(new[] { NotifyCollectionChangedAction.Add, NotifyCollectionChangedAction.Add, NotifyCollectionChangedAction.Remove }, changes.ToArray());
                windows.OnDocumentWindowDestroyed((GcApDocWindow*)second);
            }
            finally
            {
                windows.CollectionChanged -= onChanged;
                windows.DocumentWindowActivated -= onActivated;
                Marshal.FreeHGlobal(first);
                Marshal.FreeHGlobal(second);
            }
        }
    }
}

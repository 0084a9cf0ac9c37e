/*
 * Watches the host's document window collection while two drawings are added, one is reactivated
 * and both are closed. It checks the count, the window type, the order of collection-change
 * actions and which window each activation reports. The handlers are removed in a finally block,
 * so a failing assertion does not leave them attached to the shared collection.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.Windows;
using Xunit;
using CoreApplication = Solvania.Renvevel.ApplicationServices.Core.Application;

namespace Solvania.Tests.Bridge
{
    // The document windows as the host reports them: one for each drawing it opens, activates and closes.
    [Collection("Host")]
    public class DocumentWindowTests
    {
        [Fact]
        public void TheHostReportsAWindowForEachDrawingItOpensActivatesAndCloses()
        {
            DocumentWindowCollection windows = Application.DocumentWindowCollection;
            var changes = new List<NotifyCollectionChangedAction>();
            DocumentWindow activated = null;
            NotifyCollectionChangedEventHandler onChanged = (sender, e) => changes.Add(e.Action);
            DocumentWindowActivatedEventHandler onActivated = (sender, e) => activated = e.DocumentWindow;
            windows.CollectionChanged += onChanged;
            windows.DocumentWindowActivated += onActivated;
            try
            {
                // The collection may already hold windows from other tests, so counts are taken
                // relative to this starting count and the new windows are those after it.
                int before = windows.Count;
                Document first = CoreApplication.DocumentManager.Add("Window1.dwg");
                Document second = CoreApplication.DocumentManager.Add("Window2.dwg");

                Assert.Equal(before + 2, windows.Count);
                DocumentWindow[] opened = windows.Cast<DocumentWindow>().Skip(before).ToArray();
                Assert.All(opened, window => Assert.IsType<DrawingDocumentWindow>(window));
                // Adding a drawing activates its window, so the last activation names the second
                // one.
                Assert.Same(opened[1], activated);
                CoreApplication.DocumentManager.Activate(first);
                Assert.Same(opened[0], activated);

                // Closing the first drawing removes its window, leaving the second one last, and
                // the recorded changes read Add, Add, Remove.
                CoreApplication.DocumentManager.Close(first);
                Assert.Equal(before + 1, windows.Count);
                Assert.Same(opened[1], windows.Cast<DocumentWindow>().Last());
                Assert.Equal(new[] { NotifyCollectionChangedAction.Add, NotifyCollectionChangedAction.Add, NotifyCollectionChangedAction.Remove }, changes.ToArray());
                CoreApplication.DocumentManager.Close(second);
            }
            finally
            {
                windows.CollectionChanged -= onChanged;
                windows.DocumentWindowActivated -= onActivated;
            }
        }
    }
}

/*
 * The command line's own view parts that its markup places: the history viewer (the command
 * history of the command line's data, one paragraph a line, with its selected text), the popups
 * that stay below other applications' windows, the popup of the temporary prompts, and the panel
 * that lays out the prompt and gives its last child, the input box, the rest of the line.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Interop;
using System.Windows.Media;
using Solvania.Renvevel.Internal.Windows;
using Solvania.Renvevel.Windows.Data;

namespace Solvania.Renvevel.ViewModel.CommandLine
{
    internal class HistoryViewer : UserControl
    {
        internal readonly FlowDocument _historyDocument = new FlowDocument { PagePadding = new Thickness(2) };
        private readonly CustomFlowDocumentScrollViewer _viewer;
        private ICommandLine _commandLine;
        private INotifyCollectionChanged _history;

        public HistoryViewer()
        {
            _viewer = new CustomFlowDocumentScrollViewer
            {
                Document = _historyDocument,
                IsToolBarVisible = false,
                VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
            };
            Content = _viewer;
            DataContextChanged += (sender, e) => Attach(e.NewValue as ICommandLine);
        }

        /// <summary>The history text the user has selected.</summary>
        public string SelectionText => _viewer.Selection?.Text ?? string.Empty;

        private void Attach(ICommandLine commandLine)
        {
            if (_commandLine != null)
                _commandLine.PropertyChanged -= CommandLine_PropertyChanged;
            _commandLine = commandLine;
            if (_commandLine != null)
                _commandLine.PropertyChanged += CommandLine_PropertyChanged;
            AttachHistory();
        }

        private void CommandLine_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "HistoryCollection")
                AttachHistory();
        }

        private void AttachHistory()
        {
            if (_history != null)
                _history.CollectionChanged -= History_CollectionChanged;
            _history = _commandLine?.HistoryCollection as INotifyCollectionChanged;
            if (_history != null)
                _history.CollectionChanged += History_CollectionChanged;
            Rebuild();
        }

        private void History_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add && e.NewItems != null)
            {
                foreach (CommandHistory item in e.NewItems)
                    _historyDocument.Blocks.Add(new Paragraph(new Run(item.Command)) { Margin = new Thickness(0) });
                ScrollToEnd();
            }
            else
            {
                Rebuild();
            }
        }

        private void Rebuild()
        {
            _historyDocument.Blocks.Clear();
            if (_commandLine?.HistoryCollection != null)
            {
                foreach (CommandHistory item in _commandLine.HistoryCollection)
                    _historyDocument.Blocks.Add(new Paragraph(new Run(item.Command)) { Margin = new Thickness(0) });
            }
            ScrollToEnd();
        }

        private void ScrollToEnd()
        {
            if (VisualTreeHelper.GetChildrenCount(_viewer) > 0
                && VisualTreeHelper.GetChild(_viewer, 0) is FrameworkElement root
                && root.FindName("PART_ContentHost") is ScrollViewer scrollViewer)
            {
                scrollViewer.ScrollToEnd();
            }
        }
    }

    /// <summary>A popup that is not kept above the windows of other applications.</summary>
    internal class NonTopmostPopup : Popup
    {
        private const int HWND_NOTOPMOST = -2;
        private const int SWP_NOSIZE_NOMOVE_NOACTIVATE = 0x0013;

        protected override void OnOpened(EventArgs e)
        {
            base.OnOpened(e);
            if (Child != null && PresentationSource.FromVisual(Child) is HwndSource source)
                NativeMethods.SetWindowPos(source.Handle, HWND_NOTOPMOST, 0, 0, 0, 0, SWP_NOSIZE_NOMOVE_NOACTIVATE);
        }
    }

    /// <summary>The popup that shows the temporary prompts above the floating command line.</summary>
    internal class TempHistoryPopup : NonTopmostPopup
    {
        /// <summary>Places the popup again after the command line moved.</summary>
        public void UpdatePopupPosition()
        {
            double offset = HorizontalOffset;
            HorizontalOffset = offset + 1;
            HorizontalOffset = offset;
        }
    }

    /// <summary>
    /// Lays its children out left to right, wrapping to a new line when one does not fit; the last
    /// child takes the rest of its line.
    /// </summary>
    internal class LastFillWrapPanel : Panel
    {
        protected override Size MeasureOverride(Size availableSize)
        {
            double lineWidth = 0, lineHeight = 0, width = 0, height = 0;
            foreach (UIElement child in InternalChildren)
            {
                child.Measure(new Size(availableSize.Width, double.PositiveInfinity));
                Size size = child.DesiredSize;
                if (lineWidth > 0 && lineWidth + size.Width > availableSize.Width)
                {
                    width = Math.Max(width, lineWidth);
                    height += lineHeight;
                    lineWidth = lineHeight = 0;
                }
                lineWidth += size.Width;
                lineHeight = Math.Max(lineHeight, size.Height);
            }
            return new Size(Math.Max(width, lineWidth), height + lineHeight);
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            double x = 0, y = 0, lineHeight = 0;
            int count = InternalChildren.Count;
            for (int i = 0; i < count; i++)
            {
                UIElement child = InternalChildren[i];
                Size size = child.DesiredSize;
                if (x > 0 && x + size.Width > finalSize.Width)
                {
                    x = 0;
                    y += lineHeight;
                    lineHeight = 0;
                }
                double width = i == count - 1 ? Math.Max(size.Width, finalSize.Width - x) : size.Width;
                child.Arrange(new Rect(x, y, width, size.Height));
                x += width;
                lineHeight = Math.Max(lineHeight, size.Height);
            }
            return finalSize;
        }
    }

    /// <summary>Tells a listener of a command line drag where the command line ended up.</summary>
    public class CommandLineDragEventArgs : EventArgs
    {
        public CommandLineDragEventArgs(bool isDocked, Window previousWindow, Window currentWindow)
        {
            IsDocked = isDocked;
            PreviousWindow = previousWindow;
            CurrentWindow = currentWindow;
        }

        public bool IsDocked { get; }

        /// <summary>The floating window that held the command line before the drag; null when it was docked.</summary>
        public Window PreviousWindow { get; }

        /// <summary>The floating window that holds it after the drag; null when it is docked.</summary>
        public Window CurrentWindow { get; }
    }
}

/*
 * Hosts a Windows Forms control inside WPF content. When the element loads with a RibbonForm data
 * context and no content yet, it asks the form to create the control and wraps it in a
 * WindowsFormsHost. When the element unloads, the host is disposed and the content cleared, so a
 * later load builds a fresh control. Dispose releases any host still held.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.Integration;
using Solvania.Windows;

namespace Solvania.Private.Windows
{
    internal class FormControl : ContentControl, IDisposable
    {
        private WindowsFormsHost m_wndHost;

        public FormControl()
        {
            Loaded += OnLoaded;
            Unloaded += OnUnloaded;
        }

        public void Dispose()
        {
            if (m_wndHost != null)
            {
                m_wndHost.Dispose();
            }
            GC.SuppressFinalize(this);
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            RibbonForm dataContext = DataContext as RibbonForm;
            // Existing content stops creation, so a second Loaded without an Unloaded in between
            // keeps the current host.
            if (dataContext == null || Content != null)
                return;

            object winformControl = dataContext.CreateControl();
            if (winformControl != null)
                Content = m_wndHost = new WindowsFormsHost() { Child = winformControl as System.Windows.Forms.Control ?? throw new InvalidOperationException("RibbonForm.CreateControl() must return System.Windows.Forms.Control instance") };
        }

        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            if (m_wndHost != null)
            {
                m_wndHost.Dispose();
                m_wndHost = null;
                Content = null;
            }
        }
    }
}

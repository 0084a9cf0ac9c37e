/*
 * Holds the palette-set event-argument classes, each setting its values only in the constructor
 * and exposing them through read-only properties, together with part of an XML configuration
 * section. PalettePersistEventArgs hands handlers an IConfigurationSection. The help and focus
 * arguments carry no data and only signal that the event happened. The arguments that carry a bool
 * marshal their flag as a single byte.
 */
using Solvania.Renvevel.ApplicationServices;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows;

namespace Solvania.Renvevel.Windows
{
    internal partial class XmlConfigurationSection : IConfigurationSection
    {
        private unsafe IUnknown* m_pUnk;

        /// <summary>
        /// Close does nothing here and IsReadOnly reports false; both are virtual, so a subclass
        /// can change them.
        /// </summary>
        public virtual void Close()
        {
        }

        public virtual bool IsReadOnly => false;

        /// <summary>
        /// Only the disposing branch calls ReleaseSection; with false nothing is released.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseSection();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    public sealed class PalettePersistEventArgs : EventArgs
    {
        private IConfigurationSection m_configSection;

        public PalettePersistEventArgs(IConfigurationSection configurationSection)
        {
            this.m_configSection = configurationSection;
        }

        public IConfigurationSection ConfigurationSection => this.m_configSection;
    }

    public sealed class PaletteSetHelpEventArgs : EventArgs
    {
        public PaletteSetHelpEventArgs()
        {
        }
    }

    public sealed class PaletteSetMoveEventArgs : EventArgs
    {
        private int mnX;
        private int mnY;

        /// <summary>
        /// X and Y are stored exactly as given with no range check, so negative values pass
        /// through.
        /// </summary>
        public PaletteSetMoveEventArgs(int x, int y)
        {
            this.mnX = x;
            this.mnY = y;
        }

        public int X => this.mnX;

        public int Y => this.mnY;
    }

    public sealed class PaletteSetSizeEventArgs : EventArgs
    {
        private int m_nWidth;
        private int m_nHeight;
        private double m_dDeviceIndependentWidth;
        private double m_dDeviceIndependentHeight;

        /// <summary>
        /// Arguments map in order to Width, Height, DeviceIndependentWidth and
        /// DeviceIndependentHeight, so new PaletteSetSizeEventArgs(800, 600, 640.0, 480.0) gives
        /// Width 800 and DeviceIndependentHeight 480.0.
        /// </summary>
        public PaletteSetSizeEventArgs(int cx, int cy, double dx, double dy)
        {
            this.m_nWidth = cx;
            this.m_nHeight = cy;
            this.m_dDeviceIndependentWidth = dx;
            this.m_dDeviceIndependentHeight = dy;
        }

        public double DeviceIndependentHeight => this.m_dDeviceIndependentHeight;

        public double DeviceIndependentWidth => this.m_dDeviceIndependentWidth;

        public int Height => this.m_nHeight;

        public int Width => this.m_nWidth;
    }

    public sealed class PaletteSetStateEventArgs : EventArgs
    {
        private StateEventIndex m_state;

        public PaletteSetStateEventArgs(StateEventIndex state)
        {
            this.m_state = state;
        }

        public StateEventIndex NewState => this.m_state;
    }

    public sealed class PaletteShowDockBarEventArgs : EventArgs
    {
        private bool mbShowDockBar;

        /// <summary>
        /// MarshalAs I1 makes the flag cross native calls as one byte, with zero meaning false, and
        /// the getter's return attribute uses the same layout.
        /// </summary>
        public PaletteShowDockBarEventArgs([MarshalAs(UnmanagedType.I1)] bool bShowDockBar)
        {
            this.mbShowDockBar = bShowDockBar;
        }

        public bool ShowDockBar
        {
            [return: MarshalAs(UnmanagedType.I1)]
            get => this.mbShowDockBar;
        }
    }

    public sealed class PaletteSetFocusedEventArgs : EventArgs
    {
        public PaletteSetFocusedEventArgs()
        {
        }
    }

    public sealed class PaletteEnterSizeMoveEventArgs : EventArgs
    {
        private bool m_bEntersizemove;

        public PaletteEnterSizeMoveEventArgs([MarshalAs(UnmanagedType.I1)] bool bEnterSizeMove)
        {
            this.m_bEntersizemove = bEnterSizeMove;
        }

        public bool EnterSizeMove
        {
            [return: MarshalAs(UnmanagedType.I1)]
            get => this.m_bEntersizemove;
        }
    }
}

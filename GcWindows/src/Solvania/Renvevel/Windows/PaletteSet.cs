/*
 * A dockable palette set: a named window holding palettes (WPF visuals or WinForms controls),
 * with its size, docking sides, style and visibility. The native palette set and its palettes are
 * made through Module1's native palette functions; a palette's content is hosted in its window by a
 * GcPaletteHwndSource. The managed side keeps the palettes in order and raises the set's events
 * when the host reports them.
 */
namespace Solvania.Renvevel.Windows {
    using global::System;
    using global::System.Collections;
    using global::System.Collections.Generic;

    [Solvania.Renvevel.Runtime.Wrapper("AdUiPaletteSet")]
    public class PaletteSet : Window, IEnumerable {
        readonly List<Palette> m_palettes = new List<Palette>();
        bool m_visible;

        public PaletteSet(string name) : this(name, Guid.Empty) {
        }

        public PaletteSet(string name, Guid toolId) : this(name, null, toolId) {
        }

        public PaletteSet(string name, string cmd, Guid toolId) : base(CreateNativeSet(), false) {
            this.Name = name;
            this.Command = cmd;
            this.Id = toolId;
        }

        public string Name { get; set; }

        public string Command { get; }

        public Guid Id { get; }

        public int Count => this.m_palettes.Count;

        public Palette this[int index] => this.m_palettes[index];

        public override bool Visible {
            get { return this.m_visible; }
            set {
                if (this.m_visible == value)
                    return;
                this.m_visible = value;
                this.StateChanged?.Invoke(this, new PaletteSetStateEventArgs(value ? StateEventIndex.Show : StateEventIndex.Hide));
            }
        }

        public virtual bool KeepFocus { get; set; }

        public DockSides DockEnabled { get; set; } = DockSides.Left | DockSides.Top | DockSides.Right | DockSides.Bottom;

        public PaletteSetStyles Style { get; set; }

        public global::System.Drawing.Size MinimumSize { get; set; }

        public global::System.Drawing.Size Size {
            get { return this.m_size; }
            set {
                this.m_size = value;
                this.SizeChanged?.Invoke(this, new PaletteSetSizeEventArgs(value.Width, value.Height, value.Width, value.Height));
            }
        }
        global::System.Drawing.Size m_size;

        /// <summary>The side the set is docked at; None while it floats.</summary>
        public DockSides Dock { get; set; }

        /// <summary>The set's size in device-independent units; the stand-in screen runs at 96 dpi, where they are pixels.</summary>
        public global::System.Windows.Size DeviceIndependentSize {
            get { return new global::System.Windows.Size(this.m_size.Width, this.m_size.Height); }
            set { this.Size = new global::System.Drawing.Size((int)value.Width, (int)value.Height); }
        }

        /// <summary>The size of the palettes' area; the stand-in's sets have no title bar or tabs around it.</summary>
        public global::System.Windows.Size PaletteSize => this.DeviceIndependentSize;

        /// <summary>The native window of the set; zero while the host has not created it.</summary>
        public IntPtr UnmanagedWindow => this.UnmanagedObject;

        public event PaletteSetSizeEventHandler SizeChanged;

        public event PaletteSetStateEventHandler StateChanged;

        public event PaletteSetFocusedEventHandler Focused;

        // Raised by the host as the set moves, as its host window moves, as it is destroyed, and as it
        // saves or loads its settings in the workspace; the stand-in host raises none of them.
        public event PaletteSetMoveEventHandler PaletteSetMoved;

        public event PaletteSetMoveEventHandler PaletteSetHostMoved;

        public event PaletteSetDestroyEventHandler PaletteSetDestroy;

        public event PalettePersistEventHandler Save;

        public event PalettePersistEventHandler Load;

        /// <summary>Adds a palette showing a WinForms control, hosted as a visual is.</summary>
        public Palette Add(string name, global::System.Windows.Forms.Control control) {
            return this.AddVisual(name, new global::System.Windows.Forms.Integration.WindowsFormsHost { Child = control });
        }

        public Palette AddVisual(string name, global::System.Windows.Media.Visual control) {
            return this.AddVisual(name, control, true);
        }

        /// <summary>
        /// Creates a native WPF palette in the set and hosts the visual in the palette's window; the
        /// palette keeps the source that hosts it.
        /// </summary>
        public unsafe Palette AddVisual(string name, global::System.Windows.Media.Visual control, bool bResizeContentToPaletteSize) {
            var native = (GcMgWPFPalette*)Module1.AllocateMemory((ulong)sizeof(GcMgWPFPalette));
            Module1.CreateWpfPalette(native, (CGdUiPaletteSet*)this.GetImpObj());
            Module1.SetPaletteName((CGdUiPalette*)native, name);
            var source = (HwndSourceHandle*)((byte*)native + sizeof(GcMgPalette));
            Module1.AllocHwndSourceHandle(source);
            Module1.SetHwndSourceHandle(source, new GcPaletteHwndSource(Module1.GetPaletteWindow((CGdUiPalette*)native), control));
            var palette = new Palette(this, this.m_palettes.Count);
            this.m_palettes.Add(palette);
            return palette;
        }

        /// <summary>The native palette set, made through the host's base palette set.</summary>
        static unsafe IntPtr CreateNativeSet() {
            var native = (GcMgPaletteSet*)Module1.AllocateMemory((ulong)sizeof(GcMgPaletteSet));
            Module1.InitPaletteSet(native, null);
            return new IntPtr(native);
        }

        /// <summary>Lets the set's window be made see-through (or not) in the host's options.</summary>
        public unsafe void EnableTransparency(bool enable) {
            Module1.EnablePaletteSetTransparency(this.GetImpObj(), enable);
        }

        /// <summary>Lays out again the dock site the set is docked in, after its size or side changed.</summary>
        public unsafe void RecalculateDockSiteLayout() {
            Module1.RecalculateDockSiteLayout(this.GetImpObj());
        }

        /// <summary>Raised by the host when the set takes the focus.</summary>
        internal void OnFocused() {
            this.Focused?.Invoke(this, new PaletteSetFocusedEventArgs());
        }

        internal unsafe GcMgPaletteSet* GetImpObj() {
            return (GcMgPaletteSet*)this.UnmanagedObject.ToPointer();
        }

        public IEnumerator GetEnumerator() {
            return new PaletteSetEnumerator(this);
        }
    }
}

/*
 * Holds named WPF colors and keeps them in step with native color change notifications.
 * ColorSetting pairs a fixed name with a color and raises PropertyChanged for Value only when code
 * in this assembly assigns a different color. ColorSettings stores the settings under a packed
 * 32-bit id built from a color context and a color element, and keeps a map from names to those
 * ids. OnColorChanged receives a context, an element and a COLORREF, converts the COLORREF with
 * COLORREFToColor and pushes the result into the matching ColorSetting, whose event then reaches
 * any bindings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Solvania.Renvevel.Colors;

namespace Solvania.Renvevel.Windows.Data
{
    #region Color Setting
    /// <summary>
    /// Encapsulates a color setting name of type <see cref="System.String"/> 
    /// and value of type <see cref="System.Windows.Media.Color"/>.
    /// This class cannot be inherited
    /// </summary>
    public sealed class ColorSetting : INotifyPropertyChanged
    {
        #region constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="ColorSetting"/> class
        /// with a specified color setting name <paramref name="name"/> and color
        /// <paramref name="value"/> given
        /// </summary>
        /// <param name="name">The color setting name</param>
        /// <param name="value">The value of color</param>
        public ColorSetting(string name, System.Windows.Media.Color value)
        {
            _colorValue = value;
            _sName = name;
        }
        #endregion
        #region Properties
        /// <summary>
        /// The current color value
        /// </summary>
        public System.Windows.Media.Color Value
        {
            get
            {
                return _colorValue;
            }
            // Only code in this assembly can assign. Assigning an equal color does nothing, so
            // listeners hear once per actual change.
            internal set
            {
                if (_colorValue != value)
                {
                    _colorValue = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Value"));
                }
            }
        }

        /// <summary>
        /// The name of color setting
        /// </summary>
        public string Name
        {
            get
            {
                return _sName;
            }
        }
        #endregion
        #region INotifyPropertyChanged members
        /// <summary>
        /// Notifies when color changed
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
        #region Member variables
        string _sName;
        private System.Windows.Media.Color _colorValue;
        #endregion
    }

    internal partial class ColorSettings : ILookup<ColorSetting>, INotifyPropertyChanged, IDisposable
    {
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized makes add and remove lock on this instance, so concurrent subscribers
            // cannot lose each other's handlers while Combine and Remove rebuild the delegate
            // chain.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                mPropertyChanged = (System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Combine(mPropertyChanged, value));
                System.GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                mPropertyChanged = (System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Remove(mPropertyChanged, value));
                System.GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// Invokes the backing delegate with the given sender and arguments, and does nothing when
        /// there are no subscribers.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_PropertyChanged(
                 object sender
                ,global::System.ComponentModel.PropertyChangedEventArgs e) {
            if((mPropertyChanged != null)) {
                mPropertyChanged.Invoke(sender, e);
            }
            System.GC.KeepAlive(this);
        }
        
        private System.ComponentModel.PropertyChangedEventHandler mPropertyChanged;
        #region Constructor / Destructor
        /// <summary>
        /// Settings keyed by the packed id that OnColorChanged computes, with the context in the
        /// high 16 bits and the element in the low 16 bits.
        /// </summary>
        private Dictionary<uint, ColorSetting> _colors;
        /// <summary>
        /// Maps setting names to packed ids. OnColorChanged checks this map's values to decide
        /// whether an incoming id belongs to this collection.
        /// </summary>
        private Dictionary<string, uint> _dicColorNameToId;
        #endregion
        #region Internal methods
        unsafe CColorSettingReactor* _pColorSettingReactor = null;
 
        #region callback functions
        internal void OnColorChanged(CHcColorManager.ColorContext cc,
                                 CHcColorManager.ColorElement ce,
                                 uint color)
        {
            // Packs the pair into one key: context 2 and element 5 give (2 << 16) | 5 =
            // 0x00020005.
            uint id = ((uint)cc << 16) | ((uint)ce);

            // ContainsValue scans every entry of the name map, so this check takes time
            // proportional to the number of names. Ids with no registered name are dropped before
            // any conversion.
            if (!_dicColorNameToId.ContainsValue(id))
            {
                // KeepAlive holds this instance reachable up to this point on each exit path.
                GC.KeepAlive(this);
                return;
            }

            ColorSetting colorSetting = null;

            if (_colors.TryGetValue(id, out colorSetting))
            {
                // the current color value
                System.Windows.Media.Color colorValue = COLORREFToColor(color);
                // Goes through the internal setter, so bound views are notified only if the color
                // really differs.
                colorSetting.Value = colorValue;
            }

            GC.KeepAlive(this);
        }
        #endregion

        /// <summary>
        /// A COLORREF stores red in the low byte, then green, then blue. The top byte is ignored
        /// and alpha is always 255. For example, 0x00FF8000 yields R 0x00, G 0x80 and B 0xFF.
        /// </summary>
        static internal System.Windows.Media.Color COLORREFToColor(uint value)
        {
            // the current setting color
            System.Windows.Media.Color colorValue = default(System.Windows.Media.Color);
            colorValue.A = 0xFF; //Alpha value
            colorValue.R = (byte)(value & 0xFF);
            colorValue.G = (byte)((0xFF00 & value) >> 8);
            colorValue.B = (byte)((0xFF0000 & value) >> 16);

            return colorValue;
        }
        #endregion
        /// <summary>
        /// Releases resources only when called with true. A false argument leaves them untouched.
        /// </summary>
        protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0) {
            if (A_0) {
                this.ReleaseResources();
            }
        }
        /// <summary>
        /// Disposes, then suppresses finalization so no finalizer runs for an instance that has
        /// already released its resources.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
    }
    #endregion
}

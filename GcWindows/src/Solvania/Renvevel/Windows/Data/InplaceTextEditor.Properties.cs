/*
 * Exposes the in-place text editor's state as bindable properties. Character attributes go through
 * the host's current character state. While no text is edited, CharState is null, so reads return
 * the type's default and writes do nothing. The other properties are looked up in the host's
 * editor by their own property names, which CallerMemberName supplies to State and SetState, with
 * a fallback value when the host returns none or another type. The idle handler calls Notify to
 * bring bindings up to date.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.Internal;

namespace Solvania.Renvevel.Windows.Data
{
    public partial class InplaceTextEditor
    {
        /// <summary>
        /// Brings the editor's state up to date once the host is idle.
        /// </summary>
        private void OnApplicationIdle(object sender, EventArgs e)
        {
            Notify();
        }

        // The character state at the editor's caret or selection: bold, italic, underline, overline,
        // font, height, colour, language, oblique angle, tracking and width factors.
        public bool Bold { get { return ReadChar(s => s.Bold); } set { WriteChar(s => s.Bold = value); } }
        public bool Italic { get { return ReadChar(s => s.Italic); } set { WriteChar(s => s.Italic = value); } }
        public bool Underline { get { return ReadChar(s => s.Underline); } set { WriteChar(s => s.Underline = value); } }
        public bool Overline { get { return ReadChar(s => s.Overline); } set { WriteChar(s => s.Overline = value); } }
        public string CurrentFont { get { return ReadChar(s => s.FontName); } set { WriteChar(s => s.FontName = value); } }
        public double TextHeight { get { return ReadChar(s => s.Height); } set { WriteChar(s => s.Height = value); } }
        public Color Color { get { return ReadChar(s => s.Color); } set { WriteChar(s => s.Color = value); } }
        public double ObliqueAngle { get { return ReadChar(s => s.ObliqueAngle); } set { WriteChar(s => s.ObliqueAngle = value); } }
        public double TrackingFactor { get { return ReadChar(s => s.TrackingFactor); } set { WriteChar(s => s.TrackingFactor = value); } }
        public double WidthScale { get { return ReadChar(s => s.WidthScale); } set { WriteChar(s => s.WidthScale = value); } }
        public int LanguageIndexType { get { return ReadChar(s => s.Language); } }

        // The rest of the editor's state, as the host's editor holds it under these names.
        public string TextStyle { get { return State<string>(null); } set { SetState(value); } }
        /// <summary>
        /// The property name is the key, so renaming any of these properties changes the name sent
        /// to the host, and both sides must agree.
        /// </summary>
        public string CurrentLayer { get { return State<string>(null); } set { SetState(value); } }
        public bool Annotative { get { return State(false); } set { SetState(value); } }
        public bool IsMatchPropertiesState { get { return State(false); } set { SetState(value); } }
        public bool Stacked { get { return State(false); } set { SetState(value); } }
        public bool Superscript { get { return State(false); } set { SetState(value); } }
        public bool Subscript { get { return State(false); } set { SetState(value); } }
        public bool StrikeThrough { get { return State(false); } set { SetState(value); } }
        public bool Speller { get { return State(false); } set { SetState(value); } }
        public bool AutoCAPS { get { return State(false); } set { SetState(value); } }
        public bool Ruler { get { return State(false); } set { SetState(value); } }
        /// <summary>
        /// AlignmentDefault is returned when the host holds no value of this enum type, for example
        /// when it returns null.
        /// </summary>
        public IPEParagraphAlignmentType ParagraphAlignment { get { return State(IPEParagraphAlignmentType.AlignmentDefault); } set { SetState(value); } }
        public bool HaveSelection { get { return State(false); } }
        public bool IsBoldEnabled { get { return State(false); } }
        public bool IsStackOrUnstackEnabled { get { return State(false); } }
        public bool Scriptable { get { return State(false); } }
        public bool IsLineSpacingFactorAvailable { get { return State(false); } }
        /// <summary>
        /// Gives 0.0 when the host returns no double. A boxed value of another numeric type, such
        /// as a float, also gives 0.0, because the check is an exact type test.
        /// </summary>
        public double LineSpacingFactor { get { return State(0.0); } }
        public bool IsParagraphAlignmentAvailable { get { return State(false); } }
        public IPEColumnType ColumnType { get { return State(IPEColumnType.NoColumns); } }
        public IPEDynamicColumnType DynamicColumnType { get { return State(IPEDynamicColumnType.DynamicAutoHeight); } }
        public IPEStaticColumnType StaticColumnType { get { return State(IPEStaticColumnType.OneColumn); } }
        public bool IsColumnsEnabled { get { return State(false); } }
        public bool IsRulerEnabled { get { return State(false); } }
        public bool IsUndoEnabled { get { return State(false); } }
        public bool IsRedoEnabled { get { return State(false); } }
        public bool IsWysiwyg { get { return State(false); } }
        public bool IsShowToolbarEnabled { get { return State(false); } }
        public IPEAttachmentPoint AttachmentPointType { get { return State(IPEAttachmentPoint.TopLeft); } }

        /// <summary>
        /// The text heights the editor offers.
        /// </summary>
        public ObservableCollection<string> FontSizes
        {
            get
            {
                // A new collection is built on every read and replaces mfontSizesItems, so each
                // read sees the host's current list. A missing list gives an empty collection.
                mfontSizesItems = new ObservableCollection<string>(State<IEnumerable<string>>(new string[0]));
                return mfontSizesItems;
            }
        }

        /// <summary>
        /// The character state of the active editor; null while no text is edited.
        /// </summary>
        private static unsafe IPECharStateWrapper CharState
        {
            get
            {
                // A fresh wrapper is made on each read, so every ReadChar or WriteChar call sees
                // the editor's current state.
                IPECharState* state = Module1.GetIPECharState();
                return state == null ? null : new IPECharStateWrapper(new IntPtr(state), false);
            }
        }

        private static T ReadChar<T>(Func<IPECharStateWrapper, T> read)
        {
            IPECharStateWrapper state = CharState;
            // While no text is edited, bool reads give false, numeric reads give 0 and reference
            // types give null.
            return state == null ? default(T) : read(state);
        }

        private static void WriteChar(Action<IPECharStateWrapper> write)
        {
            IPECharStateWrapper state = CharState;
            // Writes made while no editor is active are dropped silently.
            if (state != null)
                write(state);
        }

        private static T State<T>(T none, [CallerMemberName] string name = null)
        {
            // name is the calling property's name; for example, Stacked reads the host value named
            // Stacked.
            object value = Module1.GetTextEditorValue(name);
            // Any value not of type T, null included, yields none. A boxed true for Annotative
            // gives true, while a null gives false.
            return value is T ? (T)value : none;
        }

        private static void SetState(object value, [CallerMemberName] string name = null)
        {
            // The value arrives boxed and is handed to the host as is, under the property's name.
            Module1.SetTextEditorValue(name, value);
        }
    }
}

/*
 * Backs a bindable in-place text editor surface: WPF ICommand objects, many flag and list
 * properties, and a PropertyChanged event that views subscribe to. Construction attaches
 * OnApplicationIdle to the application's Idle event and then builds the command objects. Dispose
 * detaches that handler, so a live editor stays subscribed until it is disposed. Notify and
 * OnTextPropertyChanged push a fixed batch of change notifications through OnPropertyChanged and
 * raise_PropertyChanged, making bound views re-read every property at once. Many getters return
 * constants or null, and several setters discard their value.
 */
using System;
using System.Windows;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Geometry;
using ErrorStatus = Solvania.Renvevel.Runtime.ErrorStatus;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using NetHwnd = System.IntPtr;

#pragma warning disable 1591

namespace Solvania.Renvevel.Windows.Data
{
    public partial class InplaceTextEditor : System.ComponentModel.INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Backing delegate for the explicit PropertyChanged accessors. It is null while nobody is
        /// subscribed, which raise_PropertyChanged checks before invoking.
        /// </summary>
        private System.ComponentModel.PropertyChangedEventHandler mPropertyChanged;
        private ObservableCollection<string> mfontSizesItems;
        /// <summary>
        /// Command fields are null until InitCommand, the last step of the constructor, creates one
        /// of each. The ICommand getters then return these same instances on every read.
        /// </summary>
        private OptionsCommand mOptionsCMD;
        private ParagraphDialogCommand mParagraphDlgCMD;
        private BackgroundMaskCommand mBackgroundMaskCMD;
        private FindReplaceCommand mFindReplaceCMD;
        private RedoCommand mRedoCMD;
        private UndoCommand mUndoCMD;
        private UppercaseCommand mUppercaseCMD;
        private LowercaseCommand mLowercaseCMD;
        private CloseCommand mCloseCMD;
        private FieldDialogCommand mFieldDialogCMD;
        private AttachmentPointCommand mAttachmentPointCMD;
        private DefinedSymbolsCommand mDefinedSymbols;
        private StaticColumnsCommand mStaticColumnsCMD;
        private CharacterSetCommand mCharacterSetCMD;
        private NumberingCommand mNumberingCMD;
        private ClearLineSpaceCommand mClearLineSpaceCMD;
        private MoreLineSpaceCommand mMoreLineSpaceCMD;
        private LineSpacingMultiplesCommand mLineSpacingMultiplesCMD;

        /// <summary>
        /// Removes the Idle handler the constructor added. A new EventHandler over the same method
        /// and instance compares equal to the one added, so -= matches it. KeepAlive keeps this
        /// object reachable until the unsubscribe has finished.
        /// </summary>
        private void OnDispose()
        {
            Solvania.Renvevel.ApplicationServices.Core.Application.Idle -= new System.EventHandler(OnApplicationIdle);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Only the disposing path detaches from Idle; a call with false does nothing. The method
        /// is virtual so a derived class can add its own cleanup and call this base.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                OnDispose();
            }
        }

        /// <summary>
        /// Always false, so bindings never see the editor as active. OnTextPropertyChanged still
        /// raises IsActive, which only makes views re-read this constant.
        /// </summary>
        public bool IsActive
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Returns null rather than an empty collection, so a list bound to it, or code that
        /// enumerates it, must handle null.
        /// </summary>
        public System.Collections.ObjectModel.Collection<double> StaticColumnsList
        {
            get
            {
                return null;
            }
        }
        /// <summary>
        /// Also null; enumerating it without a check throws NullReferenceException.
        /// </summary>
        public System.Collections.ObjectModel.Collection<double> LineSpacingFactors
        {
            get
            {
                return null;
            }
        }
        /// <summary>
        /// Constant FlowBase with no setter, so flow alignment can't be changed through this
        /// property.
        /// </summary>
        public IPEFlowAlignmentType FlowAlignment
        {
            get
            {
                return IPEFlowAlignmentType.FlowBase;
            }
        }
        public LineSpacingTypes LineSpacingType
        {
            get
            {
                return LineSpacingTypes.LineSpacingExactly;
            }
            // The setter ignores value, so after any assignment the getter still returns
            // LineSpacingExactly.
            set
            {
            }
        }
        /// <summary>
        /// The value round-trips through State and SetState. The getter passes NumberingOff to
        /// State and returns its result; the setter hands the new value to SetState.
        /// </summary>
        public IPENumberingType NumberingType
        {
            get
            {
                return State(IPENumberingType.NumberingOff);
            }
            set
            {
                SetState(value);
            }
        }

        /// <summary>
        /// The getter-only availability flags from here down return fixed values: false for change
        /// case, tab delimiter, insert field, column break, opaque background and ruler, and true
        /// for the speller and text-style flags.
        /// </summary>
        public bool IsChangeCaseAvailable
        {
            get
            {
                return false;
            }
        }
        public bool IsTabOnlyDelimiterEnabled
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Same State and SetState pattern as NumberingType, with false as the value passed to
        /// State.
        /// </summary>
        public bool IsAutoListEnabled
        {
            get
            {
                return State(false);
            }
            set
            {
                SetState(value);
            }
        }

        /// <summary>
        /// NumberingAvailable also has a public setter, so it is stored through SetState rather
        /// than fixed.
        /// </summary>
        public bool NumberingAvailable
        {
            get
            {
                return State(false);
            }
            set
            {
                SetState(value);
            }
        }
        /// <summary>
        /// InsertField, InsertColumnBreak, OpaqueBackground and ShowToolbar share one shape: the
        /// getter returns false and the setter drops the value. Example: a two-way bound toggle set
        /// to true writes through this setter, nothing is kept, and after the next Notify the view
        /// reads false again and shows unchecked.
        /// </summary>
        public bool InsertField
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        /// <summary>
        /// Enable flags paired with those toggles are false as well, so a control whose IsEnabled
        /// binds here stays disabled.
        /// </summary>
        public bool IsInsertFieldEnabled
        {
            get
            {
                return false;
            }
        }
        public bool InsertColumnBreak
        {
            get
            {
                return false;
            }

            set
            {
            }
        }
        public bool IsInsertColumnBreak
        {
            get
            {
                return false;
            }
        }
        public bool OpaqueBackground
        {
            get
            {
                return false;
            }

            set
            {
            }
        }
        public bool IsOpaqueBackgroundEnabled
        {
            get
            {
                return false;
            }
        }
        public bool ShowToolbar
        {
            get
            {
                return false;
            }

            set
            {
            }
        }
        /// <summary>
        /// Fixed false, so a ruler toggle bound here always shows unchecked.
        /// </summary>
        public bool IsRulerChecked
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Speller, annotative, strike-through, overline, underline and italic report enabled
        /// unconditionally, whatever the selection.
        /// </summary>
        public bool IsSpellerEnabled
        {
            get
            {
                return true;
            }
        }
        public bool IsAnnotativeEnabled
        {
            get
            {
                return true;
            }
        }
        public bool IsStrikeThroughEnabled
        {
            get
            {
                return true;
            }
        }
        public bool IsOverlineEnabled
        {
            get
            {
                return true;
            }
        }
        public bool IsUnderlineEnabled
        {
            get
            {
                return true;
            }
        }
        public bool IsItalicEnabled
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// A binding to QuickFindText receives null and gets no command.
        /// </summary>
        public System.Windows.Input.ICommand QuickFindText
        {
            get
            {
                return null;
            }
        }
        /// <summary>
        /// Undo and Redo return the same UndoCommand and RedoCommand instances created in
        /// InitCommand on every read.
        /// </summary>
        public System.Windows.Input.ICommand Undo
        {
            get
            {
                return this.mUndoCMD;
            }
        }
        public System.Windows.Input.ICommand Redo
        {
            get
            {
                return this.mRedoCMD;
            }
        }
        /// <summary>
        /// Null like QuickFindText, unlike the neighbouring getters that return field-backed
        /// commands.
        /// </summary>
        public System.Windows.Input.ICommand ColumnsSettingsDialog
        {
            get
            {
                return null;
            }
        }
        public System.Windows.Input.ICommand Lowercase
        {
            get
            {
                return this.mLowercaseCMD;
            }
        }
        public System.Windows.Input.ICommand Uppercase
        {
            get
            {
                return this.mUppercaseCMD;
            }
        }
        public System.Windows.Input.ICommand BackgroundMask
        {
            get
            {
                return this.mBackgroundMaskCMD;
            }
        }
        public System.Windows.Input.ICommand Options
        {
            get
            {
                return this.mOptionsCMD;
            }
        }
        public System.Windows.Input.ICommand CharacterSet
        {
            get
            {
                return this.mCharacterSetCMD;
            }
        }
        /// <summary>
        /// ParagraphAlignmentOpions also yields null.
        /// </summary>
        public System.Windows.Input.ICommand ParagraphAlignmentOpions
        {
            get
            {
                return null;
            }
        }
        public System.Windows.Input.ICommand StaticColumns
        {
            get
            {
                return this.mStaticColumnsCMD;
            }
        }
        public System.Windows.Input.ICommand Numbering
        {
            get
            {
                return this.mNumberingCMD;
            }
        }
        public System.Windows.Input.ICommand AttachmentPoint
        {
            get
            {
                return this.mAttachmentPointCMD;
            }
        }
        public System.Windows.Input.ICommand DefinedSymbols
        {
            get
            {
                return this.mDefinedSymbols;
            }
        }
        public System.Windows.Input.ICommand MoreLineSpace
        {
            get
            {
                return this.mMoreLineSpaceCMD;
            }
        }
        public System.Windows.Input.ICommand ClearLineSpace
        {
            get
            {
                return this.mClearLineSpaceCMD;
            }
        }
        public System.Windows.Input.ICommand LineSpacingMultiples
        {
            get
            {
                return this.mLineSpacingMultiplesCMD;
            }
        }
        public System.Windows.Input.ICommand ParagraphDialog
        {
            get
            {
                return this.mParagraphDlgCMD;
            }
        }
        public System.Windows.Input.ICommand FieldDialog
        {
            get
            {
                return this.mFieldDialogCMD;
            }
        }
        public System.Windows.Input.ICommand Close
        {
            get
            {
                return this.mCloseCMD;
            }
        }
        /// <summary>
        /// Import yields null as well.
        /// </summary>
        public System.Windows.Input.ICommand Import
        {
            get
            {
                return null;
            }
        }
        public System.Windows.Input.ICommand FindReplace
        {
            get
            {
                return this.mFindReplaceCMD;
            }
        }

        /// <summary>
        /// Explicit accessors keep subscribers in mPropertyChanged. Delegate.Combine appends, so
        /// subscribing the same handler twice makes it run twice per notification; Delegate.Remove
        /// drops only the last matching entry. The event is virtual, so a subclass can replace how
        /// handlers are stored.
        /// </summary>
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                mPropertyChanged = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(mPropertyChanged, value);
                GC.KeepAlive(this);
            }
            remove
            {
                mPropertyChanged = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(mPropertyChanged, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// With no subscribers the field is null and the call does nothing. Otherwise every handler
        /// in the invocation list runs in subscription order on the caller's thread, and an
        /// exception from one handler stops the rest.
        /// </summary>
        protected virtual void raise_PropertyChanged(object value0, System.ComponentModel.PropertyChangedEventArgs value1)
        {
            if (mPropertyChanged != null)
            {
                mPropertyChanged(value0, value1);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Internal, so only this assembly creates editors.
        /// </summary>
        internal InplaceTextEditor()
        {
            // Fields start null explicitly. InitCommand below replaces each one, so when the
            // constructor returns every field-backed command getter is non-null.
            mOptionsCMD = null;
            mParagraphDlgCMD = null;
            mBackgroundMaskCMD = null;
            mFindReplaceCMD = null;
            mRedoCMD = null;
            mUndoCMD = null;
            mUppercaseCMD = null;
            mLowercaseCMD = null;
            mCloseCMD = null;
            mFieldDialogCMD = null;
            mAttachmentPointCMD = null;
            mDefinedSymbols = null;
            mStaticColumnsCMD = null;
            mCharacterSetCMD = null;
            mNumberingCMD = null;
            mClearLineSpaceCMD = null;
            mMoreLineSpaceCMD = null;
            mLineSpacingMultiplesCMD = null;
            // From here on, the Idle event holds a reference to this editor until Dispose or
            // UnInitBind removes the handler, so an editor that is never disposed stays reachable
            // through that event.
            Solvania.Renvevel.ApplicationServices.Core.Application.Idle += new System.EventHandler(OnApplicationIdle);
            GC.KeepAlive(this);
            // Commands are built last, after the Idle subscription.
            InitCommand();
        }

        /// <summary>
        /// Looks up a property named CommandParameter on the given object through TypeDescriptor,
        /// matching the name without regard to case, and returns its value. Example: an object
        /// whose CommandParameter holds 2.5 yields 2.5. An object with no such property yields
        /// null, and so does a null property collection, because of the ?. operator.
        /// </summary>
        internal static object GetCommandParameter(object parameter)
        {
            System.ComponentModel.PropertyDescriptor propDescriptor = System.ComponentModel.TypeDescriptor.GetProperties(parameter)?.Find("CommandParameter", true);
            if (propDescriptor == null)
                return null;
            return propDescriptor.GetValue(parameter);
        }

        /// <summary>
        /// Forwards to OnTextPropertyChanged with a null event argument, so that handler must not
        /// read e.
        /// </summary>
        internal void Notify()
        {
            OnTextPropertyChanged(this, null);
        }

        /// <summary>
        /// Ignores sender and e, and makes 66 PropertyChanged calls in this fixed order, each with
        /// this editor as sender; a view bound to any of these names re-reads it. Its signature
        /// fits a VariableChangedEventArgs handler, so it can serve as an event handler as well as
        /// being called from Notify.
        /// </summary>
        internal void OnTextPropertyChanged(object sender, VariableChangedEventArgs e)
        {
            const string tIsActive = "IsActive";
            OnPropertyChanged(tIsActive);
            const string tBold = "Bold";
            OnPropertyChanged(tBold);
            const string tIsBoldEnabled = "IsBoldEnabled";
            OnPropertyChanged(tIsBoldEnabled);
            const string tItalic = "Italic";
            OnPropertyChanged(tItalic);
            const string tIsItalicEnabled = "IsItalicEnabled";
            OnPropertyChanged(tIsItalicEnabled);
            const string tIsStackOrUnstackEnabled = "IsStackOrUnstackEnabled";
            OnPropertyChanged(tIsStackOrUnstackEnabled);
            const string tStacked = "Stacked";
            OnPropertyChanged(tStacked);
            const string tUnderline = "Underline";
            OnPropertyChanged(tUnderline);
            const string tIsUnderlineEnabled = "IsUnderlineEnabled";
            OnPropertyChanged(tIsUnderlineEnabled);
            const string tOverline = "Overline";
            OnPropertyChanged(tOverline);
            const string tIsOverlineEnabled = "IsOverlineEnabled";
            OnPropertyChanged(tIsOverlineEnabled);
            const string tStrikeThrough = "StrikeThrough";
            OnPropertyChanged(tStrikeThrough);
            const string tIsStrikeThroughEnabled = "IsStrikeThroughEnabled";
            OnPropertyChanged(tIsStrikeThroughEnabled);
            const string tAnnotative = "Annotative";
            OnPropertyChanged(tAnnotative);
            const string tIsAnnotativeEnabled = "IsAnnotativeEnabled";
            OnPropertyChanged(tIsAnnotativeEnabled);
            const string tSpeller = "Speller";
            OnPropertyChanged(tSpeller);
            const string tIsSpellerEnabled = "StrikeThrough";
            OnPropertyChanged(tIsSpellerEnabled);
            const string tRuler = "Ruler";
            OnPropertyChanged(tRuler);
            const string tIsRulerEnabled = "IsRulerEnabled";
            OnPropertyChanged(tIsRulerEnabled);
            const string tIsRulerChecked = "IsRulerChecked";
            OnPropertyChanged(tIsRulerChecked);
            const string tShowToolbar = "ShowToolbar";
            OnPropertyChanged(tShowToolbar);
            const string tOpaqueBackground = "OpaqueBackground";
            OnPropertyChanged(tOpaqueBackground);
            const string tInsertColumnBreak = "InsertColumnBreak";
            OnPropertyChanged(tInsertColumnBreak);
            const string tInsertField = "InsertField";
            OnPropertyChanged(tInsertField);
            const string tCurrentFont = "CurrentFont";
            OnPropertyChanged(tCurrentFont);
            const string tCurrentLayer = "CurrentLayer";
            OnPropertyChanged(tCurrentLayer);
            const string tLineSpacingType = "LineSpacingType";
            OnPropertyChanged(tLineSpacingType);
            const string tTrackingFactor = "TrackingFactor";
            OnPropertyChanged(tTrackingFactor);
            const string tObliqueAngle = "ObliqueAngle";
            OnPropertyChanged(tObliqueAngle);
            const string tWidthScale = "WidthScale";
            OnPropertyChanged(tWidthScale);
            const string tFontSizes = "FontSizes";
            OnPropertyChanged(tFontSizes);
            const string tTextHeight = "TextHeight";
            OnPropertyChanged(tTextHeight);
            const string tTextStyle = "TextStyle";
            OnPropertyChanged(tTextStyle);
            const string tColor = "Color";
            OnPropertyChanged(tColor);
            const string tLineSpacingFactor = "LineSpacingFactor";
            OnPropertyChanged(tLineSpacingFactor);
            const string tIsLineSpacingFactorAvailable = "IsLineSpacingFactorAvailable";
            OnPropertyChanged(tIsLineSpacingFactorAvailable);
            const string tStaticColumnsList = "StaticColumnsList";
            OnPropertyChanged(tStaticColumnsList);
            const string tRedo = "Redo";
            OnPropertyChanged(tRedo);
            const string tUndo = "Undo";
            OnPropertyChanged(tUndo);
            const string tIsUndoEnabled = "IsUndoEnabled";
            OnPropertyChanged(tIsUndoEnabled);
            const string tIsRedoEnabled = "IsRedoEnabled";
            OnPropertyChanged(tIsRedoEnabled);
            const string tIsColumnsEnabled = "IsColumnsEnabled";
            OnPropertyChanged(tIsColumnsEnabled);
            const string tParagraphAlignment = "ParagraphAlignment";
            OnPropertyChanged(tParagraphAlignment);
            const string tIsParagraphAlignmentAvailable = "IsParagraphAlignmentAvailable";
            OnPropertyChanged(tIsParagraphAlignmentAvailable);
            const string tColumnType = "ColumnType";
            OnPropertyChanged(tColumnType);
            const string tDynamicColumnType = "DynamicColumnType";
            OnPropertyChanged(tDynamicColumnType);
            const string tStaticColumnType = "StaticColumnType";
            OnPropertyChanged(tStaticColumnType);
            const string tLanguageIndexType = "LanguageIndexType";
            OnPropertyChanged(tLanguageIndexType);
            const string tAttachmentPoint = "AttachmentPoint";
            OnPropertyChanged(tAttachmentPoint);
            const string tAttachmentPointType = "AttachmentPointType";
            OnPropertyChanged(tAttachmentPointType);
            const string tNumberingAvailable = "NumberingAvailable";
            OnPropertyChanged(tNumberingAvailable);
            const string tNumberingType = "NumberingType";
            OnPropertyChanged(tNumberingType);
            const string tIsAutoListEnabled = "IsAutoListEnabled";
            OnPropertyChanged(tIsAutoListEnabled);
            const string tIsTabOnlyDelimiterEnabled = "IsTabOnlyDelimiterEnabled";
            OnPropertyChanged(tIsTabOnlyDelimiterEnabled);
            const string tAutoCAPS = "AutoCAPS";
            OnPropertyChanged(tAutoCAPS);
            const string tIsChangeCaseAvailable = "IsChangeCaseAvailable";
            OnPropertyChanged(tIsChangeCaseAvailable);
            const string tHaveSelection = "HaveSelection";
            OnPropertyChanged(tHaveSelection);
            const string tIsOpaqueBackgroundEnabled = "IsOpaqueBackgroundEnabled";
            OnPropertyChanged(tIsOpaqueBackgroundEnabled);
            const string tIsShowToolbarEnabled = "IsShowToolbarEnabled";
            OnPropertyChanged(tIsShowToolbarEnabled);
            const string tIsSpellerEnabled1 = "IsSpellerEnabled";
            OnPropertyChanged(tIsSpellerEnabled1);
            const string tIsWysiwyg = "IsWysiwyg";
            OnPropertyChanged(tIsWysiwyg);
            const string tIsMatchPropertiesState = "IsMatchPropertiesState";
            OnPropertyChanged(tIsMatchPropertiesState);
            const string tScriptable = "Scriptable";
            OnPropertyChanged(tScriptable);
            const string tSubscript = "Subscript";
            OnPropertyChanged(tSubscript);
            const string tSuperscript = "Superscript";
            OnPropertyChanged(tSuperscript);
            // FlowAlignment is raised last; since its getter is the constant FlowBase, listeners
            // read the same value each time.
            const string tFlowAlignment = "FlowAlignment";
            OnPropertyChanged(tFlowAlignment);
        }
        /// <summary>
        /// Wraps the name in a new PropertyChangedEventArgs with this editor as sender, allocating
        /// one args object per call.
        /// </summary>
        private void OnPropertyChanged(string name)
        {
            raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
        }
        /// <summary>
        /// Adds another OnApplicationIdle subscription on top of the one the constructor added.
        /// Calling this without a prior UnInitBind leaves the handler attached twice, and it then
        /// runs twice per Idle.
        /// </summary>
        private void InitBind()
        {
            Solvania.Renvevel.ApplicationServices.Core.Application.Idle += new System.EventHandler(OnApplicationIdle);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Removes one matching subscription; if two are attached, one remains.
        /// </summary>
        private void UnInitBind()
        {
            Solvania.Renvevel.ApplicationServices.Core.Application.Idle -= new System.EventHandler(OnApplicationIdle);
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Creates one instance of each command type and stores it in its field; each call replaces
        /// every field with a new instance.
        /// </summary>
        void InitCommand()
        {
            mOptionsCMD = new OptionsCommand();
            mParagraphDlgCMD = new ParagraphDialogCommand();
            mBackgroundMaskCMD = new BackgroundMaskCommand();
            mFindReplaceCMD = new FindReplaceCommand();
            mRedoCMD = new RedoCommand();
            mUndoCMD = new UndoCommand();
            mUppercaseCMD = new UppercaseCommand();
            mLowercaseCMD = new LowercaseCommand();
            mCloseCMD = new CloseCommand();
            mFieldDialogCMD = new FieldDialogCommand();
            mAttachmentPointCMD = new AttachmentPointCommand();
            mDefinedSymbols = new DefinedSymbolsCommand();
            mStaticColumnsCMD = new StaticColumnsCommand();
            mCharacterSetCMD = new CharacterSetCommand();
            mNumberingCMD = new NumberingCommand();
            mClearLineSpaceCMD = new ClearLineSpaceCommand();
            mMoreLineSpaceCMD = new MoreLineSpaceCommand();
            mLineSpacingMultiplesCMD = new LineSpacingMultiplesCommand();
        }

        #region IDisposable
        /// <summary>
        /// Dispose(true) detaches the Idle handler, and SuppressFinalize then tells the runtime to
        /// skip finalization for this object. A second Dispose runs the -= again, which removes an
        /// extra subscription if InitBind added one.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        #endregion
    }
}
#pragma warning restore 1591

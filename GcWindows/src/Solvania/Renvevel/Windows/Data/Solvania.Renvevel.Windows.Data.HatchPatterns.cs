/*
 * Keeps one shared list of hatch patterns for the ribbon gallery and tracks pattern names it does
 * not know. Instance creates the object on first read, and the constructor subscribes it to
 * selection changes. When the selection is exactly one hatch, OnSelectionChanged classifies its
 * pattern name with ValidPatternName. An unknown name gets a disabled HatchRibbonItem placed
 * before the USER entry and is recorded in UnknownPatterns. IsUnknownPatternSelected tells bound
 * controls whether the selected hatch uses such a disabled entry. The category lists are fetched
 * lazily and cached once a fetch returns non-null.
 */
using System;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Linq;
using Solvania.Renvevel.Runtime;
using System.Media;
using Solvania.Renvevel.Internal;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Windows;
using Solvania.Renvevel.EditorInput;

namespace Solvania.Renvevel.Windows.Data
{
    public partial class HatchPatterns : INotifyPropertyChanged, IDisposable
    {
        private PropertyChangedEventHandler mPropertyChangedEvent;
        /// <summary>
        /// True when the single selected hatch uses a pattern shown as a disabled entry; it is
        /// reset on each selection change.
        /// </summary>
        private bool _bIsSelUnknownPattern;
        /// <summary>
        /// Holds the gallery contents. Entries compare equal by pattern name alone, so IndexOf with
        /// a freshly built item finds the existing entry whatever its enabled state.
        /// </summary>
        private ObservableCollection<HatchRibbonItem> mAllPatterns;
        /// <summary>
        /// Holds the names added as disabled entries; the list is created on first read of
        /// UnknownPatterns.
        /// </summary>
        private ObservableCollection<string> mUnknownPatterns;
        private ObservableCollection<string> mCustomPatterns;
        private ObservableCollection<string> mGradientPatterns;
        private ObservableCollection<string> mPredefinedOtherPatterns;
        private ObservableCollection<string> mPredefinedISOPatterns;
        private ObservableCollection<string> mPredefinedANSIPatterns;
        private ObservableCollection<string> mPredefinedPatterns;

        // patterns list
        private HatchPatterns()
        {
            _bIsSelUnknownPattern = false;

            mAllPatterns = new ObservableCollection<HatchRibbonItem>();

            // The category lists stay null until their getters first fetch them.
            mUnknownPatterns = null;
            mCustomPatterns = null;
            mGradientPatterns = null;
            mPredefinedOtherPatterns = null;
            mPredefinedISOPatterns = null;
            mPredefinedANSIPatterns = null;
            mPredefinedPatterns = null;

            // From the first Instance read on, every selection change updates
            // IsUnknownPatternSelected; Dispose removes this handler.
            Selection _selection = Application.UIBindings.Collections.Selection;
            if (_selection != null)
            {
                _selection.PropertyChanged += new PropertyChangedEventHandler(OnSelectionChanged);
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Makes sure a pattern name is shown as a disabled gallery entry, returning true on every
        /// path. Example: if AllPatterns is [SOLID, X] with X enabled, appending "X" replaces index
        /// 1 with a disabled X. If X is absent, it is inserted before USER or _USER and added to
        /// UnknownPatterns. If the entry is already disabled, the method returns at once without
        /// raising a change notification.
        /// </summary>
        public bool AppendUnknownPattern(string unknownPattern)
        {
            int nIndex;
            HatchRibbonItem pItem = new HatchRibbonItem(unknownPattern, true);
            nIndex = HatchPatterns.Instance.AllPatterns.IndexOf(pItem);
            if (nIndex >= 0)
            {
                // need update
                if (HatchPatterns.Instance.AllPatterns[nIndex].IsEnabled == false)
                {
                    GC.KeepAlive(this);
                    return true;
                }
                else
                {
                    // Removing and inserting at the same index keeps the gallery order while
                    // swapping in a disabled item. This path does not add the name to
                    // UnknownPatterns.
                    HatchPatterns.Instance.AllPatterns.RemoveAt(nIndex);
                    HatchPatterns.Instance.AllPatterns.Insert(nIndex, new HatchRibbonItem(unknownPattern, false));
                }
            }
            else
            {
                // Add the unknown pattern to the predefine user pattern index
                InsertPatternToPreUser(unknownPattern);
            }

            // For Update Hatch Style GalleryStyle
            raise_PropertyChanged(this, new PropertyChangedEventArgs("AllPatterns"));
            return true;
        }

        /// <summary>
        /// Classifies a pattern name, which must not be null. At most one marker is removed, tried
        /// in the order ",_O", ",_I", "ACAD_", because the branches exclude each other. So "ABC,_O"
        /// becomes "ABC", but "ACAD_ABC,_O" only loses ",_O".
        /// </summary>
        public static PatPatternCategory ValidPatternName(string patternName)
        {
            // Some valid pattern names will be appended with _O or _I.  That should
            // not be returned as part of the pattern name here, so remove them.
            if (patternName.Contains(",_O"))
            {
                patternName = patternName.Replace(",_O", "");
            }
            else if (patternName.Contains(",_I"))
            {
                patternName = patternName.Replace(",_I", "");
            }
            else if (patternName.Contains("ACAD_"))
            {
                patternName = patternName.Replace("ACAD_", "");
            }

            // SOLID must match exactly, while USER and _USER match ignoring case; Substring(0,
            // Length) is the whole string.
            if (patternName.Equals("SOLID"))
            {
                return PatPatternCategory.kSolid_fill;
            }
            else if (patternName.Substring(0, patternName.Length).Equals("_USER", StringComparison.OrdinalIgnoreCase) ||
                    patternName.Substring(0, patternName.Length).Equals("USER", StringComparison.OrdinalIgnoreCase))
            {
                return PatPatternCategory.kUserdef;
            }
            else
            {
                // The lists are searched in the order predefined, ISO, custom, so a name present
                // in more than one gets the first category. A null list is skipped, and no match
                // yields kInvalid.
                ObservableCollection<string> pPreDefinedPatternList = HatchPatterns.Instance.GetPredefinePatterns();
                if (pPreDefinedPatternList != null)
                {
                    if (pPreDefinedPatternList.Contains(patternName))
                    {
                        return PatPatternCategory.kPredef;
                    }
                }

                ObservableCollection<string> pPreDefinedISOPatternList = HatchPatterns.Instance.GetIsoPatterns();
                if (pPreDefinedISOPatternList != null)
                {
                    if (pPreDefinedISOPatternList.Contains(patternName))
                    {
                        return PatPatternCategory.kISOdef;
                    }
                }

                ObservableCollection<string> pCustomPatternList = HatchPatterns.Instance.GetCustomPatterns();
                if (pCustomPatternList != null)
                {
                    if (pCustomPatternList.Contains(patternName))
                    {
                        return PatPatternCategory.kCustomdef;
                    }
                }
                return PatPatternCategory.kInvalid;
            }
        }

        #region Visual Properties
        /// <summary>
        /// Raises PropertyChanged only on an actual change, so resetting it to false is silent when
        /// it is already false.
        /// </summary>
        public bool IsUnknownPatternSelected
        {
            get
            {
                return _bIsSelUnknownPattern;
            }

            set
            {
                if (_bIsSelUnknownPattern != value)
                {
                    _bIsSelUnknownPattern = value;
                    raise_PropertyChanged(this, new PropertyChangedEventArgs("IsUnknownPatternSelected"));
                }
            }
        }


        /// <summary>
        /// Created empty on first read and then kept; it holds the names inserted through
        /// InsertPatternToPreUser.
        /// </summary>
        public ObservableCollection<string> UnknownPatterns
        {
            get
            {
                if (mUnknownPatterns == null)
                    mUnknownPatterns = new ObservableCollection<string>();
                return mUnknownPatterns;
            }
        }

        public ObservableCollection<string> CustomPatterns
        {
            get
            {
                if (mCustomPatterns == null)
                {
                    ObservableCollection<string> pList;
                    ObservableCollection<string> pCustomPatternList = HatchPatterns.Instance.GetCustomPatterns();
                    mCustomPatterns = pCustomPatternList;
                    // When the fetch returns null, a new one-item list holding SOLID is returned
                    // and nothing is cached, so the next read fetches again. A non-null result is
                    // cached and not refreshed afterwards. The ISO and predefined getters follow
                    // the same rule.
                    if (pCustomPatternList == null)
                    {
                        String strItem = "SOLID";
                        pList = new ObservableCollection<string>();
                        pList.Add(strItem);
                        GC.KeepAlive(this);
                        return pList;
                    }
                }

                return mCustomPatterns;
            }
        }

        public ObservableCollection<string> PredefinedISOPatterns
        {
            get
            {
                if (mPredefinedISOPatterns == null)
                {
                    ObservableCollection<string> pPreISOList;
                    ObservableCollection<string> pPreDefinedISOPatternList = HatchPatterns.Instance.GetIsoPatterns();
                    mPredefinedISOPatterns = pPreDefinedISOPatternList;
                    if (pPreDefinedISOPatternList == null)
                    {
                        String strItem = "SOLID";
                        pPreISOList = new ObservableCollection<string>();
                        pPreISOList.Add(strItem);
                        GC.KeepAlive(this);
                        return pPreISOList;
                    }
                }

                return mPredefinedISOPatterns;
            }
        }

        public ObservableCollection<string> PredefinedPatterns
        {
            get
            {
                if (mPredefinedPatterns == null)
                {
                    ObservableCollection<string> pPreList;
                    ObservableCollection<string> pPreDefinedPatternList = HatchPatterns.Instance.GetPredefinePatterns();
                    mPredefinedPatterns = pPreDefinedPatternList;
                    if (pPreDefinedPatternList == null)
                    {
                        String strItem = "SOLID";
                        pPreList = new ObservableCollection<string>();
                        pPreList.Add(strItem);
                        GC.KeepAlive(this);
                        return pPreList;
                    }
                }

                return mPredefinedPatterns;
            }
        }

        #endregion
        /// <summary>
        /// Created on the first read and reused afterwards; the constructor subscribes to selection
        /// changes at that moment.
        /// </summary>
        public static HatchPatterns Instance
        {
            get
            {
                if (mpHatchPatterns == null)
                {
                    mpHatchPatterns = new HatchPatterns();
                }
                return mpHatchPatterns;
            }
        }


        #region event
        internal void OnHatchCreationChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        internal void OnSelectionChanged(object sender, PropertyChangedEventArgs e)
        {
            // A null sender ends the handler before the flag is reset, so the previous state is
            // kept.
            if (sender == null)
                return;

            // Cleared first, so any selection that is not a single hatch with a disabled pattern
            // leaves the flag false.
            IsUnknownPatternSelected = false;

            Selection _selection = sender as Selection;
            // Only a selection of exactly one Hatch is examined, and PatternName must be among its
            // common properties or nothing more happens.
            if (_selection.Count == 1 && _selection.ContainsOnly(new string[] { "Hatch" }))
            {
                String strValue;
                CommonProperty commProp = _selection.CommonProperties["PatternName"];
                if (commProp == null)
                {
                    GC.KeepAlive(this);
                    return;
                }

                strValue = commProp.GetValue().ToString();
                // Example: an unknown name seen a second time is already in UnknownPatterns, so it
                // sets the flag. On first sight it is inserted as a disabled entry, and the flag
                // stays false for this change.
                if (!string.IsNullOrEmpty(strValue) && ValidPatternName(strValue) == PatPatternCategory.kInvalid)
                {
                    // Check whether it's already included in UnknownPatterns
                    if (UnknownPatterns.Contains(strValue))
                    {
                        IsUnknownPatternSelected = true;
                    }
                    else
                    {
                        // add it into pre-defined customer item
                        InsertPatternToPreUser(strValue);
                    }
                }
                else
                {
                    // Empty and known names reach this branch. The probe item finds the gallery
                    // entry by name, and a disabled entry, such as one replaced by
                    // AppendUnknownPattern, sets the flag.
                    HatchRibbonItem obj = new HatchRibbonItem(strValue, true);
                    int nIndex = AllPatterns.IndexOf(obj);
                    if (nIndex >= 0 && AllPatterns[nIndex].IsEnabled == false)
                    {
                        IsUnknownPatternSelected = true;
                    }
                }
            }
            else
            {
                GC.KeepAlive(this);
            }
            return;
        }
        #endregion

        /// <summary>
        /// Inserts a disabled entry at the index of USER, or else of _USER, or else at the end.
        /// Example: [SOLID, A, USER] becomes [SOLID, A, NAME, USER], so new unknown names sit just
        /// before the user-defined entry. The name is appended to UnknownPatterns without a
        /// duplicate check; OnSelectionChanged and AppendUnknownPattern look the name up before
        /// calling.
        /// </summary>
        private void InsertPatternToPreUser(String patternName)
        {
            int nIndex;
            HatchRibbonItem _pTemp = new HatchRibbonItem("USER", true);
            nIndex = AllPatterns.IndexOf(_pTemp);
            if (nIndex < 0)
            {
                _pTemp = new HatchRibbonItem("_USER", true);
                nIndex = AllPatterns.IndexOf(_pTemp);
                if (nIndex < 0) // if USER and _USER does not exist in the pattern list, add the new pattern at the end of the list
                    nIndex = AllPatterns.Count;
            }

            UnknownPatterns.Add(patternName);
            HatchRibbonItem _pItem = new HatchRibbonItem(patternName, false);
            AllPatterns.Insert(nIndex, _pItem);

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Backing field for Instance.
        /// </summary>
        private static HatchPatterns mpHatchPatterns = null;

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Selection _selection = Application.UIBindings.Collections.Selection;
                if (_selection != null)
                {
                    // A new delegate for the same instance and method compares equal to the
                    // subscribed one, so this removes the handler added in the constructor.
                    _selection.PropertyChanged -= new PropertyChangedEventHandler(OnSelectionChanged);
                }
            }
        }

        /// <summary>
        /// Unsubscribes from selection changes, then suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}

using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Solvania.Renvevel.Windows.Data
{
    public partial class HatchPatterns
    {
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                mPropertyChangedEvent = (PropertyChangedEventHandler)Delegate.Combine(mPropertyChangedEvent, value);
            }
            remove
            {
                mPropertyChangedEvent = (PropertyChangedEventHandler)Delegate.Remove(mPropertyChangedEvent, value);
            }
        }

        protected void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            mPropertyChangedEvent?.Invoke(sender, e);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Every pattern the gallery shows: the predefined, ISO and custom patterns, filled on first
        /// read, and the unknown patterns added since.
        /// </summary>
        public ObservableCollection<HatchRibbonItem> AllPatterns
        {
            get
            {
                if (mAllPatterns.Count == 0)
                {
                    foreach (ObservableCollection<string> list in new[] { GetPredefinePatterns(), GetIsoPatterns(), GetCustomPatterns() })
                    {
                        foreach (string name in list)
                            mAllPatterns.Add(new HatchRibbonItem(name, true));
                    }
                }
                return mAllPatterns;
            }
        }

        /// <summary>The gradient fills, read from the host once.</summary>
        public ObservableCollection<string> GradientPatterns
        {
            get
            {
                if (mGradientPatterns == null)
                    mGradientPatterns = new ObservableCollection<string>(Module1.GetHatchPatternNames(HatchPatternKind.Gradient));
                return mGradientPatterns;
            }
        }

        /// <summary>The predefined (ANSI and other) patterns of the host's pattern file.</summary>
        public ObservableCollection<string> GetPredefinePatterns()
        {
            return new ObservableCollection<string>(Module1.GetHatchPatternNames(HatchPatternKind.Predefined));
        }

        /// <summary>The ISO patterns of the host's pattern file.</summary>
        public ObservableCollection<string> GetIsoPatterns()
        {
            return new ObservableCollection<string>(Module1.GetHatchPatternNames(HatchPatternKind.Iso));
        }

        /// <summary>The patterns of the user's own pattern files.</summary>
        public ObservableCollection<string> GetCustomPatterns()
        {
            return new ObservableCollection<string>(Module1.GetHatchPatternNames(HatchPatternKind.Custom));
        }

        internal enum HatchPatternKind
        {
            Predefined,
            Iso,
            Custom,
            Gradient,
        }
    }
}

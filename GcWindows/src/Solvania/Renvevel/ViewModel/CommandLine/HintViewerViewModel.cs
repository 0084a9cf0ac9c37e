/*
 * The suggestion list's model: the hints grouped by category (commands, system variables, drawing
 * content), the category and the hint that are current, and the moves the keys make between them.
 * With SeparateSysvar off, system variables share the command category. Changing the current hint
 * raises CurrentHintChanged, which the command line uses to complete the input.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;

namespace Solvania.Renvevel.ViewModel.CommandLine
{
    /// <summary>The hints of one category.</summary>
    internal class HintCategory
    {
        public HintCategory(HintCategoryType type)
        {
            Type = type;
        }

        public HintCategoryType Type { get; }

        public ObservableCollection<HintItem> Hints { get; } = new ObservableCollection<HintItem>();
    }

    internal class HintViewerViewModel : DependencyObject
    {
        /// <summary>The number of hints one page of the list shows; PageUp and PageDown move by it.</summary>
        public const int MaxItemsCount = 10;

        public static readonly DependencyProperty CurrentHintProperty =
            DependencyProperty.Register("CurrentHint", typeof(HintItem), typeof(HintViewerViewModel),
                new PropertyMetadata(null, (d, e) => ((HintViewerViewModel)d).OnCurrentHintChanged(e)));

        public static readonly DependencyProperty CurrentCategoryProperty =
            DependencyProperty.Register("CurrentCategory", typeof(HintCategory), typeof(HintViewerViewModel), new PropertyMetadata(null));

        private static HintViewerViewModel s_instance;

        public static HintViewerViewModel Instance => s_instance ??= new HintViewerViewModel();

        /// <summary>Raised after CurrentHint changes.</summary>
        public event PropertyChangedCallback CurrentHintChanged;

        public ObservableCollection<HintCategory> HintCategories { get; } = new ObservableCollection<HintCategory>();

        public HintItem CurrentHint
        {
            get { return (HintItem)GetValue(CurrentHintProperty); }
            set { SetValue(CurrentHintProperty, value); }
        }

        public HintCategory CurrentCategory
        {
            get { return (HintCategory)GetValue(CurrentCategoryProperty); }
            private set { SetValue(CurrentCategoryProperty, value); }
        }

        /// <summary>Adds the hint to the end of its category; the categories keep their fixed order.</summary>
        public void AddHint(HintItem hint)
        {
            if (hint == null)
                return;
            HintCategoryType type = hint.Type;
            if (type == HintCategoryType.SysVar && !CmdLineSettingsHelp.Instance.SeparateSysvar)
                type = HintCategoryType.Command;
            HintCategory category = HintCategories.FirstOrDefault(c => c.Type == type);
            if (category == null)
            {
                category = new HintCategory(type);
                int index = 0;
                while (index < HintCategories.Count && HintCategories[index].Type < type)
                    index++;
                HintCategories.Insert(index, category);
            }
            category.Hints.Add(hint);
        }

        /// <summary>Empties the list.</summary>
        public void CleanUp()
        {
            CurrentHint = null;
            CurrentCategory = null;
            HintCategories.Clear();
        }

        public void SelectFirstCategory()
        {
            Select(HintCategories.FirstOrDefault(), 0);
        }

        /// <summary>Makes the category current with its first hint; a category with no hints changes nothing.</summary>
        public void SelectCategory(HintCategoryType type)
        {
            HintCategory category = HintCategories.FirstOrDefault(c => c.Type == type);
            if (category != null)
                Select(category, 0);
        }

        /// <summary>Tab: the next category, from the last back to the first.</summary>
        public void SelectNextCategory()
        {
            MoveCategory(1);
        }

        public void SelectPreviousCategory()
        {
            MoveCategory(-1);
        }

        public void SelectNextHintInCurrentCategory()
        {
            SelectHintInCurrentCategoryByOffset(1);
        }

        public void SelectPreviousHintInCurrentCategory()
        {
            SelectHintInCurrentCategoryByOffset(-1);
        }

        /// <summary>Moves the current hint by the offset, stopping at the first and the last hint.</summary>
        public void SelectHintInCurrentCategoryByOffset(int offset)
        {
            HintCategory category = CurrentCategory;
            if (category == null || category.Hints.Count == 0)
                return;
            int index = category.Hints.IndexOf(CurrentHint);
            index = index < 0 ? (offset > 0 ? offset - 1 : category.Hints.Count + offset) : index + offset;
            Select(category, index);
        }

        /// <summary>A hint made current from outside also makes its category current.</summary>
        private void OnCurrentHintChanged(DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue is HintItem hint)
            {
                HintCategory category = HintCategories.FirstOrDefault(c => c.Hints.Contains(hint));
                if (category != null)
                    CurrentCategory = category;
            }
            CurrentHintChanged?.Invoke(this, e);
        }

        private void MoveCategory(int step)
        {
            if (HintCategories.Count == 0)
                return;
            int index = HintCategories.IndexOf(CurrentCategory);
            index = index < 0 ? 0 : (index + step + HintCategories.Count) % HintCategories.Count;
            Select(HintCategories[index], 0);
        }

        private void Select(HintCategory category, int index)
        {
            if (category == null || category.Hints.Count == 0)
                return;
            if (index < 0)
                index = 0;
            if (index >= category.Hints.Count)
                index = category.Hints.Count - 1;
            CurrentCategory = category;
            CurrentHint = category.Hints[index];
        }
    }
}

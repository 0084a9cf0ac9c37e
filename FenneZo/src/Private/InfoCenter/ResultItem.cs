/*
 * One entry of the info-center's search results: its title and description, where it leads,
 * what kind of entry it is and how it is shown. Result collections make the entries and keep the
 * text that was searched for.
 */
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Solvania.Windows;

namespace Solvania.Private.InfoCenter
{
    /// <summary>How a result entry is shown.</summary>
    [PrivateUseOnly]
    public enum ResultItemState
    {
        NormalResult,
        SearchingGroupTitle
    }

    /// <summary>What a result entry is.</summary>
    [PrivateUseOnly]
    public enum ResultItemTypeEnum
    {
        RemoteSearch,
        LocalCommand,
        ErrorMessage
    }

    /// <summary>Where a result entry leads.</summary>
    [PrivateUseOnly]
    public class ResultLocation
    {
        /// <summary>A web address, or a local command marker for LocalCommand entries.</summary>
        public string Url { get; set; }
    }

    [PrivateUseOnly]
    public class ResultItem : INotifyPropertyChanged
    {
        private string _title;
        private string _info;

        internal ResultItem(ResultItemCollection owner)
        {
            Owner = owner;
        }

        public ResultItemCollection Owner { get; private set; }

        public string Id { get; set; }

        /// <summary>The id of the group (search header) the entry belongs to.</summary>
        public string SourceId { get; set; }

        public string Title
        {
            get { return _title; }
            set
            {
                _title = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Title)));
            }
        }

        public string Info
        {
            get { return _info; }
            set
            {
                _info = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Info)));
            }
        }

        public ResultLocation LocationValue { get; } = new ResultLocation();

        public ResultItemState PresentState { get; set; }

        public ResultItemTypeEnum ResultType { get; set; }

        /// <summary>Whether the entry gets a key tip.</summary>
        public bool KeyTipEnable { get; set; } = true;

        /// <summary>The structured data found with the entry.</summary>
        public ArrayList Data { get; } = new ArrayList();

        /// <summary>Takes the structured data the enumerator gives.</summary>
        public void BindData(IEnumerator data)
        {
            Data.Clear();
            while (data.MoveNext())
            {
                Data.Add(data.Current);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }

    [PrivateUseOnly]
    public class ResultItemCollection : ObservableCollection<ResultItem>
    {
        /// <summary>The text the results were searched for.</summary>
        public string SearchingText { get; set; }

        /// <summary>A new entry for this collection (not yet added).</summary>
        public ResultItem CreateResultItem()
        {
            return new ResultItem(this);
        }
    }
}

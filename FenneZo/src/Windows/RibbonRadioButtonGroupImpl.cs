/*
 * Implements the radio-button behaviour and layout state of a ribbon group. The constructor
 * configures the list button as a non-split radio group and subscribes to Items changes.
 * ItemsCollectionChanged admits only RibbonToggleButton and RibbonSeparator items and hooks each
 * toggle button's PropertyChanged, and OnCheckedPropertyChanged then unchecks every other toggle
 * button and makes the newly checked one Current. OnInitialized picks a default Current and sets
 * _isRadioButtonInitialized; until then OnCurrentChanged ignores changes entirely. The layout
 * properties are backing fields that raise named notifications on change, and SupportedSubPanel
 * derives from them which panel kinds can host the group.
 */
using Solvania.Private.Windows;

using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;

namespace Solvania.Windows
{
    public partial class RibbonRadioButtonGroup
    {
        #region == RibbonRadioButtonGroup Impl ==
        [HcUseOnly]
        internal class RibbonRadioButtonGroupImpl : RibbonListButtonImpl
        {
            public RibbonRadioButtonGroupImpl(RibbonItem item) : base(item)
            {
                ListButtonStyle = RibbonListButtonStyle.RadioButtonGroup;
                // 缺省情况下同步CurrentItem的Text，如果与ToggleButton联合使用时CurrentItem的Text就是ToggleButton的Text
                IsSynchronizedWithCurrentItem = true;
                IsSplit = false;
                Width = double.NaN;
                // Subscribing here means every item added after construction is validated and, if
                // it is a toggle button, wired into the mutual-exclusion handler.
                Items.CollectionChanged += ItemsCollectionChanged;
            }

            public override void CopyFrom(RibbonItemImpl impl)
            {
                // The six layout fields are copied directly rather than through the properties, so
                // no MaxRow, IsCollapsed or other notifications are raised for them;
                // _isRadioButtonInitialized is not copied, so the target still ignores
                // current-item changes until its own OnInitialized runs.
                base.CopyFrom(impl);
                if (impl is RibbonRadioButtonGroupImpl gbImpl)
                {
                    _maxRow = gbImpl._maxRow;
                    _maxColumn = gbImpl._maxColumn;
                    _expandOrientation = gbImpl._expandOrientation;
                    _collapsedSize = gbImpl._collapsedSize;
                    _isCollapsed = gbImpl._isCollapsed;
                    _canCollapse = gbImpl._canCollapse;
                }
            }

            protected override void OnCurrentChanged(RibbonPropertyChangedEventArgs args)
            {
                // Before OnInitialized has finished, the change is swallowed completely, including
                // the base handling, so assigning Current during setup checks no button.
                if (_isRadioButtonInitialized)
                {
                    base.OnCurrentChanged(args);
                    // Runs after the base handling so it sees the new Current, which it checks if
                    // it is an unchecked toggle button in this group.
                    CheckCurrentItem();
                }
            }

            public override void OnInitialized(object sender, EventArgs e)
            {
                base.OnInitialized(sender, e);

                // With no Current yet, the first item becomes current; for example, items [Bold,
                // Italic] leave Bold current and checked. If the first item is a RibbonSeparator
                // it still becomes Current, but nothing is checked. An empty Items leaves Current
                // null.
                if (Current == null)
                {
                    if (Items.Count > 0)
                    {
                        Current = Items[0];
                        if (Items[0] is RibbonToggleButton tb)
                        {
                            // The notification is raised before the value is set; if the button is
                            // still unchecked at that moment, OnCheckedPropertyChanged returns at
                            // its IsChecked test.
                            tb.NotifyPropertyChanged("IsChecked");
                            tb.IsChecked = true;
                        }
                    }
                }
                else
                {
                    // A Current assigned before initialization was ignored by OnCurrentChanged, so
                    // it is checked here instead.
                    CheckCurrentItem();
                }
                // Set last, so the Current assignment above does not pass through the radio
                // handling in OnCurrentChanged.
                _isRadioButtonInitialized = true;
            }

            private void CheckCurrentItem()
            {
                // The IndexOf test skips a Current that is not in this group's Items, and the cast
                // below skips a Current that is a separator.
                if (Current != null && Items.IndexOf(Current) >= 0)
                {
                    RibbonToggleButton tb = Current as RibbonToggleButton;
                    // Writing only when unchecked means an already checked Current causes no
                    // further IsChecked change from here.
                    if (tb != null && tb.IsChecked == false)
                    {
                        tb.IsChecked = true;
                    }
                }
            }

            private void ItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                if(e.OldItems != null)
                {
                    // Removed toggle buttons are unhooked so that they stop driving this group's
                    // selection.
                    foreach(RibbonItem item in e.OldItems)
                    {
                        if(item is RibbonToggleButton tb)
                        {
                            tb.PropertyChanged -= OnCheckedPropertyChanged;
                        }
                    }
                }
                // A removal or Reset carries no new items, so there is nothing more to hook or
                // validate.
                if (e.NewItems == null)
                    return;
                foreach (RibbonItem item in e.NewItems)
                {
                    if (item is RibbonToggleButton tb)
                    {
                        tb.PropertyChanged += OnCheckedPropertyChanged;
                    }

                    // The test compares the exact runtime type, so a class derived from
                    // RibbonToggleButton is rejected, while separators pass the is test, derived
                    // ones included.
                    if (item.GetType() != typeof(RibbonToggleButton)
                        && item is not RibbonSeparator)
                    {
                        throw new InvalidOperationException("RibbonRadioButtonGroup.Items exclusively contains RibbonToggleButton and RibbonSeparator");
                    }
                }
            }

            private void OnCheckedPropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                // All other property changes are ignored; CheckedState is handled the same way as
                // IsChecked.
                if (e.PropertyName != "IsChecked" && e.PropertyName != "CheckedState")
                    return;

                RibbonToggleButton tbSource = sender as RibbonToggleButton;
                // Exclusivity is only enforced when a button becomes checked, so an uncheck needs
                // no work, and any notification raised by the unchecks below also stops here.
                if (!tbSource.IsChecked)
                    return;         // 只会处理IsChecked=true引发的属性更改，只需要在IsChecked=true时取消其它IsChecked

                // Example: with toggle buttons A, B and C plus a separator, checking B sets A and
                // C to unchecked, keeps B checked and makes B Current; the separator is skipped by
                // the cast.
                foreach(RibbonItem ri in Items)
                {
                    RibbonToggleButton tb = ri as RibbonToggleButton;
                    if(tb != null)
                    {
                        if(tb == tbSource)
                        {
                            tbSource.IsChecked = true;
                            // Setting Current goes through OnCurrentChanged, whose
                            // CheckCurrentItem finds the source already checked and writes
                            // nothing.
                            Current = tbSource;
                        }
                        else
                        {
                            tb.IsChecked = false;
                        }
                    }
                }
            }

            /// <summary>
            /// SupportPanelSubStyle为FlowPanel的条件：已缩拢，并且缩拢模式为默认值（Standard）；或未缩拢、是标准尺寸模式，最大行数为1，不显示文本或者显示文本但为横排（水平方向）
            /// </summary>
            public override RibbonSupportedSubPanelStyle SupportedSubPanel 
            {
                get
                {
                    // Every state supports RibbonRowPanel; the flow-panel flag is added only on
                    // the branches below.
                    RibbonSupportedSubPanelStyle s = RibbonSupportedSubPanelStyle.RibbonRowPanel;

                    if (IsCollapsed)
                    {
                        // When collapsed, only CollapsedSize matters: Standard adds the flow-panel
                        // flag, and any other size leaves RibbonRowPanel alone.
                        if (CollapsedSize == RibbonItemSize.Standard)
                        {
                            s |= RibbonSupportedSubPanelStyle.RibbonFlowPanel;
                        }
                    }
                    else
                    {
                        // Example: not collapsed, Standard size, MaxRow 1, and ShowText true with
                        // Orientation Horizontal gives RibbonRowPanel plus RibbonFlowPanel; the
                        // same settings with MaxRow 3 give RibbonRowPanel only. This test reads
                        // Orientation, not ExpandOrientation.
                        if(Size == RibbonItemSize.Standard && MaxRow == 1 
                            && (!ShowText || Orientation == Orientation.Horizontal))
                        {
                            s |= RibbonSupportedSubPanelStyle.RibbonFlowPanel;
                        }
                    }

                    return s;
                }
            }

            protected override void OnDependencyPropertyChanged(DependencyPropertyChangedEventArgs e)
            {
                base.OnDependencyPropertyChanged(e);
            }


            #region ==  RibbonRadioButtonGroupImpl Properties  ==

            public int MaxRow
            {
                get { return _maxRow; }
                set
                {
                    // Equal values are ignored, so repeated assignments raise no notification; any
                    // integer, including zero or a negative number, is stored as given.
                    if (_maxRow != value)
                    {
                        _maxRow = value;
                        NotifyRibbonItemPropertyChanged("MaxRow");
                    }
                }
            }

            public int MaxColumn
            {
                get { return _maxColumn; }
                set
                {
                    if (_maxColumn != value)
                    {
                        _maxColumn = value;
                        NotifyRibbonItemPropertyChanged("MaxColumn");
                    }
                }
            }

            public Orientation ExpandOrientation
            {
                get { return _expandOrientation; }
                set
                {
                    if (_expandOrientation != value)
                    {
                        _expandOrientation = value;
                        NotifyRibbonItemPropertyChanged("ExpandOrientation");
                    }
                }
            }

            public RibbonItemSize CollapsedSize
            {
                get { return _collapsedSize; }
                set
                {
                    if (_collapsedSize != value)
                    {
                        _collapsedSize = value;
                        NotifyRibbonItemPropertyChanged("CollapsedSize");
                    }
                }
            }

            public bool IsCollapsed
            {
                get { return _isCollapsed; }
                set
                {
                    // Only the IsCollapsed notification is raised here, although the value also
                    // changes the SupportedSubPanel result.
                    if (_isCollapsed != value)
                    {
                        _isCollapsed = value;
                        NotifyRibbonItemPropertyChanged("IsCollapsed");
                    }
                }
            }

            public bool CanCollapse
            {
                get { return _canCollapse; }
                set
                {
                    if (_canCollapse != value)
                    {
                        _canCollapse = value;
                        NotifyRibbonItemPropertyChanged("CanCollapse");
                    }
                }
            }
            #endregion

            #region == Fields ==
            /// <summary>
            /// False until OnInitialized finishes; while it is false, OnCurrentChanged does nothing
            /// at all.
            /// </summary>
            private bool _isRadioButtonInitialized = false;

            /// <summary>
            /// 最大行数，当缩拢放置到下拉菜单中无效
            /// </summary>
            private int _maxRow = 3;
            /// <summary>
            /// 最大列数，默认值足够大
            /// </summary>
            private int _maxColumn = 10000;
            /// <summary>
            /// 展开方向，如果是水平方向则类似按钮居上，文本靠下的风格
            /// </summary>
            private Orientation _expandOrientation = Orientation.Horizontal;
            /// <summary>
            /// 被缩拢时的显示风格，如果为广泛，则表现为一个大按钮，缩拢后按下此按钮弹出RadioButton菜单。如果为标准，并且可以缩拢，则显示为菜单。
            /// </summary>
            private RibbonItemSize _collapsedSize = RibbonItemSize.Standard;
            /// <summary>
            /// 当前是否缩拢，是一个属性集，属性可以更改所有缩拢数值
            /// </summary>
            private bool _isCollapsed = false;
            /// <summary>
            /// 最小化时候是否可以按某种尺寸模式显示。例如true的情况下，如果为广泛则宽度小化成标准或紧凑，如果是准则缩小为紧凑，如果是false，则留下省略号的提示
            /// </summary>
            private bool _canCollapse = true;
            #endregion
        }
        #endregion == RibbonRadioButtonGroup Impl ==
    }
}

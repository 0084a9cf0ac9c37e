/*
 * Models the application menu: its open state, content, key tip, search flag and document list
 * settings, each raising a property-change notification by name when it changes. The open state is
 * not stored here but read from and written to ComponentManager.AppMenu, and writing it also
 * raises Opening or Closing. The menu window is built lazily on first access, with a menu control
 * bound to this object. It is released when it closes, so the next access builds a new one.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System;
using Solvania.Windows.AppMenu;

namespace Solvania.Windows
{
    /// <summary>
    /// Summary description for ApplicationMenu.
    /// </summary>
    [PublicApi]
    public class ApplicationMenu : INotifyPropertyChanged
    {
        /// <summary>
        /// Holds the menu content. The constructor always replaces the default null with a new
        /// ApplicationMenuSource, so MenuContent can be read without a null check.
        /// </summary>
        private ApplicationMenuSource _source = default;
        private ICommand _CommandHandler;
        /// <summary>
        /// Defaults to "F"; the KeyTip setter keeps it at most one character long.
        /// </summary>
        private string _sKeyTip = "F";
        private bool _bIsSearchEnabled;
        private DocumentGroupBy _nDocumentGroupBy;
        private DocumentListType _nDocumentList;
        private DocumentView _nDocumentView;
        private RibbonCommandItemCollection _DocumentButtons = null;

        private Solvania.Private.Windows.MenuWindow _MenuWindow;
        private bool _isPinned;

        /// <summary>
        /// Internal, so only the assembly creates menus. _source is still null when this runs, so
        /// the check always creates the source.
        /// </summary>
        internal ApplicationMenu()
        {
            if (_source == null)
            {
                _source = new ApplicationMenuSource();
            }
        }

        [System.ComponentModel.DefaultValue(false)]
        [PublicApi]
        public bool IsOpen
        {
            // When ComponentManager.AppMenu is null, the menu reports closed.
            get
            {
                if (ComponentManager.AppMenu == null)
                    return false;
                return ComponentManager.AppMenu.IsOpen;
            }
            // When AppMenu is null, the assignment is dropped with no events. Otherwise the state
            // is written first, so Opening handlers already see IsOpen as true. Opening or Closing
            // is raised on every assignment, even when the value equals the current state, and
            // PropertyChanged for "IsOpen" follows the event.
            set
            {
                if (ComponentManager.AppMenu == null)
                    return;
                // Writes straight to the shared menu object; this class keeps no open flag of its
                // own.
                ComponentManager.AppMenu.IsOpen = value;

                if (value == true)
                {
                    Opening?.Invoke(this, new EventArgs());
                }
                else
                {
                    Closing?.Invoke(this, new EventArgs());
                }
                NotifyPropertyChanged("IsOpen");
            }
        }

        [System.ComponentModel.DefaultValue(false)]
        [PublicApi]
        public bool IsPinned
        {
            get => _isPinned;
            set => _isPinned = value;
        }

        [PublicApi]
        public MenuContent MenuContent
        {
            // Reads through to the source object, so the content lives in ApplicationMenuSource
            // rather than in a field of this class.
            get { return _source.MenuContent; }
            set
            {
                // Compared by reference, so only assigning a different MenuContent instance raises
                // a notification.
                if (_source.MenuContent != value)
                {
                    _source.MenuContent = value;
                    NotifyPropertyChanged(MenuContentPropertyName);
                }
            }
        }

        [InternalUseOnly]
        internal ApplicationMenuSource Source
        {
            get { return _source; }
        }

        [System.ComponentModel.DefaultValue(DocumentGroupByItems.All)]
        [PublicApi]
        public Solvania.Windows.DocumentGroupByItems DocumentGroupByItems { get; set; }


        [System.ComponentModel.DefaultValue(null)]
        [InternalUseOnly]
        public ICommand CommandHandler
        {
            get { return _CommandHandler; }
            set
            {
                // Reference comparison on ICommand, so reassigning the same handler raises
                // nothing.
                if (_CommandHandler != value)
                {
                    _CommandHandler = value;
                    NotifyPropertyChanged(CommandHandlerPropertyName);
                }
            }
        }


        [System.ComponentModel.DefaultValue("F")]
        [InternalUseOnly]
        public string KeyTip
        {
            get { return _sKeyTip; }
            set
            {
                // The length check runs only for a new value, so assigning the current one never
                // throws. Null and empty are accepted. For example, "G" is stored and notifies,
                // while "FA" throws InvalidOperationException and leaves the old key tip in place.
                if (_sKeyTip != value)
                {
                    if (value != null && value.Length > 1)
                    {
                        throw new System.InvalidOperationException("ApplicationMenu.KeyTip requires single-character specification");
                    }
                    _sKeyTip = value;
                    NotifyPropertyChanged(KeyTipPropertyName);
                }
            }
        }

        [System.ComponentModel.DefaultValue(false)]
        [InternalUseOnly]
        public bool IsSearchEnabled
        {
            get { return _bIsSearchEnabled; }
            set
            {
                if (_bIsSearchEnabled != value)
                {
                    _bIsSearchEnabled = value;
                    NotifyPropertyChanged(IsSearchEnabledPropertyName);
                }
            }
        }

        [System.ComponentModel.DefaultValue(DocumentGroupBy.Ordered)]
        [InternalUseOnly]
        public DocumentGroupBy DocumentGroupBy
        {
            get { return _nDocumentGroupBy; }
            set
            {
                // Enum comparison, so only a different grouping notifies.
                if (_nDocumentGroupBy != value)
                {
                    _nDocumentGroupBy = value;
                    NotifyPropertyChanged(DocumentGroupByPropertyName);
                }
            }
        }

        [PrivateUseOnly]
        public RibbonCommandItem OpenDocumentsButton
        {
            get
            {
                // The document buttons are read by position, and index 1 is the open documents
                // button. Fewer than two items, or no collection, yields null; with one item this
                // returns null while RecentDocumentsButton returns that item.
                if (_DocumentButtons == null || _DocumentButtons.Count <= 1)
                    return null;
                return _DocumentButtons[1];
            }
        }

        [PrivateUseOnly]
        public RibbonCommandItem RecentDocumentsButton
        {
            get
            {
                // Index 0 holds the recent documents button; an empty or null collection yields
                // null.
                if (_DocumentButtons == null || _DocumentButtons.Count <= 0)
                    return null;
                return _DocumentButtons[0];
            }
        }
        [System.ComponentModel.DefaultValue(DocumentListType.RecentDocuments)]
        [InternalUseOnly]
        public DocumentListType DocumentListType
        {
            get
            {
                return _nDocumentList;
            }
            set
            {

                // Returns early on an equal value, so notifications fire only on a real change.
                if (_nDocumentList == value)
                    return;

                _nDocumentList = value;
                NotifyPropertyChanged(DocumentListTypePropertyName);
            }
        }

        [System.ComponentModel.DefaultValue(DocumentView.Icons)]
        [InternalUseOnly]
        public DocumentView DocumentView
        {
            get
            {
                return _nDocumentView;
            }
            set
            {
                // Uses the same early return as DocumentListType.
                if (_nDocumentView == value)
                    return;

                _nDocumentView = value;
                NotifyPropertyChanged(DocumentViewPropertyName);
            }
        }

        [InternalUseOnly]
        public Collection<Solvania.Internal.Windows.ISearchable> SearchableContents { get; private set; }

        [PrivateUseOnly]
        public Rect PlacementRectangle
        {
            get
            {
                throw new Exception("NotImplementedYet");
            }
            set
            {
                throw new Exception("NotImplementedYet");
            }
        }
        
        /// <summary>
        /// Not Implemented yet
        /// </summary>
        [InternalUseOnly]
        public RibbonCommandItem OptionsButton
        {
            get
            {
                throw new Exception("NotImplementedYet");
            }
        }

        /// <summary>
        /// Not Implemented yet 
        /// </summary>
        [InternalUseOnly]
        public RibbonCommandItem ExitButton
        {
            get
            {
                throw new Exception("NotImplementedYet");
            }
        }

        [System.ComponentModel.DefaultValue(true)]
        [InternalUseOnly]
        public bool IsDocumentViewButtonVisible
        {
            get { throw new Exception("NotImplementedYet"); }
            set { throw new Exception("NotImplementedYet"); }
        }

        [System.ComponentModel.DefaultValue(true)]
        [InternalUseOnly]
        public bool IsDocumentGroupByButtonVisible
        {
            get { throw new Exception("NotImplementedYet"); }
            set { throw new Exception("NotImplementedYet"); }
        }

        [System.ComponentModel.DefaultValue(null)]
        [InternalUseOnly]
        public DataTemplate SearchResultItemTemplate
        {
            get { throw new Exception("NotImplementedYet"); }
            set { throw new Exception("NotImplementedYet"); }
        }

        /// <summary>
        /// Declared as a field-like event, so NotifyPropertyChanged can read and invoke it
        /// directly.
        /// </summary>
        [PrivateUseOnly]
        public event PropertyChangedEventHandler PropertyChanged;

        [InternalUseOnly]
        internal void NotifyPropertyChanged(string propertyName)
        {
            // Does nothing when no handler is attached; otherwise raises PropertyChanged with this
            // menu as sender and the given name.
            if (this.PropertyChanged == null)
                return;

            this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Raised by the IsOpen setter after the shared menu has been set open; Closing is the
        /// matching event for closed.
        /// </summary>
        [PublicApi]
        public event EventHandler<EventArgs> Opening;
        [PublicApi]
        public event EventHandler<EventArgs> Closing;
        [PublicApi]
        public event EventHandler<EventArgs> SubMenuOpening;
        /// <summary>
        /// Raises SubMenuOpening with the menu item as sender, not this menu, so handlers read the
        /// item that is opening from the sender argument.
        /// </summary>
        internal void InvokeSubMenuOpeningEvent(ApplicationMenuItem sender)
        {
            SubMenuOpening?.Invoke(sender, new EventArgs());
        }

        public Solvania.Private.Windows.MenuWindow MenuWindow
        {
            get
            {
                // Builds the window on first access: it creates the window, makes a MenuControl
                // for this menu its content, and subscribes to Closed so that the cached window is
                // dropped once it closes.
                if (_MenuWindow == null)
                {
                    DependencyProperty p = Solvania.Internal.Windows.RibbonItemStyle.IsItemTextVisibleProperty;

                    _MenuWindow = new Solvania.Private.Windows.MenuWindow();
                    ((ContentControl)_MenuWindow).Content = new Solvania.Private.Windows.MenuControl(this);
                    _MenuWindow.Closed += new EventHandler(OnMenuWindowClosed);
                }
                return _MenuWindow;
            }
        }

        /// <summary>
        /// Runs when the window closes. It detaches the menu control by clearing the content and
        /// clears the cache, so the next MenuWindow read creates a new window and control. The null
        /// check skips the work if the cache is already empty.
        /// </summary>
        private void OnMenuWindowClosed(object sender, EventArgs e)
        {
            if (_MenuWindow == null)
                return;
            ((ContentControl)_MenuWindow).Content = null;
            _MenuWindow = null;
        }


        [InternalUseOnly]
        public event EventHandler<SearchTextBoxTextChangedEventArgs> SearchTextBoxTextChanged;

        [InternalUseOnly]
        public void LoadState(string xml)
        {
            throw new Exception("NotImplementedYet");
        }

        [InternalUseOnly]
        public string SaveState()
        {
            throw new Exception("NotImplementedYet");
        }

        #region PUBLIC_EXTENSION
        /// <summary>
        /// Name passed with MenuContent notifications; listeners compare it against
        /// PropertyChangedEventArgs.PropertyName.
        /// </summary>
        [PublicApi]
        public static readonly string MenuContentPropertyName = "MenuContent";
        #endregion

        [InternalUseOnly]
        public static readonly string CommandHandlerPropertyName = "CommandHandler";
        [InternalUseOnly]
        public static readonly string KeyTipPropertyName = "KeyTip";
        [InternalUseOnly]
        public static readonly string IsSearchEnabledPropertyName = "IsSearchEnabled";
        [InternalUseOnly]
        public static readonly string DocumentGroupByPropertyName = "DocumentGroupBy";
        [InternalUseOnly]
        public static readonly string DocumentListTypePropertyName = "DocumentListType";
        [InternalUseOnly]
        public static readonly string DocumentViewPropertyName = "DocumentView";
        [InternalUseOnly]
        public static readonly string IsDocumentViewButtonVisiblePropertyName = "IsDocumentViewButtonVisible";
        [InternalUseOnly]
        public static readonly string DocumentGroupByItemsPropertyName = "DocumentGroupByItems";
        [InternalUseOnly]
        public static readonly string IsDocumentGroupByButtonVisiblePropertyName = "IsDocumentGroupByButtonVisible";
        [InternalUseOnly]
        public static readonly string SearchResultItemTemplatePropertyName = "SearchResultItemTemplate";
        [InternalUseOnly]
        public static readonly string IsOpenPropertyName = "IsOpen";
    }
}

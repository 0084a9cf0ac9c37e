/*
 * Holds the objects that ribbon panels bind to, and turns change flags into PropertyChanged
 * notifications. HatchDataInfo and TableCellEditor attach OnApplicationIdle to the static
 * Application.Idle event when constructed and detach it in Dispose. Between those points, callers
 * set flag properties, and the next idle callback raises the matching notifications and clears the
 * flags, so several changes made before one idle pass produce a single batch. BindingData creates
 * one instance of each data class on first access and returns that same instance afterwards.
 * TableCellCommand reads an integer out of a parameter's CommandParameter property.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace Solvania.Renvevel.Windows.Data
{

    public class HatchDataInfo : INotifyPropertyChanged, IDisposable
    {
        uint _LastUpdateTime;
        /// <summary>
        /// Backing list for PropertyChanged; it is null while nobody is subscribed, which
        /// raise_PropertyChanged checks before invoking.
        /// </summary>
        private PropertyChangedEventHandler mPropertyChanged;

        /// <summary>
        /// Pending-change flags. ColorsViewChanged and LayersViewChanged gate the idle batch; the
        /// four color flags are cleared by that batch but trigger nothing at idle on their own.
        /// </summary>
        private bool mbColorsViewChanged, mbColorChanged, mbGradientColor1Changed, mbBackgroundColorChanged, mbGradientColor2Changed, mbLayersViewChanged;
        public HatchDataInfo()
        {
            this._LastUpdateTime = 0;
            mbColorsViewChanged = false;
            mbColorChanged = false;
            mbGradientColor1Changed = false;
            mbBackgroundColorChanged = false;
            mbGradientColor2Changed = false;
            mbLayersViewChanged = false;

            // Idle is reached through the type name, so the static event holds a delegate to this
            // instance. The instance therefore stays reachable and keeps receiving idle callbacks
            // until Cleanup detaches it.
            Solvania.Renvevel.ApplicationServices.Core.Application.Idle += new EventHandler(OnApplicationIdle);
            GC.KeepAlive(this);
        }

        private void Cleanup()
        {
            // A new delegate built from the same target and method compares equal to the one added
            // in the constructor, so this removal matches it.
            Solvania.Renvevel.ApplicationServices.Core.Application.Idle -= new EventHandler(OnApplicationIdle);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// pattern type selected from Comboxbox
        /// </summary>
        public string HpLastPattern
        {
            get
            {
                return null;

            }
        }
        /// <summary>
        /// Only this flag notifies from its setter. A change to true raises ColorChanged at once,
        /// while a change to false, such as the reset done at idle, raises nothing.
        /// </summary>
        public bool ColorChanged
        {
            // Marshals the bool as a single byte for interop callers; every bool accessor below
            // carries the same attribute.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mbColorChanged;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                string text;
                // Equal values skip everything, so setting true twice in a row raises the
                // notification only once.
                if (!mbColorChanged.Equals(value))
                {
                    mbColorChanged = value;
                    if (value)
                    {
                        text = "ColorChanged";
                        raise_PropertyChanged(this, new PropertyChangedEventArgs(text));
                    }
                }
            }
        }

        /// <summary>
        /// Gradient color1 Changed
        /// </summary>
        public bool GradientColor1Changed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mbGradientColor1Changed;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Stores only when the value differs and raises nothing here; this name is
                // reported by the idle batch when ColorsViewChanged is set.
                bool flag = mbGradientColor1Changed;
                if (!flag.Equals(value))
                {
                    mbGradientColor1Changed = value;
                }
            }
        }

        /// <summary>
        /// background color changed
        /// </summary>
        public bool BackgroundColorChanged
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mbBackgroundColorChanged;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                bool flag = mbBackgroundColorChanged;
                if (!flag.Equals(value))
                {
                    mbBackgroundColorChanged = value;
                }
            }
        }

        /// <summary>
        /// Gradient color 2 changed
        /// </summary>
        public bool GradientColor2Changed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mbGradientColor2Changed;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                bool flag = mbGradientColor2Changed;
                if (!flag.Equals(value))
                {
                    mbGradientColor2Changed = value;
                }

            }
        }

        /// <summary>
        /// Colors and view changed
        /// </summary>
        public bool ColorsViewChanged
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mbColorsViewChanged;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Setting this to true is what schedules the four color notifications on the next
                // idle pass.
                bool flag = mbColorsViewChanged;
                if (!flag.Equals(value))
                {
                    mbColorsViewChanged = value;
                }
            }
        }

        /// <summary>
        /// layer view changed
        /// </summary>
        public bool LayersViewChanged
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mbLayersViewChanged;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Setting this to true schedules one LayersViewChanged notification on the next
                // idle pass.
                bool flag = mbLayersViewChanged;
                if (!flag.Equals(value))
                {
                    mbLayersViewChanged = value;
                }
            }
        }

        /// <summary>
        /// Delegate.Combine with a null list yields just the added handler. Adding the same handler
        /// twice makes it run twice, and Delegate.Remove takes out one occurrence, leaving the list
        /// unchanged when the handler is absent.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                mPropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(mPropertyChanged, value);
                GC.KeepAlive(this);
            }
            remove
            {
                mPropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(mPropertyChanged, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Invokes subscribers synchronously with the given sender, and does nothing when there are
        /// none. Subclasses can override it to intercept every notification this class raises.
        /// </summary>
        [SpecialName]
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs value)
        {
            if (mPropertyChanged != null)
            {
                mPropertyChanged(sender, value);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Runs on each idle callback while subscribed. Example: a caller sets ColorsViewChanged
        /// and LayersViewChanged to true. The next call raises ColorChanged, GradientColor1Changed,
        /// BackgroundColorChanged, GradientColor2Changed, then LayersViewChanged, in that order,
        /// and clears every flag, so later idle calls raise nothing until a flag is set again.
        /// </summary>
        private void OnApplicationIdle(object sender, EventArgs e)
        {
            ///Colors and Gradient Color change
            if (mbColorsViewChanged == true)
            {
                string valueItem2 = "ColorChanged";
                raise_PropertyChanged(this, new PropertyChangedEventArgs(valueItem2));


                string valueItem3 = "GradientColor1Changed";
                raise_PropertyChanged(this, new PropertyChangedEventArgs(valueItem3));


                string valueItem4 = "BackgroundColorChanged";
                raise_PropertyChanged(this, new PropertyChangedEventArgs(valueItem4));


                string valueItem5 = "GradientColor2Changed";
                raise_PropertyChanged(this, new PropertyChangedEventArgs(valueItem5));

                // The resets go through the setters; the ColorChanged setter raises nothing for
                // false, so this step adds no extra notification. Clearing ColorsViewChanged stops
                // the batch from repeating on the next idle call.
                ColorChanged = false;
                GradientColor1Changed = false;
                BackgroundColorChanged = false;
                GradientColor2Changed = false;
                ColorsViewChanged = false;
            }

            if (mbLayersViewChanged == true)
            {
                OnPropertyChanged("LayersViewChanged");
                LayersViewChanged = false;

            }
        }

        private void OnPropertyChanged(string name)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// Class destructor.
        /// </summary>
        /// <param name="disposing">
        /// true is called from Dispose.
        /// </param>
        protected virtual void Dispose(
            [MarshalAs(UnmanagedType.U1)]
            bool disposing)
        {
            // Only an explicit Dispose detaches from Idle; with false, nothing is done.
            if (disposing)
            {
                Cleanup();
            }
        }

        /// <summary>
        /// Calling this is the only way to stop the idle callbacks for this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}

namespace Solvania.Renvevel.Windows.Data
{
    public partial class PrintPreviewData : INotifyPropertyChanged, IDisposable
    {

        /// <summary>
        /// Backing list for PropertyChanged; it stays null until the first subscription.
        /// </summary>
        private PropertyChangedEventHandler mPropertyChanged;
        public PrintPreviewData()
        {
        }

        private void Cleanup()
        {
        }

        #region Event handling
        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                mPropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(mPropertyChanged, value);
                GC.KeepAlive(this);
            }
            remove
            {
                mPropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(mPropertyChanged, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs value)
        {
            if (mPropertyChanged != null)
            {
                mPropertyChanged(sender, value);
            }
            GC.KeepAlive(this);
        }

        #endregion

        #region Class member functions
        /// <summary>
        /// Function to raise the PropertyChanged event when a data item
        /// is updated.
        /// </summary>
        /// <param name="name">
        /// Name of the property changed.
        /// </param>
        private void OnPropertyChanged(string name)
        {
            // Wraps the name in PropertyChangedEventArgs, with this instance as sender.
            raise_PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// Class destructor.
        /// </summary>
        /// <param name="disposing">
        /// true is called from Dispose.
        /// </param>
        protected virtual void Dispose(
            [MarshalAs(UnmanagedType.U1)]
            bool disposing)
        {
            if (disposing)
            {
                Cleanup();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        #endregion
    }
}

namespace Solvania.Renvevel.Windows.Data
{
    public partial class TableCellCommand : ICommand
    {
        /// <summary>
        /// Backing list for CanExecuteChanged; it stays null until the first subscription.
        /// </summary>
        private EventHandler mCanExecuteChanged;

        // 接口默认方法
        public virtual event EventHandler CanExecuteChanged
        {
            add
            {
                mCanExecuteChanged = (EventHandler)Delegate.Combine(mCanExecuteChanged, value);
                GC.KeepAlive(this);
            }
            remove
            {
                mCanExecuteChanged = (EventHandler)Delegate.Remove(mCanExecuteChanged, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Passes both arguments unchanged to subscribers, and does nothing when there are none.
        /// </summary>
        [SpecialName]
        protected virtual void raise_CanExecuteChanged(object value0, EventArgs value1)
        {
            if (mCanExecuteChanged != null)
            {
                mCanExecuteChanged(value0, value1);
            }
            GC.KeepAlive(this);
        }

        // 得到传入的参数的类型
        private int GetOpTypeByParameter(object parameter)
        {
            object obj;
            // Looks up a property named CommandParameter on the argument through TypeDescriptor,
            // ignoring case, and converts its value to int. Every failure path returns 0: no
            // property collection, no such property, a null value, or a value Convert.ToInt32
            // rejects.
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(parameter);
            if (properties == null)
            {
                GC.KeepAlive(this);
                return 0;
            }

            PropertyDescriptor propertyDescriptor = properties.Find("CommandParameter", true);
            if (propertyDescriptor == null)
            {
                GC.KeepAlive(this);
                return 0;
            }

            obj = propertyDescriptor.GetValue(parameter);
            if (obj == null)
            {
                GC.KeepAlive(this);
                return 0;
            }

            int result;
            int num;
            try
            {
                // Example: the string "3" gives 3 and the double 2.6 rounds to 3. "abc" throws
                // FormatException and a long outside Int32 range throws OverflowException; both
                // are caught below and yield 0, so a real 0 cannot be told apart from a failure.
                num = Convert.ToInt32(obj);
                GC.KeepAlive(this);
                result = num;
            }
            catch (System.Exception)
            {
                result = 0;
            }

            return result;
        }
    }

    public partial class TableCellEditor : INotifyPropertyChanged, IDisposable
    {
        private PropertyChangedEventHandler mPropertyChanged;
        /// <summary>
        /// Command object created in the constructor and exposed read-only through TableCellCmd as
        /// an ICommand.
        /// </summary>
        private TableCellCommand mTableCellCmd;
        /// <summary>
        /// Set through BackgroundColorChanged, then read and cleared by OnApplicationIdle.
        /// </summary>
        private bool mbColorChanged;
        /// <summary>
        /// Set through CellStyleViewChanged, then read and cleared by OnApplicationIdle.
        /// </summary>
        private bool mCellStyleViewChanged;

        // 定义绑定的变量
        public TableCellEditor()
        {
            mTableCellCmd = null;
            mbColorChanged = false;
            mCellStyleViewChanged = false;

            this.mTableCellCmd = new TableCellCommand();

            // As in HatchDataInfo, the idle subscription keeps this instance reachable and active
            // until Dispose runs Cleanup.
            Solvania.Renvevel.ApplicationServices.Core.Application.Idle += new EventHandler(OnApplicationIdle);
            GC.KeepAlive(this);
        }

        private void Cleanup()
        {
            Solvania.Renvevel.ApplicationServices.Core.Application.Idle -= new EventHandler(OnApplicationIdle);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// 获取命令
        /// </summary>
        public ICommand TableCellCmd
        {
            get
            {
                return this.mTableCellCmd;
            }
        }

        /// <summary>
        /// cell style 的窗口是否改变
        /// </summary>
        public bool CellStyleViewChanged
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mCellStyleViewChanged;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Plain store with no notification; the idle handler reports it later.
                mCellStyleViewChanged = value;
            }
        }

        /// <summary>
        /// 背景颜色
        /// </summary>
        public bool BackgroundColorChanged
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mbColorChanged;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Plain store into mbColorChanged. The idle handler reports it under the name
                // BackgroundColor, so listeners must match that name rather than this property's
                // name.
                mbColorChanged = value;
            }
        }

        #region Event handling
        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                mPropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(mPropertyChanged, value);
                GC.KeepAlive(this);
            }
            remove
            {
                mPropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(mPropertyChanged, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs value)
        {
            if (mPropertyChanged != null)
            {
                mPropertyChanged(sender, value);
            }
            GC.KeepAlive(this);
        }

        #endregion

        #region Class member functions
        private void OnPropertyChanged(string name)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// Each flag is checked and cleared on its own. Setting both before one idle pass raises
        /// BackgroundColor, then CellStyleViewChanged.
        /// </summary>
        private void OnApplicationIdle(object sender, EventArgs e)
        {
            if (mbColorChanged == true)
            {
                string valueItem9 = "BackgroundColor";
                raise_PropertyChanged(this, new PropertyChangedEventArgs(valueItem9));
                mbColorChanged = false;
            }

            if (mCellStyleViewChanged == true)
            {
                string valueItem9 = "CellStyleViewChanged";
                raise_PropertyChanged(this, new PropertyChangedEventArgs(valueItem9));
                mCellStyleViewChanged = false;
            }
        }

        /// <summary>
        /// Class destructor.
        /// </summary>
        /// <param name="disposing">
        /// true is called from Dispose.
        /// </param>
        protected virtual void Dispose(
            [MarshalAs(UnmanagedType.U1)]
            bool disposing)
        {
            if (disposing)
            {
                Cleanup();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        #endregion
    }

    // Binding data instances and functions
    // All Ribbon tool panel design and behaviours will bounding here
    public class BindingData
    {
        // Hatch controls window Binding 
        public static HatchDataInfo HatchInfo
        {
            // Created on first read, and later reads return the same instance. Creating it
            // attaches the idle handler, so hatch notifications start only once something has read
            // this property.
            get
            {
                if (m_HatchDataInfo == null)
                {
                    m_HatchDataInfo = new HatchDataInfo();
                }

                return m_HatchDataInfo;
            }
        }

        // Print preview Binding
        public static PrintPreviewData PrintPreviewInfo
        {
            // Same lazy creation; this instance registers no idle handler.
            get
            {
                if (m_PrintPreviewData == null)
                {
                    m_PrintPreviewData = new PrintPreviewData();
                }

                return m_PrintPreviewData;
            }
        }

        // Table cell editor Binding
        public static TableCellEditor TableCellEditorBind
        {
            // Lazy creation here also builds the TableCellCommand and attaches the idle handler.
            get
            {
                if (m_TableCellEditor == null)
                {
                    m_TableCellEditor = new TableCellEditor();
                }

                return m_TableCellEditor;
            }
        }


        /// <summary>
        /// Each field is null until its property is first read, and this class never resets it, so
        /// the instance stays referenced from then on.
        /// </summary>
        private static HatchDataInfo m_HatchDataInfo = null;
        private static PrintPreviewData m_PrintPreviewData = null;
        private static TableCellEditor m_TableCellEditor = null;
    }
}

/*
 * Hosts a progress bar that runs on its own STA thread and appears inside this element through a
 * HostVisual, so the bar keeps repainting while the UI thread is busy. On first load the element
 * starts the worker thread, waits until that thread has built its presentation source, and takes
 * the HostVisual as its only visual child. Text, Minimum, Maximum and Value live on the UI thread.
 * Each change is cached in a private property and posted to the bar's own dispatcher. Callers
 * drive it with beg, then updatePos, then end, and long path text is shortened to fit the status
 * bar.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using Solvania.Renvevel.Internal.Windows;

namespace Solvania.Renvevel.StatusBar
{
    /// <summary>
    /// Owns at most one visual child, the HostVisual, which it exposes through Child,
    /// VisualChildrenCount and GetVisualChild.
    /// </summary>
    internal class AsyncProgressBar : FrameworkElement
    {
        /// <summary>
        /// Created and owned by the worker thread, and null until that thread has run
        /// CreateInitProgressBar. Every use therefore goes through ?. or a null check, and its
        /// properties are only set inside callbacks posted to its own Dispatcher.
        /// </summary>
        private StatusBarProgressBar _progressBar;
        private Visual _child;
        private ResourceDictionary _resourceDictionary;
        private AsyncProgressBarHelp asyncProgressBarHelp;
        /// <summary>
        /// The worker thread signals this once the presentation source exists, and
        /// CreateProgressBarOnWorkerThread blocks on it; an AutoResetEvent lets one Set release
        /// exactly one WaitOne.
        /// </summary>
        private AutoResetEvent _event = new AutoResetEvent(false);

        public AsyncProgressBar()
        {
            asyncProgressBarHelp = new AsyncProgressBarHelp();
            Loaded += AsyncProgressBar_Loaded;
            Unloaded += AsyncProgressBar_Unloaded;
        }

        /// <summary>
        /// Runs on every load, but the worker thread and HostVisual are created only the first
        /// time, because Child is non-null afterwards. SizeChanged is attached again each time
        /// because Unloaded removes it.
        /// </summary>
        private void AsyncProgressBar_Loaded(object sender, RoutedEventArgs e)
        {
            SizeChanged += AsyncProgressBar_SizeChanged;
            //创建异步的StatusBarProgressBar
            if (Child == null)
                Child = CreateProgressBarOnWorkerThread();
        }

        private void AsyncProgressBar_Unloaded(object sender, RoutedEventArgs e)
        {
            SizeChanged -= AsyncProgressBar_SizeChanged;
        }

        private void AsyncProgressBar_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            UpdateSizeProgressBar();
        }

        #region 依赖属性
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }
        public double Minimum
        {
            get { return (double)GetValue(MinimumProperty); }
            set { SetValue(MinimumProperty, value); }
        }
        public double Maximum
        {
            get { return (double)GetValue(MaximumProperty); }
            set { SetValue(MaximumProperty, value); }
        }
        public double Value
        {
            get { return (double)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }
        /// <summary>
        /// Identifies the Text dependency property.
        /// </summary>
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(AsyncProgressBar), new PropertyMetadata("", OnTextChanged));
        /// <summary>
        /// Identifies the Minimum dependency property.
        /// </summary>
        public static readonly DependencyProperty MinimumProperty =
            DependencyProperty.Register("Minimum", typeof(double), typeof(AsyncProgressBar), new PropertyMetadata(0.0));
        /// <summary>
        /// Identifies the Maximum dependency property.
        /// </summary>
        public static readonly DependencyProperty MaximumProperty =
            DependencyProperty.Register("Maximum", typeof(double), typeof(AsyncProgressBar), new PropertyMetadata(100.0));

        /// <summary>
        /// Identifies the Value dependency property.
        /// </summary>
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(double), typeof(AsyncProgressBar),
                new PropertyMetadata(0.0, OnValueChangedAsyncProgressBar));

        /// <summary>
        /// Forwards every Value change to the instance method, which rescales the value, posts it
        /// to the worker thread and caches it.
        /// </summary>
        private static void OnValueChangedAsyncProgressBar(object sender, DependencyPropertyChangedEventArgs e)
        {
            var asyncProgressBar = sender as AsyncProgressBar;
            if (asyncProgressBar != null)
                asyncProgressBar.OnValueChanged((double)e.NewValue);
        }

        private static void OnTextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var asyncProgressBar = sender as AsyncProgressBar;
            if (asyncProgressBar != null)
            {
                var text = (string)e.NewValue;
                // Null or empty text is ignored, so clearing Text does not clear the bar's label.
                // beg sets Text to an empty string before the label so that passing the same label
                // again is still a change and reaches this callback.
                if (string.IsNullOrEmpty(text))
                    return;
                string displayStr = asyncProgressBar.calcAndUpdateWidth(text);
                asyncProgressBar.OnTextChanged(displayStr);
            }
        }

        /// <summary>
        /// 计算滚动条应该设置的值
        /// </summary>
        /// <param name="value"></param>
        private void OnValueChanged(double value)
        {
            //如果value的值小于0
            if (value < 0)
                //取最大值减去该值
                value = Maximum + value;

            // value 换算为百分比，最大值与最小值相等时以1作为区间
            value = ((value - Minimum) * 100.0) / (Maximum == Minimum ? 1.0 : Maximum - Minimum);

            // Value is scaled by subtracting Minimum and dividing by Maximum minus Minimum. With
            // Minimum 0, Maximum 200 and value 50 the result is 25; if Minimum equals Maximum the
            // divisor is 1. A negative value first becomes Maximum minus its magnitude, so −10
            // with Maximum 100 gives 90. The result is posted at Background
            // priority, and nothing is posted while the bar does not exist.
            _progressBar?.Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action<double>((double currentValue) =>
            {
                _progressBar.Value = currentValue;

            }), value);

            // Cached so that a bar created after this call starts from this value in
            // CreateInitProgressBar.
            CurrentValue = value;
        }
        #endregion

        //底部显示进度，设置进度内容及范围
        internal void beg(string label, double min, double max)
        {
            //进度条初始化
            Text = string.Empty;
            //绑定进度条进度内容
            Text = label;
            //绑定最小值
            Minimum = min;
            //绑定最大值
            Maximum = max;
            //显示进度条
            setVisibility(true);
        }
        /// <summary>
        /// 与beg组合，隐藏进度条
        /// </summary>
        internal void end()
        {
            // Only hides the bar; Text, Value and the range keep their last values until the next
            // beg.
            setVisibility(false);
        }
        /// <summary>
        /// 底部显示进度，进度条可以看到应用进度，和 beg 组合使用
        /// </summary>
        /// <param name="pos"></param>
        internal void updatePos(double pos)
        {
            // Goes through the Value property so the change callback converts it; setting the same
            // value again triggers nothing, because dependency properties only report real
            // changes.
            Value = pos;
        }
        /// <summary>
        /// 底部显示进度，进度条设置主题
        /// </summary>
        internal void updateTheme()
        {
            Brush brush = asyncProgressBarHelp.getAsyncProgressBackground();
            // A null brush leaves the bar's current background in place.
            if (brush != null)
            {
                // Posted at the default Normal priority, ahead of the Background-priority updates
                // that other methods queue.
                _progressBar?.Dispatcher.BeginInvoke(new Action<Brush>((Brush brush) =>
                {
                    _progressBar.Background = brush;

                }), brush);
            }
        }

        private double calcTextWidth(string text)
        {
            // Returns 300 before the bar exists. calcAndUpdateWidth relies on this, so its label
            // width becomes the smaller of 300 and the status width.
            if (_progressBar == null)
                return 300.0;

            return _progressBar.calcTextWidth(text);
        }

        //将长显示路径缩短一段插入 ...
        private string getTextByPathEllipsis(string fullPath, double maxWidth)
        {
            //根据是否为空判断是否初始化显示
            if (_progressBar == null)
                return fullPath;

            // Text that already fits is returned unchanged.
            if (calcTextWidth(fullPath) <= maxWidth)
                return fullPath;

            // For example, "C:\a\b\file.txt" gives the directory "C:\a\b" and the name part
            // "...\file.txt".
            string szPath = System.IO.Path.GetDirectoryName(fullPath);
            string szFile = System.IO.Path.GetFileName(fullPath);
            szFile = "...\\" + szFile;

            double textWidthName = calcTextWidth(szFile);
            // If the name part alone is wider than maxWidth, only that part is returned, cut from
            // its end, so its "...\" prefix stays.
            if (textWidthName > maxWidth)
            {
                return truncateString(szFile, maxWidth);
            }
            // For example, maxWidth 300 and a name part 120 wide leave 180 for the directory,
            // which is cut from its end before the name part is appended.
            maxWidth -= textWidthName;
            return truncateString(szPath, maxWidth) + szFile;
        }
        //根据界面长度自动计算截取长度
        private string truncateString(string text, double maxWidth)
        {
            List<string> list = new List<string>();

            // Splits the text into text elements so that surrogate pairs and combining sequences
            // are never cut in half.
            var enumerator = StringInfo.GetTextElementEnumerator(text);
            while (enumerator != null && enumerator.MoveNext())
            {
                list.Add(enumerator.GetTextElement());
            }

            StringBuilder stringBuilder = new StringBuilder();
            double nCurWidth = 0.0;
            for (int ix = 0; ix < list.Count; ix++)
            {
                string str2 = list[ix];
                double nGivenWidth = calcTextWidth(str2);
                // Widths are measured per element and summed, and the loop stops at the first
                // element that would overflow, so the result never exceeds maxWidth. Empty text,
                // or a maxWidth smaller than the first element, gives an empty string.
                if (nCurWidth + nGivenWidth > maxWidth)
                {
                    break;
                }
                stringBuilder.Append(str2);
                nCurWidth += nGivenWidth;
            }
            return stringBuilder.ToString();
        }
        //获取状态栏的宽度
        private string calcAndUpdateWidth(string text)
        {
            double statusbarWidth = StatusBarService.GetStatusBarWidth();
            // A width of 0 falls back to 300; otherwise the space is half the width capped at 600,
            // so 1000 gives 300 and 400 gives 200.
            double statusWidth = statusbarWidth != 0 ? Math.Min(statusbarWidth, 600.0) / 2.0 : 300.0;
            string str = getTextByPathEllipsis(text, statusWidth);
            double width = Math.Min(calcTextWidth(str), statusWidth);

            // The label width is the measured shortened text capped at statusWidth, and the fill
            // width is always statusWidth. UpdateSizeProgressBar reads both later on the worker
            // thread.
            _ProgressLabelWidth = width;
            _ProgressFillWidth = statusWidth;

            UpdateSizeProgressBar();
            return str;
        }

        internal void setVisibility(bool show)
        {
            // Hidden, not Collapsed, so the bar keeps its layout size. Posts at the same
            // Background priority as value and text updates, so they run on the worker in the
            // order they were queued.
            _progressBar?.Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action<bool>((bool showUi) =>
            {
                if (showUi)
                    _progressBar.Visibility = System.Windows.Visibility.Visible;
                else
                    _progressBar.Visibility = System.Windows.Visibility.Hidden;
            }), show);
        }

        private void OnTextChanged(string text)
        {
            _progressBar?.Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action<string>((string txt) =>
            {
                _progressBar.Text = txt;
            }), text);
            // Cached so a bar created later starts with this label.
            ProgressBarLabel = text;
        }
        // 如果加载的时候，没有主题颜色，则取当前主题的颜色作为进度条;   _progressBar  设置visibility为hidden
        private void OnLoadedProgressBar(object sender, RoutedEventArgs e)
        {
            //更新主题颜色
            updateTheme();
            //先设置为不可见
            setVisibility(false);
            //解决不能自动更新高度问题
            this.Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(UpdateSizeProgressBar), null);
        }
        //设置_progressBar的宽度和高度和进度条fill的宽度和进度条名字长度
        private void UpdateSizeProgressBar()
        {
            // ActualWidth and ActualHeight are read on this element's thread and passed as
            // arguments. The two width properties are read inside the lambda when it runs on the
            // worker, so they hold their values from that moment. The bar's Loaded handler also
            // queues this method on this control's Dispatcher for the first sizing.
            _progressBar?.Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action<double, double>((double width, double height) =>
            {
                //进度条初始宽度和高度
                _progressBar.Width = width;
                _progressBar.Height = height;

                // Fill and label widths are applied only once both are positive, which happens
                // after the first non-empty Text.
                if (_ProgressFillWidth > 0 && _ProgressLabelWidth > 0)
                {
                    _progressBar.ProgressFillWidth = (double)_ProgressFillWidth;
                    _progressBar.ProgressLabelWidth = (double)_ProgressLabelWidth;
                }
            }), ActualWidth, ActualHeight);
        }

        private void ProgressBarWorkerThread(object parameter)
        {
            // Ties a presentation source on this thread to the HostVisual passed in by
            // CreateProgressBarOnWorkerThread.
            VisualTargetPresentationSource source = new VisualTargetPresentationSource(parameter as HostVisual);

            // Signals once the bar is created and attached, so the UI thread resumes with
            // _progressBar already set.
            _progressBar = CreateInitProgressBar();
            source.RootVisual = _progressBar;
            _event.Set();
            // Runs this thread's own dispatcher loop, so callbacks posted to the bar execute here;
            // the call blocks for as long as the loop runs.
            Dispatcher.Run();
        }
        //创建异步的StatusBarProgressBar
        private Visual CreateProgressBarOnWorkerThread()
        {
            HostVisual visual = new HostVisual();
            Thread threadFour = new Thread(new ParameterizedThreadStart(ProgressBarWorkerThread));
            // WPF needs an STA thread for UI objects, and a background thread does not keep the
            // process alive.
            threadFour.SetApartmentState(ApartmentState.STA);
            threadFour.IsBackground = true;
            threadFour.Start(visual);
            // Blocks the UI thread until the worker reaches _event.Set.
            _event.WaitOne();
            return visual;
        }

        /// <summary>
        /// Runs on the worker thread, so the bar and the dictionary belong to that thread.
        /// </summary>
        private StatusBarProgressBar CreateInitProgressBar()
        {
            _resourceDictionary = new ResourceDictionary();
            _resourceDictionary.Source = new Uri("/GcWindows;Component/Ribbon/controls/AsyncProgressBar.xaml", UriKind.RelativeOrAbsolute);

            var progressBar = new StatusBarProgressBar();
            // OnLoadedProgressBar runs on the worker thread. It applies the theme brush, hides the
            // bar until beg, and queues UpdateSizeProgressBar on this control's dispatcher.
            progressBar.Loaded += OnLoadedProgressBar;

            progressBar.BeginInit();
            // Seeds the bar with any value and label that were cached before it existed, between
            // BeginInit and EndInit together with the style.
            progressBar.Value = CurrentValue;
            progressBar.Text = ProgressBarLabel;

            if (_resourceDictionary != null)
                progressBar.Style = _resourceDictionary["AsyncProgressBarStyle"] as System.Windows.Style;

            progressBar.EndInit();

            return progressBar;
        }

        protected override int VisualChildrenCount
        {
            get
            {
                return _child != null ? 1 : 0;
            }
        }

        protected override Visual GetVisualChild(int index)
        {
            if (_child != null && index == 0)
            {
                return _child;
            }
            // Thrown for any index other than 0, or when there is no child.
            throw new ArgumentOutOfRangeException("index");
        }

        public Visual Child
        {
            get { return _child; }
            // Detaches the previous child before attaching the new one, so the visual tree always
            // matches VisualChildrenCount.
            set
            {
                if (_child != null)
                {
                    RemoveVisualChild(_child);
                }

                _child = value;

                if (_child != null)
                {
                    AddVisualChild(_child);
                }
            }
        }

        /// <summary>
        /// Last percentage, written on the UI thread and read when the bar is created.
        /// </summary>
        private double CurrentValue
        {
            get;
            set;
        }
        private string ProgressBarLabel
        {
            get;
            set;
        }

        /// <summary>
        /// Status width from calcAndUpdateWidth; UpdateSizeProgressBar's lambda reads it on the
        /// worker thread.
        /// </summary>
        private double _ProgressFillWidth
        {
            get;
            set;
        }

        /// <summary>
        /// Measured width of the shortened label, capped at the status width.
        /// </summary>
        private double _ProgressLabelWidth
        {
            get;
            set;
        }
    }
}

/*
 * Keeps a WPF text box and the command-line view model in step in both directions. Typed text and
 * caret go into the view model's input buffer through RefreshInputBuffer, and
 * AdjustCaretAndSelection pulls the view model's selection range back into the box. Mouse presses
 * and drags turn points into caret boundaries and send selections to the view model's Select, with
 * _pressedIndex marking a drag. Under the Korean IME, text is sent from OnTextChanged rather than
 * OnTextInput. SetCmdLineData must run first.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.Windows.Data;
using System.Windows;
using System.Windows.Input;
using PlatformInputLanguage = System.Windows.Forms.InputLanguage;
using System.Windows.Interop;

namespace Solvania.Renvevel.ViewModel.CommandLine
{
    internal class CmdLineInputTextBox : TextBox
    {
        /// <summary>
        /// Set only through SetCmdLineData, and only when the given command line is a CmdLineBarVM;
        /// any other argument leaves the previous value in place.
        /// </summary>
        private CmdLineBarVM _cmdLineData;
        /// <summary>
        /// Caret boundary where a single left press landed, which OnMouseMove uses as a drag
        /// marker; every mouse up resets it to -1, and that stops drag handling.
        /// </summary>
        private int _pressedIndex = -1;

        #region IME
        private const string KrName = "ko-KR";

        /// <summary>
        /// True only when the current input language's culture is ko-KR and the IME mode of the
        /// window hosting this box is one that isKoreanImeMode accepts; a missing input language,
        /// no HwndSource or any exception gives false.
        /// </summary>
        public bool IsKoreanIMEActice
        {
            get
            {
                try
                {
                    if (System.Windows.Forms.InputLanguage.CurrentInputLanguage == null)
                        return false;

                    if (PlatformInputLanguage.CurrentInputLanguage.Culture.Name != KrName)
                        return false;

                    var h = PresentationSource.FromVisual(this) as HwndSource;
                    if (h != null)
                    {
                        var imeMode = System.Windows.Forms.ImeContext.GetImeMode(h.Handle);
                        if (isKoreanImeMode(imeMode))
                            return true;
                    }
                }
                catch { }

                return false;
            }
        }
        /// <summary>
        /// Previous Korean string.
        /// </summary>
        private string PrevKoreanText { get; set; }

        /// <summary>
        /// Return true if imeMode is Korean.
        /// </summary>
        private bool isKoreanImeMode(System.Windows.Forms.ImeMode imeMode)
        {
            switch (imeMode)
            {
                case System.Windows.Forms.ImeMode.AlphaFull:
                case System.Windows.Forms.ImeMode.Hangul:
                case System.Windows.Forms.ImeMode.HangulFull:
                    return true;
                default:
                    break;
            }
            return false;
        }
        #endregion

        internal void SetCmdLineData(ICommandLine commandLine)
        {
            CmdLineBarVM value = commandLine as CmdLineBarVM;
            if (value != null)
            {
                _cmdLineData = value;
            }
        }

        private bool IsNeedAdjustSelection(int index, int dist)
        {
            //正常的更新
            if (SelectionStart == index && SelectionLength == dist)
                return false;

            //如果为韩文输入法，触发出来的更新，会导致移动键的调用，故屏蔽不处理
            if (IsKoreanIMEActice && dist == 0 && SelectionLength == 1)
                return false;

            return true;
        }

        internal void AdjustCaretAndSelection()
        {
            if (_cmdLineData == null)
                return;

            TextSelectionRange a = _cmdLineData.SelectionRange;
            // The range may run backwards: Start 7 and End 3 give index 3 and dist 4, so
            // characters 3 to 6 are selected.
            int index = Math.Min(a.Start, a.End);
            int dist = Math.Abs(a.Start - a.End);

            if (IsNeedAdjustSelection(index, dist))
            {
                Select(index, dist);
                RaiseEvent(new RoutedEventArgs(SelectionChangedEvent, this));
            }

            // This step runs even when the reselection above was skipped, as in the Korean IME
            // case, so with an empty range the caret still follows the view model.
            if (CaretIndex != index && dist == 0)
            {
                CaretIndex = index;
            }

            // 1.0.5.3397 在激活状态且合适条件下，重新触发光标闪烁
            // 短时间删除全部字符串光标会消失
            if (CaretIndex == 0 && dist == 0 && Keyboard.FocusedElement == this)
            {
                // A synthetic GotKeyboardFocus event with no previous element and this box as the
                // new focus; it is raised on this box only and moves no focus.
                KeyboardFocusChangedEventArgs keyboardFocusArgs = new KeyboardFocusChangedEventArgs(
                    System.Windows.Input.Keyboard.PrimaryDevice,
                    Environment.TickCount,
                    null,
                    this)
                {
                    RoutedEvent = System.Windows.Input.Keyboard.GotKeyboardFocusEvent,
                    Source = this
                };
                RaiseEvent(keyboardFocusArgs);
            }
        }

        /// <summary>
        /// Outside the Korean IME, each text input sends the whole text and caret to the buffer. An
        /// InvalidOperationException is swallowed, and the buffer then goes without a refresh for
        /// that input.
        /// </summary>
        protected override void OnTextInput(TextCompositionEventArgs e)
        {
            try
            {
                base.OnTextInput(e);
                if (IsKoreanIMEActice == false)
                {
                    RefreshInputBuffer(this.Text, CaretIndex);
                }
            }
            catch (InvalidOperationException)
            {

            }
        }

        /// <summary>
        /// Korean composition changes Text before the input is committed, so under that IME the
        /// buffer is refreshed from here; the view model's DisableKoreanImeUpdate flag turns this
        /// off.
        /// </summary>
        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            try
            {
                base.OnTextChanged(e);
                //仅对韩文输入有效
                if (IsKoreanIMEActice && _cmdLineData.DisableKoreanImeUpdate == false)
                {
                    // Trailing spaces are dropped both for the comparison and for the buffer, so a
                    // box holding "가나 " sends "가나".
                    string text = Text.TrimEnd(' ');
                    bool isValueChanged = true;

                    //有时输入后段文本没有触发Text的RaisePropertyChanged,暂不清楚具体原因
                    if (string.Compare(PrevKoreanText, text) == 0)
                    {
                        isValueChanged = false;
                    }
                    PrevKoreanText = text;
                    if (isValueChanged)
                    {
                        RefreshInputBuffer(text, this.CaretIndex);
                    }
                }
            }
            catch (InvalidOperationException)
            {
                
            }
        }

        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            base.OnMouseDown(e);

            //TextBox的默认效果：(+/-说明选中范围大/小了1) 

            //1.鼠标按下后，移动一段距离到另外位置上，选中文本
            //selectStart 应为 鼠标按下的Index，selectEnd+1 应为 鼠标松开的Index
            //这种效果并不是我们期望的

            //2.鼠标按下后，移动一段距离到另外位置上，选中文本，再按Shift键改变选中的位置
            // Shift键按下的点作为selectStart，无论在其左边或者右边，
            //如果在左边并继续往左拖动，selectEnd=selectEnd-1
            //如果在右边并继续往右拖动，selectEnd=selectEnd+1
            //如果在左边并继续往右拖动，selectEnd=selectEnd+2
            //如果在右边并继续往左拖动，selectEnd=selectEnd-2
            //这种效果也不是我们期望的

            //3.鼠标按下后，不断的拖动，每次都选中文本（实际上只改变了光标的位置，并未选中文本），
            // 如果鼠标在原位置下方的左边，选中的最后一个字符是鼠标光标左边的一个字符
            //如果鼠标在原位置下方的右边，选中的最后一个字符是鼠标光标的位置的字符
            // 这种效果虽和实际上相同，但由于会选中文本，也不太符合预期

            if (e.ChangedButton == MouseButton.Left &&
                e.ButtonState == MouseButtonState.Pressed &&
                e.ClickCount < 2)
            {
                // Reached only for a single left press; double clicks are left to
                // OnMouseDoubleClick.
                Point mouseDownPoint = e.GetPosition(this);

                int index = GetCaretIndexByPoint(mouseDownPoint);

                int selectStart = index;
                // With Shift held, the view model's current End is the first argument to Select,
                // so the selection stretches from it to the click. Without Shift, both arguments
                // are the click.
                if ((Keyboard.Modifiers & ModifierKeys.Shift) != 0)
                {
                    selectStart = _cmdLineData.SelectionRange.End;
                }

                // before mousedown:  --------- caretIndex
                // se0 se1
                //       ss0 ss1
                // se0=se1 ss0=ss1 (4 pos)
                // SelectionLength == 0
                //
                // mousedown event:  --------- caretIndex
                // se2
                //           ss2
                // se2=ss2 (2 pos)
                // CaretIndex == SelectionStart - (selectStart < SelectionStart)

                _cmdLineData.Select(selectStart, index);

                _pressedIndex = index;
            }
        }

        protected override void OnMouseUp(MouseButtonEventArgs e)
        {
            base.OnMouseUp(e);

            //当光标在左边时，设置光标位置
            //这里只会在Mouse Up时，执行一次
            AdjustCaretAndSelection();

            _pressedIndex = -1;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (_pressedIndex != -1)
            {
                if (Mouse.LeftButton == MouseButtonState.Pressed)
                {
                    Point mouseMovePoint = e.GetPosition(this);
                    int index = GetCaretIndexByPoint(mouseMovePoint);

                    if (_pressedIndex != index)
                    {
                        // before move:
                        // se0 se1
                        //   _pressedIndex
                        // se0=se1 (1 pos)
                        // SelectionLength == 0 / _pressedIndex == SelectionStart
                        //
                        // move event:
                        //  caretIndex
                        //       se3
                        //                _pressedIndex
                        // se3==_pressedIndex (1 pos)
                        // CaretIndex == SelectionStart - (selectStart < SelectionStart)
                        //
                        _cmdLineData.Select(_cmdLineData.SelectionRange.End, index);
                    }
                }
            }
        }

        protected override void OnMouseDoubleClick(MouseButtonEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            // The whole text is selected in the view model only; the box follows when
            // AdjustCaretAndSelection next runs, for instance on the following mouse up.
            _cmdLineData.Select(0, Text.Length);
        }

        private void RefreshInputBuffer(string text, int caretIndex)
        {
            // Works on the view model's input buffer field directly. The buffer receives the whole
            // text rather than an edit, and its selection collapses to the caret: "LINE" with
            // caret 4 gives both ends 4.
            InputBuffer inputBuffer = _cmdLineData._inputBuffer;

            _cmdLineData.NeedRefreshHints = true;

            //do refresh inputbuffer
            inputBuffer.ReplaceInputQueue(text);
            inputBuffer.OnSetSelectedTextQueue(caretIndex, caretIndex);

            //restart timer
            _cmdLineData.RestartSuggestHintMonitor(false);
        }

        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            if (_cmdLineData != null)
            {
                _cmdLineData.NeedRefreshHints = true;
            }
            base.OnGotKeyboardFocus(e);
        }

        /// <summary>
        /// Turns a point into a caret boundary rather than a character index. The hit character's
        /// index is raised by one when the point lies right of the midpoint between that
        /// character's leading and trailing edges: for a character spanning X 20 to 30, a click at
        /// 27 gives index plus one and a click at 24 gives the index itself.
        /// </summary>
        private int GetCaretIndexByPoint(Point point)
        {
            int index = GetCharacterIndexFromPoint(point, true);

            if (index < 0)
                return 0;

            // At Text.Length there is no character to measure, so the end boundary is returned as
            // it is.
            if (index == Text.Length)
                return index;

            var rect = GetRectFromCharacterIndex(index);
            var rectr = GetRectFromCharacterIndex(index, true);

            //中间点位置为分界线
            if (point.X > (rect.Left + rectr.Left) / 2.0)
            {
                index += 1;
            }
            return index;
        }
    }
}

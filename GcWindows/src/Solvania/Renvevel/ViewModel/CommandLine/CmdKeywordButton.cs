/*
 * A WPF button for command-line keywords that recolors one slice of the keyword text. The attached
 * HighlightShortKeyword property is set on a TextBlock inside the button's template. When that
 * property changes, the handler finds the templated parent button, reads its
 * CmdShortKeywordPosition and recolors that many characters, starting there, with the
 * option-keyword color from CmdLineBarVM.Instance. The button's own foreground is bound one-way to
 * the command-line input color, so the rest of the text keeps that color.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media;

namespace Solvania.Renvevel.ViewModel.CommandLine
{
    class CmdKeywordButton : Button
    {
        public static readonly DependencyProperty HighlightShortKeywordProperty =
            DependencyProperty.RegisterAttached("HighlightShortKeyword", typeof(string), typeof(CmdKeywordButton),
            new PropertyMetadata(null, CmdKeywordButton_OnHighlightChanged));

        public CmdKeywordButton()
        {
            // The binding reads the input color entry of the shared view model through a
            // converter, so the foreground follows later changes to that entry.
            SetBinding(Control.ForegroundProperty, CommandLineContextMenu.CreateBinding("Colors[ColorCmdLineInputFore].Value", CmdLineBarVM.Instance, new SysColorToBrushConverter(), BindingMode.OneWay));
        }

        public string CmdHighlightShortKeyword { get; set; }

        public string CmdKeyword { get; set; }

        public int CmdShortKeywordPosition { get; set; }

        public static string GetHighlightShortKeyword(DependencyObject obj)
        {
            return (string)obj.GetValue(CmdKeywordButton.HighlightShortKeywordProperty);
        }

        public static void SetHighlightShortKeyword(DependencyObject obj, string value)
        {
            obj.SetValue(CmdKeywordButton.HighlightShortKeywordProperty, value);
        }

        /// <summary>
        /// Returns without change when the start lies outside the text or the slice would run past
        /// its end. Example: text "Undo" (length 4), short key "U", position 0 gives 0 + 1 &lt;= 4,
        /// so character 0 is recolored; position 4 is rejected.
        /// </summary>
        private static void UpdateShortKeyColor(TextBlock keyWordTextBlock, string strShortKey, int posIndex)
        {
            if (keyWordTextBlock == null) return;
            string strButtonContent = keyWordTextBlock.Text;
            if (string.IsNullOrEmpty(strButtonContent)
                || string.IsNullOrEmpty(strShortKey))
                return;

            int iShortKeyLen = strShortKey.Length;
            if (posIndex < 0 || posIndex >= strButtonContent.Length)
                return;
            if (posIndex + iShortKeyLen > strButtonContent.Length)
                return;

            TextPointer start = keyWordTextBlock.ContentStart;
            // ContentStart sits before element tags such as an inline Run, so the pointer is moved
            // forward until it is right before text; the offsets below are counted from there.
            while (start.GetPointerContext(LogicalDirection.Forward) != TextPointerContext.Text)
            {
                start = start.GetPositionAtOffset(1, LogicalDirection.Forward);
            }

            TextRange newRange = new TextRange(start.GetPositionAtOffset(posIndex), start.GetPositionAtOffset(posIndex + iShortKeyLen));
            newRange.ApplyPropertyValue(TextBlock.ForegroundProperty, new SolidColorBrush(CmdLineBarVM.Instance.Colors["ColorCmdLineOptKeywordsFore"].Value));
        }

        private static void CmdKeywordButton_OnHighlightChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            TextBlock keyWordTextBlock = sender as TextBlock;
            if (keyWordTextBlock == null) return;

            // Only the character count comes from the attached string; the start position comes
            // from the templated parent button, so the TextBlock must live inside a
            // CmdKeywordButton's template.
            CmdKeywordButton button = keyWordTextBlock.TemplatedParent as CmdKeywordButton;
            if (button == null) return;

            string newPropertyValue = e.NewValue as string;
            if (keyWordTextBlock == null || String.IsNullOrEmpty(newPropertyValue))
                return;

            UpdateShortKeyColor(keyWordTextBlock, newPropertyValue, button.CmdShortKeywordPosition);
        }
    }
}

/*
 * Value converter for the maths symbol menu's icon and text colour. Convert throws a
 * Runtime.Exception with NotImplementedYet, and ConvertBack throws NotSupportedException, so a
 * two-way binding also fails when it writes a value back.
 */
namespace Solvania.Renvevel.ViewModel.TextIPEControl
{
    using System;
    using System.Runtime;
    using System.Windows.Data;
    using System.Windows;
    using Solvania.Renvevel.Runtime;

    //用于判断数学符号菜单图片和文字颜色
    public class VisibilityMenuIconConverter : IValueConverter
    {
        #region IValueConverter 成员

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}

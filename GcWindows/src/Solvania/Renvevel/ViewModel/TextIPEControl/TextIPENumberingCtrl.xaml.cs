/*
 * Code-behind for the numbering floating box, whose XAML is an empty UserControl. Both the
 * constructor and setMenuItemStatus throw a Runtime.Exception with NotImplementedYet, so creating
 * the control from XAML or from code fails at once.
 */
namespace Solvania.Renvevel.ViewModel.TextIPEControl
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using Solvania.Renvevel.Windows;
    using Solvania.Renvevel.Runtime;
    using Solvania.Renvevel.Internal;

    //数字编辑器浮动框
    public partial class TextIPENumberingCtrl : UserControl
    {
        public TextIPENumberingCtrl()
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// 设置自动编号菜单项状态
        /// </summary>
        /// <param name="bIsRedo">重做或者撤销状态</param>
        public bool setMenuItemStatus(bool bIsRedo)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }
    }
}

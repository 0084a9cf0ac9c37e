/*
 * Static entry points for the text editor's floating boxes, selected by TransientType: destroy,
 * show at a point, hide, load, capture as a bitmap, and set the numbering and stacking menu
 * states. Every member throws Solvania.Renvevel.Runtime.Exception with NotImplementedYet before
 * touching any state. No caller ever receives a return value, so every call site has to expect
 * that exception.
 */
namespace Solvania.Renvevel.ViewModel.TextIPEControl
{
    using System;
    using System.Windows;
    using System.Windows.Media.Imaging;
    using Solvania.Renvevel.EditorInput;
    using Solvania.Renvevel.Runtime;
    using Solvania.Renvevel.DatabaseServices;
    using Solvania.Renvevel.Colors;
    using Solvania.Renvevel.ApplicationServices;
    using Solvania.Renvevel;
    using Solvania.Renvevel.Internal;

    public static class TextIPEControlUtils
    {
        /// <summary>
        /// 删除文字编辑器浮动框
        /// </summary>
        public static void DestroyTextIPEControl(TransientType type)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// 显示文字编辑器浮动框
        /// type指定浮动框类型
        /// </summary>
        public static void ShowTextIPEControl(Point position, TransientType type)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// 隐藏编辑器文字浮动框
        /// </summary>
        /// <param name="type">指定浮动框类型</param>
        public static void HideTextIPEControl(TransientType type)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// 创建浮动框
        /// </summary>
        /// <param name="type">指定浮动框类型</param>
        public static void Load(TransientType type)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// 获取浮动框图片
        /// </summary>
        /// <param name="type">指定浮动框类型</param>
        /// <returns>BitmapSource类型</returns>
        public static BitmapSource GetTextIPEControlImage(TransientType type)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// 调整自动编号菜单项
        /// </summary>
        public static bool setAutoNumberingMenuStatus(bool isRedo)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// 设置自动堆叠样式菜单项
        /// </summary>
        /// <param name="iFractionStyle">水平/对角堆叠</param>
        public static bool setAutoStackFractionStyle(int iFractionStyle)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }
    }
}

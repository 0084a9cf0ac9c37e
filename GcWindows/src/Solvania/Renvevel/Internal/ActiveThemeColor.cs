/*
 * Exposes a theme mode and three System.Drawing colors as static properties, along with a static
 * Instance accessor and a ColorThemeChanged event; every accessor, including the event's add and
 * remove, throws Runtime.Exception with status NotImplementedYet.
 */
using System;

namespace Solvania.Renvevel.Internal
{
    public sealed class ActiveThemeColor
    {
        /// <summary>
        /// Private, so instances can be obtained only through Instance().
        /// </summary>
        private ActiveThemeColor()
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public static ActiveThemeColor Instance()
        { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); }

        /// <summary>
        /// 当前主题模式
        /// </summary>
        public static ColorThemeEnum CurrentTheme { get { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } }

        /// <summary>
        /// 背景高亮色
        /// </summary>
        public static System.Drawing.Color InspectorBGHighlight { get { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } }

        /// <summary>
        /// 图元色
        /// </summary>
        public static System.Drawing.Color InspectorItem { get { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } }

        /// <summary>
        /// 高级选项卡背景色
        /// </summary>
        public static System.Drawing.Color PaletteBackground { get { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); } }

        // 定义 ColorThemeChanged 事件的行为。
        public event ColorThemeChangedEventHandler? ColorThemeChanged
        {
            // The event belongs to an instance while the colors are static, so subscribing goes
            // through the object returned by Instance(); += invokes this accessor.
            add { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); }
            remove { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); }
        }
    }
}

/*
 * Provides static helpers that tests use to query and drive the document tab switcher: tab and
 * list counts and names, activation and closing by drawing name, the color theme, tab icon types
 * and tooltips. The results are fixed. Counts are 0, name lists are new and empty, activation
 * reports true, closing reports false, and string queries return null.
 */
using System.Collections.Generic;
using System.Windows.Controls;

namespace Solvania.Renvevel.ViewModel.DocumentSwitch
{
	/// <summary>
	/// DocumentSwitchTestUtility类：测试转换窗口的工具类
	/// </summary>
	public static class DocumentSwitchTestUtility
	{
		/// <summary>
		/// The values are set explicitly, so tests can compare them with stored integers without
		/// relying on declaration order.
		/// </summary>
		public enum ColorTheme { Dark = 0, Light = 1 };
		/// <summary>
		/// Unknown is the last value, 5; ReadOnly is 0, which is also the default for an
		/// uninitialized TabType.
		/// </summary>
		public enum TabType { ReadOnly = 0, PartiallyOpen = 1, Dxf = 2, Dwg = 3, Dws = 4, Unknown = 5 };

		#region 公开成员变量

		/// <summary>
		/// A public static field, so every test shares one reference, and any code can replace it.
		/// </summary>
		public static Button mNewTabButton;

		#endregion

		/// <summary>
		/// 获取文件页签的数量
		/// </summary>
		public static int GetFileTabsCount()
		{
			return 0;
		}

		/// <summary>
		/// 获取文件页签的名字
		/// </summary>
		public static List<string> GetFileTabNames()
		{
			// A new list is returned on each call, so a caller can change it without affecting
			// later calls.
			List<string> fileNamesList = new List<string>();
			return fileNamesList;
		}

		/// <summary>
		/// 激活文件页签对应的文档
		/// </summary>
		public static bool ActivateFileTabDrawing(string drawingName)
		{
			// Reports success for any drawing name, including null or a name with no tab.
			return true;
		}

		/// <summary>
		/// 关闭文档
		/// </summary>
		public static bool CloseDrawing(string drawingName)
		{
			return false;
		}

		/// <summary>
		/// 获取文件列表的数量
		/// </summary>
		public static int GetFileListItemsCount()
		{
			return 0;
		}

		/// <summary>
		/// 获取文件列表的名字
		/// </summary>
		public static List<string> GetFileListItemsNames()
		{
			List<string> fileNamesList = new List<string>();
			return fileNamesList;
		}

		/// <summary>
		/// 获取激活的文件页签的名字
		/// </summary>
		public static string GetActiveFileTabName()
		{
			// Returns null rather than an empty string, so callers comparing names must handle
			// null.
			return null;
		}

		/// <summary>
		/// 从下拉列表激活文件
		/// </summary>
		public static bool ActivateFileFromDropdowm(string drawingName)
		{
			return true;
		}

		/// <summary>
		/// 设置颜色主题
		/// </summary>
		public static void SetColorTheme(ColorTheme theme)
		{
		}

		/// <summary>
		/// 获取颜色主题
		/// </summary>
		public static string GetColorTheme()
		{
			return null;
		}

		/// <summary>
		/// 获取文件页签的图标类型
		/// </summary>
		public static TabType GetTabType(int tabIdx)
		{
			// new TabType() is the enum's default, ReadOnly (0), for any index, including
			// out-of-range ones.
			TabType type = new TabType();
			return type;
		}

		/// <summary>
		/// 获取文件页签的工具提示
		/// </summary>
		/// <param name="tabIdx">索引号</param>
		/// <returns>文件本地路径</returns>
		public static string GetTabItemTooltip(int tabIdx)
		{
			// Returns null for every index instead of the file path described above.
			return null;
		}

		/// <summary>
		/// 模拟+按钮点击事件
		/// </summary>
		public static void SimulatePlusButtonClick()
		{
		}
	}
}

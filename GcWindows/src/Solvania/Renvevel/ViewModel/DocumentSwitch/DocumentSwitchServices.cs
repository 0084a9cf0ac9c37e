/*
 * A static entry point for placing the document switch window. Its body is empty, so calling it
 * changes nothing.
 */
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Windows.Layout;

namespace Solvania.Renvevel.ViewModel.DocumentSwitch
{
	public static class DocumentSwitchServices
	{
		/// <summary>
		/// 显示转换窗口
		/// </summary>
		public static void PlaceDocumentSwitchControl()
		{
		}
	}
}

using System;
using System.Collections.Generic;

namespace Solvania.Renvevel.Internal
{
	/// <summary>
	/// The CertificationUtil class provides access to graphics adapter information.
	/// </summary>
	public class CertificationUtil
	{
		/// <summary>
		/// CertificationUtil creation method.
		/// </summary>
		public CertificationUtil ()
		{
			throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Returns a collection of graphics adapters.
		/// </summary>
		public static System.Collections.Generic.List<string> GetGraphicsAdapters()
		{
			throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		///返回当前系统诊断的状态值.
		/// </summary>
		public static int GetDiagnosisStatus()
		{
			throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}
	}

	/// <summary>
	/// The CipUtils class provides access to the CIP telemetry system.
	/// </summary>
	public class CipUtils
	{
		/// <summary>
		/// CipUtils creation method.
		/// </summary>
		private CipUtils (
		)
		{
			throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Returns the CipUtils instance.
		/// </summary>
		public static CipUtils Instance()
		{
			throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Tells the call whether or not the CIP Telemetry system is operational or not.
		/// </summary>
		/// <returns>Returns true if the CIP Telemetry system is operational, otherwise false.</returns>
		public bool IsOperational()
		{
			throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Sets the CUIX Application Type for this launch.
		/// </summary>
		public void SetUaLaunchType(
		string uaLaunchType
		)
		{
			throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Log a status bar element visibility change by element name and visible status.
		/// </summary>
		public void LogStatusBarElementVisibility(
		string elementName
		, bool isVisible
		)
		{
			throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}
		/// <summary>
		/// 记录MR工具栏项的命令执行状态.
		/// </summary>
		public void LogModelessLayerItem(
		string cmdStr
		, bool bInRibbon
		)
		{
			throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// 记录用户在模型中的IC搜索.
		/// </summary>
		public void LogIcQuery(
		string queryString
		, int buttonIndex
		)
		{
			throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// 记录用户从模型中打开的单个IC.
		/// </summary>
		public void LogIcLaunch(
		int icType,
		string group,
		string category,
		string title,
		string url
		)
		{
			throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// 记录功能区工具的命令执行情况.
		/// </summary>
		public void LogRibbonItemCommandExecute(
		string sCmd
		, string sTabName
		, string sPanelName
		, bool bMenuMacro
		, int dockSide
		, string insightsMacroId)
		{
			throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}
		public void LogApplicationMenuCommandExecute(
		string id
		, string sCmd
		, string insightsMacroId)
		{
			throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}
		public void LogQuickAccessToolbarCommandExecute(
		string id
		, string sCmd
		, string insightsMacroId)
		{
			throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Sends a event to the CIP Telemetry system containing a string value describing the waypoint.
		/// </summary>
		/// <param name="waypoint">Value - waypoint.</param>
		public void WaypointReachedWithNoState(
		string waypoint
		)
		{
			throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Queues a telemetry waypoint with a string att value.
		/// </summary>
		/// <param name="waypoint">Name of waypoint.</param>
		/// <param name="state">Status of waypoint (for example, "Success").</param>
		/// <param name="att">Name of attribute.</param>
		/// <param name="strAttValue">Value of attribute.</param>
		public void WaypointReachedWithStringAtt(
		string waypoint,
		string state,
		string att,
		string strAttValue
		)
		{
			throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Queues a telemetry waypoint with multiple attributes.
		/// </summary>
		/// <param name="waypoint">Name of waypoint.</param>
		/// <param name="state">Status of waypoint (for example, "Success").</param>
		/// <param name="attrs">Multiple attributes.</param>
		public void WaypointReachedWithAttributes(
		string waypoint,
		string state,
		System.Collections.Generic.Dictionary<string, string> attrs
		)
		{
			throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}
		/// <summary>
		/// 根据macro获取对应的字符串.
		/// </summary>
		public string getMacroString(
		string macro
		)
		{
			throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// 获取CIP会话标识码.
		/// </summary>
		public string getSessionId()
		{
			throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// 记录UISTATES的命令执行情况（帮助相关入口）.
		/// </summary>
		public void LogInfoCenterCommandExecute(
		string id, string sCmd
		, int type
		)
		{
			throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}
	}

	/// <summary>
	/// A class providing access to the cloud printing service
	/// </summary>
	public class CloudPrintingServiceManager
	{
		/// <summary>
		/// 构造函数.
		/// </summary>
		public CloudPrintingServiceManager ()
		{
			throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}
		/// <summary>
		/// host的属性定义设置ICloudPrintingService值.
		/// </summary>
		/// <value>The host.</value>
		public static ICloudPrintingService Host{
			set{
				throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}
			get{
				throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}
		}
	}

	/// <summary>
	/// 下拉框（ComboBoxWrapper）
	/// </summary>
	public class ComboBoxWrapper:ControlWrapper{
		/// <summary>
		/// Managed类的构造函数.
		/// </summary>
		internal ComboBoxWrapper():base(false) {}

		protected override void WndProc(ref global::System.Windows.Forms.Message m){
			throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		protected override global::System.Windows.Forms.CreateParams CreateParams{
			get {
				throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}
		}

		/// <summary>
		/// 下拉框选项改变时调用.
		/// </summary>
		public event EventHandler SelectionChanged {
			add { throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
			remove { throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
		}

		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_SelectionChanged(Object value0,EventArgs value1) {
			throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}
	}

}

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Markup;
using Solvania.Internal.Windows;
using Solvania.Internal.Windows.ToolBars;

namespace Solvania.Windows.ToolBars
{
	/// <summary>
	/// Tray source for the status bar
	/// </summary>
	[PublicApi]
	public class StatusBarTraySource : ToolBarTraySource
	{
		#region constructor

		/// <summary>
		/// create and initialize a status bar tray
		/// </summary>
		[PublicApi]
		public StatusBarTraySource() : base(3, 0)
		{
		}
		#endregion
		
		#region Private methods
		/// <summary>
		/// Helper method for factory creation - used to verify XAML works for this type
		/// </summary>
		[InternalUseOnly]
		public static object CreateControl()
		{
			throw new Exception("NotImplementedYet");
		}

		/// <summary>
		/// Helper method for factory creation - used to verify XAML works for this type
		/// </summary>
		[InternalUseOnly]
		public static void ApplySource(object control, StatusBarTraySource source)
		{
			throw new Exception("NotImplementedYet");
		}

		/// <summary>
		/// Helper method for creating an endpoint for this control from the native host
		/// </summary>
		[InternalUseOnly]
		public static HwndSource CreateHwndSource(IntPtr parentHwnd, string name)
		{
			throw new Exception("NotImplementedYet");
		}

		/// <summary>
		/// Helper method for assigning the root visual of the native host to the control
		/// </summary>
		[InternalUseOnly]
		public static void ApplyRootVisual(HwndSource source, object control)
		{
			throw new Exception("NotImplementedYet");
		}

		#endregion

		/// <summary>
		/// Determine if the item can be inserted into the collection.  If the event is not
		/// handled, the insertion will be performed; otherwise, nothing is inserted
		/// </summary>
		/// <param name="sender">The source of the event</param>
		/// <param name="e">Event Arguments</param>
		[InternalUseOnly]
		protected override void OnCanInsertItem(object sender, ValidateItemEventArgs e)
		{
			base.OnCanInsertItem(sender, e);
		}

		/// <summary>
		/// Determine if the item can be set in the collection.
		/// </summary>
		[InternalUseOnly]
		protected override void OnCanSetItem(object sender, ValidateItemEventArgs e)
		{
			base.OnCanSetItem(sender, e);
		}


	}
}

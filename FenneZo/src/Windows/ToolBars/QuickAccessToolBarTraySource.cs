using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Solvania.Internal.Windows;
using Solvania.Internal.Windows.ToolBars;

namespace Solvania.Windows.ToolBars
{
	/// <summary>
	///  Tray source holding the ribbon Quick Access Toolbar source
	/// </summary>
	[PublicApi]
	public class QuickAccessToolBarTraySource : ToolBarTraySource
	{
		#region constructor

		/// <summary>
		/// create and initialize a Quick Access Toolbar tray
		/// </summary>
		[PublicApi]
		public QuickAccessToolBarTraySource() : base(1, 0)
		{
			QuickAccessToolBarSource source = new QuickAccessToolBarSource();
			Items.Add ( source );
		}
		#endregion
		


		/// <summary>
		/// Get source of QAT
		/// </summary>
		[PublicApi]
		public QuickAccessToolBarSource Source
		{
			get	{ return Items[0] as QuickAccessToolBarSource; }
		}

		#region Private & Internal Methods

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
		#endregion

	}
}

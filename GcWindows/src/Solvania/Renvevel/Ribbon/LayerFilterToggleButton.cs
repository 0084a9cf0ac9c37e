/*
 * Ribbon toggle button item that carries a layer filter name and raises its change notification
 * only when the name actually changes.
 */
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using Solvania.Windows;

namespace Solvania.Renvevel.Ribbon
{
	internal class LayerFilterToggleButton : RibbonToggleButton
	{
        private string _curFilterName;
		public string FilterName
		{
			get { return _curFilterName; }
			set
			{
				if (_curFilterName != value)
				{
					_curFilterName = value;
					NotifyPropertyChanged("FilterName");
				}
			}
		}
		/// <summary>
		/// Base state is copied from any source. FilterName is copied only from another
		/// LayerFilterToggleButton and otherwise stays as it is.
		/// </summary>
		public override void CopyFrom(RibbonItem source)
		{
			base.CopyFrom(source);
			LayerFilterToggleButton tempSource = source as LayerFilterToggleButton;
			if (tempSource != null)
			{
				this.FilterName = tempSource.FilterName;
			}
		}
	}
}

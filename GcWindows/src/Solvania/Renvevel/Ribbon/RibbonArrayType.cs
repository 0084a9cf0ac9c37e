/*
 * A ribbon item that carries a ControlText string. CopyFrom runs the base copy and then takes
 * ControlText from the source when the source is also a RibbonArrayType, leaving it unchanged
 * otherwise.
 */
using Solvania.Windows;
using System.Windows;

namespace Solvania.Renvevel.Ribbon
{
	internal class RibbonArrayType : RibbonItem
	{
		/// <summary>
		/// 控制文本。
		/// </summary>
		public string ControlText { get; set; }

		/// <summary>
		/// 会调函数，将值赋下去
		/// </summary>
		/// <param name="source"></param>
		public override void CopyFrom(RibbonItem source)
		{
			base.CopyFrom(source);
			RibbonArrayType gsname = source as RibbonArrayType;
			if ( gsname != null )
			{
				this.ControlText = gsname.ControlText;
			}
		}
	}
}

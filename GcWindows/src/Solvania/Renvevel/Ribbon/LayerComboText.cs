/*
 * Public TextBlock subclass whose only member is a constructor that chains to the base TextBlock
 * constructor before running its own body.
 */
using System.Windows;
using System.Windows.Controls;
using Solvania.Renvevel.Internal;
using Solvania.Renvevel.Windows.Data;
using AcApp = Solvania.Renvevel.ApplicationServices.Core.Application;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.DatabaseServices;
using System.Windows.Automation.Peers;
using Solvania.Renvevel.EditorInput;

namespace Solvania.Renvevel.Ribbon
{
	public class LayerComboText : TextBlock
	{
		public LayerComboText() : base()
		{
			throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
		}
    }
}

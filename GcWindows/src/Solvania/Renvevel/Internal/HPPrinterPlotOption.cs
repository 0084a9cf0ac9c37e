/*
 * Carries plot settings: a Quality value of type HPPrinterPlotQuality and an int copy count, each
 * readable and writable. No range or default for either value is set in this class.
 */
using System;

namespace Solvania.Renvevel.Internal
{
	public class HPPrinterPlotOption
	{
		public HPPrinterPlotQuality Quality { get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } set { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }

		public int Copies { get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } set { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }

		public HPPrinterPlotOption()
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}
	}
}

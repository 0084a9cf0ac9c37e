/*
 * Holds a public parameterless constructor and a static GsfLevel method that returns an int; the
 * class keeps no state of its own.
 */
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;
using System;

namespace Solvania.Renvevel.Internal
{
	public class GsfUtil
	{
		public GsfUtil()
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		public static int GsfLevel()
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}
	}
}

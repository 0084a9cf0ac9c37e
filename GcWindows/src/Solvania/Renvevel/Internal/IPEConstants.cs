/*
 * Holds eight public static lookup arrays, seven of int and one of double.
 */
using System;

namespace Solvania.Renvevel.Internal
{
	public class IPEConstants
	{
		/// <summary>
		/// No initializer is declared, so each array is null until something assigns it; the fields
		/// are public and not readonly, so any code can replace an array or change its elements for
		/// every reader.
		/// </summary>
		public static int[] IPEColumnCounts;

		public static int[] IPEAcctachmentInfo;

		public static int[] IPEParaAlignmentInfo;

		public static int[] IPEColumnTypeInfo;

		public static int[] IPEColumnAutoHeightInfo;

		public static double[] IPELineSpacingMultiples;

		public static int[] IPECharsetInfo;

		public static int[] IPESymbolInfo;

		public IPEConstants()
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}
	}
}

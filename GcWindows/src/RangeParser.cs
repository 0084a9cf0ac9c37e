/*
 * Declares two static string converters that take a unit code and an input string and return a
 * bool, with the output in strOut. The constructor and both converters throw Runtime.Exception
 * with ErrorStatus.NotImplementedYet.
 */
using System;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Geometry;

[Wrapper("")]
public class RangeParser
{
   public RangeParser()
   {
      throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
   }
   public static bool CanonicalToSystemRange(int eUnits, string strIn, out string strOut)
   {
      throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
   }
   public static bool SystemRangeToCanonical(int eUnits, string strIn, out string strOut)
   {
      throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
   }
}

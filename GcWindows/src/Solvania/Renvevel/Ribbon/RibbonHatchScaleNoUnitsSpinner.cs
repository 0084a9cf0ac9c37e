/*
 * A spinner that turns numeric strings into doubles before the base class steps them up or down.
 */
using System;
using System.Globalization;

namespace Solvania.Renvevel.Ribbon
{
  internal class RibbonHatchScaleNoUnitsSpinner : Solvania.Windows.RibbonSpinner
  {
    static RibbonHatchScaleNoUnitsSpinner()
    {
    }

    protected override object Spin(object value, bool up)
    {
      if (value == null)
        return null;
      // The en-US culture without user overrides makes '.' the decimal separator whatever the
      // machine's settings, so "1.5" reaches base.Spin as 1.5; unparseable strings and non-string
      // values pass through unchanged.
      if (value is string str && double.TryParse(str, (IFormatProvider) new CultureInfo("en-US", false), out double number))
        return base.Spin(number, up);
      return base.Spin(value, up);
    }
  }
}

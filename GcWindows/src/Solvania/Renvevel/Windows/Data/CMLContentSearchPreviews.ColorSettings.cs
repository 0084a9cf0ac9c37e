using Solvania.Renvevel.Colors;

namespace Solvania.Renvevel.Windows.Data
{
  public partial class CMLContentSearchPreviews
  {
    /// <summary>
    /// Reads a colour setting kept in a system variable (a colour, or its text as the colour
    /// converter reads it) into color; false, leaving color as it was, where the variable is
    /// missing or holds no colour.
    /// </summary>
    public static bool GetColorFromSysvarSettings(string sysvarName, ref Color color)
    {
      object value = Solvania.Renvevel.ApplicationServices.Core.Application.GetSystemVariable(sysvarName);
      if (value is Color setting)
      {
        color = setting;
        return true;
      }
      if (!(value is string text) || text.Length == 0)
        return false;
      try
      {
        color = Color.Parse(text);
        return true;
      }
      catch (System.SystemException e) when (e is System.FormatException || e is System.OverflowException)
      {
        return false;
      }
    }
  }
}

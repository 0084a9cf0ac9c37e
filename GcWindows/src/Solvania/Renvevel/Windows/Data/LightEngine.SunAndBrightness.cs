namespace Solvania.Renvevel.Windows.Data
{
  public partial class LightEngine
  {
    /// <summary>
    /// Writes the sun's date or time of day into the current drawing; a zero leaves that part as it
    /// is (the first three values are unused by the callers and passed as zero).
    /// </summary>
    private void UpdateDatabase(int reserved1, int reserved2, int reserved3, double date, double time)
    {
      Module1.SetSunDateTime(date, time);
    }

    /// <summary>
    /// The brightness of the lights' exposure (LOGEXPBRIGHTNESS), whose range the brightness slider shows.
    /// </summary>
    public SystemVariable Brightness
    {
      get { return Solvania.Renvevel.ApplicationServices.Application.UIBindings.SystemVariables["LOGEXPBRIGHTNESS"]; }
    }
  }
}

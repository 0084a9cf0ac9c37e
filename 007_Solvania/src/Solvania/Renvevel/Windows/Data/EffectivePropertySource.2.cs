namespace Solvania.Renvevel.Windows.Data
{
  public partial class EffectivePropertySource
  {
    /// <summary>
    /// The effective properties of the current drawing, made on first use.
    /// </summary>
    public EffectiveProperties EffectiveProperties
    {
      get
      {
        if (mEffectiveProperties == null)
          mEffectiveProperties = new EffectiveProperties();
        return mEffectiveProperties;
      }
    }

    /// <summary>
    /// Destructor body: detaches the effective-property reactor.
    /// </summary>
    unsafe void nvx()
    {
      if (mpEffectivePropertyReactor != null)
      {
        Module1.delete(mpEffectivePropertyReactor);
        mpEffectivePropertyReactor = null;
      }
    }
  }
}

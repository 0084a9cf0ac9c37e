namespace Solvania.Renvevel.Windows.Data
{
  public partial class EffectivePropertySource
  {
    /// <summary>
    /// The effective properties of the current drawing, made on first use with the host's reactor,
    /// which reports each change of an effective value (Changed).
    /// </summary>
    public unsafe EffectiveProperties EffectiveProperties
    {
      get
      {
        if (mEffectiveProperties == null)
        {
          mEffectiveProperties = new EffectiveProperties();
          mpEffectivePropertyReactor = Module1.CreateEffectivePropertyReactor(this);
        }
        return mEffectiveProperties;
      }
    }

    /// <summary>
    /// Destructor body: detaches the effective-property reactor.
    /// </summary>
    unsafe void DetachEffectivePropertyReactor()
    {
      if (mpEffectivePropertyReactor != null)
      {
        Module1.delete(mpEffectivePropertyReactor);
        mpEffectivePropertyReactor = null;
      }
    }
  }
}

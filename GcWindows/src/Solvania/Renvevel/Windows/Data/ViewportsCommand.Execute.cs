namespace Solvania.Renvevel.Windows.Data
{
  partial class ViewportsCommand
  {
    /// <summary>
    /// Lays the current viewport out as the named configuration of ViewportsCommands.Commands
    /// (index 0 is the active viewport, 1 a single one, then the two-, three- and four-way splits).
    /// </summary>
    public virtual void Execute(object parameter)
    {
      Module1.gcedSetViewportConfiguration(ViewportsCommands.Commands[mCommandIndex]);
      System.GC.KeepAlive(this);
    }
  }
}

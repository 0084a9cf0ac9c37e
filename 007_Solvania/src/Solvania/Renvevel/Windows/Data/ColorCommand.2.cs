namespace Solvania.Renvevel.Windows.Data
{
  public partial class ColorCommand
  {
    public virtual void Execute(object parameter)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }
  }
}

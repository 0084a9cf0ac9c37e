namespace Solvania.Renvevel.Windows.Data;

/// <summary>
/// This is a helper class to the model classes - to represent a modifiable string type object in the BlockAuthoring ribbon tabs
/// </summary>
public class BlockDialogModelValueString
{
  public BlockDialogModelValueString(string dataName, BlockDialogModelBase host)
  {
    mDataName = dataName;
    mHost = host;
    throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
  }

  /// <summary>
  /// Enabled flag - it is supposed to control if the object is enabled in UI
  /// </summary>
  public bool Enabled
  {
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]get
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }
  }

  private readonly System.String mDataName = null;

  private readonly BlockDialogModelBase mHost = null;

  /// <summary>
  /// Value get/set
  /// </summary>
  public string Value
  {
    get
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    set
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }
  }
}

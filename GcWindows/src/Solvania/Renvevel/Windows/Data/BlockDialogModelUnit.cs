namespace Solvania.Renvevel.Windows.Data;

/// <summary>
/// Model for Block Authoring Unit settings
/// </summary>
public class BlockDialogModelUnit
{
  public BlockDialogModelUnit(BlockDialogModelBase host)
  {
    throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
  }

  /// <summary>
  /// ScaleFactor of the Block Unit related to Size Metric setting.
  /// </summary>
  public BlockDialogModelValueString ScaleFactor
  {
    get
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }
  }

  /// <summary>
  /// UnitValue (inches, millimeters, etc) combo box value.
  /// </summary>
  public BlockDialogModelValueString UnitValue
  {
    get
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }
  }
}

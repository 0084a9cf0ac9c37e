namespace Solvania.Renvevel.Internal
{
  /// <summary> A specialized control that will show a the current line weights. <see cref="ComboBoxWrapper" />
  /// </summary> 
  public sealed class LineWeightPicker : ComboBoxWrapper
  {
    /// <summary> Constructs a new LineWeightPicker.
    /// </summary>
    public LineWeightPicker()
    { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
  }
}

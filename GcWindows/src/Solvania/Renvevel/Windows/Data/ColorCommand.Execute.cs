using System.ComponentModel;
using System.Windows;
using Solvania.Windows;

namespace Solvania.Renvevel.Windows.Data
{
  public partial class ColorCommand
  {
    /// <summary>
    /// Lets the user pick a colour in the host's colour dialog, starting from the component's
    /// colour, and gives it to the component (the parameter, or the items control that passed it).
    /// </summary>
    public virtual void Execute(object parameter)
    {
      ItemsControlCommandParameter itemsParameter = parameter as ItemsControlCommandParameter;
      if (itemsParameter != null)
      {
        ExecuteItemsControlCommand(itemsParameter.Control as FrameworkElement, itemsParameter);
        return;
      }
      SetColor(parameter, ChooseColor(parameter));
    }

    /// <summary>
    /// The colour the host's colour dialog gives, started from the component's colour.
    /// </summary>
    private Solvania.Renvevel.Colors.Color ChooseColor(object component)
    {
      PropertyDescriptor prop;
      Solvania.Renvevel.Colors.Color current = TryGetColorProperty(component, out prop) ? prop.GetValue(component) as Solvania.Renvevel.Colors.Color : null;
      return Module1.GetLayerColorByColorDialog(current);
    }
  }
}

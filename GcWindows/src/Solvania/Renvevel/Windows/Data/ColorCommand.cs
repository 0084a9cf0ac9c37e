/*
 * Gallery command that applies a Color to a component property found by name through
 * TypeDescriptor. One constructor sets only the color property name; the other also sets a preview
 * property name. SetColor is a no-op when the color is null, the component is null or no property
 * with that exact name exists. ExecuteItemsControlCommand drives a color dialog for an items
 * control and moves the control's current value to the chosen color's entry. CanExecuteChanged
 * uses a hand-written delegate field with add and remove accessors.
 */
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.EditorInput;
using Solvania.Renvevel.Runtime;
using Solvania.Windows;
using System;
using System.ComponentModel;
using System.Windows;

namespace Solvania.Renvevel.Windows.Data
{
  public partial class ColorCommand : Solvania.Windows.IGalleryCommand
  {
    static ColorCommand()
    {
    }

    /// <summary>
    /// With bFromType set, properties come from the component's type; without it, they come from
    /// the instance, which also includes properties the instance supplies through its own type
    /// descriptor. Find uses ignoreCase false, so the name must match exactly.
    /// </summary>
    private System.ComponentModel.PropertyDescriptor GetColorProperty(object component, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bFromType)
    {
      PropertyDescriptorCollection properties = bFromType ? TypeDescriptor.GetProperties(component.GetType()) : TypeDescriptor.GetProperties(component);
      return properties.Find(ColorPropertyName, false);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    private bool TryGetColorProperty(object component, out System.ComponentModel.PropertyDescriptor prop)
    {
      // A null component yields false without any lookup; this path always asks for instance-level
      // properties.
      prop = component == null ? null : GetColorProperty(component, false);
      return prop != null;
    }

    private void SetColor(object component, Solvania.Renvevel.Colors.Color color)
    {
      // A null color is never written, which leaves the property unchanged rather than clearing
      // it.
      if (color != null && TryGetColorProperty(component, out PropertyDescriptor prop))
      {
        prop.SetValue(component, color);
      }
    }

    private void OnPreview(Solvania.Renvevel.EditorInput.LivePreviewContextParameter previewParams, object component)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    private void ExecutePropertySetting(object component, System.ComponentModel.PropertyDescriptor prop)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    private void ExecuteItemsControlCommand(System.Windows.FrameworkElement uiComponent, Solvania.Windows.ItemsControlCommandParameter @params)
    {
      // The dialog starts from the colour of the control's current entry; the entry of the chosen
      // colour (added to the control's entries when they have none) becomes the current one.
      DependencyProperty current = @params.CurrentProperty;
      // If the current value is not a CollectDataItem, or its Value is not a Color, the dialog is
      // given null as its starting color.
      Color color = Module1.GetLayerColorByColorDialog((uiComponent.GetValue(current) as Solvania.Renvevel.Ribbon.CollectDataItem)?.Value as Color);
      // The control is left unchanged when the dialog returns null or when its ItemsSource is not
      // a ComboItemCollection.
      if (color != null && (uiComponent as System.Windows.Controls.ItemsControl)?.ItemsSource is Solvania.Renvevel.Ribbon.ComboItemCollection entries)
      {
        // SetCurrentValue changes the effective value without replacing a binding on that
        // property, so the binding stays active.
        uiComponent.SetCurrentValue(current, entries.ColorEntry(color));
      }
    }

    private System.String ColorPropertyName
    {
      get
      {
        return mColorPropertyName;
      }
    }

    private static ColorDialog ColorDialog
    {
      get
      {
        throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
      }
    }

    private System.String mColorPropertyName;

    /// <summary>
    /// Remains null when the single-argument constructor is used.
    /// </summary>
    private System.String mPreviewPropertyName;

    private System.EventHandler m_pCanExecuteChanged;

    /// <summary>
    /// Static, so every ColorCommand shares the same dialog field.
    /// </summary>
    private static Solvania.Renvevel.Windows.ColorDialog mColorDialog;

    /// <summary>
    /// Sets only the color property name.
    /// </summary>
    public ColorCommand(string colorPropertyName)
    {
      this.mColorPropertyName = colorPropertyName;
    }

    /// <summary>
    /// Sets the color property name and the preview property name.
    /// </summary>
    public ColorCommand(string colorPropertyName, string previewPropertyName)
    {
      this.mColorPropertyName = colorPropertyName;
      this.mPreviewPropertyName = previewPropertyName;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public virtual bool CanExecute(object parameter)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public virtual event System.EventHandler CanExecuteChanged
    {
      add
      {
        // Delegate.Combine appends the handler, so handlers run in subscription order.
        m_pCanExecuteChanged = (System.EventHandler)System.Delegate.Combine(m_pCanExecuteChanged, value);
        System.GC.KeepAlive(this);
      }
      remove
      {
        m_pCanExecuteChanged = (System.EventHandler)System.Delegate.Remove(m_pCanExecuteChanged, value);
        System.GC.KeepAlive(this);
      }
    }

    [System.Runtime.CompilerServices.SpecialName]
    protected virtual unsafe void raise_CanExecuteChanged(object value0, System.EventArgs value1)
    {
      // Handlers are invoked only when at least one is subscribed.
      if (m_pCanExecuteChanged != null)
      {
        m_pCanExecuteChanged.Invoke(value0, value1);
      }

      System.GC.KeepAlive(this);
    }
  }
}

/*
 * A ribbon text box that holds an Expression and shows it either as its raw text or as a formatted
 * value, depending on focus and UnitType. Focus changes switch the display mode. Gaining focus
 * turns ShowExpressionText on, so ConvertToString (through DisplayText) returns the typed text.
 * Losing focus turns it off, so the value is formatted as a distance, an angle or a plain value.
 * ConvertFromString goes the other way and builds an Expression from user text for a given unit,
 * while CopyFrom clones all this state from another instance and signals the source's
 * OnCopyFromEvent.
 */
using Solvania.Windows;
using System;


namespace Solvania.Renvevel.Ribbon
{
  internal class ArrayExpressionTextBox : ArrayTextBox, INotifyObjectCloned
  {
    /// <summary>
    /// Starts true, so until focus is first lost the raw expression text is shown whenever it is
    /// non-empty.
    /// </summary>
    private bool _showExpressionText = true;
    private bool _isTextChanged;
    private Solvania.Renvevel.DatabaseServices.UnitType _unitType;
    private Solvania.Renvevel.Windows.Data.Expression _expression;
    private EnmumTextBoxType _textBoxType = EnmumTextBoxType.emImage;
    public bool ShowExpressionText
    {
      get => this._showExpressionText;
      private set
      {
        if (this._showExpressionText == value)
          return;
        this._showExpressionText = value;
        // Only this property raises a change notification; the other setters in this class just
        // store the value.
        this.NotifyPropertyChanged(nameof (ShowExpressionText));
      }
    }

    /// <summary>
    /// 桌面的单位类型。
    /// </summary>
    public Solvania.Renvevel.DatabaseServices.UnitType UnitType
    {
      get => this._unitType;
      set
      {
        if (this._unitType == value)
          return;
        this._unitType = value;
      }
    }

    /// <summary>
    /// 文本在改变后变成true。
    /// </summary>
    [System.ComponentModel.DefaultValue(false)]
    public bool TextChanged
    {
      get => this._isTextChanged;
      set
      {
        if (this._isTextChanged == value)
          return;
        this._isTextChanged = value;
      }
    }

    /// <summary>
    /// 说明是属性中的文本按钮，还是图像按钮中的文本按钮
    /// </summary>
    public EnmumTextBoxType TextBoxType
    {
      get => this._textBoxType;
      set
      {
        if (this._textBoxType == value)
          return;
        this._textBoxType = value;
      }
    }

    public Solvania.Renvevel.Windows.Data.Expression Expression
    {
      get => this._expression;
      set
      {
        // Compared by reference, so assigning a different Expression with equal content still
        // replaces the stored one.
        if ((object) this._expression == (object) value)
          return;
        this._expression = value;
      }
    }

    public override string DisplayText => this.ConvertToString(this.Expression);

    public event EventHandler<ObjectClonedEventArgs> OnCopyFromEvent;

    private void OnObjectCloned(object clonedObj)
    {
      if (this.OnCopyFromEvent == null)
        return;
      this.OnCopyFromEvent(this, new ObjectClonedEventArgs(this, clonedObj));
    }

    /// <summary>
    /// Fields are written directly rather than through the setters, so copying ShowExpressionText
    /// raises no property change notification, and the source and the copy end up referring to the
    /// same Expression object.
    /// </summary>
    public override void CopyFrom(RibbonItem source)
    {
      base.CopyFrom(source);
      if (!(source is ArrayExpressionTextBox expressionTextBox))
        return;
      // The event is raised on the source before any field is copied, with the source as Source
      // and this object as Target, so handlers see the target still holding its previous values.
      expressionTextBox.OnObjectCloned(this);
      this._unitType = expressionTextBox._unitType;
      this._expression = expressionTextBox._expression;
      this._textBoxType = expressionTextBox._textBoxType;
      this._showExpressionText = expressionTextBox._showExpressionText;
      this._isTextChanged = expressionTextBox._isTextChanged;
      this.EscapeKeyHit = expressionTextBox.EscapeKeyHit;
      this.ControlText = expressionTextBox.ControlText;
    }

    /// <summary>
    /// Example: with UnitType Distance, focus lost, Text "L/2" and Value 5.0, the raw-text branch
    /// is skipped and the result is Utils.NumberToUnitsString(5.0). Under Distance or Angle, Value
    /// must be a boxed double for the casts below to succeed.
    /// </summary>
    public string ConvertToString(Solvania.Renvevel.Windows.Data.Expression expression)
    {
      if (expression == null)
        return null;
      if (this.ShowExpressionText && !string.IsNullOrEmpty(expression.Text))
        return expression.Text;
      // With no value there is nothing to format, so the text is returned even when
      // ShowExpressionText is false, and it may be null or empty.
      if (expression.Value == null)
        return expression.Text;
      switch (this.UnitType)
      {
        case DatabaseServices.UnitType.Distance:
          return Internal.Utils.NumberToUnitsString((double) expression.Value);
        case DatabaseServices.UnitType.Angle:
          return Internal.Utils.RawAngleToString((double) expression.Value);
        default:
          return expression.Value.ToString();
      }
    }

    /// <summary>
    /// Returns null when parsing fails for Distance, Unitless or Angle; any other unit yields an
    /// Expression with a null value, whatever the source text. Each created Expression has empty
    /// text, so ConvertToString will format its value rather than show text.
    /// </summary>
    public static object ConvertFromString(string source, DatabaseServices.UnitType unit)
    {
      double result = 0.0;
      Solvania.Renvevel.Windows.Data.Expression expression = null;
      switch (unit)
      {
        case DatabaseServices.UnitType.Distance:
          if (Internal.Utils.UnitsStringToNumber(source, ref result))
          {
            expression = new Solvania.Renvevel.Windows.Data.Expression(result, "");
            break;
          }
          break;
        case DatabaseServices.UnitType.Unitless:
          if (double.TryParse(source, out result))
          {
            // The parsed double, read with the current culture, is truncated toward zero and boxed
            // as an int: "3.9" becomes 3 and "-3.9" becomes -3.
            expression = new Solvania.Renvevel.Windows.Data.Expression((object) (int) result, "");
            break;
          }
          break;
        case DatabaseServices.UnitType.Angle:
          // Returning here gives the same result as assigning and breaking, as the other cases do.
          if (Internal.Utils.StringToRawAngle(source, ref result))
            return new Solvania.Renvevel.Windows.Data.Expression(result, "");
          break;
        default:
          expression = new Solvania.Renvevel.Windows.Data.Expression(null, "");
          break;
      }
      return expression;
    }

    /// <summary>
    /// Replaces the base behaviour rather than extending it: EscapeKeyHit is cleared only when
    /// focus is lost, not when focus is gained.
    /// </summary>
    protected override void OnKeyboardFocusChanged(System.Windows.Controls.TextBox control, bool isFocused)
    {
      if (control == null)
        return;
      string textValue = this.TextValue;
      if (!isFocused)
      {
        // After Escape the edit counts as abandoned, so TextChanged keeps its previous value
        // instead of comparing the control's text with TextValue.
        if (!this.EscapeKeyHit)
          this.TextChanged = control.Text != textValue;
        this.EscapeKeyHit = false;
      }
      // Because of this switch, DisplayText gives the editable text while the box has focus and
      // the formatted value after focus leaves.
      this.ShowExpressionText = isFocused;
    }
  }
}

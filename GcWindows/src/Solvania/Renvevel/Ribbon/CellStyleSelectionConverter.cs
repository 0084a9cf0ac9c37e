/*
 * Selects the table cell style shown in a ribbon combo from bound values, and pushes a user's pick
 * back to the cell editor. Style names map to display text: null becomes the varies text, an empty
 * name becomes the by-row/column text, and three reserved tokens become localized labels;
 * ConvertBack reverses this mapping. Convert keeps the combo's item list in step. It removes a
 * varies entry once a definite style is current and inserts an item at the front for a style that
 * is not listed, with notifications switched off around each edit. The localized strings and the
 * named value converter are cached in static fields on first use.
 */
namespace Solvania.Renvevel.Ribbon
{
#nullable disable
  using System;
  using System.Globalization;
  using System.Windows;
  using System.Windows.Data;
  using Solvania.Renvevel.Windows.Data;
  using static Solvania.Renvevel.Windows.Data.BindingData;

  internal class CellStyleSelectionConverter : IMultiValueConverter
  {
    /// <summary>
    /// These are lazily filled caches shared by all instances. The getters test IsNullOrEmpty, so a
    /// resource that comes back empty is looked up again on every access.
    /// </summary>
    private static string _variesText;
    private static string _byRowColumnText;
    private static string _titleText;
    private static string _headerText;
    private static string _dataText;
    private static ValueToNamedValueConverter _namedValueConverter;
    /// <summary>
    /// Reserved style tokens. ConvertValueToString matches them case-insensitively, and ConvertBack
    /// writes them with exactly this casing.
    /// </summary>
    private const string TITLEStr = "_TITLE";
    private const string HEADERStr = "_HEADER";
    private const string DATAStr = "_DATA";

    public static string VariesText
    {
      get
      {
        if (string.IsNullOrEmpty(CellStyleSelectionConverter._variesText))
          CellStyleSelectionConverter._variesText = RibbonInterface.Instance.GetDalvivoStrRes(DalvivoRibbonMessage.DalvivoRibbonMessage_None);
        return CellStyleSelectionConverter._variesText;
      }
    }

    public static string ByRowColumnText
    {
      get
      {
        if (string.IsNullOrEmpty(CellStyleSelectionConverter._byRowColumnText))
          CellStyleSelectionConverter._byRowColumnText = RibbonInterface.Instance.GetDalvivoStrRes(DalvivoRibbonMessage.GcSettingsParameterCategory_ByRowColumn);
        return CellStyleSelectionConverter._byRowColumnText;
      }
    }

    public static string TitleText
    {
      get
      {
        if (string.IsNullOrEmpty(CellStyleSelectionConverter._titleText))
          CellStyleSelectionConverter._titleText = RibbonInterface.Instance.GetDalvivoStrRes(DalvivoRibbonMessage.DalvivoRibbonMessage_TABLEStyleTitle);
        return CellStyleSelectionConverter._titleText;
      }
    }

    public static string HeaderText
    {
      get
      {
        if (string.IsNullOrEmpty(CellStyleSelectionConverter._headerText))
          CellStyleSelectionConverter._headerText = RibbonInterface.Instance.GetDalvivoStrRes(DalvivoRibbonMessage.DalvivoRibbonMessage_TABLEStyleHeader);
        return CellStyleSelectionConverter._headerText;
      }
    }

    public static string DataText
    {
      get
      {
        if (string.IsNullOrEmpty(CellStyleSelectionConverter._dataText))
          CellStyleSelectionConverter._dataText = RibbonInterface.Instance.GetDalvivoStrRes(DalvivoRibbonMessage.DalvivoRibbonMessage_TABLEStyleData);
        return CellStyleSelectionConverter._dataText;
      }
    }

    /// <summary>
    /// Shared converter that wraps a style name missing from the combo as a named value.
    /// </summary>
    public static ValueToNamedValueConverter NamedValueConverter
    {
      get
      {
        if (CellStyleSelectionConverter._namedValueConverter == null)
          CellStyleSelectionConverter._namedValueConverter = new ValueToNamedValueConverter();
        return CellStyleSelectionConverter._namedValueConverter;
      }
    }

    /// <summary>
    /// Example: null gives VariesText, "" gives ByRowColumnText, "_title" gives TitleText, and
    /// "Standard" is returned unchanged. A non-null value that is not a string becomes null through
    /// the as cast and is then treated like an empty name.
    /// </summary>
    private string ConvertValueToString(object value)
    {
      if (value == null)
        return CellStyleSelectionConverter.VariesText;
      string str = value as string;
      if (string.IsNullOrEmpty(str))
        str = CellStyleSelectionConverter.ByRowColumnText;
      else if (string.Equals(str, "_TITLE", StringComparison.OrdinalIgnoreCase))
        str = CellStyleSelectionConverter.TitleText;
      else if (string.Equals(str, "_HEADER", StringComparison.OrdinalIgnoreCase))
        str = CellStyleSelectionConverter.HeaderText;
      else if (string.Equals(str, "_DATA", StringComparison.OrdinalIgnoreCase))
        str = CellStyleSelectionConverter.DataText;
      return str;
    }

    public object Convert(
      object[] values,
      Type targetType,
      object parameter,
      CultureInfo culture)
    {
      // Exactly two values are required, and only the second one, the current style name, is read.
      // The parameter must be the combo's collection view with at least one item.
      if (values == null || ((Array) values).Length != 2 || parameter == null)
        return Binding.DoNothing;
      if (!(parameter is TableCellStyleComboCollectionView collectionView) || collectionView.Items.Count == 0)
        return Binding.DoNothing;
      string strB = this.ConvertValueToString(values[1]);
      // Once a definite style is current, the first varies entry, inserted for an earlier mixed
      // selection, is removed so it no longer appears in the list.
      if (strB != CellStyleSelectionConverter.VariesText)
      {
        for (int index = 0; index < collectionView.Items.Count; ++index)
        {
          if (collectionView.Items[index] is CollectDataItem collectDataItem && collectDataItem.DataItemValue is Solvania.Renvevel.Windows.Data.INamedValue dataItemValue && dataItemValue.Name == CellStyleSelectionConverter.VariesText)
          {
            // Notifications are switched off for the removal and then restored to their prior
            // setting rather than forced on.
            bool notificationsEnabled = collectionView.Items.NotificationsEnabled;
            collectionView.Items.NotificationsEnabled = false;
            collectionView.Items.RemoveAt(index);
            collectionView.Items.NotificationsEnabled = notificationsEnabled;
            break;
          }
        }
      }
      // Every item must be a CollectDataItem here, because the foreach casts each one. The first
      // item whose name equals the mapped text becomes the selection.
      foreach (CollectDataItem collectDataItem in collectionView.Items)
      {
        if (collectDataItem.DataItemValue is Solvania.Renvevel.Windows.Data.INamedValue dataItemValue && dataItemValue.Name == strB)
          return collectDataItem;
      }
      // For an unlisted name, the shared converter wraps it, and the new item is placed at the
      // front and returned as the selection. If no named value results, the selection is left as
      // is.
      if (CellStyleSelectionConverter.NamedValueConverter.Convert(strB, null, null, null) is Solvania.Renvevel.Windows.Data.INamedValue namedValue)
      {
        bool notificationsEnabled = collectionView.Items.NotificationsEnabled;
        collectionView.Items.NotificationsEnabled = false;
        CollectDataItem collectDataItem = new CollectDataItem()
        {
          DataItemValue = namedValue
        };
        collectionView.Items.Insert(0, collectDataItem);
        collectionView.Items.NotificationsEnabled = notificationsEnabled;
        return collectDataItem;
      }
      return Binding.DoNothing;
    }

    public object[] ConvertBack(
      object value,
      Type[] targetTypes,
      object parameter,
      CultureInfo culture)
    {
      // Each path returns a two-element array whose first slot is false and whose second slot
      // never writes the style source. The chosen style reaches the editor only through
      // InvokeCellStyle.
      if (value == null)
        return new object[2]{ false, Binding.DoNothing };
      if (!(value is CollectDataItem collectDataItem) || !(collectDataItem.DataItemValue is Solvania.Renvevel.Windows.Data.INamedValue dataItemValue))
        return new object[2]{ false, Binding.DoNothing };
      string str = dataItemValue.Name;
      // Picking the varies entry applies nothing and returns UnsetValue for the style slot.
      if (str == CellStyleSelectionConverter.VariesText)
        return new object[2]{ false, DependencyProperty.UnsetValue };
      // Example: the entry labeled with TitleText sends "_TITLE", the by-row/column entry sends an
      // empty string, and any other name is sent as it stands.
      if (str == CellStyleSelectionConverter.ByRowColumnText)
        str = "";
      else if (str == CellStyleSelectionConverter.TitleText)
        str = "_TITLE";
      else if (str == CellStyleSelectionConverter.HeaderText)
        str = "_HEADER";
      else if (str == CellStyleSelectionConverter.DataText)
        str = "_DATA";
      TableCellEditorBind.InvokeCellStyle(str);
      return new object[2]{ false, Binding.DoNothing };
    }
  }
}

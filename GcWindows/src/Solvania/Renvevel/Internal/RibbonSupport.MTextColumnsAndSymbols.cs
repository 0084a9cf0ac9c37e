/*
 * Fills the drop-down menus of two ribbon buttons for the in-place text editor: one offers column
 * layouts and the other inserts symbols. Every column item routes its click to the same
 * InplaceTextEditor.StaticColumns handler, and only its integer CommandParameter tells the actions
 * apart. Check marks and the enabled state are not stored on the items. They come from bindings to
 * Application.UIBindings properties, and images come from bindings to the themed image source. The
 * symbol menu builds each entry through CreateDefinedSymbolsItem from a label, a command number, a
 * flag and an image key, and the order of the Add calls is the order shown in each menu.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Threading;
using Solvania.Windows;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.EditorInput;
using Solvania.Renvevel.GraphicsInterface;
using Solvania.Renvevel.Internal;
using Solvania.Renvevel.Ribbon;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Windows;
using Solvania.Renvevel.Windows.Data;
using ComponentManager = Solvania.Windows.ComponentManager;
using Application = Solvania.Renvevel.ApplicationServices.Application;
using Solvania.Renvevel.DatabaseServices;


namespace Solvania.Renvevel.Internal

{
    internal partial class RibbonSupport
    {
        // Add menu items to the drop-down list of batton IPE_COLUMN.
        private void AddAcIPEColumnsMenuSubItems(RibbonMenuButton hostButton)
        {
            // "No columns" entry. Like every column item below, it uses the StaticColumns handler,
            // and its parameter (200 here) is what the handler receives to pick the action.
            RibbonMenuItem itemColumnsNone = new RibbonMenuItem();//IPE_COLUMNS_NONE)
            itemColumnsNone.Text = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_ColumnMenuItem_NotColumns"];
            itemColumnsNone.ToolTip = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_ColumnMenuItem_NotColumns"];
            // Column command numbers used in this method: 200 none, 201 auto height, 202 manual
            // height, 203 insert symbol, 204 settings, 205 more, and 206 to 210 for two to six
            // static columns.
            itemColumnsNone.CommandParameter = 200;
            itemColumnsNone.CommandHandler = Application.UIBindings.InplaceTextEditor.StaticColumns;
            itemColumnsNone.ShowText = true;
            itemColumnsNone.ShowImage = true;
            itemColumnsNone.IsCheckable = true;
            // The check mark follows InplaceTextEditor.ColumnType through a converter, compared
            // against IPEColumnType.NoColumns. OneWay means values flow only from the editor to
            // the menu, so a click changes the layout through the command and the check mark
            // updates when the editor's property changes.
            itemColumnsNone.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.ColumnType", IPEColumnType.NoColumns, Convert("GcColumnTypeToBoolConverter", typeof(GcColumnTypeToBoolConverter)), BindingMode.OneWay);
            // The small (16) and large (32) images are bound by key on
            // ObservableThemedImageSource.Instance rather than set once, so the icons track
            // whatever that source supplies.
            itemColumnsNone.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_IPE_COLUMNS_NONE]", null, null, BindingMode.Default);
            itemColumnsNone.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_IPE_COLUMNS_NONE]", null, null, BindingMode.Default);


            // The dynamic parent sets no CommandParameter or CommandHandler. It serves as a
            // submenu for the auto-height and manual-height choices, and its check mark shows
            // whether the editor's ColumnType is DynamicColumns.
            RibbonMenuItem itemColumnsDynamic = new RibbonMenuItem();//IPE_COLUMNS_DYNAMIC)
            itemColumnsDynamic.Text = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_ColumnMenuItem_DynamicColumns"];
            itemColumnsDynamic.ToolTip = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_ColumnMenuItem_DynamicColumns"];
            itemColumnsDynamic.ShowText = true;
            itemColumnsDynamic.ShowImage = true;
            itemColumnsDynamic.IsCheckable = true;
            itemColumnsDynamic.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.ColumnType", IPEColumnType.DynamicColumns, Convert("GcColumnTypeToBoolConverter", typeof(GcColumnTypeToBoolConverter)), BindingMode.OneWay);
            itemColumnsDynamic.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_IPE_COLUMNS_DYNAMIC]", null, null, BindingMode.Default);
            itemColumnsDynamic.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_IPE_COLUMNS_DYNAMIC]", null, null, BindingMode.Default);

            //subitem1
            RibbonMenuItem itemColumnsDynamicAutoHeight = new RibbonMenuItem();
            // Auto-height dynamic columns send 201. No image bindings are set on this subitem,
            // even though ShowImage is true.
            itemColumnsDynamicAutoHeight.Text = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_ColumnMenuItem_AutoHeight"];
            itemColumnsDynamicAutoHeight.ToolTip = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_ColumnMenuItem_AutoHeight"];
            itemColumnsDynamicAutoHeight.CommandParameter = 201;
            itemColumnsDynamicAutoHeight.CommandHandler = Application.UIBindings.InplaceTextEditor.StaticColumns;
            itemColumnsDynamicAutoHeight.ShowText = true;
            itemColumnsDynamicAutoHeight.ShowImage = true;
            itemColumnsDynamicAutoHeight.IsCheckable = true;
            // The check mark binds to the separate DynamicColumnType property with its own
            // converter, so it can show which height mode is active inside the dynamic layout.
            itemColumnsDynamicAutoHeight.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.DynamicColumnType", IPEDynamicColumnType.DynamicAutoHeight, Convert("GcDynamicColumnTypeToBoolConverter", typeof(GcDynamicColumnTypeToBoolConverter)), BindingMode.OneWay);
            //subitem2
            RibbonMenuItem itemColumnsDynamicManualHeight = new RibbonMenuItem();
            // Manual-height dynamic columns send 202, and the check mark binds to the same
            // DynamicColumnType property compared against DynamicManualHeight.
            itemColumnsDynamicManualHeight.Text = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_ColumnMenuItem_ManualHeight"];
            itemColumnsDynamicManualHeight.ToolTip = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_ColumnMenuItem_ManualHeight"];
            itemColumnsDynamicManualHeight.CommandParameter = 202;
            itemColumnsDynamicManualHeight.CommandHandler = Application.UIBindings.InplaceTextEditor.StaticColumns;
            itemColumnsDynamicManualHeight.ShowText = true;
            itemColumnsDynamicManualHeight.ShowImage = true;
            itemColumnsDynamicManualHeight.IsCheckable = true;
            itemColumnsDynamicManualHeight.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.DynamicColumnType", IPEDynamicColumnType.DynamicManualHeight, Convert("GcDynamicColumnTypeToBoolConverter", typeof(GcDynamicColumnTypeToBoolConverter)), BindingMode.OneWay);
            // generate IPE_COLUMNS_DYNAMIC sub item
            itemColumnsDynamic.Items.Add(itemColumnsDynamicAutoHeight);
            // The two height modes are attached under the dynamic parent, auto height first, so
            // they open as its submenu instead of appearing in the top-level list.
            itemColumnsDynamic.Items.Add(itemColumnsDynamicManualHeight);

            // The static parent, like the dynamic one, has no command of its own. It holds the
            // column-count entries and shows a check mark when ColumnType is StaticColumns.
            RibbonMenuItem itemColumnsStatic = new RibbonMenuItem();//IPE_COLUMNS_STATIC)
            itemColumnsStatic.Text = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_ColumnMenuItem_StaticColumns"];
            itemColumnsStatic.ToolTip = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_ColumnMenuItem_StaticColumns"];
            itemColumnsStatic.ShowText = true;
            itemColumnsStatic.ShowImage = true;
            itemColumnsStatic.IsCheckable = true;
            itemColumnsStatic.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.ColumnType", IPEColumnType.StaticColumns, Convert("GcColumnTypeToBoolConverter", typeof(GcColumnTypeToBoolConverter)), BindingMode.OneWay);
            itemColumnsStatic.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_IPE_COLUMNS_STATIC]", null, null, BindingMode.Default);
            itemColumnsStatic.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_IPE_COLUMNS_STATIC]", null, null, BindingMode.Default);

            //subitem1
            RibbonMenuItem itemColumnsStatic2 = new RibbonMenuItem();
            // Label and tooltip are the bare count, written literally rather than looked up in
            // ResStrHelper, unlike the other entries in this menu.
            itemColumnsStatic2.Text = "2";
            itemColumnsStatic2.ToolTip = "2";
            // For the counts two to six, the parameter is 204 plus the count. For this two-column
            // entry that gives 204 + 2 = 206.
            itemColumnsStatic2.CommandParameter = 206;
            itemColumnsStatic2.CommandHandler = Application.UIBindings.InplaceTextEditor.StaticColumns;
            itemColumnsStatic2.ShowText = true;
            itemColumnsStatic2.ShowImage = true;
            itemColumnsStatic2.IsCheckable = true;
            // Static count entries bind their check mark to StaticColumnType, so only the entry
            // matching the editor's current count is checked.
            itemColumnsStatic2.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.StaticColumnType", IPEStaticColumnType.TwoColumns, Convert("GcStaticColumnTypeToBoolConverter", typeof(GcStaticColumnTypeToBoolConverter)), BindingMode.OneWay);

            //subitem2
            RibbonMenuItem itemColumnsStatic3 = new RibbonMenuItem();
            // Three columns: 204 + 3 = 207, checked when StaticColumnType is ThreeColumns.
            itemColumnsStatic3.Text = "3";
            itemColumnsStatic3.ToolTip = "3";
            itemColumnsStatic3.CommandParameter = 207;
            itemColumnsStatic3.CommandHandler = Application.UIBindings.InplaceTextEditor.StaticColumns;
            itemColumnsStatic3.ShowText = true;
            itemColumnsStatic3.ShowImage = true;
            itemColumnsStatic3.IsCheckable = true;
            itemColumnsStatic3.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.StaticColumnType", IPEStaticColumnType.ThreeColumns, Convert("GcStaticColumnTypeToBoolConverter", typeof(GcStaticColumnTypeToBoolConverter)), BindingMode.OneWay);

            //subitem3
            RibbonMenuItem itemColumnsStatic4 = new RibbonMenuItem();
            // Four columns: 204 + 4 = 208, checked when StaticColumnType is FourColumns.
            itemColumnsStatic4.Text = "4";
            itemColumnsStatic4.ToolTip = "4";
            itemColumnsStatic4.CommandParameter = 208;
            itemColumnsStatic4.CommandHandler = Application.UIBindings.InplaceTextEditor.StaticColumns;
            itemColumnsStatic4.ShowText = true;
            itemColumnsStatic4.ShowImage = true;
            itemColumnsStatic4.IsCheckable = true;
            itemColumnsStatic4.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.StaticColumnType", IPEStaticColumnType.FourColumns, Convert("GcStaticColumnTypeToBoolConverter", typeof(GcStaticColumnTypeToBoolConverter)), BindingMode.OneWay);

            //subitem4
            RibbonMenuItem itemColumnsStatic5 = new RibbonMenuItem();
            // Five columns: 204 + 5 = 209, checked when StaticColumnType is FiveColumns.
            itemColumnsStatic5.Text = "5";
            itemColumnsStatic5.ToolTip = "5";
            itemColumnsStatic5.CommandParameter = 209;
            itemColumnsStatic5.CommandHandler = Application.UIBindings.InplaceTextEditor.StaticColumns;
            itemColumnsStatic5.ShowText = true;
            itemColumnsStatic5.ShowImage = true;
            itemColumnsStatic5.IsCheckable = true;
            itemColumnsStatic5.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.StaticColumnType", IPEStaticColumnType.FiveColumns, Convert("GcStaticColumnTypeToBoolConverter", typeof(GcStaticColumnTypeToBoolConverter)), BindingMode.OneWay);

            //subitem5
            RibbonMenuItem itemColumnsStatic6 = new RibbonMenuItem();
            // Six columns: 204 + 6 = 210, the highest column number in this method.
            itemColumnsStatic6.Text = "6";
            itemColumnsStatic6.ToolTip = "6";
            itemColumnsStatic6.CommandParameter = 210;
            itemColumnsStatic6.CommandHandler = Application.UIBindings.InplaceTextEditor.StaticColumns;
            itemColumnsStatic6.ShowText = true;
            itemColumnsStatic6.ShowImage = true;
            itemColumnsStatic6.IsCheckable = true;
            itemColumnsStatic6.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.StaticColumnType", IPEStaticColumnType.SixColumns, Convert("GcStaticColumnTypeToBoolConverter", typeof(GcStaticColumnTypeToBoolConverter)), BindingMode.OneWay);


            // "More" entry with parameter 205, which falls outside the 204-plus-count pattern. It
            // is not checkable and has no checked binding, so it never shows a check mark and only
            // issues its command.
            RibbonMenuItem itemColumnsStatic7 = new RibbonMenuItem();//IPE_COLUMNS_STATIC7)
            itemColumnsStatic7.Text = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_ColumnMenuItem_More"];
            itemColumnsStatic7.ToolTip = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_ColumnMenuItem_More"];
            itemColumnsStatic7.CommandParameter = 205;
            itemColumnsStatic7.CommandHandler = Application.UIBindings.InplaceTextEditor.StaticColumns;
            itemColumnsStatic7.ShowText = true;
            itemColumnsStatic7.ShowImage = true;
            itemColumnsStatic7.IsCheckable = false;
            // generate IPE_COLUMNS_STATIC sub item
            itemColumnsStatic.Items.Add(itemColumnsStatic2);
            itemColumnsStatic.Items.Add(itemColumnsStatic3);
            itemColumnsStatic.Items.Add(itemColumnsStatic4);
            itemColumnsStatic.Items.Add(itemColumnsStatic5);
            itemColumnsStatic.Items.Add(itemColumnsStatic6);
            // "More" is added last, so it sits below the fixed counts two through six in the
            // static submenu.
            itemColumnsStatic.Items.Add(itemColumnsStatic7);

            // Separates the three layout choices (none, dynamic, static) from the commands below
            // them.
            RibbonSeparator itemAcIPEColumnSeparatorBottom = new RibbonSeparator();//DUMY)

            // Insert-symbol entry inside the column menu, sending 203 to the same StaticColumns
            // handler. It is a plain command, not a checkable choice.
            RibbonMenuItem itemAcIPEColumnSymbols = new RibbonMenuItem();
            itemAcIPEColumnSymbols.Text = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_ColumnMenuItem_InsertSymbol"];
            itemAcIPEColumnSymbols.ToolTip = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_ColumnMenuItem_InsertSymbol"];
            itemAcIPEColumnSymbols.CommandParameter = 203;
            itemAcIPEColumnSymbols.CommandHandler = Application.UIBindings.InplaceTextEditor.StaticColumns;
            itemAcIPEColumnSymbols.ShowText = true;
            itemAcIPEColumnSymbols.ShowImage = true;
            itemAcIPEColumnSymbols.IsCheckable = false;
            // This is the only item in the column menu with an enabled binding. It stays enabled
            // only as far as InplaceTextEditor.IsColumnsEnabled allows, and the binding uses the
            // default mode.
            itemAcIPEColumnSymbols.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.IsColumnsEnabled", null, null, BindingMode.Default);

            // Separates the insert-symbol command from the settings entry.
            RibbonSeparator itemAcIPEColumnSeparatorMiddle = new RibbonSeparator();//DUMY

            // Column settings entry sending 204. ShowImage is false and no image bindings are set,
            // so it shows text only.
            RibbonMenuItem itemAcIPEColumnSetInfo = new RibbonMenuItem();
            itemAcIPEColumnSetInfo.Text = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_ColumnMenuItem_Setting"];
            itemAcIPEColumnSetInfo.ToolTip = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_ColumnMenuItem_Setting"];
            itemAcIPEColumnSetInfo.CommandParameter = 204;
            itemAcIPEColumnSetInfo.CommandHandler = Application.UIBindings.InplaceTextEditor.StaticColumns;
            itemAcIPEColumnSetInfo.ShowText = true;
            itemAcIPEColumnSetInfo.ShowImage = false;
            itemAcIPEColumnSetInfo.IsCheckable = false;

            // Only the top-level entries are added to the host button. The dynamic and static
            // subitems were already placed inside their parents, so they appear only in the nested
            // menus.
            hostButton.Items.Add(itemColumnsNone);
            hostButton.Items.Add(itemColumnsDynamic);
            hostButton.Items.Add(itemColumnsStatic);
            hostButton.Items.Add(itemAcIPEColumnSeparatorBottom);
            hostButton.Items.Add(itemAcIPEColumnSymbols);
            hostButton.Items.Add(itemAcIPEColumnSeparatorMiddle);
            hostButton.Items.Add(itemAcIPEColumnSetInfo);
        }


        // Add menu items to the drop-down list of batton IPE_SYMBOL.
        private void AddGcIPEDefinedSymbolsSubItems(RibbonMenuButton hostButton)
        {
            // Symbol command numbers run from 300 to 325 but skip 303, 321, 322 and 324, so the
            // number is not the item's position in the menu. The third argument is true exactly
            // where an image key is given.
            hostButton.Items.Add(CreateDefinedSymbolsItem(ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_SymbolMenuItem_Degree"], 300, true, "IPE_SYMBOL_DEGREES"));
            hostButton.Items.Add(CreateDefinedSymbolsItem(ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_SymbolMenuItem_PlusOrMinus"], 301, true, "IPE_SYMBOL_PLUSMINUS"));
            hostButton.Items.Add(CreateDefinedSymbolsItem(ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_SymbolMenuItem_Diameter"], 302, true, "IPE_SYMBOL_DIAMETER"));
            // Separates the first three symbol entries (300 to 302) from the longer alphabetically
            // labelled run that follows.
            hostButton.Items.Add(new RibbonSeparator());
            hostButton.Items.Add(CreateDefinedSymbolsItem(ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_SymbolMenuItem_Equal"], 304, true, "IPE_SYMBOL_ALMOSTEQUAL"));
            hostButton.Items.Add(CreateDefinedSymbolsItem(ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_SymbolMenuItem_Angle"], 305, true, "IPE_SYMBOL_ANGLE"));
            hostButton.Items.Add(CreateDefinedSymbolsItem(ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_SymbolMenuItem_Boundary"], 306, true, "IPE_SYMBOL_BOUNDARYLINE"));
            hostButton.Items.Add(CreateDefinedSymbolsItem(ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_SymbolMenuItem_CentreLine"], 307, true, "IPE_SYMBOL_CENTERLINE"));
            hostButton.Items.Add(CreateDefinedSymbolsItem(ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_SymbolMenuItem_Delta"], 308, true, "IPE_SYMBOL_DELTA"));
            hostButton.Items.Add(CreateDefinedSymbolsItem(ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_SymbolMenuItem_ElectricalPhase"], 309, true, "IPE_SYMBOL_ELECTRICALPHASE"));
            hostButton.Items.Add(CreateDefinedSymbolsItem(ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_SymbolMenuItem_FlowLine"], 310, true, "IPE_SYMBOL_FLOWLINE"));
            hostButton.Items.Add(CreateDefinedSymbolsItem(ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_SymbolMenuItem_Identity"], 311, true, "IPE_SYMBOL_IDENTITY"));
            hostButton.Items.Add(CreateDefinedSymbolsItem(ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_SymbolMenuItem_InitialLength"], 312, true, "IPE_SYMBOL_INITIALLENGTH"));
            hostButton.Items.Add(CreateDefinedSymbolsItem(ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_SymbolMenuItem_MonumentLine"], 313, true, "IPE_SYMBOL_MONUMENTLINE"));
            hostButton.Items.Add(CreateDefinedSymbolsItem(ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_SymbolMenuItem_NotEqual"], 314, true, "IPE_SYMBOL_NOTEQUAL"));
            hostButton.Items.Add(CreateDefinedSymbolsItem(ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_SymbolMenuItem_Ohm"], 315, true, "IPE_SYMBOL_OHM"));
            hostButton.Items.Add(CreateDefinedSymbolsItem(ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_SymbolMenuItem_Omega"], 316, true, "IPE_SYMBOL_OMEGA"));
            hostButton.Items.Add(CreateDefinedSymbolsItem(ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_SymbolMenuItem_PropertyLine"], 317, true, "IPE_SYMBOL_PROPERTYLINE"));
            // The subscript entry uses the image key IPE_SYMBOL_SUBSCRIPT2, which does not follow
            // the plain label-to-key naming of its neighbours.
            hostButton.Items.Add(CreateDefinedSymbolsItem(ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_SymbolMenuItem_Subscript"], 318, true, "IPE_SYMBOL_SUBSCRIPT2"));
            hostButton.Items.Add(CreateDefinedSymbolsItem(ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_SymbolMenuItem_Squared"], 319, true, "IPE_SYMBOL_SQUARED"));
            hostButton.Items.Add(CreateDefinedSymbolsItem(ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_SymbolMenuItem_Cubed"], 320, true, "IPE_SYMBOL_CUBED"));
            // Separates the run of imaged symbols, which ends with cubed at 320, from the
            // non-breaking entry.
            hostButton.Items.Add(new RibbonSeparator());
            // The non-breaking entry sends 323 and, unlike the entries above it, passes false with
            // an empty image key.
            hostButton.Items.Add(CreateDefinedSymbolsItem(ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_SymbolMenuItem_NonBreaking"], 323, false, ""));
            hostButton.Items.Add(new RibbonSeparator());
            // The last entry, "Other", sends 325 and is also built with false and an empty image
            // key. It is set apart by the separator above it.
            hostButton.Items.Add(CreateDefinedSymbolsItem(ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_SymbolMenuItem_Other"], 325, false, ""));
        }
    }
}

/*
 * Builds the ribbon menu entries for table cell editing: a nine-way cell alignment menu and two
 * cell style commands. BuildAlignmentMenuSubItems makes one checkable item per alignment and adds
 * them to a host button. It also pairs each CellAlignment value with its item in a caller-supplied
 * MultiReplaceConverter, with a separate title item as the default entry. Every item routes clicks
 * to TableCellEditorBind.TableCellCmd, and its TableCellOptionType command parameter tells the
 * handler which action was chosen. AddCellStyleMenuItems adds the create and manage cell style
 * commands to a combo's menu.
 */
namespace Solvania.Renvevel.Internal
{
    internal partial class RibbonSupport
    {
        /// <summary>
        /// Both arguments must be non-null. hostButton is first used only after all nine items are
        /// built, and multiReplaceConverter only after they have been added to the button. A null
        /// multiReplaceConverter would therefore throw after hostButton already holds the nine
        /// items. Each call creates new item and converter objects, so calling it twice on the same
        /// button gives a second set of nine items and nine more filters rather than reusing the
        /// first.
        /// </summary>
        private void BuildAlignmentMenuSubItems(Solvania.Windows.RibbonMenuButton hostButton, Solvania.Renvevel.Windows.Data.MultiReplaceConverter multiReplaceConverter)
        {
            // Each alignment item follows the same pattern: a localized Text and ToolTip read from
            // the same resource key, IsCheckable set to true, a distinct TableCellOptionType as
            // CommandParameter, and the shared TableCellCmd handler. Then come three bindings: the
            // checked state, the small image and the large image.
            Solvania.Windows.RibbonMenuItem topLeftMenuItem = new Solvania.Windows.RibbonMenuItem
            {
                Text = Solvania.Windows.ComponentManager.Resources.ResStrHelper["Tablecell_Alignment_TL"],
                ToolTip = Solvania.Windows.ComponentManager.Resources.ResStrHelper["Tablecell_Alignment_TL"],
                IsCheckable = true,
                CommandParameter = Solvania.Renvevel.Windows.Data.TableCellOptionType.SubSelection_Alignment_TopLeft,
                CommandHandler = Solvania.Renvevel.Windows.Data.BindingData.TableCellEditorBind.TableCellCmd
            };
            // The checked state reads the selection's SubSelection.Alignment through
            // Application.UIBindings. The extra CellAlignment.TopLeft argument gives this item its
            // own alignment value, and the converter compares it with the selection's alignment.
            // OneWay means the check mark only follows the selection. Choosing the item changes
            // nothing through this binding, so the change has to come through TableCellCmd and its
            // CommandParameter.
            topLeftMenuItem.BindingDatas[Solvania.Windows.RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Solvania.Renvevel.ApplicationServices.Application.UIBindings,
                                                                                      "Collections.Selection.CommonProperties.SubSelection.Alignment",
                                                                                      Solvania.Renvevel.DatabaseServices.CellAlignment.TopLeft,
                                                                                      Convert("cellAlignmentToBooleanConverter", typeof(Solvania.Renvevel.Ribbon.CellAlignmentCheckedConverter)),
                                                                                      System.Windows.Data.BindingMode.OneWay);

            // The path indexes the Images collection of the shared ObservableThemedImageSource
            // instance by a resource key. The 16 key feeds the normal Image property.
            topLeftMenuItem.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Solvania.Renvevel.Ribbon.ObservableThemedImageSource.Instance,
                                                                                                         "Images[RCDATA_16_TABLECELL_ALIGNMENT_TL]");

            // The matching 32 key feeds LargeImage, so the small and large pictures for one item
            // differ only in that part of the key.
            topLeftMenuItem.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Solvania.Renvevel.Ribbon.ObservableThemedImageSource.Instance,
                                                                                                         "Images[RCDATA_32_TABLECELL_ALIGNMENT_TL]");


            // Top
            Solvania.Windows.RibbonMenuItem topMenuItem = new Solvania.Windows.RibbonMenuItem
            {
                Text = Solvania.Windows.ComponentManager.Resources.ResStrHelper["Tablecell_Alignment_TC"],
                ToolTip = Solvania.Windows.ComponentManager.Resources.ResStrHelper["Tablecell_Alignment_TC"],
                IsCheckable = true,
                CommandParameter = Solvania.Renvevel.Windows.Data.TableCellOptionType.SubSelection_Alignment_TopCenter,
                CommandHandler = Solvania.Renvevel.Windows.Data.BindingData.TableCellEditorBind.TableCellCmd
            };
            // The path, converter name, converter type and mode are the same as in the other eight
            // items. Only the CellAlignment argument, TopCenter here, changes, and it must match
            // this item's SubSelection_Alignment_TopCenter command parameter.
            topMenuItem.BindingDatas[Solvania.Windows.RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Solvania.Renvevel.ApplicationServices.Application.UIBindings,
                                                                                      "Collections.Selection.CommonProperties.SubSelection.Alignment",
                                                                                      Solvania.Renvevel.DatabaseServices.CellAlignment.TopCenter,
                                                                                      Convert("cellAlignmentToBooleanConverter", typeof(Solvania.Renvevel.Ribbon.CellAlignmentCheckedConverter)),
                                                                                      System.Windows.Data.BindingMode.OneWay);

            // Small image for the top-center item, keyed the same way as the other items with the
            // TC suffix.
            topMenuItem.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Solvania.Renvevel.Ribbon.ObservableThemedImageSource.Instance,
                                                                                                         "Images[RCDATA_16_TABLECELL_ALIGNMENT_TC]");

            // Large image for the top-center item.
            topMenuItem.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Solvania.Renvevel.Ribbon.ObservableThemedImageSource.Instance,
                                                                                                         "Images[RCDATA_32_TABLECELL_ALIGNMENT_TC]");

            // Top Right
            Solvania.Windows.RibbonMenuItem topRightMenuItem = new Solvania.Windows.RibbonMenuItem
            {
                Text = Solvania.Windows.ComponentManager.Resources.ResStrHelper["Tablecell_Alignment_TR"],
                ToolTip = Solvania.Windows.ComponentManager.Resources.ResStrHelper["Tablecell_Alignment_TR"],
                IsCheckable = true,
                CommandParameter = Solvania.Renvevel.Windows.Data.TableCellOptionType.SubSelection_Alignment_TopRight,
                CommandHandler = Solvania.Renvevel.Windows.Data.BindingData.TableCellEditorBind.TableCellCmd
            };
            // Checked when the selection's alignment converts to true against
            // CellAlignment.TopRight. Keep this value in step with SubSelection_Alignment_TopRight
            // above.
            topRightMenuItem.BindingDatas[Solvania.Windows.RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Solvania.Renvevel.ApplicationServices.Application.UIBindings,
                                                                                      "Collections.Selection.CommonProperties.SubSelection.Alignment",
                                                                                      Solvania.Renvevel.DatabaseServices.CellAlignment.TopRight,
                                                                                      Convert("cellAlignmentToBooleanConverter", typeof(Solvania.Renvevel.Ribbon.CellAlignmentCheckedConverter)),
                                                                                      System.Windows.Data.BindingMode.OneWay);
            // Small image key for top-right, ending in TR.
            topRightMenuItem.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Solvania.Renvevel.Ribbon.ObservableThemedImageSource.Instance,
                                                                                                         "Images[RCDATA_16_TABLECELL_ALIGNMENT_TR]");

            // Large image key for top-right, ending in TR.
            topRightMenuItem.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Solvania.Renvevel.Ribbon.ObservableThemedImageSource.Instance,
                                                                                                         "Images[RCDATA_32_TABLECELL_ALIGNMENT_TR]");
            // MiddleLeft
            Solvania.Windows.RibbonMenuItem middleLeftMenuItem = new Solvania.Windows.RibbonMenuItem
            {
                Text = Solvania.Windows.ComponentManager.Resources.ResStrHelper["Tablecell_Alignment_ML"],
                ToolTip = Solvania.Windows.ComponentManager.Resources.ResStrHelper["Tablecell_Alignment_ML"],
                IsCheckable = true,
                CommandParameter = Solvania.Renvevel.Windows.Data.TableCellOptionType.SubSelection_Alignment_MiddleLeft,
                CommandHandler = Solvania.Renvevel.Windows.Data.BindingData.TableCellEditorBind.TableCellCmd
            };
            // MiddleLeft is passed here, pairing with the SubSelection_Alignment_MiddleLeft
            // command parameter on the same item.
            middleLeftMenuItem.BindingDatas[Solvania.Windows.RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Solvania.Renvevel.ApplicationServices.Application.UIBindings,
                                                                                      "Collections.Selection.CommonProperties.SubSelection.Alignment",
                                                                                      Solvania.Renvevel.DatabaseServices.CellAlignment.MiddleLeft,
                                                                                      Convert("cellAlignmentToBooleanConverter", typeof(Solvania.Renvevel.Ribbon.CellAlignmentCheckedConverter)),
                                                                                      System.Windows.Data.BindingMode.OneWay);
            // Small image key for middle-left, ending in ML.
            middleLeftMenuItem.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Solvania.Renvevel.Ribbon.ObservableThemedImageSource.Instance,
                                                                                                         "Images[RCDATA_16_TABLECELL_ALIGNMENT_ML]");

            // Large image key for middle-left.
            middleLeftMenuItem.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Solvania.Renvevel.Ribbon.ObservableThemedImageSource.Instance,
                                                                                                         "Images[RCDATA_32_TABLECELL_ALIGNMENT_ML]");

            // Middle
            Solvania.Windows.RibbonMenuItem middleMenuItem = new Solvania.Windows.RibbonMenuItem
            {
                Text = Solvania.Windows.ComponentManager.Resources.ResStrHelper["Tablecell_Alignment_MC"],
                ToolTip = Solvania.Windows.ComponentManager.Resources.ResStrHelper["Tablecell_Alignment_MC"],
                IsCheckable = true,
                CommandParameter = Solvania.Renvevel.Windows.Data.TableCellOptionType.SubSelection_Alignment_MiddleCenter,
                CommandHandler = Solvania.Renvevel.Windows.Data.BindingData.TableCellEditorBind.TableCellCmd
            };
            // The center cell of the grid. Its command parameter and binding value both use
            // MiddleCenter, and its resource and image keys use the MC suffix.
            middleMenuItem.BindingDatas[Solvania.Windows.RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Solvania.Renvevel.ApplicationServices.Application.UIBindings,
                                                                                      "Collections.Selection.CommonProperties.SubSelection.Alignment",
                                                                                      Solvania.Renvevel.DatabaseServices.CellAlignment.MiddleCenter,
                                                                                      Convert("cellAlignmentToBooleanConverter", typeof(Solvania.Renvevel.Ribbon.CellAlignmentCheckedConverter)),
                                                                                      System.Windows.Data.BindingMode.OneWay);
            // Small image key for the center item.
            middleMenuItem.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Solvania.Renvevel.Ribbon.ObservableThemedImageSource.Instance,
                                                                                                         "Images[RCDATA_16_TABLECELL_ALIGNMENT_MC]");

            // Large image key for the center item.
            middleMenuItem.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Solvania.Renvevel.Ribbon.ObservableThemedImageSource.Instance,
                                                                                                         "Images[RCDATA_32_TABLECELL_ALIGNMENT_MC]");

            // Middle Right
            Solvania.Windows.RibbonMenuItem middleRightMenuItem = new Solvania.Windows.RibbonMenuItem
            {
                Text = Solvania.Windows.ComponentManager.Resources.ResStrHelper["Tablecell_Alignment_MR"],
                ToolTip = Solvania.Windows.ComponentManager.Resources.ResStrHelper["Tablecell_Alignment_MR"],
                IsCheckable = true,
                CommandParameter = Solvania.Renvevel.Windows.Data.TableCellOptionType.SubSelection_Alignment_MiddleRight,
                CommandHandler = Solvania.Renvevel.Windows.Data.BindingData.TableCellEditorBind.TableCellCmd
            };
            // MiddleRight binding. As in every row, the binding value, command parameter and key
            // suffix (MR) name the same position.
            middleRightMenuItem.BindingDatas[Solvania.Windows.RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Solvania.Renvevel.ApplicationServices.Application.UIBindings,
                                                                                      "Collections.Selection.CommonProperties.SubSelection.Alignment",
                                                                                      Solvania.Renvevel.DatabaseServices.CellAlignment.MiddleRight,
                                                                                      Convert("cellAlignmentToBooleanConverter", typeof(Solvania.Renvevel.Ribbon.CellAlignmentCheckedConverter)),
                                                                                      System.Windows.Data.BindingMode.OneWay);
            // Small image key for middle-right.
            middleRightMenuItem.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Solvania.Renvevel.Ribbon.ObservableThemedImageSource.Instance,
                                                                                                         "Images[RCDATA_16_TABLECELL_ALIGNMENT_MR]");

            // Large image key for middle-right.
            middleRightMenuItem.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Solvania.Renvevel.Ribbon.ObservableThemedImageSource.Instance,
                                                                                                         "Images[RCDATA_32_TABLECELL_ALIGNMENT_MR]");

            // Bottom Left
            Solvania.Windows.RibbonMenuItem bottomLeftMenuItem = new Solvania.Windows.RibbonMenuItem
            {
                Text = Solvania.Windows.ComponentManager.Resources.ResStrHelper["Tablecell_Alignment_BL"],
                ToolTip = Solvania.Windows.ComponentManager.Resources.ResStrHelper["Tablecell_Alignment_BL"],
                IsCheckable = true,
                CommandParameter = Solvania.Renvevel.Windows.Data.TableCellOptionType.SubSelection_Alignment_BottomLeft,
                CommandHandler = Solvania.Renvevel.Windows.Data.BindingData.TableCellEditorBind.TableCellCmd
            };
            // BottomLeft binding, same converter and OneWay mode as the rows above.
            bottomLeftMenuItem.BindingDatas[Solvania.Windows.RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Solvania.Renvevel.ApplicationServices.Application.UIBindings,
                                                                          "Collections.Selection.CommonProperties.SubSelection.Alignment",
                                                                          Solvania.Renvevel.DatabaseServices.CellAlignment.BottomLeft,
                                                                          Convert("cellAlignmentToBooleanConverter", typeof(Solvania.Renvevel.Ribbon.CellAlignmentCheckedConverter)),
                                                                          System.Windows.Data.BindingMode.OneWay);
            // Small image key for bottom-left, ending in BL.
            bottomLeftMenuItem.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Solvania.Renvevel.Ribbon.ObservableThemedImageSource.Instance,
                                                                                                         "Images[RCDATA_16_TABLECELL_ALIGNMENT_BL]");

            // Large image key for bottom-left.
            bottomLeftMenuItem.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Solvania.Renvevel.Ribbon.ObservableThemedImageSource.Instance,
                                                                                                         "Images[RCDATA_32_TABLECELL_ALIGNMENT_BL]");

            // Bottom
            Solvania.Windows.RibbonMenuItem bottomMenuItem = new Solvania.Windows.RibbonMenuItem
            {
                Text = Solvania.Windows.ComponentManager.Resources.ResStrHelper["Tablecell_Alignment_BC"],
                ToolTip = Solvania.Windows.ComponentManager.Resources.ResStrHelper["Tablecell_Alignment_BC"],
                IsCheckable = true,
                CommandParameter = Solvania.Renvevel.Windows.Data.TableCellOptionType.SubSelection_Alignment_BottomCenter,
                CommandHandler = Solvania.Renvevel.Windows.Data.BindingData.TableCellEditorBind.TableCellCmd
            };
            // BottomCenter binding, matching SubSelection_Alignment_BottomCenter on this item.
            bottomMenuItem.BindingDatas[Solvania.Windows.RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Solvania.Renvevel.ApplicationServices.Application.UIBindings,
                                                                          "Collections.Selection.CommonProperties.SubSelection.Alignment",
                                                                          Solvania.Renvevel.DatabaseServices.CellAlignment.BottomCenter,
                                                                          Convert("cellAlignmentToBooleanConverter", typeof(Solvania.Renvevel.Ribbon.CellAlignmentCheckedConverter)),
                                                                          System.Windows.Data.BindingMode.OneWay);
            // Small image key for bottom-center, ending in BC.
            bottomMenuItem.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Solvania.Renvevel.Ribbon.ObservableThemedImageSource.Instance,
                                                                                                         "Images[RCDATA_16_TABLECELL_ALIGNMENT_BC]");

            // Large image key for bottom-center.
            bottomMenuItem.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Solvania.Renvevel.Ribbon.ObservableThemedImageSource.Instance,
                                                                                                         "Images[RCDATA_32_TABLECELL_ALIGNMENT_BC]");
            // Bottom Right
            Solvania.Windows.RibbonMenuItem bottomRightMenuItem = new Solvania.Windows.RibbonMenuItem
            {
                Text = Solvania.Windows.ComponentManager.Resources.ResStrHelper["Tablecell_Alignment_BR"],
                ToolTip = Solvania.Windows.ComponentManager.Resources.ResStrHelper["Tablecell_Alignment_BR"],
                IsCheckable = true,
                CommandParameter = Solvania.Renvevel.Windows.Data.TableCellOptionType.SubSelection_Alignment_BottomRight,
                CommandHandler = Solvania.Renvevel.Windows.Data.BindingData.TableCellEditorBind.TableCellCmd
            };
            // BottomRight binding, the last of the nine alignment values.
            bottomRightMenuItem.BindingDatas[Solvania.Windows.RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Solvania.Renvevel.ApplicationServices.Application.UIBindings,
                                                                          "Collections.Selection.CommonProperties.SubSelection.Alignment",
                                                                          Solvania.Renvevel.DatabaseServices.CellAlignment.BottomRight,
                                                                          Convert("cellAlignmentToBooleanConverter", typeof(Solvania.Renvevel.Ribbon.CellAlignmentCheckedConverter)),
                                                                          System.Windows.Data.BindingMode.OneWay);
            // Small image key for bottom-right, ending in BR.
            bottomRightMenuItem.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Solvania.Renvevel.Ribbon.ObservableThemedImageSource.Instance,
                                                                                                         "Images[RCDATA_16_TABLECELL_ALIGNMENT_BR]");

            // Large image key for bottom-right.
            bottomRightMenuItem.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Solvania.Renvevel.Ribbon.ObservableThemedImageSource.Instance,
                                                                                                         "Images[RCDATA_32_TABLECELL_ALIGNMENT_BR]");

            // Items are added row by row, top to bottom and left to right within each row. The
            // menu therefore lists them in reading order of the alignment grid, and reordering
            // these calls reorders the menu.
            hostButton.Items.Add(topLeftMenuItem);
            hostButton.Items.Add(topMenuItem);
            hostButton.Items.Add(topRightMenuItem);
            hostButton.Items.Add(middleLeftMenuItem);
            hostButton.Items.Add(middleMenuItem);
            hostButton.Items.Add(middleRightMenuItem);
            hostButton.Items.Add(bottomLeftMenuItem);
            hostButton.Items.Add(bottomMenuItem);
            hostButton.Items.Add(bottomRightMenuItem);

            // Each ReplaceConverter pairs one CellAlignment value (SourceValue) with the menu item
            // built for it (TargetValue). For example, converter_TL links CellAlignment.TopLeft to
            // topLeftMenuItem.
            Solvania.Renvevel.Windows.Data.ReplaceConverter converter_TL = new Solvania.Renvevel.Windows.Data.ReplaceConverter()
            {
                TargetValue = topLeftMenuItem,
                SourceValue = Solvania.Renvevel.DatabaseServices.CellAlignment.TopLeft
            };
            // Pairs CellAlignment.TopCenter with topMenuItem.
            Solvania.Renvevel.Windows.Data.ReplaceConverter converter_TC = new Solvania.Renvevel.Windows.Data.ReplaceConverter()
            {
                TargetValue = topMenuItem,
                SourceValue = Solvania.Renvevel.DatabaseServices.CellAlignment.TopCenter
            };
            // Pairs CellAlignment.TopRight with topRightMenuItem. It follows the same pattern as
            // the others despite its different variable name.
            Solvania.Renvevel.Windows.Data.ReplaceConverter converterTR = new Solvania.Renvevel.Windows.Data.ReplaceConverter()
            {
                TargetValue = topRightMenuItem,
                SourceValue = Solvania.Renvevel.DatabaseServices.CellAlignment.TopRight
            };
            // Pairs CellAlignment.MiddleLeft with middleLeftMenuItem.
            Solvania.Renvevel.Windows.Data.ReplaceConverter converter_ML = new Solvania.Renvevel.Windows.Data.ReplaceConverter()
            {
                TargetValue = middleLeftMenuItem,
                SourceValue = Solvania.Renvevel.DatabaseServices.CellAlignment.MiddleLeft
            };
            // Pairs CellAlignment.MiddleCenter with middleMenuItem.
            Solvania.Renvevel.Windows.Data.ReplaceConverter converter_MC = new Solvania.Renvevel.Windows.Data.ReplaceConverter()
            {
                TargetValue = middleMenuItem,
                SourceValue = Solvania.Renvevel.DatabaseServices.CellAlignment.MiddleCenter
            };
            // Pairs CellAlignment.MiddleRight with middleRightMenuItem.
            Solvania.Renvevel.Windows.Data.ReplaceConverter converter_MR = new Solvania.Renvevel.Windows.Data.ReplaceConverter()
            {
                TargetValue = middleRightMenuItem,
                SourceValue = Solvania.Renvevel.DatabaseServices.CellAlignment.MiddleRight
            };
            // Pairs CellAlignment.BottomLeft with bottomLeftMenuItem.
            Solvania.Renvevel.Windows.Data.ReplaceConverter converter_BL = new Solvania.Renvevel.Windows.Data.ReplaceConverter()
            {
                TargetValue = bottomLeftMenuItem,
                SourceValue = Solvania.Renvevel.DatabaseServices.CellAlignment.BottomLeft
            };
            // Pairs CellAlignment.BottomCenter with bottomMenuItem, under the name convert_BC.
            Solvania.Renvevel.Windows.Data.ReplaceConverter convert_BC = new Solvania.Renvevel.Windows.Data.ReplaceConverter()
            {
                TargetValue = bottomMenuItem,
                SourceValue = Solvania.Renvevel.DatabaseServices.CellAlignment.BottomCenter
            };
            // Pairs CellAlignment.BottomRight with bottomRightMenuItem.
            Solvania.Renvevel.Windows.Data.ReplaceConverter converter_BR = new Solvania.Renvevel.Windows.Data.ReplaceConverter()
            {
                TargetValue = bottomRightMenuItem,
                SourceValue = Solvania.Renvevel.DatabaseServices.CellAlignment.BottomRight
            };

            // The nine pairs go into the caller's multiReplaceConverter in the same grid order as
            // the menu items. They are added to its existing Filters, so any filters the caller
            // placed there beforehand stay ahead of these.
            multiReplaceConverter.Filters.Add(converter_TL);
            multiReplaceConverter.Filters.Add(converter_TC);
            multiReplaceConverter.Filters.Add(converterTR);
            multiReplaceConverter.Filters.Add(converter_ML);
            multiReplaceConverter.Filters.Add(converter_MC);
            multiReplaceConverter.Filters.Add(converter_MR);
            multiReplaceConverter.Filters.Add(converter_BL);
            multiReplaceConverter.Filters.Add(convert_BC);
            multiReplaceConverter.Filters.Add(converter_BR);

            // This item is not added to hostButton. It is reached only through the default
            // converter below, and it uses the alignment title text with no command, tooltip or
            // checked binding.
            var noneMenuItem = new Solvania.Windows.RibbonMenuItem
                                {
                                    Text = Solvania.Windows.ComponentManager.Resources.ResStrHelper["Tablecell_Alignment_Title"],
                                    IsCheckable = false,
                                };

            // Small image for the title item, keyed with NONE.
            noneMenuItem.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Solvania.Renvevel.Ribbon.ObservableThemedImageSource.Instance,
                                                                                                         "Images[RCDATA_16_TABLECELL_ALIGNMENT_NONE]");

            // Large image for the title item, keyed with NONE.
            noneMenuItem.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Solvania.Renvevel.Ribbon.ObservableThemedImageSource.Instance,
                                                                                                         "Images[RCDATA_32_TABLECELL_ALIGNMENT_NONE]");
            // Unlike the nine filters, this converter has a null SourceValue and is installed as
            // DefaultConverter rather than added to Filters, so it stands apart from the
            // per-alignment pairs.
            Solvania.Renvevel.Windows.Data.ReplaceConverter converterNone = new Solvania.Renvevel.Windows.Data.ReplaceConverter
                                                              {
                                                                  SourceValue = null,
                                                                  TargetValue = noneMenuItem
                                                              };
            // Plain assignment, so any default the caller set on multiReplaceConverter before this
            // call is replaced by converterNone.
            multiReplaceConverter.DefaultConverter = converterNone;
        }

        /// <summary>
        /// hostCombo must be non-null, since its MenuItems collection is used directly. The two
        /// items share the TableCellCmd handler and are told apart only by their
        /// TableCellOptionType parameters.
        /// </summary>
        private void AddCellStyleMenuItems(Solvania.Windows.RibbonCombo hostCombo)
        {
            // Text and ToolTip come from the localized resource, while Name is a fixed English
            // string that stays the same whatever the display language.
            Solvania.Windows.RibbonMenuItem createCellStyle = new Solvania.Windows.RibbonMenuItem
            {
                Text = Solvania.Windows.ComponentManager.Resources.ResStrHelper["Tablecell_Create_Style"],
                ToolTip = Solvania.Windows.ComponentManager.Resources.ResStrHelper["Tablecell_Create_Style"],
                Name = "Create new cell style...",
                CommandParameter = Solvania.Renvevel.Windows.Data.TableCellOptionType.CreateNewCellStyle,
                CommandHandler = Solvania.Renvevel.Windows.Data.BindingData.TableCellEditorBind.TableCellCmd
            };
            // Same pattern as the create item, with ManageCellStyles as the command parameter and
            // its own fixed Name.
            Solvania.Windows.RibbonMenuItem manageCellStyle = new Solvania.Windows.RibbonMenuItem
            {
                Text = Solvania.Windows.ComponentManager.Resources.ResStrHelper["Tablecell_Manage_Style"],
                ToolTip = Solvania.Windows.ComponentManager.Resources.ResStrHelper["Tablecell_Manage_Style"],
                Name = "Manage cell styles...",
                CommandParameter = Solvania.Renvevel.Windows.Data.TableCellOptionType.ManageCellStyles,
                CommandHandler = Solvania.Renvevel.Windows.Data.BindingData.TableCellEditorBind.TableCellCmd
            };
            // Create is added before manage, which sets their order in the combo's menu.
            hostCombo.MenuItems.Add(createCellStyle);
            hostCombo.MenuItems.Add(manageCellStyle);

        }
    }
}

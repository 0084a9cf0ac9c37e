/*
 * Builds cached value converters and the ribbon buttons that edit table cells, and exposes the
 * menu, quick-access and template collections held by the class. Convert and MulConvert create a
 * converter by type on first request and keep it under a string key, so later requests with that
 * key reuse the same instance. InitTableCellControl runs the panel builders in a fixed order. The
 * row, column and merge builders each create buttons that send a TableCellOptionType through the
 * shared TableCellCmd handler. Each button binds its enabled state to the current table
 * sub-selection and its images to the themed image source, then is registered under a string key
 * with AddSupportControl.
 */
using System;
using System.Windows;
using System.Windows.Data;
using Solvania.Windows;
using Solvania.Renvevel.Windows;

namespace Solvania.Renvevel.Internal
{
    internal partial class RibbonSupport
    {
        /// <summary>
        /// Returns a shared IValueConverter for key, creating it from type on the first call. Null
        /// comes back when type does not implement IValueConverter, or when the created object
        /// cannot be cast; in that case nothing is cached, so the next call tries again. Once a key
        /// is cached, its instance is returned whatever type is passed later, so two different
        /// converter types must not share one key.
        /// </summary>
        protected IValueConverter? Convert(string key,Type type)
        {
            IValueConverter? vc = null;
            // The interface check runs before the cache lookup, so a type that is not a converter
            // yields null even if the key is already cached.
            if (type.GetInterface(typeof(IValueConverter).FullName) != null)
            {
                if (!_convertSuports.ContainsKey(key))
                {
                    // Activator.CreateInstance needs a public parameterless constructor and throws
                    // if the type has none; the exception is not caught here.
                    vc = Activator.CreateInstance(type) as IValueConverter;
                    if (vc != null)
                    {
                        // Only a successful cast is cached, which keeps null out of the
                        // dictionary.
                        _convertSuports.Add(key, vc);
                    }
                }
                else
                {
                    // Returns the stored instance without checking that it matches type.
                    vc = _convertSuports[key];
                }
            }
            return vc;
        }

        /// <summary>
        /// Multi-value counterpart of Convert with the same caching rules, backed by its own
        /// _mulConvertSuports dictionary, so the same key can name one single-value and one
        /// multi-value converter without clashing.
        /// </summary>
        protected IMultiValueConverter? MulConvert(string key,Type type)
        {
            IMultiValueConverter? vc = null;
            // Returns early with null when type does not implement IMultiValueConverter; the cache
            // is neither read nor changed.
            if (type.GetInterface(typeof(IMultiValueConverter).FullName) == null)
            {
                return vc;
            }
            if (!_mulConvertSuports.ContainsKey(key))
            {
                // As in Convert, a type without a public parameterless constructor throws here,
                // and a failed cast leaves the key uncached.
                vc = Activator.CreateInstance(type) as IMultiValueConverter;
                if (vc != null)
                {
                    _mulConvertSuports.Add(key, vc);
                }
            }
            else
            {
                vc = _mulConvertSuports[key];
            }
            return vc;
        }

        /// <summary>
        /// The getters below hand out the stored instances directly, so callers that change these
        /// collections change the state this class holds.
        /// </summary>
        public ResourceDictionary DataTemplateResource
        {
            get { return _dataTemplateResource; }
        }

        public QATItemCollection DocQATCollection
        {
            get
            {
                return _docQAT;
            }
        }

        public QATItemCollection NoDocQATCollection
        {
            get
            {
                return _noDocQAT;
            }
        }

        public QATItemCollection CustomsQATCollection
        {
            get
            {
                return _CustomsQAT;
            }
        }

        /// <summary>
        /// Application-menu contents kept in three separate instances: default, with a document and
        /// without one.
        /// </summary>
        public MenuContent DefaultAPMContent
        {
            get
            {
                return _defaultAMP;
            }
        }

        public MenuContent DocAPMContent
        {
            get
            {
                return _docAPM;
            }
        }

        public MenuContent NoDocAPMContent
        {
            get
            {
                return _noDocAPM;
            }
        }

        /// <summary>
        /// Builds the table-cell ribbon panels in the order called here. Each builder registers its
        /// controls through AddSupportControl under fixed string keys, so running this twice would
        /// register the same keys again.
        /// </summary>
        private void InitTableCellControl()
        {
            InitRowPanel();
            InitColPanel();
            InitMergePanel();
            InitCellStylePanel();
            InitCellFormatPanel();
            InitInsertPanel();
            InitDataPanel();
        }

        /// <summary>
        /// Creates the insert-above, insert-below and delete-row buttons. All three carry the
        /// "EDITTABLECELL" tag, differ only in CommandParameter, and route the click to the same
        /// TableCellCmd handler.
        /// </summary>
        private void InitRowPanel()
        {
            // The vertical orientation together with ShowText and ShowImage makes a large button
            // with its label under the image.
            RibbonButton acTableRowInsAboveButton = new RibbonButton()
            {
                Tag = "EDITTABLECELL",
                Orientation = System.Windows.Controls.Orientation.Vertical,
                ToolTip = _ribbonToolTip["ToolTip_Tablecell_Insert_Above"],
                ShowText = true,
                ShowImage = true,
                CommandParameter = Solvania.Renvevel.Windows.Data.TableCellOptionType.InsertRowAbove,
                CommandHandler = Solvania.Renvevel.Windows.Data.BindingData.TableCellEditorBind.TableCellCmd
            };
            // Enabled state follows CanInsertRow of the sub-selection's top-left cell, since a new
            // row goes above the first selected row.
            acTableRowInsAboveButton.BindingDatas[RibbonButton.IsEnabledPropertyName] = CreateBindings(ApplicationServices.Application.UIBindings, @"Collections.Selection.CommonProperties.SubSelection.TopLeft.CanInsertRow", null, null, BindingMode.Default);
            // Each button binds two images from the themed source: the 32 form for LargeImage and
            // the 16 form for Image, looked up by the key in the indexer path.
            acTableRowInsAboveButton.BindingDatas[RibbonButton.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, @"Images[RCDATA_32_TABLECELL_INSERT_ABOVE]", null, null, BindingMode.Default);
            acTableRowInsAboveButton.BindingDatas[RibbonButton.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, @"Images[RCDATA_16_TABLECELL_INSERT_ABOVE]", null, null, BindingMode.Default);
            AddSupportControl(@"AcTableRowInsAboveCommandButton", acTableRowInsAboveButton);

            RibbonButton acTableRowInsBelowButton = new RibbonButton()
            {
                Tag = "EDITTABLECELL",
                Orientation = System.Windows.Controls.Orientation.Vertical,
                ToolTip = _ribbonToolTip["ToolTip_Tablecell_Insert_Below"],
                ShowText = true,
                ShowImage = true,
                CommandParameter = Solvania.Renvevel.Windows.Data.TableCellOptionType.InsertRowBelow,
                CommandHandler = Solvania.Renvevel.Windows.Data.BindingData.TableCellEditorBind.TableCellCmd
            };
            // Insert-below checks BottomRightPlusOne rather than the top-left cell, so the test
            // applies to the position just past the selection's bottom-right corner, where the new
            // row goes.
            acTableRowInsBelowButton.BindingDatas[RibbonButton.IsEnabledPropertyName] = CreateBindings(ApplicationServices.Application.UIBindings, @"Collections.Selection.CommonProperties.SubSelection.BottomRightPlusOne.CanInsertRow", null, null, BindingMode.Default);
            acTableRowInsBelowButton.BindingDatas[RibbonButton.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, @"Images[RCDATA_32_TABLECELL_INSERT_BELOW]", null, null, BindingMode.Default);
            acTableRowInsBelowButton.BindingDatas[RibbonButton.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, @"Images[RCDATA_16_TABLECELL_INSERT_BELOW]", null, null, BindingMode.Default);
            AddSupportControl(@"AcTableRowInsBelowCommandButton", acTableRowInsBelowButton);

            RibbonButton acTableRowDeleteButton = new RibbonButton()
            {
                Tag = "EDITTABLECELL",
                Orientation = System.Windows.Controls.Orientation.Vertical,
                ToolTip = _ribbonToolTip["ToolTip_Tablecell_Delete_Row"],
                ShowText = true,
                ShowImage = true,
                CommandParameter = Solvania.Renvevel.Windows.Data.TableCellOptionType.DeleteRow,
                CommandHandler = Solvania.Renvevel.Windows.Data.BindingData.TableCellEditorBind.TableCellCmd
            };
            // CanDeleteRows passes through CellDelRowEnableConverter before it reaches IsEnabled,
            // unlike the insert buttons, which bind their flag directly.
            acTableRowDeleteButton.BindingDatas[RibbonButton.IsEnabledPropertyName] = CreateBindings(ApplicationServices.Application.UIBindings, @"Collections.Selection.CommonProperties.SubSelection.CanDeleteRows", null, new Ribbon.CellDelRowEnableConverter(), BindingMode.Default);
            acTableRowDeleteButton.BindingDatas[RibbonButton.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, @"Images[RCDATA_32_TABLECELL_DELETE_ROW]", null, null, BindingMode.Default);
            acTableRowDeleteButton.BindingDatas[RibbonButton.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, @"Images[RCDATA_16_TABLECELL_DELETE_ROW]", null, null, BindingMode.Default);
            AddSupportControl(@"AcTableRowDeleteCommandButton", acTableRowDeleteButton);
        }

        /// <summary>
        /// Column version of the row panel: insert-left, insert-right and delete-column buttons,
        /// built with the same pattern.
        /// </summary>
        private void InitColPanel()
        {
            RibbonButton acTableColInsLeftButton = new RibbonButton()
            {
                Tag = "EDITTABLECELL",
                Orientation = System.Windows.Controls.Orientation.Vertical,
                ToolTip = _ribbonToolTip["ToolTip_Tablecell_Insert_Left"],
                ShowText = true, ShowImage = true,
                CommandParameter = Solvania.Renvevel.Windows.Data.TableCellOptionType.InsertColumnLeft,
                CommandHandler = Solvania.Renvevel.Windows.Data.BindingData.TableCellEditorBind.TableCellCmd
            };
            // Insert-left, like insert-above, checks the top-left cell, here with CanInsertColumn.
            acTableColInsLeftButton.BindingDatas[RibbonButton.IsEnabledPropertyName] = CreateBindings(ApplicationServices.Application.UIBindings, @"Collections.Selection.CommonProperties.SubSelection.TopLeft.CanInsertColumn", null, null, BindingMode.Default);
            acTableColInsLeftButton.BindingDatas[RibbonButton.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, @"Images[RCDATA_32_TABLECELL_INSERT_LEFT]", null, null, BindingMode.Default);
            acTableColInsLeftButton.BindingDatas[RibbonButton.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, @"Images[RCDATA_16_TABLECELL_INSERT_LEFT]", null, null, BindingMode.Default);
            AddSupportControl(@"AcTableColumnInsLeftCommandButton", acTableColInsLeftButton);

            RibbonButton acTableColInsRightButton = new RibbonButton()
            {
                Tag = "EDITTABLECELL",
                Orientation = System.Windows.Controls.Orientation.Vertical,
                ToolTip = _ribbonToolTip["ToolTip_Tablecell_Insert_Right"],
                ShowText = true,
                ShowImage = true,
                CommandParameter = Solvania.Renvevel.Windows.Data.TableCellOptionType.InsertColumnRight,
                CommandHandler = Solvania.Renvevel.Windows.Data.BindingData.TableCellEditorBind.TableCellCmd
            };
            // Insert-right checks the position past the bottom-right corner, matching insert-below
            // for rows.
            acTableColInsRightButton.BindingDatas[RibbonButton.IsEnabledPropertyName] = CreateBindings(ApplicationServices.Application.UIBindings, @"Collections.Selection.CommonProperties.SubSelection.BottomRightPlusOne.CanInsertColumn", null, null, BindingMode.Default);
            acTableColInsRightButton.BindingDatas[RibbonButton.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, @"Images[RCDATA_32_TABLECELL_INSERT_RIGHT]", null, null, BindingMode.Default);
            acTableColInsRightButton.BindingDatas[RibbonButton.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, @"Images[RCDATA_16_TABLECELL_INSERT_RIGHT]", null, null, BindingMode.Default);
            AddSupportControl(@"AcTableColumnInsRightCommandButton", acTableColInsRightButton);

            RibbonButton acTableColDeleteButton = new RibbonButton()
            {
                Tag = "EDITTABLECELL",
                Orientation = System.Windows.Controls.Orientation.Vertical,
                ToolTip = _ribbonToolTip["ToolTip_Tablecell_Delete_Col"],
                ShowText = true,
                ShowImage = true,
                CommandParameter = Solvania.Renvevel.Windows.Data.TableCellOptionType.DeleteColumn,
                CommandHandler = Solvania.Renvevel.Windows.Data.BindingData.TableCellEditorBind.TableCellCmd
            };
            // CanDeleteColumns goes through CellDelColEnableConverter, mirroring the delete-row
            // binding.
            acTableColDeleteButton.BindingDatas[RibbonButton.IsEnabledPropertyName] = CreateBindings(ApplicationServices.Application.UIBindings, @"Collections.Selection.CommonProperties.SubSelection.CanDeleteColumns", null, new Ribbon.CellDelColEnableConverter(), BindingMode.Default);
            acTableColDeleteButton.BindingDatas[RibbonButton.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, @"Images[RCDATA_32_TABLECELL_DELETE_COLUMN]", null, null, BindingMode.Default);
            acTableColDeleteButton.BindingDatas[RibbonButton.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, @"Images[RCDATA_16_TABLECELL_DELETE_COLUMN]", null, null, BindingMode.Default);
            AddSupportControl(@"AcTableColumnDeleteCommandButton", acTableColDeleteButton);
        }

        /// <summary>
        /// Builds a drop-down of three merge commands (all, by row, by column) plus a separate
        /// unmerge button.
        /// </summary>
        private void InitMergePanel()
        {
            // IsSplit false makes the whole control open the list instead of running a default
            // action. Because IsSynchronizedWithCurrentItem is false, picking an entry does not
            // change the image the control shows.
            RibbonSplitButton acTableMergeSplitButton = new RibbonSplitButton()
            {
                IsSynchronizedWithCurrentItem = false,
                IsSplit = false,
                ListStyle = RibbonSplitButtonListStyle.List,
                Size = RibbonItemSize.Standard,
                Orientation = System.Windows.Controls.Orientation.Vertical,
                Tag = "EDITTABLECELL",
                ToolTip = _ribbonToolTip["ToolTip_Tablecell_Merge"]
            };

            // The list entries are horizontal command buttons whose text comes from the resource
            // strings. They have no Tag and no IsEnabled binding, so whether they can run depends
            // on the enabled state of the split button that holds them.
            Ribbon.RibbonCommandButton acTableMergeAll = new Ribbon.RibbonCommandButton()
            {
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                Text = Solvania.Windows.ComponentManager.Resources.ResStrHelper["ToolTip_Tablecell_Merge_All_Title"],
                ToolTip = _ribbonToolTip["ToolTip_Tablecell_Merge_All"],
                ShowText = true,
                ShowImage = true,
                CommandParameter = Solvania.Renvevel.Windows.Data.TableCellOptionType.MergeAll,
                CommandHandler = Solvania.Renvevel.Windows.Data.BindingData.TableCellEditorBind.TableCellCmd
            };
            acTableMergeAll.BindingDatas[RibbonButton.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, @"Images[RCDATA_32_TABLECELL_MERGE_ALL]", null, null, BindingMode.Default);
            acTableMergeAll.BindingDatas[RibbonButton.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, @"Images[RCDATA_16_TABLECELL_MERGE_ALL]", null, null, BindingMode.Default);
            AddSupportControl(@"AcTableMergeAll", acTableMergeAll);
            // Each entry is registered under its own key and also placed in the split button's
            // Items, so the same instance is reachable both ways.
            acTableMergeSplitButton.Items.Add(acTableMergeAll);

            Ribbon.RibbonCommandButton acTableMergeByRow = new Ribbon.RibbonCommandButton()
            {
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                Text = Solvania.Windows.ComponentManager.Resources.ResStrHelper["ToolTip_Tablecell_Merge_Row_Title"],
                ToolTip = _ribbonToolTip["ToolTip_Tablecell_Merge_Row"],
                ShowText = true,
                ShowImage = true,
                CommandParameter = Solvania.Renvevel.Windows.Data.TableCellOptionType.MergeByRow,
                CommandHandler = Solvania.Renvevel.Windows.Data.BindingData.TableCellEditorBind.TableCellCmd
            };
            acTableMergeByRow.BindingDatas[RibbonButton.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, @"Images[RCDATA_32_TABLECELL_MERGE_ROW]", null, null, BindingMode.Default);
            acTableMergeByRow.BindingDatas[RibbonButton.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, @"Images[RCDATA_16_TABLECELL_MERGE_ROW]", null, null, BindingMode.Default);
            AddSupportControl(@"AcTableMergeByRow", acTableMergeByRow);
            acTableMergeSplitButton.Items.Add(acTableMergeByRow);

            Ribbon.RibbonCommandButton acTableMergeByCol = new Ribbon.RibbonCommandButton()
            {
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                Text = Solvania.Windows.ComponentManager.Resources.ResStrHelper["ToolTip_Tablecell_Merge_Column_Title"],
                ToolTip = _ribbonToolTip["ToolTip_Tablecell_Merge_Column"],
                ShowText = true,
                ShowImage = true,
                CommandParameter = Solvania.Renvevel.Windows.Data.TableCellOptionType.MergeByColumn,
                CommandHandler = Solvania.Renvevel.Windows.Data.BindingData.TableCellEditorBind.TableCellCmd
            };
            acTableMergeByCol.BindingDatas[RibbonButton.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, @"Images[RCDATA_32_TABLECELL_MERGE_COLUMN]", null, null, BindingMode.Default);
            acTableMergeByCol.BindingDatas[RibbonButton.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, @"Images[RCDATA_16_TABLECELL_MERGE_COLUMN]", null, null, BindingMode.Default);
            AddSupportControl(@"AcTableMergeByCol", acTableMergeByCol);
            acTableMergeSplitButton.Items.Add(acTableMergeByCol);

            // The split button always shows the merge-all images, whichever entry was used last.
            acTableMergeSplitButton.BindingDatas[RibbonButton.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, @"Images[RCDATA_16_TABLECELL_MERGE_ALL]", null, null, BindingMode.Default);
            acTableMergeSplitButton.BindingDatas[RibbonButton.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, @"Images[RCDATA_32_TABLECELL_MERGE_ALL]", null, null, BindingMode.Default);
            // Binds the whole SubSelection object rather than one flag, and
            // CellMergeEnableConverter decides from it whether merging is possible.
            acTableMergeSplitButton.BindingDatas[RibbonButton.IsEnabledPropertyName] = CreateBindings(ApplicationServices.Application.UIBindings, @"Collections.Selection.CommonProperties.SubSelection", null, new Ribbon.CellMergeEnableConverter(), BindingMode.Default);

            // Registered only after its three entries are added, so the control is complete when
            // it is stored.
            AddSupportControl(@"AcTableMergeSplitButton", acTableMergeSplitButton);

            // Unmerge is a plain vertical button outside the split list, built like the row and
            // column buttons.
            RibbonButton acTableUnMergeButton = new RibbonButton()
            {
                Tag = "EDITTABLECELL",
                Orientation = System.Windows.Controls.Orientation.Vertical,
                ToolTip = _ribbonToolTip["ToolTip_Tablecell_UnMerge"],
                ShowText = true,
                ShowImage = true,
                CommandParameter = Solvania.Renvevel.Windows.Data.TableCellOptionType.UnMerge,
                CommandHandler = Solvania.Renvevel.Windows.Data.BindingData.TableCellEditorBind.TableCellCmd
            };
            // Takes the same SubSelection source as the merge control, but
            // CellUnmergeEnableConverter decides whether unmerging is allowed, so the two can be
            // enabled at different times.
            acTableUnMergeButton.BindingDatas[RibbonButton.IsEnabledPropertyName] = CreateBindings(ApplicationServices.Application.UIBindings, @"Collections.Selection.CommonProperties.SubSelection", null, new Ribbon.CellUnmergeEnableConverter(), BindingMode.Default);
            acTableUnMergeButton.BindingDatas[RibbonButton.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, @"Images[RCDATA_32_TABLECELL_UNMERGE]", null, null, BindingMode.Default);
            acTableUnMergeButton.BindingDatas[RibbonButton.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, @"Images[RCDATA_16_TABLECELL_UNMERGE]", null, null, BindingMode.Default);
            AddSupportControl(@"AcTableUnMergeCommandButton", acTableUnMergeButton);
        }
    }
}

/*
 * Builds the hatch ribbon controls in code, namely the boundary buttons and combos and the pattern
 * gallery, and registers each one through AddSupportControl under a string key. InitHatchControl
 * is the entry point that runs the panel builders one after another. Icons come from
 * ObservableThemedImageSource.Instance through paired RCDATA_32_ and RCDATA_16_ keys. Enabled
 * state, item lists and current selections are data bindings against Application.UIBindings system
 * variables and the shared CB_ sources on RibbonHatchControlBindingSource, so the controls read
 * and write that shared state instead of keeping their own. Commands come either from
 * UIBindings.HatchCommands or from RibbonHatchControlBindingSource.HatchCommand given a command
 * string.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Ribbon;
using Solvania.Renvevel.Windows.Data;
using Solvania.Windows;

using WinBinding = System.Windows.Data.Binding;
using Application = Solvania.Renvevel.ApplicationServices.Application;

namespace Solvania.Renvevel.Internal
{
    internal partial class RibbonSupport
    {
        private bool _isInited;

        /// <summary>
        /// Entry point for building the hatch controls; each Init call creates and registers one
        /// panel's controls.
        /// </summary>
        private void InitHatchControl()
        {
            // Boundary Panel 
            InitBoundaryPanel();
            InitPatternPanel();
            InitFeaturesPanel();
            InitOriginPanel();
            InitOptionsPanel();
        }

        /// <summary>
        /// Builds an icon-only command button of regular size laid out horizontally, tagged with
        /// the given system variable value and id. The two image keys are built by concatenating
        /// sImageName into the key pattern, so "X" gives "Images[RCDATA_32_X]" for the large image
        /// and "Images[RCDATA_16_X]" for the small one. If no image exists under that name, the
        /// binding path simply finds nothing; no check is made here.
        /// </summary>
        private RibbonCommandButton CreateTransparencyCommandButton(string sText, int nSysVar, string sId, string sImageName, object objTooltip)
        {
            RibbonCommandButton ribbonCmdBtn = new RibbonCommandButton()
            {
                Text = sText,
                ToolTip = objTooltip,
                ShowText = false,
                Size = RibbonItemSize.Regular,
                SystemVariableValue = nSysVar,
                Orientation = Orientation.Horizontal,
                Id = sId,
                BindingDatas =
                    {
                        {
                            RibbonItem.LargeImagePropertyName,
                            CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_"+ sImageName +"]")
                        },
                        {
                            RibbonItem.ImagePropertyName,
                            CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_" + sImageName + "]")
                        },
                    }
            };
            // The button is only returned; registering it is left to the caller.
            return ribbonCmdBtn;
        }

        /// <summary>
        /// Creates the boundary controls in this order: five action buttons, the retain-boundaries
        /// combo, and the boundary-set combo with its define button. Enabled state is bound in one
        /// of three ways: to the edit-context selection flags on CB_HatchEditContext, to a
        /// MultiBinding that joins a UIBindings value with a selection flag, or to the
        /// HATCHCREATION system variable.
        /// </summary>
        private void InitBoundaryPanel()
        {
            #region Pick Points
            // Enabled only while CB_HatchEditContext reports Value.IsNotMultipleSelection, so it
            // is available with zero or one hatch selected. It runs HatchCommands.PickPoints with
            // an empty parameter.
            RibbonButton pickPoints = new RibbonButton()
            {
                Text = "Boundaries&#xD;Pick Points",
                Tag = "HATCH",
                BindingDatas =
                    {
                        {
                            RibbonItem.LargeImagePropertyName,
                            CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_HATCH_PICKPOINTS]")
                        },
                        {
                            RibbonItem.ImagePropertyName,
                            CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_HATCH_PICKPOINTS]")
                        },
                        {
                            RibbonItem.IsEnabledPropertyName,
                             CreateBindings(RibbonHatchControlBindingSource.CB_HatchEditContext,"Value.IsNotMultipleSelection")
                        }
                    },
                ShowImage = true,
                CommandHandler = Application.UIBindings.HatchCommands.PickPoints,
                CommandParameter = "",
                ToolTip = _ribbonToolTip["ToolTip_Hatch_PickPoints"],
            };
            // Registration key that other ribbon code uses to find this button; renaming the
            // string detaches the button from wherever that key is referenced.
            AddSupportControl("AcHatchPickPointsButton", pickPoints);
            #endregion
            #region Select
            // Uses the same enable rule as Pick Points, IsNotMultipleSelection, and runs
            // HatchCommands.SelectObjects.
            RibbonButton select = new RibbonButton()
            {

                Text = "Boundaries&#xD;Select",
                BindingDatas =
                    {
                        {
                            RibbonItem.LargeImagePropertyName,
                            CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_HATCH_SELECTOBJECTS]")
                        },
                        {
                            RibbonItem.ImagePropertyName,
                            CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_HATCH_SELECTOBJECTS]")
                        },
                        {
                            RibbonItem.IsEnabledPropertyName,
                             CreateBindings(RibbonHatchControlBindingSource.CB_HatchEditContext,"Value.IsNotMultipleSelection")
                        }
                    },
                ShowImage = true,
                CommandHandler = Application.UIBindings.HatchCommands.SelectObjects,
                CommandParameter = "",
                ToolTip = _ribbonToolTip["ToolTip_Hatch_SelectObjects"]

            };
            // Registers the select-objects button under its key.
            AddSupportControl("AcHatchSelectObjectsButton", select);
            #endregion
            #region Remove
            // Enabled state is a MultiBinding of two inputs, which HatchAndMultiValueConverter
            // reduces to one value. In the converter's values array the command's IsEnable flag
            // comes first and IsNotMultipleSelection second, because WPF passes child binding
            // values in declaration order.
            RibbonButton remove = new RibbonButton()
            {
                Text = "Boundaries&#xD;Remove",
                BindingDatas =
                    {
                        {
                            RibbonItem.LargeImagePropertyName,
                            CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_HATCH_REMOVEBOUNDARIES]")
                        },
                        {
                            RibbonItem.ImagePropertyName,
                            CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_HATCH_REMOVEBOUNDARIES]")
                        },
                        {
                            RibbonItem.IsEnabledPropertyName,
                            new MultiBinding
                                {
                                    Converter = new HatchAndMultiValueConverter(),
                                    Bindings =
                                        {
                                            new WinBinding("HatchCommands.RemoveBoundaries.IsEnable")
                                                {
                                                    // Explicit sources make each child binding resolve
                                                    // against that object instead of the control's
                                                    // DataContext. IsEnable goes through
                                                    // IntToBoolStandardConvert with parameter "1" before
                                                    // it reaches the multi converter.
                                                    Source = Application.UIBindings,
                                                    Mode = BindingMode.OneWay,
                                                    ConverterParameter = "1",
                                                    Converter = RibbonHatchControlBindingSource.IntToBoolStandardConvert

                                                },
                                            new WinBinding("Value.IsNotMultipleSelection")
                                                {
                                                    Source = RibbonHatchControlBindingSource.CB_HatchEditContext,
                                                    Mode = BindingMode.OneWay
                                                }
                                        }
                                }
                        }
                    },
                ShowImage = true,
                CommandHandler = Application.UIBindings.HatchCommands.RemoveBoundaries,
                ToolTip = _ribbonToolTip["ToolTip_Hatch_RemoveBoundaries"]
            };
            // Registers the remove-boundaries button under its key.
            AddSupportControl("AcHatchRemoveBoundariesButton", remove);
            #endregion
            #region Recreate
            // Requires exactly one selected hatch (IsSingleSelection), which is stricter than the
            // IsNotMultipleSelection rule on the first two buttons. Its handler is built by
            // HatchCommand from a command string instead of coming from HatchCommands.
            RibbonButton recreate = new RibbonButton()
            {
                Text = "Boundaries&#xD;Recreate",
                BindingDatas =
                    {
                        {
                            RibbonItem.LargeImagePropertyName,
                            CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_HATCH_RECREATEBOUNDARIES]")
                        },
                        {
                            RibbonItem.ImagePropertyName,
                            CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_HATCH_RECREATEBOUNDARIES]")
                        },
                        {
                            RibbonItem.IsEnabledPropertyName,
                             CreateBindings(RibbonHatchControlBindingSource.CB_HatchEditContext,"Value.IsSingleSelection")
                        }
                    },
                ShowImage = true,
                CommandHandler = RibbonHatchControlBindingSource.HatchCommand("^C^C_-HATCHEDIT _B"),
                ToolTip = _ribbonToolTip["ToolTip_Hatch_RecreateBoundaries"]
            };
            // Registers the recreate-boundaries button under its key.
            AddSupportControl("AcHatchRecreateBoundariesButton", recreate);
            #endregion
            #region Display Boundary Objects
            // Enabled from two inputs: the selection's common Associative property, and whether
            // exactly one hatch is selected. HatchAndMultiValueConverter receives them in that
            // order.
            RibbonButton disPlayObj = new RibbonButton()
            {
                Text = "Boundaries&#xD;Display Boundary Objects",
                BindingDatas =
                    {
                        {
                            RibbonItem.LargeImagePropertyName,
                            CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_HATCH_DISLPAYBOUNDARYOBJECTS]")
                        },
                        {
                            RibbonItem.ImagePropertyName,
                            CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_HATCH_DISLPAYBOUNDARYOBJECTS]")
                        },
                        {
                            RibbonItem.IsEnabledPropertyName,
                            new MultiBinding()
                                {
                                    Converter = new HatchAndMultiValueConverter(),
                                    Bindings =
                                        {
                                            new WinBinding("Collections.Selection.CommonProperties.Associative")
                                                {
                                                    // Reads the Associative value that UIBindings
                                                    // exposes for the current selection, through a
                                                    // one-way binding.
                                                    Source = Application.UIBindings,
                                                    Mode = BindingMode.OneWay
                                                },
                                            new WinBinding("Value.IsSingleSelection")
                                                {
                                                    Source = RibbonHatchControlBindingSource.CB_HatchEditContext,
                                                    Mode = BindingMode.OneWay
                                                }
                                        }
                                }

                        }
                    },

                ShowImage = true,
                CommandHandler = RibbonHatchControlBindingSource.HatchCommand("^C^C_-HATCHEDIT _Y"),
                ToolTip = _ribbonToolTip["ToolTip_Hatch_DisplayBoundaryObjects"]
            };
            // Registers the display-boundary-objects button under its key.
            AddSupportControl("AcHatchDisplayBoundaryObjectsButton", disPlayObj);
            #endregion

            #region Retain Boundaries
            // Combo holding the boundary-retention choice. It is enabled from HATCHCREATION
            // converted by ShortToBooleanConverter with parameter 1, and its own click handler is
            // HatchCommands.LaunchDialog.
            RibbonCombo retainBoundaries = new RibbonCombo()
            {
                Text = "Launch Hatch Dialog",
                CommandHandler = Application.UIBindings.HatchCommands.LaunchDialog,
                BindingDatas =
                    {
                        {
                            RibbonItem.LargeImagePropertyName,
                            CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_HATCH_RETAINBOUNDARY]")
                        },
                        {
                            RibbonItem.ImagePropertyName,
                            CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_HATCH_RETAINBOUNDARY]")
                        },
                        {
                            RibbonItem.IsEnabledPropertyName,
                             CreateBindings(Application.UIBindings, "SystemVariables[HATCHCREATION].MutedValue",1,
                                            Convert("ShortToBooleanConverter",typeof(ShortToBooleanConverter)), BindingMode.OneWay)
                        },
                    },
                ShowImage = true,
                ItemTemplate = (DataTemplate)_dataTemplateResource["HatchRetainBoundariesComboBoxItemTemplate"],
            };
            // The tooltip is set after construction; its value comes from the same string-keyed
            // tooltip lookup the other controls use.
            retainBoundaries.ToolTip = _ribbonToolTip["ToolTip_Hatch_RetainBoundaries"];
            // The three localized titles become the combo's items, held in this collection view.
            // The same view object is handed to the converter further down, so the list shown and
            // the list the converter sees are one instance.
            HatchRetainBoundariesComboCollectionView boundariesCollectionView = new HatchRetainBoundariesComboCollectionView(new ObservableObjectCollection()
                {
                    Solvania.Windows.ComponentManager.Resources.ResStrHelper["ToolTip_Hatch_RetainBoundariesDonotRetain_Title"],
                    Solvania.Windows.ComponentManager.Resources.ResStrHelper["ToolTip_Hatch_RetainBoundariesRetainPolyline_Title"],
                    Solvania.Windows.ComponentManager.Resources.ResStrHelper["ToolTip_Hatch_RetainBoundariesRetainRegion_Title"]
                });
            // Items are bound one-way to the view's Items, so the combo's list follows the view
            // and never writes back to it.
            retainBoundaries.BindingDatas[RibbonList.ItemsPropertyName] = CreateBindings(boundariesCollectionView, "Items", null, null, BindingMode.OneWay);
            // Current item is a two-way MultiBinding over HPBOUNDRETAIN and HPBOUND. WPF gives the
            // converter their values in that order, and on write-back its ConvertBack must return
            // values in the same order for the two variables. If the order of the child bindings
            // changes, the variables swap.
            MultiBinding retainBinding = new MultiBinding
                {
                    Mode = BindingMode.TwoWay,
                    ConverterParameter = boundariesCollectionView,
                    Converter = new HatchRetainBoundariesItemValueConverter(),
                    Bindings =
                        {
                            new WinBinding("SystemVariables[HPBOUNDRETAIN].MutedValue")
                                {
                                    // Every child binding must also be TwoWay; otherwise a
                                    // selection in the combo could not reach that system variable.
                                    Source = Application.UIBindings,
                                    Mode = BindingMode.TwoWay,
                                },
                            new WinBinding("SystemVariables[HPBOUND].MutedValue")
                                {
                                    Source = Application.UIBindings,
                                    Mode = BindingMode.TwoWay,
                                }
                        }
                };
            // Attached only after the items binding, so the current-item binding is added to a
            // combo that already has its list binding.
            retainBoundaries.BindingDatas[RibbonList.CurrentPropertyName] = retainBinding;

            // Registers the retain-boundaries combo under its key.
            AddSupportControl("AcHatchRetainBoundariesCombo", retainBoundaries);
            #endregion

            #region Define BoundarySet
            // Boundary-set chooser with a fixed width and no image. It shares the HATCHCREATION
            // enable rule with the retain combo and the define button.
            RibbonCombo boundarySetCombo = new RibbonCombo()
            {
                ShowImage = false,
                Width = 194,
                ItemTemplate = (DataTemplate)_dataTemplateResource["HatchDefineBoundarySetComboItemDataTemplate"],
                BindingDatas =
                    {
                        {
                            RibbonItem.IsEnabledPropertyName,
                             CreateBindings(Application.UIBindings, "SystemVariables[HATCHCREATION].MutedValue",1,
                                            Convert("ShortToBooleanConverter",typeof(ShortToBooleanConverter)), BindingMode.OneWay)
                        },
                    },
            };
            // The tooltip comes from the shared lookup, keyed by name like the other controls'
            // tooltips.
            boundarySetCombo.ToolTip = _ribbonToolTip["ToolTip_Hatch_DefineBoundary"];
            // Menu items are identified by localized titles held in Name; each of the three
            // entries uses a different resource key.
            RibbonMenuItem elementItem = new RibbonMenuItem()
            {
                Name = Solvania.Windows.ComponentManager.Resources.ResStrHelper["ToolTip_Hatch_DefineBoundaryCurrentViewport_Title"],
            };
            RibbonMenuItem initItem = new RibbonMenuItem()
            {
                Name = Solvania.Windows.ComponentManager.Resources.ResStrHelper["ToolTip_Hatch_DefineBoundaryCurrentDrawing_Title"],
            };
            // This entry's visibility follows HatchCommands.HasDefinedBoundaries, converted with
            // parameter "1". The entry stays in the list even while hidden.
            RibbonMenuItem existingItem = new RibbonMenuItem()
            {
                Name = Solvania.Windows.ComponentManager.Resources.ResStrHelper["ToolTip_Hatch_DefineBoundaryExistingset_Title"],
                BindingDatas = 
                    {
                        {RibbonItem.IsVisiblePropertyName,CreateBindings(Application.UIBindings,"HatchCommands.HasDefinedBoundaries","1",Convert("shortToBooleanConverter",typeof(StandardConverter)), BindingMode.OneWay)},   
                    },
            };
            // The items are added in a fixed order: current viewport, then current drawing, then
            // existing set.
            boundarySetCombo.Items.Add(elementItem);
            boundarySetCombo.Items.Add(initItem);
            boundarySetCombo.Items.Add(existingItem);
            // Two-way link between the combo's current item and CB_HatchCurrentBoundSet.Value
            // through HatchDefineBoundarySetComboCurrentItemConverter. The combo itself is passed
            // as the third argument alongside that converter, so the items must already be added
            // before this binding is made.
            boundarySetCombo.BindingDatas[RibbonList.CurrentPropertyName] = CreateBindings(RibbonHatchControlBindingSource.CB_HatchCurrentBoundSet, "Value", boundarySetCombo,
                                                                                           new HatchDefineBoundarySetComboCurrentItemConverter(), BindingMode.TwoWay);
            // Registers the boundary-set combo under its key.
            AddSupportControl("AcHatchDefineBoundarySetCombo", boundarySetCombo);

            // Vertical button whose handler is built by HatchCommand from the "_DE " string. It
            // shares the HATCHCREATION enable rule with the combo above.
            RibbonButton defineSetBtn = new RibbonButton()
                {
                    Text = "Boundaries&#xD;Define Boundary Set",
                    Orientation = Orientation.Vertical,
                    CommandHandler = RibbonHatchControlBindingSource.HatchCommand("_DE "),
                    ShowImage = true,
                    ToolTip = _ribbonToolTip["ToolTip_Hatch_DefineBoundarySetBtn"],
                    BindingDatas = 
                    {
                        {
                            RibbonItem.LargeImagePropertyName,
                            CreateBindings(ObservableThemedImageSource.Instance,"Images[RCDATA_32_HATCH_SELECTBNDSET]")
                        },
                        {
                            RibbonItem.ImagePropertyName,
                            CreateBindings(ObservableThemedImageSource.Instance,"Images[RCDATA_16_HATCH_SELECTBNDSET]")
                        },
                        {
                            RibbonItem.IsEnabledPropertyName,
                             CreateBindings(Application.UIBindings, "SystemVariables[HATCHCREATION].MutedValue",1,
                                            Convert("ShortToBooleanConverter",typeof(ShortToBooleanConverter)), BindingMode.OneWay)
                        },
                    },
                };
            // Registers the define-boundary-set button under its key.
            AddSupportControl("AcHatchDefineBoundarySetButton", defineSetBtn);
            #endregion

        }

        /// <summary>
        /// Builds the pattern gallery. Its items come from the shared pattern list, and its current
        /// item is kept in step with three shared values: hatch type, pattern name and gradient
        /// name.
        /// </summary>
        private void InitPatternPanel()
        {
            // Items are bound one-way to HatchPatterns.Instance.AllPatterns through
            // HatchPatternItemsConverter, so the gallery reflects that list but never edits it.
            // The explicit DataTemplate cast throws if the resource under that key is not a
            // DataTemplate.
            RibbonCombo patternGallery = new RibbonCombo
            {
                ShowImage = false,
                DropDownWidth = 275,
                Width = 220,
                MinHeight = 42,
                ItemTemplate = (DataTemplate)_dataTemplateResource["HatchPatternItemDataTemplate"],
                BindingDatas =
                    {
                        {
                            RibbonItem.LargeImagePropertyName,
                            CreateBindings(ObservableThemedImageSource.Instance,"Images[RCDATA_32_HATCH_TYPE]")
                        },
                        {
                            RibbonItem.ImagePropertyName,
                            CreateBindings(ObservableThemedImageSource.Instance,"Images[RCDATA_16_HATCH_TYPE]")
                        },
                        {
                            RibbonList.ItemsPropertyName,
                            CreateBindings(HatchPatterns.Instance, "AllPatterns", null,new HatchPatternItemsConverter(), BindingMode.OneWay)
                        },
                    },

            };
            // Tooltip lookup for the gallery, using the same keyed scheme as the boundary
            // controls.
            patternGallery.ToolTip = _ribbonToolTip["ToolTip_Hatch_PatternGallery"];
            // Current Setting
            MultiBinding patternCurrentBinding = new MultiBinding
            {
                Mode = BindingMode.TwoWay,
                Converter = new HatchCurrentPatternConverter(),
                ConverterParameter = patternGallery,
                Bindings =
                    {
                        new WinBinding("Value")
                            {
                                // In the converter's values array, CB_HatchType comes first,
                                // CB_PatternName second and CB_GradientName third.
                                // HatchCurrentPatternConverter picks the current item from these
                                // three values, with the gallery as its parameter, and when the
                                // user picks an item its ConvertBack must return the three values
                                // in this same order.
                                Source = RibbonHatchControlBindingSource.CB_HatchType,
                                Mode = BindingMode.TwoWay
                            },
                        new WinBinding("Value")
                            {
                                Source = RibbonHatchControlBindingSource.CB_PatternName,
                                Mode = BindingMode.TwoWay
                            },
                        new WinBinding("Value")
                            {
                                Source = RibbonHatchControlBindingSource.CB_GradientName,
                                Mode = BindingMode.TwoWay
                            }
                    }
            };
            // Setting the current-item binding after the items binding means the gallery already
            // has its list binding when the selection binding is added.
            patternGallery.BindingDatas[RibbonList.CurrentPropertyName] = patternCurrentBinding;
            // Registers the pattern gallery under its key.
            AddSupportControl("AcHatchPatternGallery", patternGallery);
        }
    }
}

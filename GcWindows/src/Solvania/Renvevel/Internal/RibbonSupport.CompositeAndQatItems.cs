/*
 * Builds the ribbon's composite extension control and the quick access toolbar items, and
 * registers each one with AddSupportControl under its Id. Every toolbar button is built the same
 * way. Its localized text comes from ResStrHelper, its command handler from UIBindings.Commands,
 * and its image is bound to ObservableThemedImageSource. When the button's tooltip is a
 * RibbonToolTip, the tooltip's images are bound back to the button. A workspace combo is bound to
 * UIBindings.Workspaces. After all the items exist they are added to _docQAT, and clones of two of
 * them to _noDocQAT. A single customize command item goes to _CustomsQAT.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Ribbon;
using Solvania.Renvevel.Windows;
using Solvania.Windows;
using static Solvania.Renvevel.ApplicationServices.Application;


namespace Solvania.Renvevel.Internal
{
    internal partial class RibbonSupport
    {
        /// <summary>
        /// Registers one composite item whose visual content is the RibbonExtensionCtrlDataTemplate
        /// resource. Its tooltip is turned off, and the same string serves as both the registration
        /// key and the Name.
        /// </summary>
        private void InitRibbonCompositeItemControl()
        {
            AddSupportControl("AcRibbonExtension", new Solvania.Internal.Windows.RibbonCompositeItem()
            {
                IsToolTipEnabled = false,
                Name = "AcRibbonExtension",
                Content = _dataTemplateResource["RibbonExtensionCtrlDataTemplate"]
            });
        }

        /// <summary>
        /// Builds each quick access item from localized text, a command handler looked up by its
        /// macro string, a _ribbonToolTip entry and a themed image binding. Each item is registered
        /// under its Id, then placed in the toolbar lists at the end of the method.
        /// </summary>
        private void InitQuickAccessToolBarItemControl()
        {
            // With ShowText false the toolbar face shows the image bound below rather than Text,
            // although Text is still set for the item.
            RibbonButton qatNew = new RibbonButton()
            {
                Id = "AcQATNew",
                Text = ComponentManager.Resources.ResStrHelper["QAT_New"],
                Name = "New",
                ShowText = false,
                Tag = "QNEW",
                CommandHandler = UIBindings.Commands["^C^C_QNEW"],
                ToolTip = _ribbonToolTip["ToolTip_AcQATNewButton"]
            };
            // The image comes from a binding to an indexer path on the shared
            // ObservableThemedImageSource.Instance rather than from a fixed bitmap. The button
            // therefore shows whatever that source supplies for the key and follows later changes
            // the source reports.
            qatNew.BindingDatas[RibbonItem.ImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_NEW]");
            // The as cast gives null when the _ribbonToolTip entry is missing or is another
            // tooltip type. In that case the button keeps its ToolTip value but skips all of the
            // image wiring below.
            RibbonToolTip qatNewToolTip = qatNew.ToolTip as RibbonToolTip;
            if (qatNewToolTip != null)
            {
                // The tooltip's image size is copied from the button once, here, so a later change
                // to the button's Size is not carried over.
                qatNewToolTip.ImageSize = qatNew.Size;
                // The tooltip's images are bound to the button's own LargeImage and Image
                // properties, with the button as binding source, so the tooltip shows the same
                // pictures the button got from the theme source.
                qatNewToolTip.BindingDatas[RibbonToolTipBase.LargeImagePropertyName] =
                    CreateBindings(qatNew, "LargeImage");
                qatNewToolTip.BindingDatas[RibbonToolTipBase.ImagePropertyName] = CreateBindings(qatNew, "Image");
            }
            // The button is registered before it is added to _docQAT at the end of the method. The
            // same pattern repeats below for every other item.
            AddSupportControl("AcQATNew", qatNew);

            RibbonButton qatOpen = new RibbonButton()
            {
                Id = "AcQATOpen",
                Text = ComponentManager.Resources.ResStrHelper["QAT_Open"],
                Name = "Open",
                ShowText = false,
                Tag = "OPEN",
                CommandHandler = UIBindings.Commands["^C^C_OPEN"],
                ToolTip = _ribbonToolTip["ToolTip_AcQATOpenButton"]
            };
            qatOpen.BindingDatas[RibbonItem.ImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_OPEN]");
            RibbonToolTip qatOpenToolTip = qatOpen.ToolTip as RibbonToolTip;
            if (qatOpenToolTip != null)
            {
                qatOpenToolTip.ImageSize = qatOpen.Size;
                qatOpenToolTip.BindingDatas[RibbonToolTipBase.LargeImagePropertyName] =
                    CreateBindings(qatOpen, "LargeImage");
                qatOpenToolTip.BindingDatas[RibbonToolTipBase.ImagePropertyName] = CreateBindings(qatOpen, "Image");
            }
            AddSupportControl("AcQATOpen", qatOpen);

            RibbonButton qatSave = new RibbonButton()
            {
                Id = "AcQATSave",
                Text = ComponentManager.Resources.ResStrHelper["QAT_Save"],
                Name = "Save",
                ShowText = false,
                Tag = "SAVE",
                CommandHandler = UIBindings.Commands["^C^C_QSAVE"],
                ToolTip = _ribbonToolTip["ToolTip_AcQATSaveButton"]
            };
            qatSave.BindingDatas[RibbonItem.ImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_SAVE]");
            RibbonToolTip qatSaveToolTip = qatSave.ToolTip as RibbonToolTip;
            if (qatSaveToolTip != null)
            {
                qatSaveToolTip.ImageSize = qatSave.Size;
                qatSaveToolTip.BindingDatas[RibbonToolTipBase.LargeImagePropertyName] =
                    CreateBindings(qatSave, "LargeImage");
                qatSaveToolTip.BindingDatas[RibbonToolTipBase.ImagePropertyName] = CreateBindings(qatSave, "Image");
            }
            AddSupportControl("AcQATSave", qatSave);

            RibbonButton qatSaveAs = new RibbonButton()
            {
                Id = "AcQATSaveAs",
                Text = ComponentManager.Resources.ResStrHelper["QAT_SaveAs"],
                Name = "SaveAs",
                ShowText = false,
                Tag = "SAVEAS",
                CommandHandler = UIBindings.Commands["^C^C_SAVEAS"],
                ToolTip = _ribbonToolTip["ToolTip_AcQATSaveAsButton"]
            };
            qatSaveAs.BindingDatas[RibbonItem.ImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_SAVEAS]");
            RibbonToolTip qatSaveAsToolTip = qatSaveAs.ToolTip as RibbonToolTip;
            if (qatSaveAsToolTip != null)
            {
                qatSaveAsToolTip.ImageSize = qatSaveAs.Size;
                qatSaveAsToolTip.BindingDatas[RibbonToolTipBase.LargeImagePropertyName] =
                    CreateBindings(qatSaveAs, "LargeImage");
                qatSaveAsToolTip.BindingDatas[RibbonToolTipBase.ImagePropertyName] = CreateBindings(qatSaveAs, "Image");
            }
            AddSupportControl("AcQATSaveAs", qatSaveAs);

            RibbonButton qatSaveAll = new RibbonButton()
            {
                Id = "AcQATSaveAll",
                Text = ComponentManager.Resources.ResStrHelper["QAT_SaveAll"],
                Name = "SaveAll",
                ShowText = false,
                Tag = "SAVEALL",
                CommandHandler = UIBindings.Commands["^C^C_SAVEALL"],
                ToolTip = _ribbonToolTip["ToolTip_AcQATSaveAllButton"]
            };
            qatSaveAll.BindingDatas[RibbonItem.ImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_SAVEALL]");
            RibbonToolTip qatSaveAllToolTip = qatSaveAll.ToolTip as RibbonToolTip;
            if (qatSaveAllToolTip != null)
            {
                qatSaveAllToolTip.ImageSize = qatSaveAll.Size;
                qatSaveAllToolTip.BindingDatas[RibbonToolTipBase.LargeImagePropertyName] =
                    CreateBindings(qatSaveAll, "LargeImage");
                qatSaveAllToolTip.BindingDatas[RibbonToolTipBase.ImagePropertyName] = CreateBindings(qatSaveAll, "Image");
            }
            AddSupportControl("AcQATSaveAll", qatSaveAll);

            RibbonButton qatPlot = new RibbonButton()
            {
                Id = "AcQATPlot",
                Text = ComponentManager.Resources.ResStrHelper["QAT_Plot"],
                Name = "Plot",
                ShowText = false,
                Tag = "PLOT",
                CommandHandler = UIBindings.Commands["^C^C_PLOT"],
                ToolTip = _ribbonToolTip["ToolTip_AcQATPlotButton"]
            };
            // Plot uses the PRINT image key, so here the image key does not follow the button's
            // name.
            qatPlot.BindingDatas[RibbonItem.ImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_PRINT]");
            RibbonToolTip qatPlotToolTip = qatPlot.ToolTip as RibbonToolTip;
            if (qatPlotToolTip != null)
            {
                qatPlotToolTip.ImageSize = qatPlot.Size;
                qatPlotToolTip.BindingDatas[RibbonToolTipBase.LargeImagePropertyName] =
                    CreateBindings(qatPlot, "LargeImage");
                qatPlotToolTip.BindingDatas[RibbonToolTipBase.ImagePropertyName] = CreateBindings(qatPlot, "Image");
            }
            AddSupportControl("AcQATPlot", qatPlot);

            RibbonButton qatHczsk = new RibbonButton()
            {
                Id = "AcQATHCZSK",
                Text =  ComponentManager.Resources.ResStrHelper["QAT_HCZSK"],
                Name = "HCZSK",
                ShowText = false,
                Tag = "HCZSK",
                CommandHandler = UIBindings.Commands["^C^C_HCZSK"],
                ToolTip = _ribbonToolTip["ToolTip_AcQATHCZSKButton"]
            };
            qatHczsk.BindingDatas[RibbonItem.ImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_HCZSK]");
            RibbonToolTip qatHczskToolTip = qatHczsk.ToolTip as RibbonToolTip;
            if (qatHczskToolTip != null)
            {
                qatHczskToolTip.ImageSize = qatHczsk.Size;
                qatHczskToolTip.BindingDatas[RibbonToolTipBase.LargeImagePropertyName] =
                    CreateBindings(qatHczsk, "LargeImage");
                qatHczskToolTip.BindingDatas[RibbonToolTipBase.ImagePropertyName] = CreateBindings(qatHczsk, "Image");
            }
            AddSupportControl("AcQATHCZSK", qatHczsk);

            RibbonButton qatZixun = new RibbonButton()
            {
                Id = "AcQATZixun",
                Text =  ComponentManager.Resources.ResStrHelper["QAT_Zixun"],
                Name = "ZiXun",
                ShowText = false,
                Tag = "ZiXun",
                CommandHandler = UIBindings.Commands["^C^C_ZIXUN"],
                ToolTip = _ribbonToolTip["ToolTip_AcQATZiXunButton"]
            };
            // As with Plot, the image key differs from the item's name and Tag.
            qatZixun.BindingDatas[RibbonItem.ImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_WENDA]");
            RibbonToolTip qatZixunToolTip = qatZixun.ToolTip as RibbonToolTip;
            if (qatZixunToolTip != null)
            {
                qatZixunToolTip.ImageSize = qatZixun.Size;
                qatZixunToolTip.BindingDatas[RibbonToolTipBase.LargeImagePropertyName] =
                    CreateBindings(qatZixun, "LargeImage");
                qatZixunToolTip.BindingDatas[RibbonToolTipBase.ImagePropertyName] = CreateBindings(qatZixun, "Image");
            }
            AddSupportControl("AcQATZixun", qatZixun);

            // Undo and Redo are split-button commands with Behavior ExecuteCommand, which ties a
            // click on the button to its CommandHandler. Their handler strings are looked up
            // exactly as written.
            QuickAccessToolBarSplitButtonCommand qatUndo = new QuickAccessToolBarSplitButtonCommand()
            {
                Id = "AcQATUndo",
                Text = ComponentManager.Resources.ResStrHelper["QAT_Undo"],
                Name = "Undo",
                ShowText = false,
                Tag = "UNDO",
                CommandHandler = UIBindings.Commands["^C^C_UNDO 1"],
                ToolTip = _ribbonToolTip["ToolTip_AcQATUndoButton"],
                Behavior = RibbonListButtonBehavior.ExecuteCommand
            };
            qatUndo.BindingDatas[RibbonItem.ImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_UNDO]");
            RibbonToolTip qatUndoToolTip = qatUndo.ToolTip as RibbonToolTip;
            if (qatUndoToolTip != null)
            {
                qatUndoToolTip.ImageSize = qatUndo.Size;
                qatUndoToolTip.BindingDatas[RibbonToolTipBase.LargeImagePropertyName] =
                    CreateBindings(qatUndo, "LargeImage");
                qatUndoToolTip.BindingDatas[RibbonToolTipBase.ImagePropertyName] = CreateBindings(qatUndo, "Image");
                // Only the Undo and Redo tooltips have Content set to null after the image wiring,
                // which drops any body content the _ribbonToolTip entry carried.
                qatUndoToolTip.Content = null;
            }
            AddSupportControl("AcQATUndo", qatUndo);

            QuickAccessToolBarSplitButtonCommand qatRedo = new QuickAccessToolBarSplitButtonCommand()
            {
                Id = "AcQATRedo",
                Text = ComponentManager.Resources.ResStrHelper["QAT_Redo"],
                Name = "Redo",
                ShowText = false,
                Tag = "REDO",
                CommandHandler = UIBindings.Commands["^C^C_REDO"],
                ToolTip = _ribbonToolTip["ToolTip_AcQATRedoButton"],
                Behavior = RibbonListButtonBehavior.ExecuteCommand
            };
            qatRedo.BindingDatas[RibbonItem.ImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_REDO]");
            RibbonToolTip qatRedoTooltip = qatRedo.ToolTip as RibbonToolTip;
            if (qatRedoTooltip != null)
            {
                qatRedoTooltip.ImageSize = qatRedo.Size;
                qatRedoTooltip.BindingDatas[RibbonToolTipBase.LargeImagePropertyName] =
                    CreateBindings(qatRedo, "LargeImage");
                qatRedoTooltip.BindingDatas[RibbonToolTipBase.ImagePropertyName] = CreateBindings(qatRedo, "Image");
                qatRedoTooltip.Content = null;
            }
            AddSupportControl("AcQATRedo", qatRedo);

            // The workspace combo is the only item here that is not a button. It shows no image,
            // is sized with Width 180 and MinWidth 160, and draws entries with the
            // QATWSComboBoxItemTemplate resource. The direct DataTemplate cast throws if that
            // resource is a non-null value of another type.
            RibbonCombo qatWSCombo = new RibbonCombo()
            {
                Id = "AcQATWorkspace",
                Name = "Workspace",
                Text = ComponentManager.Resources.ResStrHelper["QAT_Workspace"],
                ShowImage = false,
                ItemTemplate = (DataTemplate)_dataTemplateResource["QATWSComboBoxItemTemplate"],
                Width = 180,
                MinWidth = 160,
                ToolTip = _ribbonToolTip["ToolTip_AcWorkspaceCombo"],
                Tag = "WSSETTINGS"
            };
            // The combo's items come from a WorkspaceComboCollectionView wrapped around
            // UIBindings.Workspaces, not from the workspace collection itself.
            WorkspaceComboCollectionView qatWSComboSourceView = new WorkspaceComboCollectionView(UIBindings.Workspaces);
            qatWSCombo.BindingDatas[RibbonItem.IsEnabledPropertyName] =
                CreateBindings(UIBindings, "Workspaces.IsEnabled");
            qatWSCombo.BindingDatas[RibbonList.ItemsPropertyName] = CreateBindings(qatWSComboSourceView, "Items");
            // Current is bound TwoWay, so choosing an entry writes Workspaces.CurrentWorkspace,
            // and a workspace change made elsewhere moves the combo's selection. IsEnabled follows
            // Workspaces.IsEnabled.
            qatWSCombo.BindingDatas[RibbonList.CurrentPropertyName] =
                CreateBindings(UIBindings, "Workspaces.CurrentWorkspace", BindingMode.TwoWay);
            AddSupportControl("AcQATWorkspace", qatWSCombo);

            // _docQAT receives all eleven items in this order: New, Open, Save, SaveAs, SaveAll,
            // Plot, HCZSK, ZiXun, Undo, Redo, then the workspace combo.
            _docQAT.Add(qatNew);
            _docQAT.Add(qatOpen);
            _docQAT.Add(qatSave);
            _docQAT.Add(qatSaveAs);
            _docQAT.Add(qatSaveAll);
            _docQAT.Add(qatPlot);
            _docQAT.Add(qatHczsk);
            _docQAT.Add(qatZixun);
            _docQAT.Add(qatUndo);
            _docQAT.Add(qatRedo);
            _docQAT.Add(qatWSCombo);
            // _noDocQAT holds only New and Open, and receives their Clone() results rather than
            // the instances just added to _docQAT.
            _noDocQAT.Add(qatNew.Clone());
            _noDocQAT.Add(qatOpen.Clone());

            // Text is read with an as string cast, so a resource value that is not a string gives
            // null text, and then a null tooltip title below.
            RibbonCommandItem customsCommandItem = new RibbonCommandItem()
            {
                Id = "ID_PositionQATCommand",
                Text = ComponentManager.Resources.ResStrHelper["QAT_Customize_ShowBelowRibbon"] as string
            };
            // A tooltip is built only when the item has none. Image falls back to LargeImage when
            // Image is null. HelpTopic and Title are copied at this moment, so later changes to
            // the item do not reach the tooltip.
            if (customsCommandItem.ToolTip == null)
            {
                customsCommandItem.ToolTip = new RibbonToolTip
                {
                    Image = customsCommandItem.Image == null ? customsCommandItem.LargeImage : customsCommandItem.Image,
                    HelpTopic = customsCommandItem.HelpTopic,
                    Title = customsCommandItem.Text
                };
            }
            // _CustomsQAT receives just this one command item, and unlike the buttons above it is
            // not passed to AddSupportControl.
            _CustomsQAT.Add(customsCommandItem);
        }
    }
}

/*
 * Fills the application menus in code. InitApplicationMenuContent builds each ApplicationMenuItem
 * from text and a description looked up by key in ComponentManager.Resources.ResStrHelper, a
 * tooltip from _ribbonToolTip and a CommandHandler fetched from Application.UIBindings.Commands by
 * its exact macro text. It then binds each item's small and large images to keys of
 * ObservableThemedImageSource.Instance through CreateBindings. Split items collect their sub-items
 * in Items, and the top-level items go into _docAPM in the order of the Add calls, with Options
 * and Exit as its main buttons. A separate New, Open and Recover trio fills both _noDocAPM and
 * _defaultAMP, and _noDocAPM shares the Exit command item. _docAPM, _noDocAPM, _defaultAMP and
 * _ribbonToolTip are used without null checks, so each must exist before this runs.
 */
namespace Solvania.Renvevel.Internal
{
    using Solvania.Renvevel.Colors;
    using Solvania.Renvevel.DatabaseServices;
    using Solvania.Renvevel.Ribbon;
    using Solvania.Renvevel.Windows;
    using Solvania.Windows;
    using System.Windows.Data;
    using System.Windows.Markup;

    internal partial class RibbonSupport
    {
        /// <summary>
        /// Nothing is cleared before the items are added, and every call creates new item objects.
        /// Calling it a second time therefore adds a second full set to each menu instead of
        /// replacing the first.
        /// </summary>
        private void InitApplicationMenuContent()
        {
            // Sets the fields that every leaf item in this method carries. Text and Description
            // are resource lookups by key. ToolTip comes from _ribbonToolTip under a ToolTip_AcAPM
            // key rather than the GcAPM Id, and CommandHandler is the entry Commands holds for the
            // exact string ^C^C_NEW, so renaming the Id changes neither the tooltip nor the
            // command. Shortcut is stored only as text; this method binds no key to it.
            ApplicationMenuItem applicationMenuItem = new ApplicationMenuItem()
            {
                Id = "GcAPMNew",
                Text = ComponentManager.Resources.ResStrHelper["APM_New"],
                Shortcut = "Ctrl+N",
                KeyTip = "N",
                Description = ComponentManager.Resources.ResStrHelper["APM_New_Description"],
                ToolTip = this._ribbonToolTip["ToolTip_AcAPMNew"],
                Size = RibbonItemSize.Medium,
                HelpTopic = "NEW",
                CommandHandler = Solvania.Renvevel.ApplicationServices.Application.UIBindings.Commands["^C^C_NEW"]
            };
            // CreateBindings gets the shared source, a WPF indexer path of the form Images[key]
            // and BindingMode.Default, which leaves the direction to the target property's own
            // default. BindingDatas is keyed by property name, so assigning the same name again
            // replaces the earlier binding rather than adding a second one.
            applicationMenuItem.BindingDatas[RibbonItem.ImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_NEW]", null, null, BindingMode.Default);
            // In every pair in this method, the _16_ key goes under ImagePropertyName and the _32_
            // key under LargeImagePropertyName. The two lines of each pair differ only in those
            // two places.
            applicationMenuItem.BindingDatas[RibbonItem.LargeImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_NEW]", null, null, BindingMode.Default);
            // Same shape as New. The no-document menu builds its own Open, GcAPMNoDocOpen, with
            // the same text, tooltip and command keys, so a change here has to be made there too.
            ApplicationMenuItem applicationMenuItem2 = new ApplicationMenuItem()
            {
                Id = "GcAPMOpen",
                Text = ComponentManager.Resources.ResStrHelper["APM_Open"],
                Shortcut = "Ctrl+O",
                KeyTip = "O",
                Description = ComponentManager.Resources.ResStrHelper["APM_Open_Description"],
                Size = RibbonItemSize.Medium,
                ToolTip = this._ribbonToolTip["ToolTip_AcAPMOpen"],
                HelpTopic = "OPEN",
                CommandHandler = Solvania.Renvevel.ApplicationServices.Application.UIBindings.Commands["^C^C_OPEN"]
            };
            // The binding reads Images[...] from the instance that
            // ObservableThemedImageSource.Instance returns when this line runs. The picture
            // follows that object whenever it raises a change notification for its indexer.
            applicationMenuItem2.BindingDatas[RibbonItem.ImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_OPEN]", null, null, BindingMode.Default);
            applicationMenuItem2.BindingDatas[RibbonItem.LargeImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_OPEN]", null, null, BindingMode.Default);
            // The Id and text keys say Save, while HelpTopic and the command key say QSAVE. Each
            // is a separate string and is matched exactly as written.
            ApplicationMenuItem applicationMenuItem3 = new ApplicationMenuItem()
            {
                Id = "GcAPMSave",
                Text = ComponentManager.Resources.ResStrHelper["APM_Save"],
                Shortcut = "Ctrl+S",
                KeyTip = "S",
                Description = ComponentManager.Resources.ResStrHelper["APM_Save_Description"],
                Size = RibbonItemSize.Medium,
                ToolTip = this._ribbonToolTip["ToolTip_AcAPMSave"],
                HelpTopic = "QSAVE",
                CommandHandler = Solvania.Renvevel.ApplicationServices.Application.UIBindings.Commands["^C^C_QSAVE"]
            };
            applicationMenuItem3.BindingDatas[RibbonItem.ImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_SAVE]", null, null, BindingMode.Default);
            applicationMenuItem3.BindingDatas[RibbonItem.LargeImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_SAVE]", null, null, BindingMode.Default);
            // This KeyTip has two letters. At the top level the tips N, O, S, AS, F, I, EX, T, P,
            // U, M, V and CL are all different, as are Z and X on the main buttons, so an added
            // item needs one that none of these already uses.
            ApplicationMenuItem applicationMenuItem4 = new ApplicationMenuItem()
            {
                Id = "GcAPMSaveAs",
                Text = ComponentManager.Resources.ResStrHelper["APM_SaveAs"],
                Shortcut = "Ctrl+Shift+S",
                KeyTip = "AS",
                Description = ComponentManager.Resources.ResStrHelper["APM_SaveAs_Description"],
                Size = RibbonItemSize.Medium,
                ToolTip = this._ribbonToolTip["ToolTip_AcAPMSaveAs"],
                HelpTopic = "SAVEAS",
                CommandHandler = Solvania.Renvevel.ApplicationServices.Application.UIBindings.Commands["^C^C_SAVEAS"]
            };
            applicationMenuItem4.BindingDatas[RibbonItem.ImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_SAVEAS]", null, null, BindingMode.Default);
            applicationMenuItem4.BindingDatas[RibbonItem.LargeImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_SAVEAS]", null, null, BindingMode.Default);
            // Shortcut Ctrl+Shift+L and KeyTip F are set independently; nothing here ties a
            // shortcut to a key tip.
            ApplicationMenuItem applicationMenuItem5 = new ApplicationMenuItem()
            {
                Id = "GcAPMSaveAll",
                Text = ComponentManager.Resources.ResStrHelper["APM_SaveAll"],
                Shortcut = "Ctrl+Shift+L",
                KeyTip = "F",
                Description = ComponentManager.Resources.ResStrHelper["APM_SaveAll_Description"],
                Size = RibbonItemSize.Medium,
                ToolTip = this._ribbonToolTip["ToolTip_AcAPMSaveAll"],
                HelpTopic = "SAVEALL",
                CommandHandler = Solvania.Renvevel.ApplicationServices.Application.UIBindings.Commands["^C^C_SAVEALL"]
            };
            applicationMenuItem5.BindingDatas[RibbonItem.ImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_SAVEALL]", null, null, BindingMode.Default);
            applicationMenuItem5.BindingDatas[RibbonItem.LargeImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_SAVEALL]", null, null, BindingMode.Default);
            // A split parent with no CommandHandler, ToolTip, HelpTopic or Size. Its tooltip is
            // switched off and its size stays at the type's default, and the only commands this
            // method attaches under it are those of the five sub-items added below.
            ApplicationMenuItem applicationMenuItem6 = new ApplicationMenuItem()
            {
                Id = "GcAPMImport",
                Text = ComponentManager.Resources.ResStrHelper["APM_Import"],
                IsSplit = true,
                KeyTip = "I",
                Description = ComponentManager.Resources.ResStrHelper["APM_Import_Description"],
                IsToolTipEnabled = false
            };
            // The parent shows the same IMPORT_FILE image keys as the Other sub-item, so both
            // follow the same source entries.
            applicationMenuItem6.BindingDatas[RibbonItem.ImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_IMPORT_FILE]", null, null, BindingMode.Default);
            applicationMenuItem6.BindingDatas[RibbonItem.LargeImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_IMPORT_FILE]", null, null, BindingMode.Default);
            // Each sub-item is built, bound and added to the parent before the next is built. The
            // submenu's order is the order of these Add calls, here Pdf, Dgn, Dwf, Dwfx and Other,
            // with key tips P, G, D, X and O.
            ApplicationMenuItem item = new ApplicationMenuItem()
            {
                Id = "GcAPMImport_PdfFile",
                Text = ComponentManager.Resources.ResStrHelper["APM_Import_PdfFile"],
                KeyTip = "P",
                Description = ComponentManager.Resources.ResStrHelper["APM_Import_PdfFile_Description"],
                HelpTopic = "PDFIMPORT",
                Size = RibbonItemSize.Medium,
                ToolTip = this._ribbonToolTip["ToolTip_AcAPMImport_PdfFile"],
                CommandHandler = Solvania.Renvevel.ApplicationServices.Application.UIBindings.Commands["^C^C_PDFIMPORT"]
            };
            // The PDF import sub-item binds IMPORT_PDF keys of its own, unlike the Other sub-item,
            // which reuses the parent's keys.
            item.BindingDatas[RibbonItem.ImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_IMPORT_PDF]", null, null, BindingMode.Default);
            item.BindingDatas[RibbonItem.LargeImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_IMPORT_PDF]", null, null, BindingMode.Default);
            ((RibbonMenuItem)applicationMenuItem6).Items.Add(item);
            // Dgn's key tip is G, leaving D for the Dwf item after it. The same letters D, P and O
            // appear again in the Export submenu, which is a different list of siblings.
            ApplicationMenuItem item2 = new ApplicationMenuItem()
            {
                Id = "GcAPMImport_DgnFile",
                Text = ComponentManager.Resources.ResStrHelper["APM_Import_DgnFile"],
                KeyTip = "G",
                Description = ComponentManager.Resources.ResStrHelper["APM_Import_DgnFile_Description"],
                Size = RibbonItemSize.Medium,
                ToolTip = this._ribbonToolTip["ToolTip_AcAPMImport_DgnFile"],
                HelpTopic = "DGNIMPORT",
                CommandHandler = Solvania.Renvevel.ApplicationServices.Application.UIBindings.Commands["^C^C_DGNIMPORT"]
            };
            // The DGN keys follow the same IMPORT_ naming as the PDF ones, and no other item binds
            // them.
            item2.BindingDatas[RibbonItem.ImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_IMPORT_DGN]", null, null, BindingMode.Default);
            item2.BindingDatas[RibbonItem.LargeImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_IMPORT_DGN]", null, null, BindingMode.Default);
            ((RibbonMenuItem)applicationMenuItem6).Items.Add(item2);
            // The command key carries a trailing argument, ^C^C_DWFIMPORT 0. The Dwfx item below
            // uses the same command with 1, so the two are separate entries in Commands, although
            // both share the help topic DWFIMPORT.
            ApplicationMenuItem item3 = new ApplicationMenuItem()
            {
                Id = "GcAPMImport_DwfFile",
                Text = ComponentManager.Resources.ResStrHelper["APM_Import_DwfFile"],
                KeyTip = "D",
                Description = ComponentManager.Resources.ResStrHelper["APM_Import_DwfFile_Description"],
                Size = RibbonItemSize.Medium,
                ToolTip = this._ribbonToolTip["ToolTip_AcAPMImport_DwfFile"],
                HelpTopic = "DWFIMPORT",
                CommandHandler = Solvania.Renvevel.ApplicationServices.Application.UIBindings.Commands["^C^C_DWFIMPORT 0"]
            };
            item3.BindingDatas[RibbonItem.ImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_IMPORT_DWF]", null, null, BindingMode.Default);
            item3.BindingDatas[RibbonItem.LargeImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_IMPORT_DWF]", null, null, BindingMode.Default);
            ((RibbonMenuItem)applicationMenuItem6).Items.Add(item3);
            // Differs from the Dwf item only in its Id, text keys, KeyTip X, images and the
            // trailing argument of its command key.
            ApplicationMenuItem item4 = new ApplicationMenuItem()
            {
                Id = "GcAPMImport_DwfxFile",
                Text = ComponentManager.Resources.ResStrHelper["APM_Import_DwfxFile"],
                KeyTip = "X",
                Description = ComponentManager.Resources.ResStrHelper["APM_Import_DwfxFile_Description"],
                Size = RibbonItemSize.Medium,
                ToolTip = this._ribbonToolTip["ToolTip_AcAPMImport_DwfxFile"],
                HelpTopic = "DWFIMPORT",
                CommandHandler = Solvania.Renvevel.ApplicationServices.Application.UIBindings.Commands["^C^C_DWFIMPORT 1"]
            };
            item4.BindingDatas[RibbonItem.ImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_IMPORT_DWFX]", null, null, BindingMode.Default);
            item4.BindingDatas[RibbonItem.LargeImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_IMPORT_DWFX]", null, null, BindingMode.Default);
            ((RibbonMenuItem)applicationMenuItem6).Items.Add(item4);
            // Its command key ^C^C_IMPORT has no argument, and its images reuse the parent's
            // IMPORT_FILE keys.
            ApplicationMenuItem item5 = new ApplicationMenuItem()
            {
                Id = "GcAPMImport_OtherFile",
                Text = ComponentManager.Resources.ResStrHelper["APM_Import_OtherFile"],
                KeyTip = "O",
                Description = ComponentManager.Resources.ResStrHelper["APM_Import_OtherFile_Description"],
                Size = RibbonItemSize.Medium,
                ToolTip = this._ribbonToolTip["ToolTip_AcAPMImport_OtherFile"],
                HelpTopic = "IMPORT",
                CommandHandler = Solvania.Renvevel.ApplicationServices.Application.UIBindings.Commands["^C^C_IMPORT"]
            };
            item5.BindingDatas[RibbonItem.ImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_IMPORT_FILE]", null, null, BindingMode.Default);
            item5.BindingDatas[RibbonItem.LargeImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_IMPORT_FILE]", null, null, BindingMode.Default);
            ((RibbonMenuItem)applicationMenuItem6).Items.Add(item5);
            // Export follows the Import pattern: it is split, has no command of its own, has its
            // tooltip off and takes the two-letter KeyTip EX. Its four sub-items follow.
            ApplicationMenuItem applicationMenuItem7 = new ApplicationMenuItem()
            {
                Id = "GcAPMExport",
                Text = ComponentManager.Resources.ResStrHelper["APM_Export"],
                IsSplit = true,
                IsToolTipEnabled = false,
                KeyTip = "EX",
                Description = ComponentManager.Resources.ResStrHelper["APM_Export_Description"]
            };
            // The parent's EXPORT_FILE keys appear again on the Other export sub-item.
            applicationMenuItem7.BindingDatas[RibbonItem.ImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_EXPORT_FILE]", null, null, BindingMode.Default);
            applicationMenuItem7.BindingDatas[RibbonItem.LargeImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_EXPORT_FILE]", null, null, BindingMode.Default);
            // The Id spells DWFFile in capitals, while the text keys use DwfFile. Resource and
            // tooltip lookups match the exact key, and the tooltip key follows the Id's spelling.
            // The images come from PUBLISH_ keys, not EXPORT_ ones.
            ApplicationMenuItem applicationMenuItem8 = new ApplicationMenuItem()
            {
                Id = "GcAPMExport_DWFFile",
                Text = ComponentManager.Resources.ResStrHelper["APM_Export_DwfFile"],
                KeyTip = "D",
                Description = ComponentManager.Resources.ResStrHelper["APM_Export_DwfFile_Description"],
                Size = RibbonItemSize.Medium,
                ToolTip = this._ribbonToolTip["ToolTip_AcAPMExport_DWFFile"],
                HelpTopic = "EXPORTDWF",
                CommandHandler = Solvania.Renvevel.ApplicationServices.Application.UIBindings.Commands["^C^C_EXPORTDWF"]
            };
            applicationMenuItem8.BindingDatas[RibbonItem.ImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_PUBLISH_DWF]", null, null, BindingMode.Default);
            applicationMenuItem8.BindingDatas[RibbonItem.LargeImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_PUBLISH_DWF]", null, null, BindingMode.Default);
            ((RibbonMenuItem)applicationMenuItem7).Items.Add(applicationMenuItem8);
            // Mirrors the DWF export item with DWFX keys and KeyTip X. Its command key,
            // ^C^C_EXPORTDWFX, has no argument, unlike the import pair.
            ApplicationMenuItem applicationMenuItem9 = new ApplicationMenuItem()
            {
                Id = "GcAPMExport_DWFXFile",
                Text = ComponentManager.Resources.ResStrHelper["APM_Export_DwfxFile"],
                KeyTip = "X",
                Description = ComponentManager.Resources.ResStrHelper["APM_Export_DwfxFile_Description"],
                Size = RibbonItemSize.Medium,
                ToolTip = this._ribbonToolTip["ToolTip_AcAPMExport_DWFXFile"],
                HelpTopic = "EXPORTDWFX",
                CommandHandler = Solvania.Renvevel.ApplicationServices.Application.UIBindings.Commands["^C^C_EXPORTDWFX"]
            };
            applicationMenuItem9.BindingDatas[RibbonItem.ImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_PUBLISH_DWFX]", null, null, BindingMode.Default);
            applicationMenuItem9.BindingDatas[RibbonItem.LargeImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_PUBLISH_DWFX]", null, null, BindingMode.Default);
            ((RibbonMenuItem)applicationMenuItem7).Items.Add(applicationMenuItem9);
            // Every key tip in this submenu is used once: D, X, P and O.
            ApplicationMenuItem applicationMenuItem10 = new ApplicationMenuItem()
            {
                Id = "GcAPMExport_PDFFile",
                Text = ComponentManager.Resources.ResStrHelper["APM_Export_PdfFile"],
                KeyTip = "P",
                Description = ComponentManager.Resources.ResStrHelper["APM_Export_PdfFile_Description"],
                Size = RibbonItemSize.Medium,
                ToolTip = this._ribbonToolTip["ToolTip_AcAPMExport_PDFFile"],
                HelpTopic = "EXPORTPDF",
                CommandHandler = Solvania.Renvevel.ApplicationServices.Application.UIBindings.Commands["^C^C_EXPORTPDF"]
            };
            // The PUBLISH_PDF keys are bound only by this item.
            applicationMenuItem10.BindingDatas[RibbonItem.ImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_PUBLISH_PDF]", null, null, BindingMode.Default);
            applicationMenuItem10.BindingDatas[RibbonItem.LargeImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_PUBLISH_PDF]", null, null, BindingMode.Default);
            ((RibbonMenuItem)applicationMenuItem7).Items.Add(applicationMenuItem10);
            // The Id ends in Other while its text keys end in OtherFile, and its tooltip key
            // follows the Id. Its images repeat the parent's EXPORT_FILE keys.
            ApplicationMenuItem applicationMenuItem11 = new ApplicationMenuItem()
            {
                Id = "GcAPMExport_Other",
                Text = ComponentManager.Resources.ResStrHelper["APM_Export_OtherFile"],
                KeyTip = "O",
                Description = ComponentManager.Resources.ResStrHelper["APM_Export_OtherFile_Description"],
                Size = RibbonItemSize.Medium,
                ToolTip = this._ribbonToolTip["ToolTip_AcAPMExport_Other"],
                HelpTopic = "EXPORT",
                CommandHandler = Solvania.Renvevel.ApplicationServices.Application.UIBindings.Commands["^C^C_EXPORT"]
            };
            applicationMenuItem11.BindingDatas[RibbonItem.ImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_EXPORT_FILE]", null, null, BindingMode.Default);
            applicationMenuItem11.BindingDatas[RibbonItem.LargeImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_EXPORT_FILE]", null, null, BindingMode.Default);
            ((RibbonMenuItem)applicationMenuItem7).Items.Add(applicationMenuItem11);
            // A top-level item with no sub-items. It is added right after Export and before the
            // one unnamed separator of the top level.
            ApplicationMenuItem applicationMenuItem12 = new ApplicationMenuItem()
            {
                Id = "GcAPMDWGConvert",
                Text = ComponentManager.Resources.ResStrHelper["APM_DWGConvert"],
                KeyTip = "T",
                Description = ComponentManager.Resources.ResStrHelper["APM_DWGConvert_Description"],
                Size = RibbonItemSize.Medium,
                ToolTip = this._ribbonToolTip["ToolTip_AcAPMDWGConvert"],
                HelpTopic = "DWGCONVERT",
                CommandHandler = Solvania.Renvevel.ApplicationServices.Application.UIBindings.Commands["^C^C_DWGCONVERT"]
            };
            // The DWGCONVERT keys are used by no other item in this method.
            applicationMenuItem12.BindingDatas[RibbonItem.ImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_DWGCONVERT]", null, null, BindingMode.Default);
            applicationMenuItem12.BindingDatas[RibbonItem.LargeImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_DWGCONVERT]", null, null, BindingMode.Default);
            // Unlike Import and Export, this split parent has its own CommandHandler. It is looked
            // up by ^C^C_PLOT, the same key as the Plot sub-item, and the parent has a SplitKeyTip
            // H besides its KeyTip P, but no ToolTip or HelpTopic.
            ApplicationMenuItem applicationMenuItem13 = new ApplicationMenuItem()
            {
                Id = "GcAPMPlot",
                Text = ComponentManager.Resources.ResStrHelper["APM_Plot"],
                IsSplit = true,
                KeyTip = "P",
                SplitKeyTip = "H",
                IsToolTipEnabled = false,
                Description = ComponentManager.Resources.ResStrHelper["APM_Plot_Description"],
                CommandHandler = Solvania.Renvevel.ApplicationServices.Application.UIBindings.Commands["^C^C_PLOT"]
            };
            // The PRINT keys here are the same pair that the Plot sub-item binds again below.
            applicationMenuItem13.BindingDatas[RibbonItem.ImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_PRINT]", null, null, BindingMode.Default);
            applicationMenuItem13.BindingDatas[RibbonItem.LargeImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_PRINT]", null, null, BindingMode.Default);
            // Shares its PRINT image keys and its command key with the parent built above.
            ApplicationMenuItem item6 = new ApplicationMenuItem()
            {
                Id = "GcAPMPlot_Plot",
                Text = ComponentManager.Resources.ResStrHelper["APM_Plot_Plot"],
                KeyTip = "P",
                Description = ComponentManager.Resources.ResStrHelper["APM_Plot_Plot_Description"],
                Size = RibbonItemSize.Medium,
                ToolTip = this._ribbonToolTip["ToolTip_AcAPMPlot_Plot"],
                HelpTopic = "PLOT",
                CommandHandler = Solvania.Renvevel.ApplicationServices.Application.UIBindings.Commands["^C^C_PLOT"]
            };
            item6.BindingDatas[RibbonItem.ImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_PRINT]", null, null, BindingMode.Default);
            item6.BindingDatas[RibbonItem.LargeImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_PRINT]", null, null, BindingMode.Default);
            ((RibbonMenuItem)applicationMenuItem13).Items.Add(item6);
            // The images come from PREVIEW_NEW keys, while HelpTopic and the command key both use
            // PREVIEW.
            ApplicationMenuItem item7 = new ApplicationMenuItem()
            {
                Id = "GcAPMPlot_PlotPreview",
                Text = ComponentManager.Resources.ResStrHelper["APM_Plot_Preview"],
                KeyTip = "R",
                Description = ComponentManager.Resources.ResStrHelper["APM_Plot_Preview_Description"],
                Size = RibbonItemSize.Medium,
                ToolTip = this._ribbonToolTip["ToolTip_AcAPMPlot_PlotPreview"],
                HelpTopic = "PREVIEW",
                CommandHandler = Solvania.Renvevel.ApplicationServices.Application.UIBindings.Commands["^C^C_PREVIEW"]
            };
            item7.BindingDatas[RibbonItem.ImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_PREVIEW_NEW]", null, null, BindingMode.Default);
            item7.BindingDatas[RibbonItem.LargeImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_PREVIEW_NEW]", null, null, BindingMode.Default);
            ((RibbonMenuItem)applicationMenuItem13).Items.Add(item7);
            // The name is the only setting. The separator sits between Preview and Page Setup only
            // because it is added between them.
            RibbonSeparator item8 = new RibbonSeparator()
            {
                Name = "SubPopupPlotSeparator"
            };
            ((RibbonMenuItem)applicationMenuItem13).Items.Add(item8);
            // The three items after the separator use key tips S, M and N, distinct from the P and
            // R before it. This one's command key is ^C^C_PAGESETUP.
            ApplicationMenuItem item9 = new ApplicationMenuItem()
            {
                Id = "GcAPMPlot_PageSetup",
                Text = ComponentManager.Resources.ResStrHelper["APM_Plot_PageSetup"],
                KeyTip = "S",
                Description = ComponentManager.Resources.ResStrHelper["APM_Plot_PageSetup_Description"],
                Size = RibbonItemSize.Medium,
                ToolTip = this._ribbonToolTip["ToolTip_AcAPMPlot_PageSetup"],
                HelpTopic = "PAGESETUP",
                CommandHandler = Solvania.Renvevel.ApplicationServices.Application.UIBindings.Commands["^C^C_PAGESETUP"]
            };
            item9.BindingDatas[RibbonItem.ImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_PLTSET]", null, null, BindingMode.Default);
            item9.BindingDatas[RibbonItem.LargeImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_PLTSET]", null, null, BindingMode.Default);
            ((RibbonMenuItem)applicationMenuItem13).Items.Add(item9);
            // The Mail parent's top-level tip is also M, but the two items sit in different menus;
            // inside this submenu M is used once.
            ApplicationMenuItem item10 = new ApplicationMenuItem()
            {
                Id = "GcAPMPlot_ManagePlotters",
                Text = ComponentManager.Resources.ResStrHelper["APM_Plot_ManagePlotters"],
                KeyTip = "M",
                Description = ComponentManager.Resources.ResStrHelper["APM_Plot_ManagePlotters_Description"],
                Size = RibbonItemSize.Medium,
                ToolTip = this._ribbonToolTip["ToolTip_AcAPMPlot_ManagePlotters"],
                HelpTopic = "PLOTTERMANAGER",
                CommandHandler = Solvania.Renvevel.ApplicationServices.Application.UIBindings.Commands["^C^C_PLOTTERMANAGER"]
            };
            // The PLOT_MGR keys differ from the next item's PLOT_STYLE_MGR keys, so each manager
            // item shows its own images.
            item10.BindingDatas[RibbonItem.ImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_PLOT_MGR]", null, null, BindingMode.Default);
            item10.BindingDatas[RibbonItem.LargeImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_PLOT_MGR]", null, null, BindingMode.Default);
            ((RibbonMenuItem)applicationMenuItem13).Items.Add(item10);
            // Last item of the Plot submenu, whose Add order is P, R, separator, S, M, N.
            ApplicationMenuItem item11 = new ApplicationMenuItem()
            {
                Id = "GcAPMPlot_ManagePlotStyles",
                Text = ComponentManager.Resources.ResStrHelper["APM_Plot_ManagePlotStyles"],
                KeyTip = "N",
                Description = ComponentManager.Resources.ResStrHelper["APM_Plot_ManagePlotStyles_Description"],
                Size = RibbonItemSize.Medium,
                ToolTip = this._ribbonToolTip["ToolTip_AcAPMPlot_ManagePlotStyles"],
                HelpTopic = "STYLESMANAGER",
                CommandHandler = Solvania.Renvevel.ApplicationServices.Application.UIBindings.Commands["^C^C_STYLESMANAGER"]
            };
            item11.BindingDatas[RibbonItem.ImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_PLOT_STYLE_MGR]", null, null, BindingMode.Default);
            item11.BindingDatas[RibbonItem.LargeImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_PLOT_STYLE_MGR]", null, null, BindingMode.Default);
            ((RibbonMenuItem)applicationMenuItem13).Items.Add(item11);
            // The only leaf item in this method with no HelpTopic set, so that property keeps its
            // default. Otherwise it has the usual text, tooltip, command and image keys.
            ApplicationMenuItem applicationMenuItem14 = new ApplicationMenuItem()
            {
                Id = "GcAPMPublish",
                Text = ComponentManager.Resources.ResStrHelper["APM_Publish"],
                KeyTip = "U",
                Description = ComponentManager.Resources.ResStrHelper["APM_Publish_Description"],
                Size = RibbonItemSize.Medium,
                ToolTip = this._ribbonToolTip["ToolTip_AcAPMPublish"],
                CommandHandler = Solvania.Renvevel.ApplicationServices.Application.UIBindings.Commands["^C^C_PUBLISH"]
            };
            // The PUBL keys are bound only by this item.
            applicationMenuItem14.BindingDatas[RibbonItem.ImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_PUBL]", null, null, BindingMode.Default);
            applicationMenuItem14.BindingDatas[RibbonItem.LargeImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_PUBL]", null, null, BindingMode.Default);
            // A split parent with a command, like Plot: ^C^C_MAIL is the same key as the Mail
            // sub-item's. SplitKeyTip J sits beside KeyTip M.
            ApplicationMenuItem applicationMenuItem15 = new ApplicationMenuItem()
            {
                Id = "GcAPMMail",
                Text = ComponentManager.Resources.ResStrHelper["APM_Mail"],
                IsSplit = true,
                KeyTip = "M",
                SplitKeyTip = "J",
                Description = ComponentManager.Resources.ResStrHelper["APM_Mail_Description"],
                IsToolTipEnabled = false,
                CommandHandler = Solvania.Renvevel.ApplicationServices.Application.UIBindings.Commands["^C^C_MAIL"]
            };
            // The SEND pair here is bound again on the Mail sub-item.
            applicationMenuItem15.BindingDatas[RibbonItem.ImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_SEND]", null, null, BindingMode.Default);
            applicationMenuItem15.BindingDatas[RibbonItem.LargeImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_SEND]", null, null, BindingMode.Default);
            // Shares the SEND image keys and the command key ^C^C_MAIL with the parent above.
            ApplicationMenuItem item12 = new ApplicationMenuItem()
            {
                Id = "GcAPMMail_Mail",
                Text = ComponentManager.Resources.ResStrHelper["APM_Mail_Mail"],
                KeyTip = "M",
                Description = ComponentManager.Resources.ResStrHelper["APM_Mail_Mail_Description"],
                Size = RibbonItemSize.Medium,
                ToolTip = this._ribbonToolTip["ToolTip_AcAPMMail_Mail"],
                HelpTopic = "Mail",
                CommandHandler = Solvania.Renvevel.ApplicationServices.Application.UIBindings.Commands["^C^C_MAIL"]
            };
            item12.BindingDatas[RibbonItem.ImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_SEND]", null, null, BindingMode.Default);
            item12.BindingDatas[RibbonItem.LargeImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_SEND]", null, null, BindingMode.Default);
            ((RibbonMenuItem)applicationMenuItem15).Items.Add(item12);
            // Key tip E is distinct from the M of the item before it, and the command key is
            // ^C^C_ETRANSMIT.
            ApplicationMenuItem item13 = new ApplicationMenuItem()
            {
                Id = "GcAPMMail_ETransmit",
                Text = ComponentManager.Resources.ResStrHelper["APM_Mail_ETransmit"],
                KeyTip = "E",
                Description = ComponentManager.Resources.ResStrHelper["APM_Mail_ETransmit_Description"],
                HelpTopic = "ETRANSMIT",
                Size = RibbonItemSize.Medium,
                ToolTip = this._ribbonToolTip["ToolTip_AcAPMMail_ETransmit"],
                CommandHandler = Solvania.Renvevel.ApplicationServices.Application.UIBindings.Commands["^C^C_ETRANSMIT"]
            };
            item13.BindingDatas[RibbonItem.ImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_ETRANSMIT]", null, null, BindingMode.Default);
            item13.BindingDatas[RibbonItem.LargeImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_ETRANSMIT]", null, null, BindingMode.Default);
            ((RibbonMenuItem)applicationMenuItem15).Items.Add(item13);
            // A split parent with no command of its own, like Import. It gathers six items and two
            // named separators, in the order Units, Audit, separator, Purge, Recover, separator,
            // Drawing Recovery Manager, Drawing Property.
            ApplicationMenuItem applicationMenuItem16 = new ApplicationMenuItem()
            {
                Id = "GcAPMDrawingUtilities",
                Text = ComponentManager.Resources.ResStrHelper["APM_DrawingUtilities"],
                IsSplit = true,
                KeyTip = "V",
                Description = ComponentManager.Resources.ResStrHelper["APM_DrawingUtilities_Description"],
                IsToolTipEnabled = false
            };
            // The DRAWINGUTILITIES keys are used only by this parent.
            applicationMenuItem16.BindingDatas[RibbonItem.ImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_DRAWINGUTILITIES]", null, null, BindingMode.Default);
            applicationMenuItem16.BindingDatas[RibbonItem.LargeImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_DRAWINGUTILITIES]", null, null, BindingMode.Default);
            // Its command key begins with an apostrophe, '_UNITS, instead of ^C^C like every other
            // key here. Commands is indexed by the exact text, so this entry is distinct from any
            // ^C^C_UNITS entry.
            ApplicationMenuItem item14 = new ApplicationMenuItem()
            {
                Id = "GcAPMDrawingUtilities_Units",
                Text = ComponentManager.Resources.ResStrHelper["APM_DrawingUtilities_Units"],
                KeyTip = "U",
                Description = ComponentManager.Resources.ResStrHelper["APM_DrawingUtilities_Units_Description"],
                Size = RibbonItemSize.Medium,
                ToolTip = this._ribbonToolTip["ToolTip_AcAPMDrawingUtilities_Units"],
                HelpTopic = "UNITS",
                CommandHandler = Solvania.Renvevel.ApplicationServices.Application.UIBindings.Commands["'_UNITS"]
            };
            item14.BindingDatas[RibbonItem.ImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_FORMATUNITS]", null, null, BindingMode.Default);
            item14.BindingDatas[RibbonItem.LargeImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_FORMATUNITS]", null, null, BindingMode.Default);
            ((RibbonMenuItem)applicationMenuItem16).Items.Add(item14);
            // Images come from the FILEAUDIT keys, and the command key is ^C^C_AUDIT.
            ApplicationMenuItem item15 = new ApplicationMenuItem()
            {
                Id = "GcAPMDrawingUtilities_Audit",
                Text = ComponentManager.Resources.ResStrHelper["APM_DrawingUtilities_Audit"],
                KeyTip = "A",
                Description = ComponentManager.Resources.ResStrHelper["APM_DrawingUtilities_Audit_Description"],
                HelpTopic = "AUDIT",
                Size = RibbonItemSize.Medium,
                ToolTip = this._ribbonToolTip["ToolTip_AcAPMDrawingUtilities_Audit"],
                CommandHandler = Solvania.Renvevel.ApplicationServices.Application.UIBindings.Commands["^C^C_AUDIT"]
            };
            item15.BindingDatas[RibbonItem.ImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_FILEAUDIT]", null, null, BindingMode.Default);
            item15.BindingDatas[RibbonItem.LargeImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_FILEAUDIT]", null, null, BindingMode.Default);
            ((RibbonMenuItem)applicationMenuItem16).Items.Add(item15);
            // Splits Units and Audit from Purge and Recover. Each separator here is its own object
            // with its own name.
            RibbonSeparator item16 = new RibbonSeparator()
            {
                Name = "SubPopupDrawingUtiSeparator"
            };
            ((RibbonMenuItem)applicationMenuItem16).Items.Add(item16);
            // Purge follows the first separator. Its KeyTip P repeats no sibling's tip, since the
            // submenu's tips are U, A, P, R, M and D.
            ApplicationMenuItem item17 = new ApplicationMenuItem()
            {
                Id = "GcAPMDrawingUtilities_Purge",
                Text = ComponentManager.Resources.ResStrHelper["APM_DrawingUtilities_Purge"],
                KeyTip = "P",
                Description = ComponentManager.Resources.ResStrHelper["APM_DrawingUtilities_Purge_Description"],
                Size = RibbonItemSize.Medium,
                ToolTip = this._ribbonToolTip["ToolTip_AcAPMDrawingUtilities_Purge"],
                HelpTopic = "PURGE",
                CommandHandler = Solvania.Renvevel.ApplicationServices.Application.UIBindings.Commands["^C^C_PURGE"]
            };
            item17.BindingDatas[RibbonItem.ImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_PURGE]", null, null, BindingMode.Default);
            item17.BindingDatas[RibbonItem.LargeImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_PURGE]", null, null, BindingMode.Default);
            ((RibbonMenuItem)applicationMenuItem16).Items.Add(item17);
            // The no-document Recover item reuses this item's tooltip key and FILE_RECOVER image
            // keys, so a change to either here has to be made there as well.
            ApplicationMenuItem item18 = new ApplicationMenuItem()
            {
                Id = "GcAPMDrawingUtilities_Recover",
                Text = ComponentManager.Resources.ResStrHelper["APM_DrawingUtilities_Recover"],
                KeyTip = "R",
                Description = ComponentManager.Resources.ResStrHelper["APM_DrawingUtilities_Recover_Description"],
                HelpTopic = "RECOVER",
                Size = RibbonItemSize.Medium,
                ToolTip = this._ribbonToolTip["ToolTip_AcAPMDrawingUtilities_Recover"],
                CommandHandler = Solvania.Renvevel.ApplicationServices.Application.UIBindings.Commands["^C^C_RECOVER"]
            };
            item18.BindingDatas[RibbonItem.ImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_FILE_RECOVER]", null, null, BindingMode.Default);
            item18.BindingDatas[RibbonItem.LargeImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_FILE_RECOVER]", null, null, BindingMode.Default);
            ((RibbonMenuItem)applicationMenuItem16).Items.Add(item18);
            RibbonSeparator item19 = new RibbonSeparator()
            {
                Name = "SubPopupDrawRecoverSeparator"
            };
            ((RibbonMenuItem)applicationMenuItem16).Items.Add(item19);
            // Its tooltip key, ToolTip_AcAPMDUtilities_DRecoveryManager, does not follow the Id
            // the way the other tooltip keys do, and _ribbonToolTip is looked up by that exact
            // string.
            ApplicationMenuItem item20 = new ApplicationMenuItem()
            {
                Id = "GcAPMDrawingUtilities_DrawingRecoveryManager",
                Text = ComponentManager.Resources.ResStrHelper["APM_DrawingUtilities_DrawingRecoveryManager"],
                KeyTip = "M",
                Description = ComponentManager.Resources.ResStrHelper["APM_DrawingUtilities_DrawingRecoveryManager_Description"],
                Size = RibbonItemSize.Medium,
                ToolTip = this._ribbonToolTip["ToolTip_AcAPMDUtilities_DRecoveryManager"],
                HelpTopic = "DRAWINGRECOVERY",
                CommandHandler = Solvania.Renvevel.ApplicationServices.Application.UIBindings.Commands["^C^C_DRAWINGRECOVERY"]
            };
            item20.BindingDatas[RibbonItem.ImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_DRAW_RECOVERY_MGR]", null, null, BindingMode.Default);
            item20.BindingDatas[RibbonItem.LargeImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_DRAW_RECOVERY_MGR]", null, null, BindingMode.Default);
            ((RibbonMenuItem)applicationMenuItem16).Items.Add(item20);
            // HelpTopic DRAWINGPROPERTY and the command key ^C^C_DWGPROPS differ, because help and
            // command lookups are separate.
            ApplicationMenuItem item21 = new ApplicationMenuItem()
            {
                Id = "GcAPMDrawingUtilities_DrawingProperty",
                Text = ComponentManager.Resources.ResStrHelper["APM_DrawingUtilities_DrawingProperty"],
                KeyTip = "D",
                Description = ComponentManager.Resources.ResStrHelper["APM_DrawingUtilities_DrawingProperty_Description"],
                Size = RibbonItemSize.Medium,
                ToolTip = this._ribbonToolTip["ToolTip_AcAPMDUtilities_DrawingProperty"],
                HelpTopic = "DRAWINGPROPERTY",
                CommandHandler = Solvania.Renvevel.ApplicationServices.Application.UIBindings.Commands["^C^C_DWGPROPS"]
            };
            item21.BindingDatas[RibbonItem.ImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_DRAW_PROPERTY]", null, null, BindingMode.Default);
            item21.BindingDatas[RibbonItem.LargeImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_DRAW_PROPERTY]", null, null, BindingMode.Default);
            ((RibbonMenuItem)applicationMenuItem16).Items.Add(item21);
            // A split parent with a command, like Plot and Mail: ^C^C_CLOSE is also the Close
            // sub-item's key. Both its KeyTip CL and its SplitKeyTip L are set.
            ApplicationMenuItem applicationMenuItem17 = new ApplicationMenuItem()
            {
                Id = "GcAPMClose",
                Text = ComponentManager.Resources.ResStrHelper["APM_Close"],
                IsSplit = true,
                KeyTip = "CL",
                SplitKeyTip = "L",
                Description = ComponentManager.Resources.ResStrHelper["APM_Close_Description"],
                IsToolTipEnabled = false,
                CommandHandler = Solvania.Renvevel.ApplicationServices.Application.UIBindings.Commands["^C^C_CLOSE"]
            };
            applicationMenuItem17.BindingDatas[RibbonItem.ImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_CLOSE]", null, null, BindingMode.Default);
            applicationMenuItem17.BindingDatas[RibbonItem.LargeImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_CLOSE]", null, null, BindingMode.Default);
            // Shares its CLOSE image keys and its command key with the parent.
            ApplicationMenuItem item22 = new ApplicationMenuItem()
            {
                Id = "GcAPMClose_Close",
                Text = ComponentManager.Resources.ResStrHelper["APM_Close_Close"],
                KeyTip = "C",
                Description = ComponentManager.Resources.ResStrHelper["APM_Close_Close_Description"],
                Size = RibbonItemSize.Medium,
                ToolTip = this._ribbonToolTip["ToolTip_AcAPMClose_Close"],
                HelpTopic = "CLOSE",
                CommandHandler = Solvania.Renvevel.ApplicationServices.Application.UIBindings.Commands["^C^C_CLOSE"]
            };
            item22.BindingDatas[RibbonItem.ImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_CLOSE]", null, null, BindingMode.Default);
            item22.BindingDatas[RibbonItem.LargeImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_CLOSE]", null, null, BindingMode.Default);
            ((RibbonMenuItem)applicationMenuItem17).Items.Add(item22);
            // Second and last Close sub-item; the submenu's key tips are C and A.
            ApplicationMenuItem item23 = new ApplicationMenuItem()
            {
                Id = "GcAPMClose_CloseAll",
                Text = ComponentManager.Resources.ResStrHelper["APM_Close_CloseAll"],
                KeyTip = "A",
                Description = ComponentManager.Resources.ResStrHelper["APM_Close_CloseAll_Description"],
                Size = RibbonItemSize.Medium,
                ToolTip = this._ribbonToolTip["ToolTip_AcAPMClose_CloseAll"],
                HelpTopic = "CLOSEALL",
                CommandHandler = Solvania.Renvevel.ApplicationServices.Application.UIBindings.Commands["^C^C_CLOSEALL"]
            };
            // The CLOSEALL keys are used only by this item.
            item23.BindingDatas[RibbonItem.ImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_CLOSEALL]", null, null, BindingMode.Default);
            item23.BindingDatas[RibbonItem.LargeImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_CLOSEALL]", null, null, BindingMode.Default);
            ((RibbonMenuItem)applicationMenuItem17).Items.Add(item23);
            // Menu order comes from these Add calls, not from the order the items were built. New,
            // Open, Save, Save As, Save All, Import, Export and DWG Convert come first, then a
            // separator, then Plot, Publish, Mail, Drawing Utilities and Close, fourteen entries
            // in all.
            this._docAPM.Items.Add(applicationMenuItem);
            this._docAPM.Items.Add(applicationMenuItem2);
            this._docAPM.Items.Add(applicationMenuItem3);
            this._docAPM.Items.Add(applicationMenuItem4);
            this._docAPM.Items.Add(applicationMenuItem5);
            this._docAPM.Items.Add(applicationMenuItem6);
            this._docAPM.Items.Add(applicationMenuItem7);
            this._docAPM.Items.Add(applicationMenuItem12);
            // An unnamed separator, created in place rather than held in a variable; it is the
            // only top-level separator.
            this._docAPM.Items.Add(new RibbonSeparator());
            this._docAPM.Items.Add(applicationMenuItem13);
            this._docAPM.Items.Add(applicationMenuItem14);
            this._docAPM.Items.Add(applicationMenuItem15);
            this._docAPM.Items.Add(applicationMenuItem16);
            this._docAPM.Items.Add(applicationMenuItem17);
            // A RibbonCommandItem, not an ApplicationMenuItem, so it has no description, size or
            // images. as string gives null instead of throwing if the resource entry is not a
            // string, and Text and ToolTip use the same key.
            RibbonCommandItem item24 = new RibbonCommandItem()
            {
                Id = "ID_Options",
                Text = ComponentManager.Resources.ResStrHelper["APM_Options"] as string,
                KeyTip = "Z",
                ToolTip = ComponentManager.Resources.ResStrHelper["APM_Options"] as string,
                CommandHandler = Solvania.Renvevel.ApplicationServices.Application.UIBindings.Commands["^C^C_OPTIONS"]
            };
            // Exit's command key is ^C^C_QUIT. This one object is added to the main buttons of
            // both _docAPM and _noDocAPM.
            RibbonCommandItem item25 = new RibbonCommandItem()
            {
                Id = "ID_Exit",
                Text = ComponentManager.Resources.ResStrHelper["APM_Exit"] as string,
                KeyTip = "X",
                ToolTip = ComponentManager.Resources.ResStrHelper["APM_Exit"] as string,
                CommandHandler = Solvania.Renvevel.ApplicationServices.Application.UIBindings.Commands["^C^C_QUIT"]
            };
            // Options goes before Exit, and only _docAPM gets Options.
            this._docAPM.MainButtonsCommands.Add(item24);
            this._docAPM.MainButtonsCommands.Add(item25);
            // Same settings as the document menu's New, but a separate object with its own Id,
            // GcAPMNoDocNew, so the document menu's items are not shared with the other two menus.
            ApplicationMenuItem applicationMenuItem18 = new ApplicationMenuItem()
            {
                Id = "GcAPMNoDocNew",
                Text = ComponentManager.Resources.ResStrHelper["APM_New"],
                Shortcut = "Ctrl+N",
                KeyTip = "N",
                Description = ComponentManager.Resources.ResStrHelper["APM_New_Description"],
                ToolTip = this._ribbonToolTip["ToolTip_AcAPMNew"],
                Size = RibbonItemSize.Medium,
                HelpTopic = "NEW",
                CommandHandler = Solvania.Renvevel.ApplicationServices.Application.UIBindings.Commands["^C^C_NEW"]
            };
            // The image keys match those of the document menu's New, so both New items show the
            // same pictures from the shared source.
            applicationMenuItem18.BindingDatas[RibbonItem.ImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_NEW]", null, null, BindingMode.Default);
            applicationMenuItem18.BindingDatas[RibbonItem.LargeImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_NEW]", null, null, BindingMode.Default);
            // Matches the document menu's Open except for its Id, GcAPMNoDocOpen.
            ApplicationMenuItem applicationMenuItem19 = new ApplicationMenuItem()
            {
                Id = "GcAPMNoDocOpen",
                Text = ComponentManager.Resources.ResStrHelper["APM_Open"],
                Shortcut = "Ctrl+O",
                KeyTip = "O",
                Description = ComponentManager.Resources.ResStrHelper["APM_Open_Description"],
                ToolTip = this._ribbonToolTip["ToolTip_AcAPMOpen"],
                Size = RibbonItemSize.Medium,
                HelpTopic = "OPEN",
                CommandHandler = Solvania.Renvevel.ApplicationServices.Application.UIBindings.Commands["^C^C_OPEN"]
            };
            applicationMenuItem19.BindingDatas[RibbonItem.ImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_OPEN]", null, null, BindingMode.Default);
            applicationMenuItem19.BindingDatas[RibbonItem.LargeImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_OPEN]", null, null, BindingMode.Default);
            // Shortcut Ctrl+R and KeyTip R. The text comes from APM_Recover, and the tooltip key
            // belongs to the Drawing Utilities Recover item.
            ApplicationMenuItem applicationMenuItem20 = new ApplicationMenuItem()
            {
                Id = "GcAPMNoDocRecover",
                Text = ComponentManager.Resources.ResStrHelper["APM_Recover"],
                Shortcut = "Ctrl+R",
                KeyTip = "R",
                Description = ComponentManager.Resources.ResStrHelper["APM_Revocer_Description"],
                ToolTip = this._ribbonToolTip["ToolTip_AcAPMDrawingUtilities_Recover"],
                Size = RibbonItemSize.Medium,
                HelpTopic = "RECOVER",
                CommandHandler = Solvania.Renvevel.ApplicationServices.Application.UIBindings.Commands["^C^C_RECOVER"]
            };
            // The FILE_RECOVER keys are the same as those of the Drawing Utilities Recover item.
            applicationMenuItem20.BindingDatas[RibbonItem.ImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_FILE_RECOVER]", null, null, BindingMode.Default);
            applicationMenuItem20.BindingDatas[RibbonItem.LargeImagePropertyName] = RibbonSupport.CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_FILE_RECOVER]", null, null, BindingMode.Default);
            // _noDocAPM gets only these three items and, below, only Exit among its main buttons.
            this._noDocAPM.Items.Add(applicationMenuItem18);
            this._noDocAPM.Items.Add(applicationMenuItem19);
            this._noDocAPM.Items.Add(applicationMenuItem20);
            // The same item25 object already sits in _docAPM.MainButtonsCommands. Both collections
            // hold that one instance, so a change to its properties shows in both.
            this._noDocAPM.MainButtonsCommands.Add(item25);
            // _defaultAMP receives the same three objects just added to _noDocAPM, not copies, so
            // a property change on any of them appears in both menus. This method adds no main
            // buttons to _defaultAMP.
            this._defaultAMP.Items.Add(applicationMenuItem18);
            this._defaultAMP.Items.Add(applicationMenuItem19);
            // _defaultAMP ends with Recover, matching the item order of _noDocAPM.
            this._defaultAMP.Items.Add(applicationMenuItem20);
        }
    }
}

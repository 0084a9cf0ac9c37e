/*
 * Builds a set of ribbon toggle buttons and registers each one under a string key, so later
 * lookups by key find a control that is already configured. A configured toggle gets a tooltip
 * from _ribbonToolTip and icon bindings against ObservableThemedImageSource.Instance. Most also
 * get a checked-state binding to a system variable in Application.UIBindings and a command taken
 * from Application.UIBindings.Commands by its macro text. Palette-style toggles bind IsChecked one
 * way: the variable drives how the button looks, and a click only runs the command, which changes
 * the variable. The array toggles bind two way instead, so a click writes straight back into a
 * system variable or the array data source. Many keys get a plain default toggle with nothing
 * configured in this method.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;
using System.Windows.Input;
using Solvania.Renvevel.Ribbon;
using Solvania.Windows;
using Solvania.Renvevel.ApplicationServices;
using Application = Solvania.Renvevel.ApplicationServices.Application;

namespace Solvania.Renvevel.Internal
{
    internal partial class RibbonSupport
    {
        #region ControlSupports
        /// <summary>
        /// Registers one control per key by calling the static AddSupportControl, or for three
        /// entries _controlSuports.Add. Each button is fully configured before it is registered, so
        /// whatever reads the registry later finds its bindings and command already set. The method
        /// indexes _ribbonToolTip and _dataTemplateResource while it builds the buttons, so both
        /// must be filled before it runs. What happens on a repeated key depends on
        /// AddSupportControl and _controlSuports, so every key here should stay distinct.
        /// </summary>
        private void InitRibbonToggleButtonControl()
        {
            // Support controls of real Ribbon Button.
            RibbonSupport.AddSupportControl("AcDrawOrderRibbonToggleButton", new RibbonToggleButton());

            // Unlike the entries around it, this one names the type by its full namespace,
            // Solvania.Windows.RibbonToggleButton. The type it gets therefore does not depend on
            // how the short name resolves through the file's using directives.
            RibbonSupport.AddSupportControl("AcCompareIncludeTextToggleButton", new Solvania.Windows.RibbonToggleButton());
            // A plain toggle registered under its key with no tooltip, binding or command set
            // here. Several of the keys that follow are handled the same way.
            RibbonSupport.AddSupportControl("AcCompareIncludeHatchToggleButton", new RibbonToggleButton());

            RibbonSupport.AddSupportControl("AcAutoRevCloudToggleButton", new RibbonToggleButton());

            //AcNoteSelToggleButton, AcNoteShowHideToggleButton, AcNoteEditToggleButton, AcNoteSyncToggleButton
            RibbonToggleButton notetoggle = new RibbonToggleButton();

            // SystemVar has to be set before the IsChecked binding below, because that binding's
            // path is built from it by concatenation. For example, "webnotesel" gives the path
            // SystemVariables[webnotesel].Value.
            notetoggle.SystemVar = "webnotesel";
            // The tooltip is found by "ToolTip_" plus the registration key. It is assigned before
            // the image step because that step reads it back from the button.
            notetoggle.ToolTip = this._ribbonToolTip["ToolTip_AcNoteSelToggleButton"];

            // The tooltip image is set only when the tooltip that was looked up is a
            // RibbonToolTip. Any other tooltip object is left as it is, without an image.
            var solutionToggle = notetoggle.ToolTip as RibbonToolTip;
            if (solutionToggle != null)
                solutionToggle.Image = ObservableThemedImageSource.Instance.Images["RCDATA_16_NOTE_SELECT"];

            // The large and small icons are stored in BindingDatas under their property names as
            // bindings to indexed paths on the themed image source, not as fixed images. The 32
            // and 16 in the key select the large or small image for the same command.
            notetoggle.BindingDatas[RibbonToggleButton.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_NOTESELECT]");
            notetoggle.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_NOTESELECT]");
            // Because the binding is OneWay, the variable drives the checked look and a click
            // never writes back through it. The pressed state changes only when the command below
            // alters webnotesel and the new value comes back through PaletteToggleButtonConverter.
            notetoggle.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "SystemVariables[" + notetoggle.SystemVar + "].Value", null, Convert("PaletteToggleButtonConverter", typeof(Ribbon.PaletteToggleButtonConverter)), BindingMode.OneWay);
            // The command is found by its full macro text. The macro tests webnotesel: if it
            // equals 1, the off command runs; otherwise the on command runs. One button therefore
            // both starts and ends note selection. If the entry is not an ICommand, the as cast
            // leaves CommandHandler null.
            notetoggle.CommandHandler = Application.UIBindings.Commands["$M=$(if,$(eq,$(getvar,webnotesel),1),^C^C_NOTESELECTOFF,^C^C_NOTESELECTON)"] as ICommand;
            // The button is registered only after its tooltip, bindings and command are all in
            // place.
            RibbonSupport.AddSupportControl("AcNoteSelToggleButton", notetoggle);

            RibbonToggleButton noteShowtoggle = new RibbonToggleButton();

            // webnotestate gives the binding path SystemVariables[webnotestate].Value, and the
            // macro below reads the same variable.
            noteShowtoggle.SystemVar = "webnotestate";
            noteShowtoggle.ToolTip = this._ribbonToolTip["ToolTip_AcNoteShowHideToggleButton"];

            // This is the same RibbonToolTip check as above, written as an is test followed by a
            // cast. A tooltip of any other type gets no image.
            if (noteShowtoggle.ToolTip is RibbonToolTip)
                ((RibbonToolTip)noteShowtoggle.ToolTip).Image = ObservableThemedImageSource.Instance.Images["RCDATA_16_NOTE_SHOW"];

            // The icon keys (NOTESHOW) differ from the tooltip image key (NOTE_SHOW); each key is
            // looked up in the image source separately.
            noteShowtoggle.BindingDatas[RibbonToggleButton.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_NOTESHOW]");
            noteShowtoggle.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_NOTESHOW]");

            noteShowtoggle.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "SystemVariables[" + noteShowtoggle.SystemVar + "].Value", null, Convert("PaletteToggleButtonConverter", typeof(Ribbon.PaletteToggleButtonConverter)), BindingMode.OneWay);
            // If webnotestate is 1, the hide command runs; any other value, including 0, runs the
            // show command.
            noteShowtoggle.CommandHandler = Application.UIBindings.Commands["$M=$(if,$(eq,$(getvar,webnotestate),1),^C^C_NOTEHIDE,^C^C_NOTESHOW)"] as ICommand;
            RibbonSupport.AddSupportControl("AcNoteShowHideToggleButton", noteShowtoggle);

            RibbonToggleButton noteEdittoggle = new RibbonToggleButton();

            // The upper-case text is used as written in the binding path. The command macro below
            // names its variable in lower case inside its own text.
            noteEdittoggle.SystemVar = "WEBNOTEMAN";
            noteEdittoggle.ToolTip = this._ribbonToolTip["ToolTip_AcNoteEditToggleButton"];

            // The tooltip image uses NOTE_EDIT, while the button icons further down use the
            // NOTEMANAGER keys.
            var noteEdittoggle1 = noteEdittoggle.ToolTip as RibbonToolTip;
            if (noteEdittoggle1 != null)
                noteEdittoggle1.Image = ObservableThemedImageSource.Instance.Images["RCDATA_16_NOTE_EDIT"];

            noteEdittoggle.BindingDatas[RibbonToggleButton.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_NOTEMANAGER]");
            noteEdittoggle.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_NOTEMANAGER]");

            // As with the other note toggles, the checked state is only read from the variable,
            // through the shared palette converter.
            noteEdittoggle.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "SystemVariables[" + noteEdittoggle.SystemVar + "].Value", null, Convert("PaletteToggleButtonConverter", typeof(Ribbon.PaletteToggleButtonConverter)), BindingMode.OneWay);
            // If the variable is 1, the macro closes note editing; any other value opens it.
            noteEdittoggle.CommandHandler = Application.UIBindings.Commands["$M=$(if,$(eq,$(getvar,webnoteman),1),^C^C_NOTEEDITCLOSE,^C^C_NOTEEDIT)"] as ICommand;
            RibbonSupport.AddSupportControl("AcNoteEditToggleButton", noteEdittoggle);

            RibbonToggleButton noteSynctoggle = new RibbonToggleButton();

            // WEBNOTESYNC supplies both the binding path and, in the same case, the variable the
            // macro reads.
            noteSynctoggle.SystemVar = "WEBNOTESYNC";
            noteSynctoggle.ToolTip = this._ribbonToolTip["ToolTip_AcNoteSyncToggleButton"];

            var noteSynctoggle1 = noteSynctoggle.ToolTip as RibbonToolTip;
            if (noteSynctoggle1 != null)
                noteSynctoggle1.Image = ObservableThemedImageSource.Instance.Images["RCDATA_16_NOTE_SYNC"];

            noteSynctoggle.BindingDatas[RibbonToggleButton.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_NOTESYNC]");
            noteSynctoggle.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_NOTESYNC]");

            noteSynctoggle.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "SystemVariables[" + noteSynctoggle.SystemVar + "].Value", null, Convert("PaletteToggleButtonConverter", typeof(Ribbon.PaletteToggleButtonConverter)), BindingMode.OneWay);
            // If WEBNOTESYNC is 1, the sync-off command runs; otherwise the sync-on command runs.
            // The command text is the exact key looked up in Commands.
            noteSynctoggle.CommandHandler = Application.UIBindings.Commands["$M=$(if,$(eq,$(getvar,WEBNOTESYNC),1),^C^C_GCDNOTESYNCOFF,^C^C_GCDNOTESYNCON)"] as ICommand;
            RibbonSupport.AddSupportControl("AcNoteSyncToggleButton", noteSynctoggle);
            //AcToolPaletteCommandToggleButton, AcPropertiesCommandToggleButton, AcQuickCalcCommandToggleButton, AcPointCloudUpdateButton
            //AcDesignCenterCommandToggleButton, AcSheetSetManagerCommandToggleButton, AcCommandLineCommandToggleButton, 
            //AcAuthorPaletteCommandToggleButton, AcLayerCommandToggleButton, AcVisualStylesCommandToggleButton, AcExternalReferencesCommandToggleButton

            RibbonToggleButton tpToggle = new RibbonToggleButton();

            // TPSTATE feeds the IsChecked binding, and the macro below reads tpstate.
            tpToggle.SystemVar = "TPSTATE";
            tpToggle.ToolTip = this._ribbonToolTip["ToolTip_AcToolPaletteCommandToggleButton"];

            RibbonToolTip tToolTip = tpToggle.ToolTip as RibbonToolTip;
            if (tToolTip != null)
                tToolTip.Image = ObservableThemedImageSource.Instance.Images["RCDATA_16_TOOLS_PALETTES"];

            // The tooltip image and both button icons all use the TOOLS_PALETTES key family.
            tpToggle.BindingDatas[RibbonToggleButton.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_TOOLS_PALETTES]");
            tpToggle.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_TOOLS_PALETTES]");
            tpToggle.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "SystemVariables[" + tpToggle.SystemVar + "].Value", null, Convert("PaletteToggleButtonConverter", typeof(Ribbon.PaletteToggleButtonConverter)), BindingMode.OneWay);
            // Unlike the eq tests used for the notes, this macro combines tpstate with 1 through
            // and. The first branch closes the tool palettes and the second opens them. Both
            // commands begin with an apostrophe instead of ^C^C, and that prefix is part of the
            // key text.
            tpToggle.CommandHandler = Application.UIBindings.Commands["$M=$(if,$(and,$(getvar,tpstate),1),'_ToolPalettesClose,'_ToolPalettes)"] as ICommand;
            RibbonSupport.AddSupportControl("AcToolPaletteCommandToggleButton", tpToggle);

            RibbonToggleButton mToggle = new RibbonToggleButton();
            // OPMSTATE drives the checked state. The command below tests it against 0 rather than
            // against 1.
            mToggle.SystemVar = "OPMSTATE";
            mToggle.ToolTip = this._ribbonToolTip["ToolTip_AcPropertiesCommandToggleButton"];

            RibbonToolTip mToolTip = mToggle.ToolTip as RibbonToolTip;
            if (mToolTip != null)
                mToolTip.Image = ObservableThemedImageSource.Instance.Images["RCDATA_16_MODIFY"];

            mToggle.BindingDatas[RibbonToggleButton.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_MODIFY]");
            mToggle.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_MODIFY]");
            mToggle.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "SystemVariables[" + mToggle.SystemVar + "].Value", null, Convert("PaletteToggleButtonConverter", typeof(Ribbon.PaletteToggleButtonConverter)), BindingMode.OneWay);
            // Here the test is whether opmstate is greater than 0, so any positive value, not only
            // 1, picks the close command; 0 picks the open command.
            mToggle.CommandHandler = Application.UIBindings.Commands["$M=$(if,$(and,$(>,$(getvar,opmstate),0)),^C^C_propertiesclose,^C^C_properties)"] as ICommand;

            RibbonSupport.AddSupportControl("AcPropertiesCommandToggleButton", mToggle);

            RibbonToggleButton qToggle = new RibbonToggleButton();
            // QCSTATE is bound with the same palette converter, but its macro orders the branches
            // the other way round from the toggles before it.
            qToggle.SystemVar = "QCSTATE";
            qToggle.ToolTip = this._ribbonToolTip["ToolTip_AcQuickCalcCommandToggleButton"];
            RibbonToolTip qToolTip = qToggle.ToolTip as RibbonToolTip;
            if (qToolTip != null)
                qToolTip.Image = ObservableThemedImageSource.Instance.Images["RCDATA_16_QCALC"];

            qToggle.BindingDatas[RibbonToggleButton.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_QCALC]");
            qToggle.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_QCALC]");
            qToggle.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "SystemVariables[" + qToggle.SystemVar + "].Value", null, Convert("PaletteToggleButtonConverter", typeof(Ribbon.PaletteToggleButtonConverter)), BindingMode.OneWay);
            // The branches are reversed compared with the other toggles: a qcstate of 0 opens the
            // calculator and any other value closes it. The key ends with a space, and that space
            // is part of the text looked up in Commands.
            qToggle.CommandHandler = Application.UIBindings.Commands["$M=$(if,$(eq,$(getvar,qcstate),0),'_QuickCalc,'_QcClose) "] as ICommand;
            RibbonSupport.AddSupportControl("AcQuickCalcCommandToggleButton", qToggle);

            // Built with an object initializer and given a Name. The command flips
            // POINTCLOUDAUTOUPDATE, sending 1 when the variable is 0 and 0 for any other value.
            RibbonToggleButton pcautoupdateToggle = new RibbonToggleButton()
            {
                SystemVar = "POINTCLOUDAUTOUPDATE",
                Name = "Ribbon Toggle Button - Point Cloud Auto Update",
                ToolTip = this._ribbonToolTip["ToolTip_AcPointCloudAutoUpdateRefreshButton"],

                CommandHandler = Application.UIBindings.Commands["$M=$(if,$(eq,$(getvar,POINTCLOUDAUTOUPDATE),0),^C^C_pointcloudautoupdate 1,^C^C_pointcloudautoupdate 0) "] as ICommand,
            };
            // This toggle binds IsEnabled, not IsChecked, to the variable, through
            // PointCloudUpdateConverter and the binding's default mode. The variable therefore
            // decides whether the button can be clicked, not whether it looks pressed.
            pcautoupdateToggle.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(Application.UIBindings, "SystemVariables[POINTCLOUDAUTOUPDATE].Value", null, Convert("PointCloudUpdateConverter", typeof(Ribbon.PointCloudUpdateConverter)), BindingMode.Default);
            pcautoupdateToggle.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_POINTCLOUD_AUTOUPDATE_REFRESH]");
            pcautoupdateToggle.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_POINTCLOUD_AUTOUPDATE_REFRESH]");
            // This key differs from the bare AcPointCloudAutoUpdateButton registered near the end
            // of the method, so the two are separate entries.
            RibbonSupport.AddSupportControl("AcPointCloudUpdateButton", pcautoupdateToggle);

            //Design Centre
            RibbonToggleButton ADCSTATEToggleButton = new RibbonToggleButton();
            // On this and the following panel toggles, Tag gets the same text as SystemVar.
            // Nothing in this method reads Tag back.
            ADCSTATEToggleButton.Tag = "ADCSTATE";
            ADCSTATEToggleButton.SystemVar = "ADCSTATE";
            ADCSTATEToggleButton.ToolTip = this._ribbonToolTip["ToolTip_AcDesignCenterCommandToggleButton"];

            // The tooltip image and icons share the OPTCONTENTX key family.
            RibbonToolTip ADCSTATEToolTip = ADCSTATEToggleButton.ToolTip as RibbonToolTip;
            if (ADCSTATEToolTip != null)
                ADCSTATEToolTip.Image = ObservableThemedImageSource.Instance.Images["RCDATA_16_OPTCONTENTX"];

            ADCSTATEToggleButton.BindingDatas[RibbonToggleButton.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_OPTCONTENTX]");
            ADCSTATEToggleButton.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_OPTCONTENTX]");
            ADCSTATEToggleButton.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "SystemVariables[" + ADCSTATEToggleButton.SystemVar + "].Value", null, Convert("PaletteToggleButtonConverter", typeof(Ribbon.PaletteToggleButtonConverter)), BindingMode.OneWay);
            // Like tpstate, adcstate is combined with 1 through and. The first branch runs
            // '_adcclose and the second runs '_adcenter.
            ADCSTATEToggleButton.CommandHandler = Application.UIBindings.Commands["$M=$(if,$(and,$(getvar,adcstate),1),'_adcclose,'_adcenter)"] as ICommand;
            RibbonSupport.AddSupportControl("AcDesignCenterCommandToggleButton", ADCSTATEToggleButton);

            //Sheet Set Manager
            RibbonToggleButton SSMSTATEToggleButton = new RibbonToggleButton();
            // SSMSTATE is used for both Tag and the binding path, following the same pattern as
            // the toggle above.
            SSMSTATEToggleButton.Tag = "SSMSTATE";
            SSMSTATEToggleButton.SystemVar = "SSMSTATE";
            SSMSTATEToggleButton.ToolTip = this._ribbonToolTip["ToolTip_AcSheetSetManagerCommandToggleButton"];

            RibbonToolTip SSMSTATEToolTip = SSMSTATEToggleButton.ToolTip as RibbonToolTip;
            if (SSMSTATEToolTip != null)
                SSMSTATEToolTip.Image = ObservableThemedImageSource.Instance.Images["RCDATA_16_SSM"];

            SSMSTATEToggleButton.BindingDatas[RibbonToggleButton.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_SSM]");
            SSMSTATEToggleButton.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_SSM]");
            SSMSTATEToggleButton.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "SystemVariables[" + SSMSTATEToggleButton.SystemVar + "].Value", null, Convert("PaletteToggleButtonConverter", typeof(Ribbon.PaletteToggleButtonConverter)), BindingMode.OneWay);
            // The two branches use different prefixes: closing runs '_SheetSetHide, while opening
            // runs ^C^C_SheetSet. Both belong to the single key string.
            SSMSTATEToggleButton.CommandHandler = Application.UIBindings.Commands["$M=$(if,$(and,$(getvar,ssmstate),1),'_SheetSetHide,^C^C_SheetSet)"] as ICommand;
            RibbonSupport.AddSupportControl("AcSheetSetManagerCommandToggleButton", SSMSTATEToggleButton);

            //Command Line
            RibbonToggleButton CLISTATEToggleButton = new RibbonToggleButton();
            // CLISTATE supplies the Tag and the IsChecked path for the command line toggle.
            CLISTATEToggleButton.Tag = "CLISTATE";
            CLISTATEToggleButton.SystemVar = "CLISTATE";
            CLISTATEToggleButton.ToolTip = this._ribbonToolTip["ToolTip_AcCommandLineCommandToggleButton"];

            RibbonToolTip CLISTATEToolTip = CLISTATEToggleButton.ToolTip as RibbonToolTip;
            if (CLISTATEToolTip != null)
                CLISTATEToolTip.Image = ObservableThemedImageSource.Instance.Images["RCDATA_16_COMMANDLINE"];

            CLISTATEToggleButton.BindingDatas[RibbonToggleButton.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_COMMANDLINE]");
            CLISTATEToggleButton.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_COMMANDLINE]");
            CLISTATEToggleButton.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "SystemVariables[" + CLISTATEToggleButton.SystemVar + "].Value", null, Convert("PaletteToggleButtonConverter", typeof(Ribbon.PaletteToggleButtonConverter)), BindingMode.OneWay);
            // Any CLISTATE above 0 picks the hide command; 0 reopens the command line. The > test
            // means values other than 1 also count as shown.
            CLISTATEToggleButton.CommandHandler = Application.UIBindings.Commands["$M=$(if,$(and,$(>,$(getvar,CLISTATE),0)),^C^C_COMMANDLINEHIDE,^C^C_COMMANDLINE)"] as ICommand;
            RibbonSupport.AddSupportControl("AcCommandLineCommandToggleButton", CLISTATEToggleButton);

            //External References
            RibbonToggleButton ERSTATEToggleButton = new RibbonToggleButton();
            // ERSTATE drives both the checked state and the macro below.
            ERSTATEToggleButton.Tag = "ERSTATE";
            ERSTATEToggleButton.SystemVar = "ERSTATE";
            ERSTATEToggleButton.ToolTip = this._ribbonToolTip["ToolTip_AcExternalReferencesCommandToggleButton"];

            RibbonToolTip ERSTATEToolTip = ERSTATEToggleButton.ToolTip as RibbonToolTip;
            if (ERSTATEToolTip != null)
                ERSTATEToolTip.Image = ObservableThemedImageSource.Instance.Images["RCDATA_16_EXTERNAL_REFERENCE_MGR"];

            ERSTATEToggleButton.BindingDatas[RibbonToggleButton.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_EXTERNAL_REFERENCE_MGR]");
            ERSTATEToggleButton.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_EXTERNAL_REFERENCE_MGR]");
            ERSTATEToggleButton.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "SystemVariables[" + ERSTATEToggleButton.SystemVar + "].Value", null, Convert("PaletteToggleButtonConverter", typeof(Ribbon.PaletteToggleButtonConverter)), BindingMode.OneWay);
            // An ERSTATE above 0 closes the external references palette; otherwise it is opened.
            ERSTATEToggleButton.CommandHandler = Application.UIBindings.Commands["$M=$(if,$(and,$(>,$(getvar,ERSTATE),0)),^C^C_externalreferencesclose,^C^C_externalreferences)"] as ICommand;
            RibbonSupport.AddSupportControl("AcExternalReferencesCommandToggleButton", ERSTATEToggleButton);

            //Author Palette
            RibbonToggleButton APSTATEToggleButton = new RibbonToggleButton();
            // The author palette toggle is configured like the others except for the tooltip
            // image.
            APSTATEToggleButton.Tag = "APSTATE";
            APSTATEToggleButton.SystemVar = "APSTATE";
            APSTATEToggleButton.ToolTip = this._ribbonToolTip["ToolTip_AcAuthorPaletteCommandToggleButton"];

            // No RibbonToolTip image is set for this toggle or for the layer toggle below, so
            // their tooltips show only what _ribbonToolTip returned.
            APSTATEToggleButton.BindingDatas[RibbonToggleButton.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_AUTHORPALETTE_NEW]");
            APSTATEToggleButton.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_AUTHORPALETTE_NEW]");
            APSTATEToggleButton.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "SystemVariables[" + APSTATEToggleButton.SystemVar + "].Value", null, Convert("PaletteToggleButtonConverter", typeof(Ribbon.PaletteToggleButtonConverter)), BindingMode.OneWay);
            APSTATEToggleButton.CommandHandler = Application.UIBindings.Commands["$M=$(if,$(and,$(>,$(getvar,APSTATE),0)),'_bauthorpaletteclose,'_bauthorpalette)"] as ICommand;
            RibbonSupport.AddSupportControl("AcAuthorPaletteCommandToggleButton", APSTATEToggleButton);

            //Layer Properties Manager
            RibbonToggleButton LMSTATEToggleButton = new RibbonToggleButton();
            LMSTATEToggleButton.Tag = "LAYERMANAGERSTATE";
            // LAYERMANAGERSTATE is the longest variable name here and is used as written in the
            // binding path.
            LMSTATEToggleButton.SystemVar = "LAYERMANAGERSTATE";
            LMSTATEToggleButton.ToolTip = this._ribbonToolTip["ToolTip_AcLayerCommandToggleButton"];

            LMSTATEToggleButton.BindingDatas[RibbonToggleButton.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_LAYERS]");
            LMSTATEToggleButton.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_LAYERS]");
            LMSTATEToggleButton.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "SystemVariables[" + LMSTATEToggleButton.SystemVar + "].Value", null, Convert("PaletteToggleButtonConverter", typeof(Ribbon.PaletteToggleButtonConverter)), BindingMode.OneWay);
            // A LAYERMANAGERSTATE above 0 selects '_LayerClose; otherwise '_Layer opens the
            // manager.
            LMSTATEToggleButton.CommandHandler = Application.UIBindings.Commands["$M=$(if,$(and,$(>,$(getvar,LAYERMANAGERSTATE),0)),'_LayerClose,'_Layer)"] as ICommand;
            RibbonSupport.AddSupportControl("AcLayerCommandToggleButton", LMSTATEToggleButton);

            //Status bar
            RibbonToggleButton statusbartoggle = new RibbonToggleButton()
            {
                Tag = "STATUSBAR",
                SystemVar = "STATUSBAR",
                ToolTip = this._ribbonToolTip["ToolTip_AcStatusBarCommandToggleButton"],
                CommandHandler = Application.UIBindings.Commands["$M=$(if,$(and,$(>,$(getvar,STATUSBAR),0)),^C^C_statusbar 0,^C^C_statusbar 1)"] as ICommand
            };
            // The status bar toggle has no IsChecked binding, so its pressed look is not tied to
            // STATUSBAR. Only the command reads the variable: it sets it to 0 when it is above 0
            // and to 1 otherwise.
            statusbartoggle.BindingDatas[RibbonToggleButton.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_STATUS_BAR]");
            statusbartoggle.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_STATUS_BAR]");
            // Registered with only its icons, tooltip and command.
            RibbonSupport.AddSupportControl("AcStatusBarCommandToggleButton", statusbartoggle);

            //Rendering Support
            RibbonSupport.AddSupportControl("AcLightsCommandToggleButton", new RibbonToggleButton());

            // The materials and material browser keys get default toggles with nothing configured
            // here, as do the lights and sun keys around them.
            RibbonSupport.AddSupportControl("AcMaterialsCommandToggleButton", new RibbonToggleButton());
            RibbonSupport.AddSupportControl("AcMaterialsBrowserCommandToggleButton", new RibbonToggleButton());

            RibbonSupport.AddSupportControl("AcSunPropertiesCommandToggleButton", new RibbonToggleButton());

            //Layer Visual Styles Manager
            RibbonToggleButton VSSTATEToggleButton = new RibbonToggleButton();
            // VSSTATE supplies the Tag and the IsChecked path.
            VSSTATEToggleButton.Tag = "VSSTATE";
            VSSTATEToggleButton.SystemVar = "VSSTATE";
            VSSTATEToggleButton.ToolTip = this._ribbonToolTip["ToolTip_AcVisualStylesCommandToggleButton"];

            // This small-icon binding is keyed through RibbonToggleButton.ImagePropertyName rather
            // than RibbonItem.ImagePropertyName, and it is set before the large icon.
            VSSTATEToggleButton.BindingDatas[RibbonToggleButton.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_VS_STYLE_PALETTE]");
            VSSTATEToggleButton.BindingDatas[RibbonToggleButton.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_VS_STYLE_PALETTE]");
            VSSTATEToggleButton.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "SystemVariables[" + VSSTATEToggleButton.SystemVar + "].Value", null, Convert("PaletteToggleButtonConverter", typeof(Ribbon.PaletteToggleButtonConverter)), BindingMode.OneWay);
            // A VSSTATE above 0 closes the visual styles palette; otherwise it opens it.
            VSSTATEToggleButton.CommandHandler = Application.UIBindings.Commands["$M=$(if,$(and,$(>,$(getvar,VSSTATE),0)),^C^C_visualstylesclose,^C^C_visualstyles)"] as ICommand;
            RibbonSupport.AddSupportControl("AcVisualStylesCommandToggleButton", VSSTATEToggleButton);

            //Associative Array Toggle
            RibbonToggleButton associativeToggle = new RibbonToggleButton()
            {
                Orientation = Orientation.Horizontal,
                Text = "Associative",
                ShowText = true,
                Tag = "ARRAYASSOCIATIVITY",
                ToolTip = this._ribbonToolTip["ToolTip_AcArrayAssociativity"]
            };
            // A TwoWay binding to MutedValue through ShortToBooleanConverter lets a click write
            // the new checked state straight back into ARRAYASSOCIATIVITY, which is why this
            // toggle has no CommandHandler. The path and rectangular associative toggles further
            // down bind the same path, so all three read and write the same variable.
            associativeToggle.BindingDatas[RibbonToggleButton.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "SystemVariables[ARRAYASSOCIATIVITY].MutedValue", null, Convert("ShortToBooleanConverter", typeof(ShortToBooleanConverter)), BindingMode.TwoWay);
            // Only the icons differ between the three associative toggles; here they are the polar
            // array images.
            associativeToggle.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_ARRPOLASSOCIATIVE]");
            associativeToggle.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_ARRPOLASSOCIATIVE]");

            // Unlike the path and rectangular variants, this one is registered through
            // AddSupportControl.
            RibbonSupport.AddSupportControl("AcPolarArrayAssociativeToggle", associativeToggle);

            //Rotate Items Toggle
            RibbonToggleButton rotateitemsToggle = new RibbonToggleButton()
            {
                Orientation = Orientation.Horizontal,
                Text = "Rotate Items",
                ShowText = true,
                Tag = "ARRAYEDIT",
                ToolTip = this._ribbonToolTip["ToolTip_AcPolarArrayRotateItemsToggle"]
            };
            // Bound two way to CurrentArray.RotateItems on the ArrayDataSource resource through
            // UpdateArrayConverter, so the toggle edits the current array object rather than a
            // system variable. The resource has to be present in _dataTemplateResource when this
            // line runs.
            rotateitemsToggle.BindingDatas[RibbonToggleButton.IsCheckedPropertyName] = CreateBindings(this._dataTemplateResource["ArrayDataSource"], "CurrentArray.RotateItems", null, Convert("UpdateArrayConverter", typeof(UpdateArrayConverter)), BindingMode.TwoWay);
            rotateitemsToggle.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_ARRPOLROTATED]");
            rotateitemsToggle.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_ARRPOLROTATED]");
            // Tagged ARRAYEDIT like the align and Z direction toggles. The associative toggles use
            // ARRAYASSOCIATIVITY instead.
            RibbonSupport.AddSupportControl("AcPolarArrayRotateItemsToggle", rotateitemsToggle);

            //Direction Toggle
            RibbonToggleButton directionToggle = new RibbonToggleButton()
            {
                Orientation = Orientation.Horizontal,
                Text = "Direction",
                ShowText = true,
                ToolTip = this._ribbonToolTip["ToolTip_AcPolarArrayDirection"]
            };
            // Direction follows the same pattern and binds CurrentArray.Direction, but unlike the
            // other array toggles it sets no Tag.
            directionToggle.BindingDatas[RibbonToggleButton.IsCheckedPropertyName] = CreateBindings(this._dataTemplateResource["ArrayDataSource"], "CurrentArray.Direction", null, Convert("UpdateArrayConverter", typeof(UpdateArrayConverter)), BindingMode.TwoWay);
            directionToggle.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_ARRPOLDERECTION]");
            directionToggle.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_ARRPOLDERECTION]");

            RibbonSupport.AddSupportControl("AcPolarArrayDirectionToggle", directionToggle);

            //Align Items Toggle
            RibbonToggleButton alignItemsToggle = new RibbonToggleButton()
            {
                Orientation = Orientation.Horizontal,
                Text = "Align Items",
                ShowText = true,
                Tag = "ARRAYEDIT",
                ToolTip = this._ribbonToolTip["ToolTip_AcPathArrayAlignItemsToggle"]
            };
            // Align Items binds CurrentArray.AlignItems through the same converter and data source
            // as the polar array toggles, even though it is a path array control.
            alignItemsToggle.BindingDatas[RibbonToggleButton.IsCheckedPropertyName] = CreateBindings(this._dataTemplateResource["ArrayDataSource"], "CurrentArray.AlignItems", null, Convert("UpdateArrayConverter", typeof(UpdateArrayConverter)), BindingMode.TwoWay);
            alignItemsToggle.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_ARRPATHALIGN]");
            alignItemsToggle.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_ARRPATHALIGN]");
            RibbonSupport.AddSupportControl("AcPathArrayAlignItemsToggle", alignItemsToggle);

            //Z Direction Toggle
            RibbonToggleButton zDirectionToggle = new RibbonToggleButton()
            {
                Orientation = Orientation.Horizontal,
                Text = "Z Direction",
                ShowText = true,
                Tag = "ARRAYEDIT",
                ToolTip = this._ribbonToolTip["ToolTip_AcPathArrayZDirectionToggle"]
            };
            // The label reads Z Direction, but the bound property is CurrentArray.MaintainZ; the
            // binding path decides which value is edited.
            zDirectionToggle.BindingDatas[RibbonToggleButton.IsCheckedPropertyName] = CreateBindings(this._dataTemplateResource["ArrayDataSource"], "CurrentArray.MaintainZ", null, Convert("UpdateArrayConverter", typeof(UpdateArrayConverter)), BindingMode.TwoWay);
            zDirectionToggle.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_ARRPATDIRECTION]");
            zDirectionToggle.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_ARRPATDIRECTION]");
            RibbonSupport.AddSupportControl("AcPathArrayZDirectionToggle", zDirectionToggle);

            //Associative Array Toggle
            RibbonToggleButton pathAssociateToggle = new RibbonToggleButton()
            {
                Orientation = Orientation.Horizontal,
                Text = "Associative",
                ShowText = true,
                Tag = "ARRAYASSOCIATIVITY",
                ToolTip = this._ribbonToolTip["ToolTip_AcArrayAssociativity"],
            };
            // Same variable, path and converter as the polar associative toggle, so checking it
            // also changes what that toggle reads.
            pathAssociateToggle.BindingDatas[RibbonToggleButton.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "SystemVariables[ARRAYASSOCIATIVITY].MutedValue", null, Convert("ShortToBooleanConverter", typeof(ShortToBooleanConverter)), BindingMode.TwoWay);
            pathAssociateToggle.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_ARRPATHASSOCIATIVE]");
            pathAssociateToggle.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_ARRPATHASSOCIATIVE]");
            // This entry and the next two go straight into _controlSuports with Add instead of
            // through RibbonSupport.AddSupportControl, so any extra handling in that helper is not
            // applied to them.
            _controlSuports.Add("AcPathArrayAssociativeToggle", pathAssociateToggle);

            RibbonToggleButton rcAssociateToggle = new RibbonToggleButton()
            {
                Orientation = Orientation.Horizontal,
                Text = "Associative",
                ShowText = true,
                Tag = "ARRAYASSOCIATIVITY",
                ToolTip = this._ribbonToolTip["ToolTip_AcArrayAssociativity"],
            };
            rcAssociateToggle.BindingDatas[RibbonToggleButton.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "SystemVariables[ARRAYASSOCIATIVITY].MutedValue", null, Convert("ShortToBooleanConverter", typeof(ShortToBooleanConverter)), BindingMode.TwoWay);
            // The rectangular variant uses the ARRRECTASSOCIATIVE images; otherwise it matches the
            // path version.
            rcAssociateToggle.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_ARRRECTASSOCIATIVE]");
            rcAssociateToggle.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_ARRRECTASSOCIATIVE]");
            _controlSuports.Add("AcRectArrayAssociativeToggle", rcAssociateToggle);

            //Layer Filter Combo
            LayerFilterToggleButton layerListbtn = new LayerFilterToggleButton()
            {
                Orientation = Orientation.Horizontal,
                MinWidth = 150,
                Width = 193,
                ShowText = true,
                FilterName = ComponentManager.Resources.ResStrHelper["RibbonControl_LayerFilterControl_RibbonMenuItem"],
            };
            // The layer filter control is a LayerFilterToggleButton with MinWidth 150 and Width
            // 193, and its FilterName comes from the resource string table. It gets no image
            // binding here and is added directly to _controlSuports.
            _controlSuports.Add("AcLayerFilterComboControl", layerListbtn);

            //Drawing Recovery Manager
            RibbonSupport.AddSupportControl("AcDrawingRecoveryManagerCommandToggleButton", new RibbonToggleButton());

            // The lighting, glyph, camera and locked layer fading keys get default toggles with
            // nothing configured here.
            RibbonSupport.AddSupportControl("AcDefaultLightingCommandToggleButton", new RibbonToggleButton());

            RibbonSupport.AddSupportControl("AcLightGlyphCommandToggleButton", new RibbonToggleButton());

            RibbonSupport.AddSupportControl("AcCameraCommandToggleButton", new RibbonToggleButton());
            RibbonSupport.AddSupportControl("AcLockedLayerFadingCommandToggleButton", new RibbonToggleButton());

            // The command flips BCONSTATUSMODE: it sends 1 when the variable is 0 and 0 for any
            // other value. The OneWay IsChecked binding then shows the result.
            RibbonToggleButton BCONSTATUSMODEToggleButton = new RibbonToggleButton()
            {
                Tag = "BCONSTATUSMODE",
                SystemVar = "BCONSTATUSMODE",
                ToolTip = this._ribbonToolTip["ToolTip_AcBCONSTATUSMODE"],
                CommandHandler = Application.UIBindings.Commands["$M=$(if,$(eq,$(getvar,BCONSTATUSMODE),0),^C^C_BCONSTATUSMODE 1,^C^C_BCONSTATUSMODE 0)"] as ICommand
            };
            BCONSTATUSMODEToggleButton.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_BCONSTATUSMODE]");
            BCONSTATUSMODEToggleButton.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_BCONSTATUSMODE]");
            BCONSTATUSMODEToggleButton.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "SystemVariables[" + BCONSTATUSMODEToggleButton.SystemVar + "].Value", null, Convert("PaletteToggleButtonConverter", typeof(Ribbon.PaletteToggleButtonConverter)), BindingMode.OneWay);

            RibbonSupport.AddSupportControl("AcBlockConstraintStatusToggleButton", BCONSTATUSMODEToggleButton);

            RibbonToggleButton DynaConstraintFormToggleButton = new RibbonToggleButton()
            {
                Tag = "CCONSTRAINTFORM",
                SystemVar = "CCONSTRAINTFORM",
                ToolTip = this._ribbonToolTip["ToolTip_AcDynamicConstraintForm"],
                CommandHandler = Application.UIBindings.Commands["^C^C_CCONSTRAINTFORM 0"] as ICommand
            };
            // The dynamic and annotation constraint toggles share CCONSTRAINTFORM but do not flip
            // it. This command sets it to 0 and the annotation toggle's command sets it to 1, so
            // clicking the button that is already active sends the same value again. Each reads
            // the variable through its own converter: ConstraintFormReConverter here and
            // ConstraintFormConverter below.
            DynaConstraintFormToggleButton.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "SystemVariables[CCONSTRAINTFORM].Value", null, Convert("ConstraintFormReConverter", typeof(ConstraintFormReConverter)), BindingMode.OneWay);
            DynaConstraintFormToggleButton.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_DYNCONSMODE]");
            DynaConstraintFormToggleButton.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_DYNCONSMODE]");
            RibbonSupport.AddSupportControl("AcDynaConstraintFormToggleButton", DynaConstraintFormToggleButton);

            RibbonToggleButton AnnoConstraintFormToggleButton = new RibbonToggleButton()
            {
                Tag = "CCONSTRAINTFORM",
                SystemVar = "CCONSTRAINTFORM",
                ToolTip = this._ribbonToolTip["ToolTip_AcAnnotationConstraintForm"],
            };
            // ConstraintFormConverter, not the Re variant above, turns the shared variable into
            // this button's checked state.
            AnnoConstraintFormToggleButton.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "SystemVariables[CCONSTRAINTFORM].Value", null, Convert("ConstraintFormConverter", typeof(ConstraintFormConverter)), BindingMode.OneWay);
            // The command is assigned after construction here, while the dynamic toggle sets it in
            // its initializer. Its fixed text sets CCONSTRAINTFORM to 1.
            AnnoConstraintFormToggleButton.CommandHandler = Application.UIBindings.Commands["^C^C_CCONSTRAINTFORM 1"] as ICommand;
            AnnoConstraintFormToggleButton.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_ANNOCONSMODE]");
            AnnoConstraintFormToggleButton.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_ANNOCONSMODE]");

            RibbonSupport.AddSupportControl("AcAnnoConstraintFormToggleButton", AnnoConstraintFormToggleButton);

            RibbonToggleButton ParametersStatusToggleButton = new RibbonToggleButton()
            {
                SystemVar = "PARAMETERSSTATUS",
                ToolTip = this._ribbonToolTip["ToolTip_AcParametersManager"],
                CommandHandler = Application.UIBindings.Commands["$M=$(if,$(eq,$(getvar,ParametersStatus),1),^C^C_PARAMETERSCLOSE,^C^C_PARAMETERS)"] as ICommand
            };
            // The macro in the initializer closes the parameters manager when PARAMETERSSTATUS is
            // 1 and opens it for any other value.
            ParametersStatusToggleButton.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_MANAGECONSTRAINTSANDPARAMETERS]");
            ParametersStatusToggleButton.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_MANAGECONSTRAINTSANDPARAMETERS]");
            // The IsChecked path is built from SystemVar, so it reads PARAMETERSSTATUS in upper
            // case while the macro names the variable in mixed case.
            ParametersStatusToggleButton.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "SystemVariables[" + ParametersStatusToggleButton.SystemVar + "].Value", null, Convert("PaletteToggleButtonConverter", typeof(Ribbon.PaletteToggleButtonConverter)), BindingMode.OneWay);
            RibbonSupport.AddSupportControl("AcParametersManagerCommandToggleButton", ParametersStatusToggleButton);

            //Ac ProjectShowHideToggleButton
            RibbonToggleButton AcProjectShowHideToggleButton = new RibbonToggleButton()
            {
                SystemVar = "PROJECTPANELSTATE",
                ToolTip = this._ribbonToolTip["ToolTip_AcProjectShowHide"],
                CommandHandler = Application.UIBindings.Commands["$M=$(if,$(eq,$(getvar,projectpanelstate),1),^C^C_PROJECTPANELCLOSE,^C^C_PROJECTPANEL)"] as ICommand
            };
            // If PROJECTPANELSTATE is 1, the project panel is closed; any other value opens it.
            // The checked state follows the variable through the palette converter.
            AcProjectShowHideToggleButton.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_PROJECT]");
            AcProjectShowHideToggleButton.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_PROJECT]");
            AcProjectShowHideToggleButton.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "SystemVariables[" + AcProjectShowHideToggleButton.SystemVar + "].Value", null, Convert("PaletteToggleButtonConverter", typeof(Ribbon.PaletteToggleButtonConverter)), BindingMode.OneWay);
            RibbonSupport.AddSupportControl("AcProjectShowHideToggleButton", AcProjectShowHideToggleButton);

            RibbonToggleButton AcChatShowHideToggleButton = new RibbonToggleButton()
            {
                SystemVar = "MESSAGEPANELSTATE",
                ToolTip = this._ribbonToolTip["ToolTip_AcChatShowHide"],
                CommandHandler = Application.UIBindings.Commands["$M=$(if,$(eq,$(getvar,messagepanelstate),1),^C^C_MESSAGEPANELCLOSE,^C^C_MESSAGEPANEL)"] as ICommand
            };
            // The chat toggle works the same way on MESSAGEPANELSTATE: 1 closes the message panel
            // and any other value opens it.
            AcChatShowHideToggleButton.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_CHAT_MSG]");
            AcChatShowHideToggleButton.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_CHAT_MSG]");
            AcChatShowHideToggleButton.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "SystemVariables[" + AcChatShowHideToggleButton.SystemVar + "].Value", null, Convert("PaletteToggleButtonConverter", typeof(Ribbon.PaletteToggleButtonConverter)), BindingMode.OneWay);
            RibbonSupport.AddSupportControl("AcChatShowHideToggleButton", AcChatShowHideToggleButton);

            //Internal Visible
            RibbonSupport.AddSupportControl("AcXRefFadingCommandToggleButton", new RibbonToggleButton());
            // The keys under the internal visible heading get default toggles. Their keys are
            // registered, but their behaviour is left unset in this method.
            RibbonSupport.AddSupportControl("AcXRayModeCommandToggleButton", new RibbonToggleButton());

            // The five visual style edge keys are registered one per edge setting, each with a
            // plain toggle.
            RibbonSupport.AddSupportControl("AcVisualStyleIntersectionEdgesCommandToggleButton", new RibbonToggleButton());
            RibbonSupport.AddSupportControl("AcVisualStyleObscuredEdgesCommandToggleButton", new RibbonToggleButton());
            RibbonSupport.AddSupportControl("AcVisualStyleSilouetteEdgesCommandToggleButton", new RibbonToggleButton());
            RibbonSupport.AddSupportControl("AcVisualStyleEdgeJitterCommandToggleButton", new RibbonToggleButton());
            RibbonSupport.AddSupportControl("AcVisualStyleEdgeOverhangCommandToggleButton", new RibbonToggleButton());

            // The drawing feed, sun status, render output, solid history and surface keys below
            // follow the same bare pattern.
            RibbonSupport.AddSupportControl("AcDrawingFeedCommandToggleButton", new RibbonToggleButton());

            RibbonSupport.AddSupportControl("AcSunStatusCommandToggleButton", new RibbonToggleButton());
            RibbonSupport.AddSupportControl("AcRenderOutputFileToggleButton", new RibbonToggleButton());

            RibbonSupport.AddSupportControl("AcSolidHistoryToggleButton", new RibbonToggleButton());

            RibbonSupport.AddSupportControl("AcSurfaceAssociativityToggleButton", new RibbonToggleButton());
            RibbonSupport.AddSupportControl("AcSurfaceModelingModeToggleButton", new RibbonToggleButton());

            RibbonSupport.AddSupportControl("AcProjectAutoTrimCommandToggleButton", new RibbonToggleButton());

            // This key has no Ac prefix but is registered in the same way as the others.
            RibbonSupport.AddSupportControl("GullingObjToggleButton", new RibbonToggleButton());

            RibbonToggleButton AcGroupSelectionToggleButton = new RibbonToggleButton()
            {
                Tag = "PICKSTYLE",
                SystemVar = "PICKSTYLE",
                ToolTip = this._ribbonToolTip["ToolTip_AcGroupSelectionToggleButton"],
                CommandHandler = Application.UIBindings.Commands["'_setvar;pickstyle;$M=$(if,$(eq,$(getvar,pickstyle),0),1,$(if,$(eq,$(getvar,pickstyle),1),0,$(if,$(eq,$(getvar,pickstyle),2),3,2)))"] as ICommand
            };
            // The command sets PICKSTYLE through '_setvar with a computed value: 0 becomes 1, 1
            // becomes 0, 2 becomes 3, and any other value becomes 2. The macro is the third
            // argument of the setvar text inside the key string.
            AcGroupSelectionToggleButton.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_GROUPPICKFIRST]");
            AcGroupSelectionToggleButton.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_GROUPPICKFIRST]");
            // GroupSelectButtonConverter, not the palette converter, maps the PICKSTYLE value to
            // the checked state, since the variable has more than two values.
            AcGroupSelectionToggleButton.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "SystemVariables[" + AcGroupSelectionToggleButton.SystemVar + "].Value", null, Convert("GroupSelectButtonConverter", typeof(Ribbon.GroupSelectButtonConverter)), BindingMode.OneWay);

            RibbonSupport.AddSupportControl("AcGroupSelectionToggleButton", AcGroupSelectionToggleButton);

            RibbonToggleButton AcGroupBoundBoxToggleButton = new RibbonToggleButton()
            {
                Tag = "GROUPDISPLAYMODE",
                SystemVar = "GROUPDISPLAYMODE",
                ToolTip = this._ribbonToolTip["ToolTip_AcGroupBoundBoxToggleButton"],
                CommandHandler = Application.UIBindings.Commands["'_setvar;GROUPDISPLAYMODE;$M=$(if,$(eq,$(getvar,GROUPDISPLAYMODE),0),2,$(if,$(eq,$(getvar,GROUPDISPLAYMODE),2),0,$(if,$(eq,$(getvar,GROUPDISPLAYMODE),2),3,2)))"] as ICommand
            };
            // The command sets GROUPDISPLAYMODE through '_setvar: 0 becomes 2, 2 becomes 0, and a
            // value such as 1 also becomes 2, because it fails the first two tests and the third.
            AcGroupBoundBoxToggleButton.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_GROUPDISPLAY]");
            AcGroupBoundBoxToggleButton.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_GROUPDISPLAY]");
            // GroupBoundBoxButtonConverter turns the GROUPDISPLAYMODE value into the checked
            // state, one way only.
            AcGroupBoundBoxToggleButton.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "SystemVariables[" + AcGroupBoundBoxToggleButton.SystemVar + "].Value", null, Convert("GroupBoundBoxButtonConverter", typeof(Ribbon.GroupBoundBoxButtonConverter)), BindingMode.OneWay);

            RibbonSupport.AddSupportControl("AcGroupBoundBoxToggleButton", AcGroupBoundBoxToggleButton);

            // A bare default toggle under a key that differs from the configured
            // AcPointCloudUpdateButton above.
            RibbonSupport.AddSupportControl("AcPointCloudAutoUpdateButton", new RibbonToggleButton());

            // The point cloud clip, frame, manager and crop keys get default toggles with nothing
            // configured here.
            RibbonSupport.AddSupportControl("AcPointCloudClipButton", new RibbonToggleButton());
            RibbonSupport.AddSupportControl("AcPointCloudClipFrameButton", new RibbonToggleButton());
            RibbonSupport.AddSupportControl("AcPointCloudManagerButton", new RibbonToggleButton());

            RibbonSupport.AddSupportControl("AcPointCloudCropInvertButton", new RibbonToggleButton());
            RibbonSupport.AddSupportControl("AcPointCloudCropShowHide", new RibbonToggleButton());

            // The file tab, show motion, view cube, shared views and UCS icon keys that follow are
            // also bare toggles.
            RibbonSupport.AddSupportControl("AcFileTabToggleButton", new RibbonToggleButton());

            RibbonSupport.AddSupportControl("AcShowMotionToggleButton", new RibbonToggleButton());

            RibbonSupport.AddSupportControl("AcViewCubeToggleButton", new RibbonToggleButton());

            RibbonSupport.AddSupportControl("AcSharedViewsToggleButton", new RibbonToggleButton());

            RibbonSupport.AddSupportControl("AcUcsiconToggleButton", new RibbonToggleButton());

            // The four underlay keys are registered with default toggles, each under its own key.
            RibbonSupport.AddSupportControl("AcUnderlayIsClippedToggleButton", new RibbonToggleButton());
            RibbonSupport.AddSupportControl("AcUnderlayShowUnderlay", new RibbonToggleButton());
            RibbonSupport.AddSupportControl("AcUnderlayDisplayMonochrome", new RibbonToggleButton());
            RibbonSupport.AddSupportControl("AcUnderlayAdjustColorForBackground", new RibbonToggleButton());

            // The three osnap keys, one per underlay format, get default toggles.
            RibbonSupport.AddSupportControl("AcDwfOsnapToggleButton", new RibbonToggleButton());
            RibbonSupport.AddSupportControl("AcDgnOsnapToggleButton", new RibbonToggleButton());
            RibbonSupport.AddSupportControl("AcPdfOsnapToggleButton", new RibbonToggleButton());

            // The 2D view keys that end the method are bare default toggles with nothing
            // configured in this method.
            RibbonSupport.AddSupportControl("Ac2DViewsDUpdateCommandButton", new RibbonToggleButton());
            RibbonSupport.AddSupportControl("Ac2DViewsSViewLabelButton", new RibbonToggleButton());
            RibbonSupport.AddSupportControl("Ac2DViewsShowHatchButton", new RibbonToggleButton());
            RibbonSupport.AddSupportControl("Ac2DViewsAutoUpdateButton", new RibbonToggleButton());
            RibbonSupport.AddSupportControl("Ac2DViewsSmoothButton", new RibbonToggleButton());
            RibbonSupport.AddSupportControl("Ac2DViewsSmoothWBButton", new RibbonToggleButton());
            RibbonSupport.AddSupportControl("Ac2DViewsSmoothWCButton", new RibbonToggleButton());
            RibbonSupport.AddSupportControl("Ac2DViewsJaggedButton", new RibbonToggleButton());
            RibbonSupport.AddSupportControl("Ac2DViewsCircularButton", new RibbonToggleButton());
            RibbonSupport.AddSupportControl("Ac2DViewsRectangularButton", new RibbonToggleButton());
        }
        #endregion
    }
}

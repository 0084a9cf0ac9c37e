/*
 * Builds the controls for editing multiline text in place and registers each one through
 * AddSupportControl under a string key. InitMTextControl creates combos, toggles, buttons,
 * spinners and menu buttons one after another. Each control is configured in its initializer,
 * given bindings in BindingDatas, and then registered. Checked, enabled and value properties are
 * bound to members of Application.UIBindings.InplaceTextEditor, and command handlers are read from
 * that object once, at construction. Icons are bound by key to
 * ObservableThemedImageSource.Instance in 16- and 32-pixel pairs, and the editable controls and
 * menu buttons share the OnMTextEditorFocusChanged handler, while menus get their entries from
 * helper methods before registration.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using System.Xml;
using Solvania.Renvevel.Ribbon;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.EditorInput;
using Solvania.Renvevel.Windows;
using Solvania.Renvevel.Internal;

using Solvania.Windows;
using Solvania.Internal.Windows;

using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;


using static Solvania.Windows.ComponentManager;

using Solvania.Renvevel;


using Application = Solvania.Renvevel.ApplicationServices.Application;
using Window = System.Windows.Window;
using DocumentCollection = Solvania.Renvevel.ApplicationServices.DocumentCollection;
using Exception = System.Exception;
using Process = System.Diagnostics.Process;
using Path = System.IO.Path;
using Directory = System.IO.Directory;
using File = System.IO.File;
using ComponentManagerResources = Solvania.Windows.ComponentManager.Resources;


using Solvania.Renvevel.Windows.ToolPalette;
using Solvania.Renvevel.Colors;

namespace Solvania.Renvevel.Internal
{
  internal partial class RibbonSupport
  {
    #region MText editor controls
    /// <summary>
    /// Application.UIBindings.InplaceTextEditor must be non-null when this runs, because several
    /// initializers read BackgroundMask, Uppercase, Options and other handlers from it directly. A
    /// null there throws before any later control is registered. The handlers are stored on the
    /// buttons at this moment and, unlike the bound properties, are not read again.
    /// </summary>
    private void InitMTextControl()
    {
      // This is the text style list. Its items are drawn with the ComboBoxWithTextItemDataTemplate
      // resource, and the cast throws if that resource is some type other than DataTemplate.
      var gallery = new RibbonCombo
      {
        Name = "Ribbon Gallery - IPE Text Style",
        Tag = "MTEDIT",
        ShowImage = false,
        ItemTemplate = (DataTemplate)_dataTemplateResource["ComboBoxWithTextItemDataTemplate"],
        ToolTip = _ribbonToolTip["ToolTip_MTEXT_TextStyle"]
      };

      // One view instance feeds the items binding and is passed again as the third CreateBindings
      // argument of the current-item binding. That way the current-item binding is built with the
      // same view the list displays.
      var itemSource = new ComboCollectionView(Application.UIBindings.Collections.TextStyles);
      gallery.BindingDatas[RibbonList.ItemsPropertyName] = CreateBindings(itemSource, "Items");
      // Two-way: picking a style writes InplaceTextEditor.TextStyle through GcTextStyleConverter,
      // and a style change in the editor moves the combo's current item.
      gallery.BindingDatas[RibbonList.CurrentPropertyName] =
        CreateBindings(Application.UIBindings, "InplaceTextEditor.TextStyle", itemSource, new GcTextStyleConverter(), BindingMode.TwoWay);
      AddSupportControl("AcIPEFontStyleGallery",gallery);

      // The annotative toggle keeps its text, but ShowText is false, so it shows only its icon.
      var annotativeToggleButton = new RibbonToggleButton
      {
        Orientation = Orientation.Horizontal,
        Text = "Annotative",
        ToolTip = _ribbonToolTip["ToolTip_MTEXT_Annotation"],
        ShowText = false,
        Tag = "MTEDIT"
      };
      // Every icon in this method comes as such a pair: the RCDATA_32_ key is bound to LargeImage
      // and the matching RCDATA_16_ key to Image.
      annotativeToggleButton.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_IPE_ANNOTATIVE]");
      annotativeToggleButton.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_IPE_ANNOTATIVE]");
      // IsChecked is two-way through the converter keyed GcIsCheckedBoolConverter. Most toggles
      // below use the same key for both IsChecked and IsEnabled.
      annotativeToggleButton.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.Annotative", null, Convert("GcIsCheckedBoolConverter", typeof(GcIsCheckedBoolConverter)), BindingMode.TwoWay);
      AddSupportControl("AcAnnotativeIPEToggleButton", annotativeToggleButton);

      // The text height combo is editable, has an empty TextPath, and starts with IsEnabled true,
      // which is then also bound below.
      var fontSizeCombo = new RibbonCombo
      {
        Text = "Text Height",
        ToolTip = _ribbonToolTip["ToolTip_MTEXT_TextHeight"],
        Tag = "MTEDIT",
        IsEnabled = true,
        IsEditable = true,
        TextPath = ""
      };
      // Focus changes here go to the shared OnMTextEditorFocusChanged handler, as they do for the
      // three spinners and each menu button below.
      fontSizeCombo.MTextEditorFocusChanged += OnMTextEditorFocusChanged;
      // The list of sizes is taken from InplaceTextEditor.FontSizes and turned into combo items by
      // TextHeightComboItemsConverter.
      fontSizeCombo.BindingDatas[RibbonList.ItemsPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.FontSizes", null, new TextHeightComboItemsConverter());
      // The selected item and the typed text (two lines below) are both bound two-way to
      // TextHeight, each with its own TextHeightComboNameConverter instance. Choosing a listed
      // size or typing a new one therefore ends up in the same property.
      fontSizeCombo.BindingDatas[RibbonList.CurrentPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.TextHeight", null, new TextHeightComboNameConverter(), BindingMode.TwoWay);
      // The enabled state is bound to the InplaceTextEditor object itself, not to one of its
      // flags, and is converted by NullToBooleanConverter.
      fontSizeCombo.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor", null, new NullToBooleanConverter());
      fontSizeCombo.BindingDatas[RibbonCombo.EditableTextPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.TextHeight", null, new TextHeightComboNameConverter(), BindingMode.TwoWay);
      AddSupportControl("AcIPEFontSizeCombo", fontSizeCombo);

      // A plain command button. Its handler is the BackgroundMask object read from
      // InplaceTextEditor now, invoked with the string parameter "0".
      var bgMaskBtn = new RibbonButton
      {
        Orientation = Orientation.Horizontal,
        Text = "Background Mask",
        ToolTip = _ribbonToolTip["ToolTip_MTEXT_BackGroundMask"],
        ShowText = true,
        ShowImage = true,
        Tag = "MTEDIT",
        CommandParameter = "0",
        CommandHandler = Application.UIBindings.InplaceTextEditor.BackgroundMask
      };
      // Enablement is bound straight to IsParagraphAlignmentAvailable with no converter, as the
      // layer combo's is. The alignment group and columns menu bind that flag through
      // GcIsCheckedBoolConverter.
      bgMaskBtn.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.IsParagraphAlignmentAvailable");
      bgMaskBtn.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_MTEXT_BACKGROUNDTEXTMASK]");
      bgMaskBtn.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_MTEXT_BACKGROUNDTEXTMASK]");
      AddSupportControl("AcIPEBackgroundMask", bgMaskBtn);

      // Unlike the bold group, this toggle leaves ShowText unset and is tagged MTEDIT.
      var toggleButton = new RibbonToggleButton
      {
        Orientation = Orientation.Horizontal,
        Text = "Match Text Formatting",
        ToolTip = _ribbonToolTip["ToolTip_MTEXT_MatchFormat"],
        Tag = "MTEDIT"
      };
      toggleButton.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_MTEXT_MATCH_PROPERTIES_STICKY]");
      toggleButton.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_MTEXT_MATCH_PROPERTIES_STICKY]");
      // The checked state is two-way with IsMatchPropertiesState. No enablement binding is made
      // for this toggle.
      toggleButton.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.IsMatchPropertiesState", null, Convert("GcIsCheckedBoolConverter", typeof(GcIsCheckedBoolConverter)), BindingMode.TwoWay);
      AddSupportControl("AcIPEMatchPropertiesToggleButton", toggleButton);

      // Bold, italic, underline, overline, stack, superscript, subscript, strikethrough and ruler
      // carry Tag MTEXT. Most other controls here use MTEDIT, and the two case buttons set no Tag,
      // so anything that selects controls by Tag treats these groups apart.
      var boldToggleButton = new RibbonToggleButton
      {
        Orientation = Orientation.Horizontal,
        Text = "Bold",
        ToolTip = _ribbonToolTip["ToolTip_MTEXT_Bold"],
        ShowText = false,
        Tag = "MTEXT"
      };
      boldToggleButton.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_IPE_BOLD]");
      boldToggleButton.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_IPE_BOLD]");
      // Each formatting toggle pairs a two-way IsChecked binding with an IsEnabled binding to its
      // own Is...Enabled flag that passes no mode. Both go through GcIsCheckedBoolConverter.
      boldToggleButton.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.Bold", null, Convert("GcIsCheckedBoolConverter", typeof(GcIsCheckedBoolConverter)), BindingMode.TwoWay);
      boldToggleButton.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.IsBoldEnabled", null, Convert("GcIsCheckedBoolConverter", typeof(GcIsCheckedBoolConverter)));
      AddSupportControl("AcBoldIPEToggleButton", boldToggleButton);

      var italicToggleButton = new RibbonToggleButton
      {
        Orientation = Orientation.Horizontal,
        Text = "Italic",
        ToolTip = _ribbonToolTip["ToolTip_MTEXT_Italic"],
        ShowText = false,
        Tag = "MTEXT"
      };
      italicToggleButton.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_IPE_ITALIC]");
      italicToggleButton.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_IPE_ITALIC]");
      italicToggleButton.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.Italic", null, Convert("GcIsCheckedBoolConverter", typeof(GcIsCheckedBoolConverter)), BindingMode.TwoWay);
      italicToggleButton.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.IsItalicEnabled", null, Convert("GcIsCheckedBoolConverter", typeof(GcIsCheckedBoolConverter)));
      AddSupportControl("AcItalicIPEToggleButton", italicToggleButton);

      // An icon-only, standard-size list button. Its entries come from
      // AddAcIPERemoveFormattingSubItems and are added before the control is registered.
      var removeFormatting = new RibbonSplitButton
      {
        IsSynchronizedWithCurrentItem = false,
        IsSplit = false,
        ListStyle = RibbonSplitButtonListStyle.List,
        Size = RibbonItemSize.Standard,
        ShowText = false,
        Orientation = Orientation.Horizontal,
        Tag = "MTEDIT",
        ToolTip = _ribbonToolTip["ToolTip_MTEXT_RemoveFormatting"],
      };
      removeFormatting.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_MTEXT_REMOVE_FORMATTING]");
      removeFormatting.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_MTEXT_REMOVE_FORMATTING]");
      // Enabled from InplaceTextEditor.HaveSelection with no converter. The case buttons and the
      // combine-paragraphs button bind the same flag through GcIsCheckedBoolConverter.
      removeFormatting.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.HaveSelection");
      AddAcIPERemoveFormattingSubItems(removeFormatting);
      AddSupportControl("AcIPERemoveFormatting", removeFormatting);

      var underlineToggleButton = new RibbonToggleButton
      {
        Orientation = Orientation.Horizontal,
        Text = "Underline",
        ToolTip = _ribbonToolTip["ToolTip_MTEXT_Underline"],
        ShowText = false,
        Tag = "MTEXT"
      };
      underlineToggleButton.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_IPE_UNDERLINE]");
      underlineToggleButton.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_IPE_UNDERLINE]");
      underlineToggleButton.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.Underline", null, Convert("GcIsCheckedBoolConverter", typeof(GcIsCheckedBoolConverter)), BindingMode.TwoWay);
      underlineToggleButton.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.IsUnderlineEnabled", null, Convert("GcIsCheckedBoolConverter", typeof(GcIsCheckedBoolConverter)));
      AddSupportControl("AcUnderlineIPEToggleButton", underlineToggleButton);

      var overlineToggleButton = new RibbonToggleButton
      {
        Orientation = Orientation.Horizontal,
        Text = "Overline",
        ToolTip = _ribbonToolTip["ToolTip_MTEXT_Overline"],
        ShowText = false,
        Tag = "MTEXT"
      };
      overlineToggleButton.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_IPE_OVERLINE]");
      overlineToggleButton.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_IPE_OVERLINE]");
      overlineToggleButton.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.Overline", null, Convert("GcIsCheckedBoolConverter", typeof(GcIsCheckedBoolConverter)), BindingMode.TwoWay);
      overlineToggleButton.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.IsOverlineEnabled", null, Convert("GcIsCheckedBoolConverter", typeof(GcIsCheckedBoolConverter)));
      AddSupportControl("AcOverlineIPEToggleButton", overlineToggleButton);

      // Stack keeps its text label (ShowText true), like superscript and subscript, while the
      // other style toggles are icon-only. Its enablement follows IsStackOrUnstackEnabled.
      var stackToggleButton = new RibbonToggleButton
      {
        Orientation = Orientation.Horizontal,
        Text = "Stack",
        ToolTip = _ribbonToolTip["ToolTip_MTEXT_Stack"],
        ShowText = true,
        Tag = "MTEXT"
      };
      stackToggleButton.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_IPE_STACK]");
      stackToggleButton.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_IPE_STACK]");
      stackToggleButton.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.Stacked", null, Convert("GcIsCheckedBoolConverter", typeof(GcIsCheckedBoolConverter)), BindingMode.TwoWay);
      stackToggleButton.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.IsStackOrUnstackEnabled", null, Convert("GcIsCheckedBoolConverter", typeof(GcIsCheckedBoolConverter)));
      AddSupportControl("AcStackIPEToggleButton", stackToggleButton);

      // Superscript and subscript both take their enablement from InplaceTextEditor.Scriptable,
      // but each takes its checked state from its own Superscript or Subscript property.
      var superscriptToggleButton = new RibbonToggleButton
      {
        Orientation = Orientation.Horizontal,
        Text = "Superscript",
        ToolTip = _ribbonToolTip["ToolTip_MTEXT_Superscript"],
        ShowText = true,
        Tag = "MTEXT"
      };
      superscriptToggleButton.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_IPE_SUPERSCRIPT]");
      superscriptToggleButton.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_IPE_SUPERSCRIPT]");
      superscriptToggleButton.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.Superscript", null, Convert("GcIsCheckedBoolConverter", typeof(GcIsCheckedBoolConverter)), BindingMode.TwoWay);
      superscriptToggleButton.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.Scriptable", Convert("GcIsCheckedBoolConverter", typeof(GcIsCheckedBoolConverter)));
      AddSupportControl("AcIPESuperscriptBtn", superscriptToggleButton);

      var subscriptToggleButton = new RibbonToggleButton
      {
        Orientation = Orientation.Horizontal,
        Text = "Subscript",
        ToolTip = _ribbonToolTip["ToolTip_MTEXT_Subscript"],
        ShowText = true,
        Tag = "MTEXT"
      };
      subscriptToggleButton.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_IPE_SUBSCRIPT]");
      subscriptToggleButton.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_IPE_SUBSCRIPT]");
      subscriptToggleButton.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.Subscript", null, Convert("GcIsCheckedBoolConverter", typeof(GcIsCheckedBoolConverter)), BindingMode.TwoWay);
      subscriptToggleButton.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.Scriptable", null, Convert("GcIsCheckedBoolConverter", typeof(GcIsCheckedBoolConverter)));
      AddSupportControl("AcIPESubscriptBtn", subscriptToggleButton);

      // Strikethrough follows the bold pattern: icon only, checked two-way with StrikeThrough, and
      // enabled from IsStrikeThroughEnabled.
      var strikeThroughToggleButton = new RibbonToggleButton
      {
        Orientation = Orientation.Horizontal,
        Text = "Strikethrough",
        ToolTip = _ribbonToolTip["ToolTip_MTEXT_StrikeThrough"],
        ShowText = false,
        Tag = "MTEXT"
      };
      strikeThroughToggleButton.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_IPE_STRIKETHROUGH]");
      strikeThroughToggleButton.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_IPE_STRIKETHROUGH]");
      strikeThroughToggleButton.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.StrikeThrough", null, Convert("GcIsCheckedBoolConverter", typeof(GcIsCheckedBoolConverter)), BindingMode.TwoWay);
      strikeThroughToggleButton.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.IsStrikeThroughEnabled", null, Convert("GcIsCheckedBoolConverter", typeof(GcIsCheckedBoolConverter)));
      AddSupportControl("AcStrikeThroughIPEToggleButton", strikeThroughToggleButton);

      // The text comes from the shared resource string helper rather than a literal. No Tag is set
      // on this button or on the lowercase one.
      var toUpperRibbonButton = new RibbonCommandButton
      {
        Text = ComponentManagerResources.ResStrHelper["ToolTip_MTEXT_UpperCase_Title"],
        ToolTip = _ribbonToolTip["ToolTip_MTEXT_UpperCase"],
        ShowText = false,
        Orientation = Orientation.Horizontal,
        CommandHandler = Application.UIBindings.InplaceTextEditor.Uppercase,
      };
      toUpperRibbonButton.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_IPE_MAKE_UPPERCASE]");
      toUpperRibbonButton.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_IPE_MAKE_UPPERCASE]");
      // Enabled from HaveSelection, as is the case menu that will hold this button.
      toUpperRibbonButton.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.HaveSelection", null, Convert("GcIsCheckedBoolConverter", typeof(GcIsCheckedBoolConverter)));
      AddSupportControl("AcIPEMakeUpperCase", toUpperRibbonButton);

      var toLowerRibbonButton = new RibbonCommandButton
      {
        Text = ComponentManagerResources.ResStrHelper["ToolTip_MTEXT_LowerCase_Title"],
        ToolTip = _ribbonToolTip["ToolTip_MTEXT_LowerCase"],
        ShowText = false,
        Orientation = Orientation.Horizontal,
        CommandHandler = Application.UIBindings.InplaceTextEditor.Lowercase,
      };
      toLowerRibbonButton.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_IPE_MAKE_LOWERCASE]");
      toLowerRibbonButton.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_IPE_MAKE_LOWERCASE]");
      // Same HaveSelection enablement as uppercase, so both entries of the case menu turn on and
      // off together.
      toLowerRibbonButton.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.HaveSelection", null, Convert("GcIsCheckedBoolConverter", typeof(GcIsCheckedBoolConverter)));
      AddSupportControl("AcIPEMakeLowerCase", toLowerRibbonButton);

      // This case menu holds the uppercase and lowercase buttons and is enabled from the same
      // HaveSelection flag as its two entries.
      var makeCaseMenu = new RibbonSplitButton
      {
        IsSynchronizedWithCurrentItem = false,
        IsSplit = false,
        ListStyle = RibbonSplitButtonListStyle.List,
        Size = RibbonItemSize.Standard,
        ShowText = false,
        Orientation = Orientation.Horizontal,
        Tag = "MTEDIT",
        ToolTip = _ribbonToolTip["ToolTip_MTEXT_MakeCase"],
      };
      // The menu has its own MAKE_CASE icon pair, separate from the icons of its two entries.
      makeCaseMenu.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_IPE_MAKE_CASE]");
      makeCaseMenu.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_IPE_MAKE_CASE]");
      makeCaseMenu.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.HaveSelection", null, Convert("GcIsCheckedBoolConverter", typeof(GcIsCheckedBoolConverter)));
      // The two buttons added here are the same objects already registered under
      // AcIPEMakeUpperCase and AcIPEMakeLowerCase. A change to either registered button therefore
      // also changes the menu entry.
      makeCaseMenu.Items.Add(toUpperRibbonButton);
      makeCaseMenu.Items.Add(toLowerRibbonButton);
      AddSupportControl("AcIPEMakeCase", makeCaseMenu);

      // font names
      var fontNameCombo = new RibbonCombo
      {
        MinWidth = 100.0,
        MaxDropDownHeight = 724,
        Width = 220,
        Text = "Font",
        ToolTip = _ribbonToolTip["ToolTip_MTEXT_Font"],
        Tag = "MTEDIT",
        ItemTemplate = (DataTemplate)_dataTemplateResource["FontNameComboBoxItem"]
      };
      // The font list is built from Collections.UIFontInfoCollection through
      // FontInfoToComboItemConverter and shown with the FontNameComboBoxItem template. The
      // drop-down is at most 724 high, and the combo is 220 wide and no narrower than 100.
      fontNameCombo.BindingDatas[RibbonList.ItemsPropertyName] = CreateBindings(Application.UIBindings, "Collections.UIFontInfoCollection",
        null, new FontInfoToComboItemConverter());
      // The current font is two-way with InplaceTextEditor.CurrentFont via
      // TextFonttComboNameConverter. No focus handler is attached to this combo, unlike the text
      // height combo.
      fontNameCombo.BindingDatas[RibbonList.CurrentPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.CurrentFont",
        null, new TextFonttComboNameConverter(), BindingMode.TwoWay);
      AddSupportControl("AcIPEFontNameCombo", fontNameCombo);

      // The color combo is drawn with the ColorComboBoxItem template. Its tooltip uses the
      // ToolTip_AcObjectColorCombo key rather than a ToolTip_MTEXT one.
      var colorCombo = new RibbonCombo
      {
        Name = "颜色",
        MaxDropDownHeight = 350,
        Text = "Color",
        ToolTip = _ribbonToolTip["ToolTip_AcObjectColorCombo"],
        Tag = "MTEDIT",
        ShowImage = false,
        ItemTemplate = (DataTemplate)_dataTemplateResource["ColorComboBoxItem"],
        MinWidth = 180,
        Width = 220,
      };

      // The tooltip gets an icon only when the lookup produced a RibbonToolTip. The image is read
      // once here, not bound, so it keeps this value.
      if (colorCombo.ToolTip is RibbonToolTip colorComboToolTip)
      {
        colorComboToolTip.Image = ObservableThemedImageSource.Instance.Images["RCDATA_16_COLOR"];
      }
      // Items come from a LineColorComboCollectionView over Collections.Colors, wrapped the same
      // way the style and layer lists are.
      var itemSource1 = new LineColorComboCollectionView(Application.UIBindings.Collections.Colors);
      colorCombo.BindingDatas[RibbonList.ItemsPropertyName] = CreateBindings(itemSource1, "Items");
      // The current color is two-way with InplaceTextEditor.Color through
      // TextColorSelectionConverter. Here the combo itself, not the item view, is the third
      // CreateBindings argument.
      colorCombo.BindingDatas[RibbonList.CurrentPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.Color", colorCombo, new TextColorSelectionConverter(), BindingMode.TwoWay);
      // An extra entry under the list. A new MoreColorsCommand instance runs with the fixed marker
      // string as its parameter, and its image is read once from the themed source, like the
      // tooltip image above.
      var moreColorsMenuItem = new RibbonMenuItem
      {
        Text = ComponentManagerResources.ResStrHelper["RibbonControl_ObjectColorCombo_RibbonMenuItem_Header"],
        CommandParameter = "_$$_TEXTEDITOR_COLOR_SELECTOR_$$_",
        CommandHandler =new MoreColorsCommand(),
        Image = ObservableThemedImageSource.Instance.Images["RCDATA_16_COLOR"]
      };
      // Added to MenuItems, a collection separate from the bound items.
      colorCombo.MenuItems.Add(moreColorsMenuItem);
      AddSupportControl("AcIPEFontColorCombo", colorCombo);

      // The layer combo is 198 wide, drawn with MTextLayerComboBoxItem, and shows an image.
      var layerCombo = new RibbonCombo
      {
        Text = "Layer",
        ToolTip = _ribbonToolTip["ToolTip_MTEXT_Layer"],
        Tag = "MTEDIT",
        ShowImage = true,
        ItemTemplate = (DataTemplate)_dataTemplateResource["MTextLayerComboBoxItem"],
        Width = 198
      };

      // Same conditional one-time tooltip icon as the color combo, using the 16-pixel layer image.
      if (layerCombo.ToolTip is RibbonToolTip layerComboToolTip)
      {
        layerComboToolTip.Image = ObservableThemedImageSource.Instance.Images["RCDATA_16_IPE_LAYER"];
      }
      // Enablement ties the layer choice to the IsParagraphAlignmentAvailable flag, which also
      // governs the background mask, the alignment group and the columns menu.
      layerCombo.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.IsParagraphAlignmentAvailable");
      layerCombo.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_IPE_LAYER]");
      layerCombo.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_IPE_LAYER]");

      // As with the style gallery, one MTextLayersComboCollectionView over Collections.Layers
      // feeds the items. It is passed again when CurrentLayer is bound two-way through
      // GcTextLayerConverter.
      var itemSource2 = new MTextLayersComboCollectionView(Application.UIBindings.Collections.Layers);
      layerCombo.BindingDatas[RibbonList.ItemsPropertyName] = CreateBindings(itemSource2, "Items");
      layerCombo.BindingDatas[RibbonList.CurrentPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.CurrentLayer", itemSource2, new GcTextLayerConverter(), BindingMode.TwoWay);
      AddSupportControl("AcTextLayerCombo", layerCombo);

      // The oblique angle runs from -85 to 85 in steps of 1, so 170 steps cover the range. Typed
      // values are allowed because IsEditable is true.
      var obliqueSpinner = new RibbonFormattedSpinner
      {
        Name = "Oblique_Angle",
        IsToolTipEnabled = true,
        Minimum = -85.0,
        Maximum = 85.0,
        IsEditable = true,
        ShowImage = true,
        ShowText = false,
        Change = 1.0,
        Tag = "MTEDIT",
        ToolTip = _ribbonToolTip["ToolTip_MTEXT_ObliqueAngle"]
      };
      obliqueSpinner.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_IPE_OBLIQUE]");
      obliqueSpinner.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_IPE_OBLIQUE]");
      // The value is two-way with ObliqueAngle via SpinerValueConverter, and each spinner gets its
      // own converter instance.
      obliqueSpinner.BindingDatas[RibbonSpinner.ValuePropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.ObliqueAngle", null, new SpinerValueConverter(), BindingMode.TwoWay);
      obliqueSpinner.MTextEditorFocusChanged += OnMTextEditorFocusChanged;
      AddSupportControl("AcIPEObliqueAngleSpinner", obliqueSpinner);

      // The tracking factor runs from 0.75 to 4.0 in steps of 0.05. Starting at 1.0, one step up
      // gives 1.05, and 65 steps span the whole range, since (4.0 - 0.75) / 0.05 = 65.
      var trackingSpinner = new RibbonFormattedSpinner
      {
        Name = "Tracking",
        IsToolTipEnabled = true,
        Minimum = 0.75,
        Maximum = 4.0,
        IsEditable = true,
        ShowImage = true,
        ShowText = false,
        Change = 0.05,
        Tag = "MTEDIT",
        ToolTip = _ribbonToolTip["ToolTip_MTEXT_Tracking"]
      };
      trackingSpinner.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_IPE_TRACK]");
      trackingSpinner.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_IPE_TRACK]");
      // TrackingFactor is bound in both directions through a fresh SpinerValueConverter.
      trackingSpinner.BindingDatas[RibbonSpinner.ValuePropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.TrackingFactor", null, new SpinerValueConverter(), BindingMode.TwoWay);
      trackingSpinner.MTextEditorFocusChanged += OnMTextEditorFocusChanged;
      AddSupportControl("AcIPETrackingSpinner", trackingSpinner);

      // The width factor runs from 0.1 to 10.0 in steps of 0.1, which is 99 steps end to end. It
      // is bound two-way to InplaceTextEditor.WidthScale below.
      var widthFactorSpinner = new RibbonFormattedSpinner
      {
        Name = "Width_Factor",
        IsToolTipEnabled = true,
        Minimum = 0.1,
        Maximum = 10.0,
        IsEditable = true,
        ShowImage = true,
        ShowText = false,
        Change = 0.1,
        Tag = "MTEDIT",
        ToolTip = _ribbonToolTip["ToolTip_MTEXT_WidthFactor"]
      };
      widthFactorSpinner.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_IPE_WIDTH]");
      widthFactorSpinner.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_IPE_WIDTH]");
      widthFactorSpinner.BindingDatas[RibbonSpinner.ValuePropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.WidthScale", null, new SpinerValueConverter(), BindingMode.TwoWay);
      widthFactorSpinner.MTextEditorFocusChanged += OnMTextEditorFocusChanged;
      AddSupportControl("AcIPEWidthFactorSpinner", widthFactorSpinner);

      // A large, vertical, checkable menu button with key tip JU. Its entries come from
      // AddAcIPEAttachmentMenuSubItems, and its icon is bound to a fixed key pair, so it does not
      // change with the current justification.
      var justificationMenu = new RibbonMenuButton
      {
        IsSynchronizedWithCurrentItem = false,
        Text = "Justification",
        ToolTip = _ribbonToolTip["ToolTip_MTEXT_JustificationMenu"],
        IsSplit = false,
        Tag = "MTEDIT",
        KeyTip = "JU",
        ShowText = true,
        IsCheckable = true,
        Orientation = Orientation.Vertical,
        Size = RibbonItemSize.Large
      };
      justificationMenu.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_IPE_MTEXT_JUST]");
      justificationMenu.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_IPE_MTEXT_JUST]");
      justificationMenu.MTextEditorFocusChanged += OnMTextEditorFocusChanged;
      AddAcIPEAttachmentMenuSubItems(justificationMenu);
      AddSupportControl("AcIPEJustificationMenu", justificationMenu);

      // A standard-size horizontal menu whose entries come from AddGcIPENumberingSubItems. It has
      // no enablement binding.
      var numberingMenu = new RibbonMenuButton
      {
        IsSynchronizedWithCurrentItem = false,
        IsSplit = false,
        Text = "Bullets and Numbering",
        ToolTip = _ribbonToolTip["ToolTip_MTEXT_NumberingMenu"],
        Tag = "MTEDIT",
        ShowText = true,
        Size = RibbonItemSize.Standard,
        Orientation = Orientation.Horizontal
      };
      numberingMenu.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_IPE_BULLETS]");
      numberingMenu.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_IPE_BULLETS]");
      AddGcIPENumberingSubItems(numberingMenu);
      numberingMenu.MTextEditorFocusChanged += OnMTextEditorFocusChanged;
      AddSupportControl("AcIPENumberingMenu", numberingMenu);

      var lineSpacingMenu = new RibbonMenuButton
      {
        IsSynchronizedWithCurrentItem = false,
        IsSplit = false,
        Text = "Line Spacing",
        ToolTip = _ribbonToolTip["ToolTip_MTEXT_LineSpaceMenu"],
        Tag = "MTEDIT",
        ShowText = true,
        Size = RibbonItemSize.Standard,
        Orientation = Orientation.Horizontal
      };
      // Unlike the numbering menu, this one is enabled from IsLineSpacingFactorAvailable.
      lineSpacingMenu.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.IsLineSpacingFactorAvailable", null, Convert("GcIsCheckedBoolConverter", typeof(GcIsCheckedBoolConverter)));
      lineSpacingMenu.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_IPE_LINE_SPACING]");
      lineSpacingMenu.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_IPE_LINE_SPACING]");
      AddGcIPELineSpacingSubItems(lineSpacingMenu);
      lineSpacingMenu.MTextEditorFocusChanged += OnMTextEditorFocusChanged;
      AddSupportControl("AcIPELineSpacingMenu", lineSpacingMenu);

      // The alignment radio buttons come from AddIpeAlignButtonGroupSubItems. The whole group is
      // enabled from IsParagraphAlignmentAvailable.
      var alignButtonGroup = new RibbonRadioButtonGroup
      {
        Name = "Ribbon Radio Button - Paragraph Alignment",
        Tag = "MTEDIT",
      };
      alignButtonGroup.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.IsParagraphAlignmentAvailable", null, Convert("GcIsCheckedBoolConverter", typeof(GcIsCheckedBoolConverter)));
      AddIpeAlignButtonGroupSubItems(alignButtonGroup);
      AddSupportControl("AcParagraphAlignIPEGroupButtons", alignButtonGroup);

      // A text-only button that goes through the shared Options handler with "8". Import text
      // ("2") and the spell dictionary and settings buttons (the ints 606 and 605) use the same
      // handler, so the parameter, a string for some and an int for others, is what tells these
      // buttons apart.
      var combineParagraphButton = new RibbonButton
      {
        Text = "Combine Paragraphs",
        ToolTip = ComponentManagerResources.ResStrHelper["ToolTip_MTEXT_CombineParagraph_Title"],
        Tag = "MTEDIT",
        ShowImage = false,
        ShowText = true,
        Orientation = Orientation.Horizontal,
        CommandParameter = "8",
        CommandHandler = Application.UIBindings.InplaceTextEditor.Options,
      };
      // Enabled only from HaveSelection, like the case buttons.
      combineParagraphButton.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.HaveSelection", null, Convert("GcIsCheckedBoolConverter", typeof(GcIsCheckedBoolConverter)));
      AddSupportControl("AcIPECombineParagraphs", combineParagraphButton);

      // A launcher button that runs ParagraphDialog. It has no icon bindings and no enablement
      // binding.
      var paragraphLauncher = new RibbonButton
      {
        Name = "Ribbon Button - Paragraph Button",
        Text = "Paragraph",
        Orientation = Orientation.Horizontal,
        Tag = "MTEDIT",
        CommandHandler = Application.UIBindings.InplaceTextEditor.ParagraphDialog,
        ToolTip = _ribbonToolTip["ToolTip_MTEXT_ParagraphLauncher"]
      };
      AddSupportControl("AcIPEParagraphButton", paragraphLauncher);

      // The columns menu uses key tip CL and is enabled from IsParagraphAlignmentAvailable through
      // GcIsCheckedBoolConverter.
      var columnsMenu = new RibbonMenuButton
      {
        IsSynchronizedWithCurrentItem = false,
        IsSplit = false,
        Text = "Columns",
        ToolTip = _ribbonToolTip["ToolTip_MTEXT_ColumnMenu"],
        Tag = "MTEDIT",
        KeyTip = "CL",
        ShowText = true,
        IsCheckable = true,
        Orientation = Orientation.Vertical,
        Size = RibbonItemSize.Large
      };
      columnsMenu.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.IsParagraphAlignmentAvailable", null, Convert("GcIsCheckedBoolConverter", typeof(GcIsCheckedBoolConverter)));
      // Unlike the other icons, the columns icon follows InplaceTextEditor.ColumnType. The same
      // binding is made twice, with 16 as the third argument for Image and 32 for LargeImage, and
      // both are one-way so nothing is written back.
      columnsMenu.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.ColumnType", 16, Convert("GcColumnTypeToImageConverter", typeof(GcColumnTypeToImageConverter)), BindingMode.OneWay);
      columnsMenu.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.ColumnType", 32, Convert("GcColumnTypeToImageConverter", typeof(GcColumnTypeToImageConverter)), BindingMode.OneWay);
      columnsMenu.MTextEditorFocusChanged += OnMTextEditorFocusChanged;
      AddAcIPEColumnsMenuSubItems(columnsMenu);
      AddSupportControl("AcIPEColumnsMenu", columnsMenu);

      // The symbol menu uses key tip FI, and its entries come from AddGcIPEDefinedSymbolsSubItems.
      var symbolMenu = new RibbonMenuButton
      {
        IsSynchronizedWithCurrentItem = false,
        IsSplit = false,
        Text = "Symbol",
        ToolTip = _ribbonToolTip["ToolTip_MTEXT_SymbolMenu"],
        Tag = "MTEDIT",
        KeyTip = "FI",
        ShowText = true,
        IsCheckable = true,
        Orientation = Orientation.Vertical,
        Size = RibbonItemSize.Large
      };
      // The symbol icons are fixed keys, so choosing a symbol does not change them.
      symbolMenu.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_IPE_SYMBOL]");
      symbolMenu.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_IPE_SYMBOL]");
      symbolMenu.MTextEditorFocusChanged += OnMTextEditorFocusChanged;
      AddGcIPEDefinedSymbolsSubItems(symbolMenu);
      AddSupportControl("AcIPESymbolMenu", symbolMenu);

      var fieldButton = new RibbonButton
      {
        Text = "Insert Field",
        ToolTip = _ribbonToolTip["ToolTip_MTEXT_FIELE_Title"],
        Tag = "MTEDIT",
        ShowText = true,
        Size = RibbonItemSize.Large,
        Orientation = Orientation.Vertical,
        CommandHandler = Application.UIBindings.InplaceTextEditor.FieldDialog,
      };
      // Insert Field is large and vertical with its text shown, and only its icons are bound.
      fieldButton.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_IPE_INSERTFIELD]");
      fieldButton.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_IPE_INSERTFIELD]");
      AddSupportControl("AcIPEFieldButton", fieldButton);

      // A large spell-check toggle bound two-way to InplaceTextEditor.Speller. It has no
      // enablement binding.
      var spellToggleButton = new RibbonToggleButton
      {
        Text = "Spell Check",
        ToolTip = _ribbonToolTip["ToolTip_MTEXT_Spell"],
        Tag = "MTEDIT",
        Orientation = Orientation.Vertical,
        Size = RibbonItemSize.Large,
        ShowText = true,
      };
      spellToggleButton.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.Speller", null, Convert("GcIsCheckedBoolConverter", typeof(GcIsCheckedBoolConverter)), BindingMode.TwoWay);
      spellToggleButton.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_MTEXT_SPELL]");
      spellToggleButton.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_MTEXT_SPELL]");
      AddSupportControl("AcSpellIPEToggleButton", spellToggleButton);

      // Opens dictionary editing through Options with the int 606. The spell settings button below
      // passes 605 to the same handler.
      var spellDictButton = new RibbonButton
      {
        Text = "Edit& Dictionaries",
        ToolTip = _ribbonToolTip["ToolTip_MTEXT_EditDict"],
        Tag = "MTEDIT",
        Orientation = Orientation.Vertical,
        ShowText = true,
        Size = RibbonItemSize.Large,
        CommandParameter = 606,
        CommandHandler = Application.UIBindings.InplaceTextEditor.Options,
      };
      spellDictButton.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_MTEXT_EDITDICTIONARIES]");
      spellDictButton.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_MTEXT_EDITDICTIONARIES]");
      AddSupportControl("AcIPESpellDictionaries", spellDictButton);

      // A standard-size settings button with text and image shown but no icon bindings. It goes to
      // Options with the int 605.
      var spellSubButton = new RibbonButton
      {
        Name = "Spell Check Settings",
        Text = "Spell Check Settings",
        CommandParameter = 605,
        Orientation = Orientation.Horizontal,
        ShowImage = true,
        ShowText = true,
        Size = RibbonItemSize.Standard,
        Tag = "MTEDIT",
        CommandHandler = Application.UIBindings.InplaceTextEditor.Options,
        ToolTip = _ribbonToolTip["ToolTip_MTEXT_SpellCheckhLauncher"]
      };
      AddSupportControl("AcIPESpellCheckSettings", spellSubButton);

      // Runs FindReplace, and no IsEnabled binding is set for it.
      var findReplaceButton = new RibbonButton
      {
        Text = "Find Replace",
        ToolTip = _ribbonToolTip["ToolTip_MTEXT_FindReplace"],
        Orientation = Orientation.Vertical,
        Tag = "MTEDIT",
        CommandHandler = Application.UIBindings.InplaceTextEditor.FindReplace
      };
      findReplaceButton.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_MTEXT_TEXTFIND]");
      findReplaceButton.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_MTEXT_TEXTFIND]");
      AddSupportControl("AcIPEFindReplaceMenuButton", findReplaceButton);

      // A text-only import button that goes through Options with "2". Its tooltip is a plain
      // resource string, so it could not take a tooltip image the way the color and layer combos
      // do.
      var importTextButton = new RibbonButton
      {
        Text = "Import Text",
        ToolTip = ComponentManagerResources.ResStrHelper["ToolTip_MTEXT_ImportText_Title"],
        Tag = "MTEDIT",
        ShowImage = false,
        ShowText = true,
        Orientation = Orientation.Horizontal,
        CommandParameter = "2",
        CommandHandler = Application.UIBindings.InplaceTextEditor.Options,
      };
      AddSupportControl("AcIPEImportText", importTextButton);

      // A text-only all-caps toggle bound two-way to InplaceTextEditor.AutoCAPS. The label is a
      // literal, while the tooltip is a resource string.
      var autoCapsToggleButton = new RibbonToggleButton
      {
        Text = "All CAPS",
        ToolTip = ComponentManagerResources.ResStrHelper["ToolTip_MTEXT_AutoCaps_Title"],
        Tag = "MTEDIT",
        Orientation = Orientation.Horizontal,
        ShowImage = false,
        ShowText = true,
      };
      autoCapsToggleButton.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.AutoCAPS", null, Convert("GcIsCheckedBoolConverter", typeof(GcIsCheckedBoolConverter)), BindingMode.TwoWay);
      AddSupportControl("AcIPEAutoCaps", autoCapsToggleButton);

      // The options menu takes its label from resources, and its entries come from
      // AddGcIPEOptionsMenuSubItems.
      var moreMenu = new RibbonMenuButton
      {
        IsSynchronizedWithCurrentItem = false,
        IsSplit = false,
        ShowImage = true,
        Text = ComponentManagerResources.ResStrHelper["ToolTip_MTEXT_MoreMenu_Title"],
        ToolTip = _ribbonToolTip["ToolTip_MTEXT_MoreMenu"],
        Tag = "MTEDIT",
        ShowText = true,
        Orientation = Orientation.Horizontal
      };
      moreMenu.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_MTEXT_OPTIONS]");
      moreMenu.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_MTEXT_OPTIONS]");
      moreMenu.MTextEditorFocusChanged += OnMTextEditorFocusChanged;
      // Entries are added after the focus handler is attached and before the menu is registered,
      // as with the justification, columns and symbol menus.
      AddGcIPEOptionsMenuSubItems(moreMenu);
      AddSupportControl("AcIPEOptionsMenu", moreMenu);

      // The ruler toggle's IsEnabled follows IsRulerEnabled, and its IsChecked is two-way with
      // Ruler, both through GcIsCheckedBoolConverter.
      var rulerToggleButton = new RibbonToggleButton
      {
        Text = "Ruler",
        ToolTip = _ribbonToolTip["ToolTip_MTEXT_Ruler"],
        Orientation = Orientation.Horizontal,
        Tag = "MTEXT",
        ShowText = true
      };
      rulerToggleButton.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.IsRulerEnabled", null, Convert("GcIsCheckedBoolConverter", typeof(GcIsCheckedBoolConverter)));
      rulerToggleButton.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.Ruler", null, Convert("GcIsCheckedBoolConverter", typeof(GcIsCheckedBoolConverter)), BindingMode.TwoWay);
      rulerToggleButton.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_IPE_RULER_TOGGLE]");
      rulerToggleButton.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_IPE_RULER_TOGGLE]");
      AddSupportControl("AcRulerIPEToggleButton", rulerToggleButton);

      // The undo button runs the Undo handler read from InplaceTextEditor at this point.
      var undoButton = new RibbonButton
      {
        Text = "Undo",
        ToolTip = _ribbonToolTip["ToolTip_MTEXT_Undo"],
        Tag = "MTEDIT",
        Orientation = Orientation.Horizontal,
        CommandHandler = Application.UIBindings.InplaceTextEditor.Undo
      };
      // Undo enablement comes from IsUndoEnabled through GcIsCheckedBoolConverter.
      undoButton.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.IsUndoEnabled", null, Convert("GcIsCheckedBoolConverter", typeof(GcIsCheckedBoolConverter)));
      undoButton.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_IPE_UNDO]");
      undoButton.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_IPE_UNDO]");
      AddSupportControl("AcIPEUndoButton", undoButton);

      // Redo mirrors undo, with the Redo handler and IsRedoEnabled.
      var redoButton = new RibbonButton
      {
        Text = "Redo",
        ToolTip = _ribbonToolTip["ToolTip_MTEXT_Redo"],
        Tag = "MTEDIT",
        Orientation = Orientation.Horizontal,
        CommandHandler = Application.UIBindings.InplaceTextEditor.Redo
      };
      redoButton.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.IsRedoEnabled", null, Convert("GcIsCheckedBoolConverter", typeof(GcIsCheckedBoolConverter)));
      redoButton.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_IPE_REDO]");
      redoButton.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_IPE_REDO]");
      AddSupportControl("AcIPERedoButton", redoButton);

      // Closes the editor through the Close handler, and its icon pair uses the contextual panel
      // close keys.
      var closeButton = new RibbonButton
      {
        Text = "Close Text Editor",
        ToolTip = _ribbonToolTip["ToolTip_MTEXT_ClosePanel"],
        Orientation = Orientation.Vertical,
        Tag = "MTEDIT",
        CommandHandler = Application.UIBindings.InplaceTextEditor.Close,
      };
      closeButton.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_MTEXT_CONTEXTUAL_PANEL_CLOSE]");
      closeButton.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_MTEXT_CONTEXTUAL_PANEL_CLOSE]");
      // The last registration. Each control above is created and registered once per call, so
      // calling InitMTextControl twice makes new objects and calls AddSupportControl again with
      // the same keys.
      AddSupportControl("AcIPECloseButton", closeButton);
    }
    #endregion
  }
}

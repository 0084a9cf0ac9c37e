/*
 * Builds the ribbon sub-controls for the in-place multiline text editor and forwards that editor's
 * focus changes to the ribbon palette set. One method fills a split button with three
 * formatting-removal buttons. All three share the editor's Options command handler and differ only
 * in their string command parameter. Another method fills a menu button with nine checkable
 * attachment-point items. These share the AttachmentPoint handler, take integer parameters 1 to 9,
 * and each shows as checked when the editor's current AttachmentPointType matches its own
 * IPEAttachmentPoint value. Each formatting button is registered by name through AddSupportControl
 * before it joins its list; the menu items are only added to their host.
 */
using System.Windows.Controls;
using System.Windows.Data;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.Ribbon;
using Solvania.Renvevel.Windows.Data;
using Solvania.Windows;

namespace Solvania.Renvevel.Internal;

internal partial class RibbonSupport
{
    #region Ext_Text

    /// <summary>
    /// 添加多行文字列表按钮相关的Ribbon附属控件
    /// </summary>
    /// <param name="listBtn"></param>
    private void AddAcIPERemoveFormattingSubItems(RibbonSplitButton listBtn)
    {
        //描述：删除字符格式
        RibbonButton btn = new RibbonButton()
        {
            Orientation = Orientation.Horizontal,
            Text = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_RemoveCharacterFormatting_Title"],
            ToolTip = _ribbonToolTip["ToolTip_MTEXT_RemoveCharacterFormatting"],
            ShowText = true,
            ShowImage = true,
            CommandParameter = "49",
            CommandHandler = Application.UIBindings.InplaceTextEditor.Options
        };
        // The large image is bound, not assigned, so it is read through the path "Images[...]" on
        // the shared ObservableThemedImageSource instance. The two keys for one button differ only
        // in their 32 or 16 part, and they pair with the large and standard image properties.
        btn.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance,
            "Images[RCDATA_32_MTEXT_REMOVE_CHARACTER_FORMATTING]");
        // This binding and the one above both go into the button's BindingDatas, so each button
        // carries two image bindings keyed by property name.
        btn.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance,
            "Images[RCDATA_16_MTEXT_REMOVE_CHARACTER_FORMATTING]");

        // Registers the button under its own name before it is placed in the list. Each of the
        // three buttons uses a different name.
        AddSupportControl("AcIPERemoveCharacterFormatting", btn);
        // The order of the Add calls sets the order shown in the split button's list: character
        // formatting, then paragraph formatting, then all formatting.
        listBtn.Items.Add(btn);


        //描述：删除段落格式
        btn = new RibbonButton()
        {
            Orientation = Orientation.Horizontal,
            Text = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_RemoveParagraphFormatting_Title"],
            ToolTip = _ribbonToolTip["ToolTip_MTEXT_RemoveParagraphFormatting"],
            ShowText = true,
            ShowImage = true,
            CommandParameter = "50",
            CommandHandler = Application.UIBindings.InplaceTextEditor.Options
        };
        // The btn variable is reused here. The previous button is already in listBtn.Items, so
        // assigning a new instance to the variable leaves that entry in place.
        btn.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance,
            "Images[RCDATA_32_MTEXT_REMOVE_PARAGRAPH_FORMATTING]");
        btn.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance,
            "Images[RCDATA_16_MTEXT_REMOVE_PARAGRAPH_FORMATTING]");

        // Same registration step as for the first button, with a different name, so each
        // formatting button can be looked up separately.
        AddSupportControl("AcIPERemoveParagraphFormatting", btn);
        listBtn.Items.Add(btn);


        //描述：删除所有格式
        btn = new RibbonButton()
        {
            Orientation = Orientation.Horizontal,
            Text = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_RemoveAllFormatting_Title"],
            ToolTip = _ribbonToolTip["ToolTip_MTEXT_RemoveAllFormatting"],
            ShowText = true,
            ShowImage = true,
            CommandParameter = "51",
            CommandHandler = Application.UIBindings.InplaceTextEditor.Options
        };
        // The third button follows the same pattern: "51" is the only command parameter that
        // differs from the other two, and the image keys differ by their ALL_FORMATTING part.
        btn.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance,
            "Images[RCDATA_32_MTEXT_REMOVE_ALL_FORMATTING]");
        btn.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance,
            "Images[RCDATA_16_MTEXT_REMOVE_ALL_FORMATTING]");

        // The name registered here does not follow the "...Formatting" pattern of the other two
        // names. Any lookup must use this exact string.
        AddSupportControl("AcIPERemoveAllFormat", btn);
        listBtn.Items.Add(btn);
    }

    #endregion

    /// <summary>
    /// 当多行文字编辑器控件获得焦点改变时通知RibbonPaletteSet显示或者隐藏多行文字编辑器
    /// </summary>
    /// <param name="sender">获得或者失去焦点的多行文字编辑器控件</param>
    /// <param name="e">焦点改变传递的参数</param>
    private void OnMTextEditorFocusChanged(object sender, RibbonMtextFocusNeedChangedEventArgs e)
    {
        // Passes the editor control and its event arguments on unchanged. The palette set receives
        // the sender, so it knows which editor gained or lost focus.
        RibbonServices.RibbonPaletteSet.OnMTextEditorFocusChanged(sender, e);
    }

    #region Ext_Mtext_AttachmentPoint
    /// <summary>
    /// 添加多行文字附着类型按钮相关的Ribbon附属控件
    /// </summary>
    /// <param name="hostButton"></param>
    private void AddAcIPEAttachmentMenuSubItems(RibbonMenuButton hostButton)
    {
        // Unlike the formatting buttons, these menu items show only text, with no image. They are
        // checkable and are not registered through AddSupportControl. The Text and ToolTip of each
        // item come from the same resource key.
        RibbonMenuItem btn = new RibbonMenuItem()
        {
            Text = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_JustificationMenuItem_TL"],
            ToolTip = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_JustificationMenuItem_TL"],
            IsCheckable = true,
            ShowText = true,
            ShowImage = false,
            CommandParameter = 1,
            CommandHandler = Application.UIBindings.InplaceTextEditor.AttachmentPoint
        };
        // The item's IsChecked is bound one-way to InplaceTextEditor.AttachmentPointType on
        // Application.UIBindings. IPEAttachmentPoint.TopLeft is passed along with the
        // GcAttachmentTypeToBoolConverter, which turns the current type into a check state for
        // this item. Because the binding is OneWay, clicking the item does not write back through
        // it; the change goes through the CommandHandler with parameter 1.
        btn.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.AttachmentPointType", IPEAttachmentPoint.TopLeft, Convert("GcAttachmentTypeToBoolConverter", typeof(GcAttachmentTypeToBoolConverter)), BindingMode.OneWay);

        // The second item pairs command parameter 2 with IPEAttachmentPoint.TopCenter. Across all
        // nine items, the parameter runs 1 to 9 in the same order as the enum values bound below.
        RibbonMenuItem btn1 = new RibbonMenuItem()
        {
            Text = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_JustificationMenuItem_TC"],
            ToolTip = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_JustificationMenuItem_TC"],
            IsCheckable = true,
            ShowText = true,
            ShowImage = false,
            CommandParameter = 2,
            CommandHandler = Application.UIBindings.InplaceTextEditor.AttachmentPoint
        };
        // Same binding as for the first item, except that the value passed with the converter is
        // TopCenter.
        btn1.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.AttachmentPointType", IPEAttachmentPoint.TopCenter, Convert("GcAttachmentTypeToBoolConverter", typeof(GcAttachmentTypeToBoolConverter)), BindingMode.OneWay);

        // Parameter 3 goes with TopRight, which completes the top row.
        RibbonMenuItem btn2 = new RibbonMenuItem()
        {
            Text = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_JustificationMenuItem_TR"],
            ToolTip = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_JustificationMenuItem_TR"],
            IsCheckable = true,
            ShowText = true,
            ShowImage = false,
            CommandParameter = 3,
            CommandHandler = Application.UIBindings.InplaceTextEditor.AttachmentPoint
        };
        btn2.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.AttachmentPointType", IPEAttachmentPoint.TopRight, Convert("GcAttachmentTypeToBoolConverter", typeof(GcAttachmentTypeToBoolConverter)), BindingMode.OneWay);

        // Parameter 4 starts the middle row with MiddleLeft.
        RibbonMenuItem btn3 = new RibbonMenuItem()
        {
            Text = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_JustificationMenuItem_ML"],
            ToolTip = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_JustificationMenuItem_ML"],
            IsCheckable = true,
            ShowText = true,
            ShowImage = false,
            CommandParameter = 4,
            CommandHandler = Application.UIBindings.InplaceTextEditor.AttachmentPoint
        };
        // The check state of this item follows MiddleLeft through the same converter and one-way
        // binding.
        btn3.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.AttachmentPointType", IPEAttachmentPoint.MiddleLeft, Convert("GcAttachmentTypeToBoolConverter", typeof(GcAttachmentTypeToBoolConverter)), BindingMode.OneWay);

        // Parameter 5 goes with MiddleCenter.
        RibbonMenuItem btn4 = new RibbonMenuItem()
        {
            Text = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_JustificationMenuItem_MC"],
            ToolTip = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_JustificationMenuItem_MC"],
            IsCheckable = true,
            ShowText = true,
            ShowImage = false,
            CommandParameter = 5,
            CommandHandler = Application.UIBindings.InplaceTextEditor.AttachmentPoint
        };
        btn4.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.AttachmentPointType", IPEAttachmentPoint.MiddleCenter, Convert("GcAttachmentTypeToBoolConverter", typeof(GcAttachmentTypeToBoolConverter)), BindingMode.OneWay);

        // Parameter 6 goes with MiddleRight, which completes the middle row.
        RibbonMenuItem btn5 = new RibbonMenuItem()
        {
            Text = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_JustificationMenuItem_MR"],
            ToolTip = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_JustificationMenuItem_MR"],
            IsCheckable = true,
            ShowText = true,
            ShowImage = false,
            CommandParameter = 6,
            CommandHandler = Application.UIBindings.InplaceTextEditor.AttachmentPoint
        };
        btn5.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.AttachmentPointType", IPEAttachmentPoint.MiddleRight, Convert("GcAttachmentTypeToBoolConverter", typeof(GcAttachmentTypeToBoolConverter)), BindingMode.OneWay);

        // Parameter 7 starts the bottom row with BottomLeft.
        RibbonMenuItem btn6 = new RibbonMenuItem()
        {
            Text = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_JustificationMenuItem_BL"],
            ToolTip = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_JustificationMenuItem_BL"],
            IsCheckable = true,
            ShowText = true,
            ShowImage = false,
            CommandParameter = 7,
            CommandHandler = Application.UIBindings.InplaceTextEditor.AttachmentPoint
        };
        btn6.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.AttachmentPointType", IPEAttachmentPoint.BottomLeft, Convert("GcAttachmentTypeToBoolConverter", typeof(GcAttachmentTypeToBoolConverter)), BindingMode.OneWay);

        // Parameter 8 goes with BottomCenter.
        RibbonMenuItem btn7 = new RibbonMenuItem()
        {
            Text = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_JustificationMenuItem_BC"],
            ToolTip = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_JustificationMenuItem_BC"],
            IsCheckable = true,
            ShowText = true,
            ShowImage = false,
            CommandParameter = 8,
            CommandHandler = Application.UIBindings.InplaceTextEditor.AttachmentPoint
        };
        btn7.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.AttachmentPointType", IPEAttachmentPoint.BottomCenter, Convert("GcAttachmentTypeToBoolConverter", typeof(GcAttachmentTypeToBoolConverter)), BindingMode.OneWay);

        // Parameter 9 goes with BottomRight, the last of the nine items.
        RibbonMenuItem btn8 = new RibbonMenuItem()
        {
            Text = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_JustificationMenuItem_BR"],
            ToolTip = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_JustificationMenuItem_BR"],
            IsCheckable = true,
            ShowText = true,
            ShowImage = false,
            CommandParameter = 9,
            CommandHandler = Application.UIBindings.InplaceTextEditor.AttachmentPoint
        };
        // After this binding, every item is bound to the same source property, each with a
        // different value passed to the converter.
        btn8.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.AttachmentPointType", IPEAttachmentPoint.BottomRight, Convert("GcAttachmentTypeToBoolConverter", typeof(GcAttachmentTypeToBoolConverter)), BindingMode.OneWay);

        // Add the AcIPEAttachment buttons.
        hostButton.Items.Add(btn);
        // The items are added row by row, top to bottom and left to right within each row, so the
        // menu order matches the order of the command parameters from 1 to 9.
        hostButton.Items.Add(btn1);
        hostButton.Items.Add(btn2);
        hostButton.Items.Add(btn3);
        hostButton.Items.Add(btn4);
        hostButton.Items.Add(btn5);
        hostButton.Items.Add(btn6);
        hostButton.Items.Add(btn7);
        // The last Add puts the bottom-right item at the end of the host menu.
        hostButton.Items.Add(btn8);
    }
    #endregion
}

/*
 * Base for command-line hint items that show an icon and, by setting, a tooltip. Each item takes
 * the shared ExecuteHintItem command when it is built, and it creates its icon and tooltip lazily
 * on first read, caching them in the base properties.
 */
using System.Windows.Input;
using System.Windows.Media;

namespace Solvania.Renvevel.ViewModel.CommandLine;

internal abstract class HcHintItem : HintItem
{
    public static ICommand? ExecuteHintItem { get; set; }

    public HcHintItem()
    {
        ShowsImage = true;
        ShowsToolTip = CmdLineSettingsHelp.Instance.ShowTooltip;
        // Read at construction, so items created before ExecuteHintItem is assigned keep a null
        // command.
        Command = ExecuteHintItem;
    }

    public override ImageSource? Image
    {
        get
        {
            if (!ShowsImage)
            {
                return null;
            }

            if (base.Image != null)
            {
                return base.Image;
            }

            base.Image = CreateItemIcon();
            return base.Image;
        }
    }

    protected abstract ImageSource CreateItemIcon();

    protected abstract object CreateTooltip();

    public override object? ToolTip
    {
        get
        {
            if (!ShowsToolTip)
            {
                return null;
            }

            if (base.ToolTip != null)
            {
                return base.ToolTip;
            }

            base.ToolTip = CreateTooltip();
            return base.ToolTip;
        }
    }
}

/*
 * Binding versions of the live preview properties, so delay, rule, target and value can come from
 * data bindings.
 */
using System.Windows.Data;

namespace Solvania.Renvevel.LivePreview
{
    public interface ILivePreviewBindings
    {
        BindingBase PreviewDelayBinding { get; }

        BindingBase PreviewRuleBinding { get; }

        BindingBase PreviewTargetBinding { get; }

        BindingBase PreviewValueBinding { get; }
    }
}

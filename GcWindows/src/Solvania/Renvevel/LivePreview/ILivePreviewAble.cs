/*
 * Contract for an element that offers a live preview: delay, target, value and rule.
 */
using Solvania.Renvevel.Internal;

namespace Solvania.Renvevel.LivePreview
{
    public interface ILivePreviewAble
    {
        short PreviewDelay { get; }

        object PreviewTarget { get; }

        object PreviewValue { get; }

        ILivePreviewRule PreviewRule { get; }
    }
}

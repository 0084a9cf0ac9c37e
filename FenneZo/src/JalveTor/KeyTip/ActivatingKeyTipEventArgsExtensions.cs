/*
 * The key tip service raises the framework's ActivatingKeyTipEventArgs on its own routed event,
 * so the framework's key tip handling, the only one that sets the (internal) owner group of the
 * args, never runs: here the owner group of a key tip is always none.
 */
using System.Windows.Controls;
using System.Windows.Controls.Ribbon;

namespace Solvania.JalveTor.KeyTip
{
    internal static class ActivatingKeyTipEventArgsExtensions
    {
        extension(ActivatingKeyTipEventArgs args)
        {
            public RibbonGroup OwnerRibbonGroup
            {
                get { return null; }
            }
        }
    }
}

// Stand-in for the host's menu item contract: what the host calls when the user picks an item.
using System;

namespace Solvania.Renvevel.Runtime
{
    public interface IMenuItem
    {
        void OnClicked(EventArgs e);
    }
}

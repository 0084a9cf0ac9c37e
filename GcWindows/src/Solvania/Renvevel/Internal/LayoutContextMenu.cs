/*
 * Defines a context-menu interface for layout tabs, keyed by LayoutTabCtrl.Menu values. Every
 * member, the constructor included, throws a Solvania.Renvevel.Runtime.Exception, so creating an
 * instance always fails before any other member can be reached.
 */
using System;

namespace Solvania.Renvevel.Internal
{
    public sealed class LayoutContextMenu
    {
        public LayoutContextMenu(Func<LayoutTabCtrl.Menu, bool> handler)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }


        public void Disable(params LayoutTabCtrl.Menu[] menu)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }


        public void Remove(params LayoutTabCtrl.Menu[] menu)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }


        public void Reset()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }


        public void Show(int selected)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
    }
}

/*
 * The current layer filter: every ribbon button that shows its name registers here, and
 * SetCurLayerFilterName passes a new name to all of them.
 */
using System.Collections.Generic;

namespace Solvania.Renvevel.Ribbon
{
    internal interface IRibbonLayerFilter
    {
        void SetCurLayerFliterName(string name);
    }

    internal class LayerFilter
    {
        private readonly List<IRibbonLayerFilter> _filters = new List<IRibbonLayerFilter>();

        public static LayerFilter Instance { get; } = new LayerFilter();

        public void Register(IRibbonLayerFilter filter)
        {
            if (filter != null && !_filters.Contains(filter))
                _filters.Add(filter);
        }

        public void SetCurLayerFilterName(string name)
        {
            foreach (IRibbonLayerFilter filter in _filters)
                filter.SetCurLayerFliterName(name);
        }
    }
}

/*
 * A XAML-usable rule container whose Rules list is the content property, so child elements fill
 * it. The constructor throws a Runtime.Exception with NotImplementedYet, so no instance can be
 * created, including from XAML.
 */
using System;
using System.Collections.Generic;
using System.Windows.Markup;

using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.LivePreview;

namespace Solvania.Renvevel.Ribbon
{
    [ContentProperty("Rules")]
    public class TabSelectorRules
    {
        public TabSelectorRules()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public List<AssemblyReference> References
        {
            get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
        }
        public List<Rule> Rules
        { get; private set; }
        public int Ordering
        { get; set; }
    }
}

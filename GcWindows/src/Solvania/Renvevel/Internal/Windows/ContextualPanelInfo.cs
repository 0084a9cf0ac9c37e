/*
 * Holds a contextual panel's rule id, trigger reason and name together with one of two show
 * conditions. The first constructor sets a parameterless ShowPredicate, which may stay null. The
 * second sets SysVarName and a predicate taking a string, and leaves ShowPredicate null. The uid
 * argument is stored as RuleId.
 */
using System;

namespace Solvania.Renvevel.Internal.Windows
{
    class ContextualPanelInfo
    {
        public string RuleId { get; set; }
        public TriggerReason Reason { get; set; }
        public string Name { get; set; }

        public string SysVarName { get; set; }

        public Func<bool> ShowPredicate { get; set; }

        public Func<string, bool> SysVarPredicate { get; set; }

        public ContextualPanelInfo(string uid, TriggerReason reason, string name, Func<bool> showPredicate = null)
        {
            this.RuleId = uid;
            this.Reason = reason;
            this.Name = name;
            this.ShowPredicate = showPredicate;
        }

        public ContextualPanelInfo(string uid, TriggerReason reason, string name,  string sysVarName, Func<string, bool> showPredicate)
        {
            this.RuleId = uid;
            this.Reason = reason;
            this.Name = name;
            this.SysVarName = sysVarName;
            this.SysVarPredicate = showPredicate;
        }
    }
}

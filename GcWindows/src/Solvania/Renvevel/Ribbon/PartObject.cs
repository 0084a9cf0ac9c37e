/*
 * Ribbon contracts: text box kinds, notice when an object is cloned, and a tab evaluator that
 * turns a trigger condition into a collection of strings by using its Rules.
 */
using System;
using System.Collections.Generic;

namespace Solvania.Renvevel.Ribbon
{
    internal enum EnmumTextBoxType
    {
        /// <summary>
        /// Values start at 1, so a default of 0 matches no member.
        /// </summary>
        emImage = 1,
        emButton = 2,
    }

    internal interface INotifyObjectCloned
    {
        event EventHandler<ObjectClonedEventArgs> OnCopyFromEvent;
    }

    public interface ITabEvaluator
    {
        ICollection<string> Evaluate(Rule.TriggerCondition trigger);

        IEnumerable<Rule> Rules { get; }
    }
}

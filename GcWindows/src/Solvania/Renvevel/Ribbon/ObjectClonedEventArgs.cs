/*
 * Event data for a copy: Source is the object copied from, which raises the event, and Target is
 * the object copied into.
 */
using System;

namespace Solvania.Renvevel.Ribbon
{
    internal class ObjectClonedEventArgs: EventArgs
    {
        public object Source { get; }
        public object Target { get; }

        public ObjectClonedEventArgs(object source, object target)
        {
            Source = source;
            Target = target;
        }
    }
}

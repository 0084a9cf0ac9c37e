/*
 * Looks up Command objects by name and creates them on demand. The indexer normalizes the key,
 * then returns the stored Command or creates, stores and returns a new one, so repeated reads of
 * one key give the same instance. A null key returns null and stores nothing.
 */
using System;
using System.Collections.Generic;
using Solvania.Renvevel.Windows.Data;

namespace Solvania.Renvevel.Windows.Data
{
    internal sealed class Commands : ILookup<Command>
    {
        // Fields
        private readonly Dictionary<string, Command> m_commands;

        // Constructors
        internal Commands()
        {
            // The readonly field has no initializer, so it is null here and the dictionary is
            // always created.
            if (m_commands == null)
            {
                m_commands = new Dictionary<string, Command>();
            }
        }

        // Properties

        public Command this[string key]
        {
            get
            {
                Command value;

                if (key == null)
                {
                    GC.KeepAlive(this);
                    return null;
                }
                value = null;
                // Turns the markers "quote;" and "comma;" into a double quote and a comma, so
                // "Acomma;B" and "A,B" share one entry; the default comparer still treats "LINE"
                // and "line" as separate keys.
                key = key.Replace("quote;", "\"");
                key = key.Replace("comma;", ",");
                if (m_commands.TryGetValue(key, out value))
                {
                    GC.KeepAlive(this);
                    return value;
                }
                value = new Command(key);
                m_commands.Add(key, value);
                GC.KeepAlive(this);
                return value;
            }
        }
    }
}

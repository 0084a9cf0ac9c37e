// Stand-in for the host's configuration section: a section of the user's settings that a palette
// persists into.
using System;

namespace Solvania.Renvevel.ApplicationServices
{
    public interface IConfigurationSection : IDisposable
    {
        bool IsReadOnly { get; }

        void Close();

        IConfigurationSection CreateSubsection(string name);

        IConfigurationSection OpenSubsection(string name);

        void WriteProperty(string name, object value);
    }
}

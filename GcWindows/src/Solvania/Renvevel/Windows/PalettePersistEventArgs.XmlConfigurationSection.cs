using Solvania.Renvevel.ApplicationServices;

namespace Solvania.Renvevel.Windows
{
    internal partial class XmlConfigurationSection
    {
        internal unsafe XmlConfigurationSection(IUnknown* pUnk)
        {
            this.m_pUnk = pUnk;
        }

        /// <summary>Adds a subsection of the given name, or opens it where it is already present.</summary>
        public unsafe virtual IConfigurationSection CreateSubsection(string name)
        {
            return Wrap(Module1.CreateConfigurationSubsection(this.m_pUnk, name));
        }

        /// <summary>Opens the subsection of the given name; null where there is none.</summary>
        public unsafe virtual IConfigurationSection OpenSubsection(string name)
        {
            return Wrap(Module1.OpenConfigurationSubsection(this.m_pUnk, name));
        }

        public unsafe virtual void WriteProperty(string name, object value)
        {
            Module1.WriteConfigurationProperty(this.m_pUnk, name, value);
        }

        private static unsafe IConfigurationSection Wrap(IUnknown* pUnk)
        {
            return pUnk == null ? null : new XmlConfigurationSection(pUnk);
        }

        /// <summary>
        /// Destructor body: releases the native configuration section.
        /// </summary>
        private unsafe void ReleaseSection()
        {
            if (this.m_pUnk != null)
            {
                Module1.ReleaseUnknown(this.m_pUnk);
                this.m_pUnk = null;
            }
        }
    }
}

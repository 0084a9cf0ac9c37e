namespace Solvania.Renvevel.Windows
{
    internal partial class XmlConfigurationSection
    {
        /// <summary>
        /// Destructor body: releases the native configuration section.
        /// </summary>
        private unsafe void krm()
        {
            if (this.m_pUnk != null)
            {
                Module1.ReleaseUnknown(this.m_pUnk);
                this.m_pUnk = null;
            }
        }
    }
}

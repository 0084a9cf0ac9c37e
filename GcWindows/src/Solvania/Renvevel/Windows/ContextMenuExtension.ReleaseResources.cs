namespace Solvania.Renvevel.Windows
{
    public partial class ContextMenuExtension
    {
        /// <summary>
        /// Releases the native context-menu extension this menu was added to.
        /// </summary>
        private unsafe void ReleaseResources()
        {
            if (m_imp != null)
            {
                Module1.DeleteContextMenuExtension(m_imp);
                m_imp = null;
            }
        }
    }
}

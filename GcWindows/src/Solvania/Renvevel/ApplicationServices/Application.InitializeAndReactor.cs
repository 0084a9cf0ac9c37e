using System;

namespace Solvania.Renvevel.ApplicationServices
{
    public abstract partial class Application
    {
        static int m_reactorFlags;

        /// <summary>
        /// Called by the module start: routes the UI thread's unhandled exceptions to this class.
        /// </summary>
        internal static void Initialize()
        {
            System.Windows.Forms.Application.ThreadException += ThreadExceptionEventHandler;
        }

        /// <summary>
        /// Counts the events that need the native application reactor; it exists while any does.
        /// </summary>
        private static unsafe void reactorAddRef(int flag)
        {
            if (m_reactorFlags == 0 && m_appReactor == null)
                m_appReactor = Module1.CreateApplicationReactor();
            m_reactorFlags |= flag;
        }

        private static unsafe void reactorRelease(int flag)
        {
            m_reactorFlags &= ~flag;
            if (m_reactorFlags == 0 && m_appReactor != null)
            {
                Module1.DeleteApplicationReactor(m_appReactor);
                m_appReactor = null;
            }
        }
    }
}

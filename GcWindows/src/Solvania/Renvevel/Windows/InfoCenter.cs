/*
 * Carries info-center toolbar state: a public initial width, public delegate fields for toolbar
 * move and resize callbacks, and members for toolbar size changes, launching a module, hosting,
 * focus and visibility. The constructor throws Solvania.Renvevel.Runtime.Exception with
 * ErrorStatus.NotImplementedYet, so the lazy Application.InfoCenter getter passes that exception
 * to its caller, leaves its cached field null and tries again on each later access.
 */
namespace Solvania.Renvevel.Windows
{
    using System;
    using System.Windows.Interop;
    using System.Runtime.CompilerServices;

    public class InfoCenter
    {
        public int mInitWidth = 0;
        /// <summary>
        /// Public and unset here, so it stays null unless a caller assigns it;
        /// InvokeToolbarMoveEvent throws before reading it.
        /// </summary>
        public InfoToolbarMoveDelegate m_pToolbarMoveDelegate;
        public InfoToolbarResizeTo m_pToolbarResizeDelegate;
        public InfoCenter()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public void InfoToolbarSizeChanged(bool bExpand)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public void LaunchSubAwareModule(short resReqid, string strCourseId, string strModuleId)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public void InvokeToolbarMoveEvent()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Takes the new width as an int; like the move call, it throws without invoking
        /// m_pToolbarResizeDelegate.
        /// </summary>
        public void InvokeToolbarResizeEvent(int width)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public string UPIXMLData
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        public string SubAwareClientInfo
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        public HwndSource Host
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
            // Discards the assigned value and returns; the getter above throws whatever was set,
            // and the same holds for KeepFocus and Visible.
            set
            {
            }
        }

        public bool KeepFocus
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
            set
            {
            }
        }

        public bool Visible
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
            set
            {
            }
        }
    }
}

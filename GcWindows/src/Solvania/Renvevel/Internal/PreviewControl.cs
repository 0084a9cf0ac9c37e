/*
 * Declares a sealed ControlWrapper subclass in which every member, the constructor and the sealed
 * OnPaint override included, throws a Runtime.Exception with ErrorStatus.NotImplementedYet, and
 * the constructor disposes the base before that exception leaves. CreateModel and RefreshPreview
 * are typed to return an ErrorStatus. GetImpObj is typed as an unsafe CPreviewStatic pointer, so
 * the assembly must compile with unsafe code enabled.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Solvania.Renvevel.Internal
{
    public sealed class PreviewControl : ControlWrapper
    {
        public PreviewControl()
        {
            // flag stays false because the try body throws, so the finally always runs
            // base.Dispose(true) as the exception passes.
            bool flag = false;
            try
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        public void ShowEntity(double fieldWidth, double fieldHeight, Solvania.Renvevel.DatabaseServices.Entity entity)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Same parameters as the first overload plus an added bool marshalled as one byte.
        /// </summary>
        public void ShowEntity(double fieldWidth, double fieldHeight, Solvania.Renvevel.DatabaseServices.Entity entity, [MarshalAs(UnmanagedType.U1)] bool added)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public void Init()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public void ErasePreview()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public Solvania.Renvevel.Runtime.ErrorStatus CreateModel()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public Solvania.Renvevel.Runtime.ErrorStatus RefreshPreview()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public void ClearAll()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Protected and returning a raw pointer, so only a subclass in an unsafe context could
        /// call it, and the class is sealed.
        /// </summary>
        protected unsafe CPreviewStatic* GetImpObj()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Sealed override of the Windows Forms paint hook; its body throws, and no subclass can
        /// replace it.
        /// </summary>
        protected sealed override void OnPaint(PaintEventArgs e)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
    }
}

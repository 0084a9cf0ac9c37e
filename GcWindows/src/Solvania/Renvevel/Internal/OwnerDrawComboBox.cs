/*
 * Derives a combo box from COwnerDrawComboBoxWrapper. Its constructor, IsInEdit taking a
 * DrawItemState, and the VistaTheme getter all throw a Runtime.Exception with
 * ErrorStatus.NotImplementedYet.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System;

namespace Solvania.Renvevel.Internal
{
    public class OwnerDrawComboBox : COwnerDrawComboBoxWrapper
    {
        public OwnerDrawComboBox()
            : base()
        {
            // flag is never set to true and the try body throws, so the finally always reaches
            // base.Dispose(true) before the exception leaves the constructor.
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

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsInEdit(DrawItemState state)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public bool VistaTheme
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }
    }
}

/*
 * Windows Forms control wrapper for a quick-start link with a help topic. Its constructor,
 * SetHelpTopic, GetImpObj, WndProc and CreateParams all throw NotImplementedYet.
 */
using System.Windows.Forms;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.Internal
{
    public class QuickStartLink : ControlWrapper
    {
        /// <summary>
        /// The try body always throws and success stays false, so the control is disposed before
        /// the exception escapes new QuickStartLink().
        /// </summary>
        public QuickStartLink( )
        {
            bool success = false;
            try
            {
                throw new Exception(ErrorStatus.NotImplementedYet);
            }
            finally
            {
                if (!success)
                {
                    Dispose(true);
                }
            }
        }
        public void SetHelpTopic( string helpTopic ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        protected unsafe global::CAdUiQuickStartLink* GetImpObj( ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        protected override void WndProc( ref Message msg ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        protected override CreateParams CreateParams { get { throw new Exception(ErrorStatus.NotImplementedYet); } }
    }
}

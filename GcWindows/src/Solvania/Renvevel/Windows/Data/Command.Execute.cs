namespace Solvania.Renvevel.Windows.Data
{
    public partial class Command
    {
        /// <summary>
        /// Sends the command to the host's command line; a synchronous command runs before the
        /// call returns, the others are queued behind the current command.
        /// </summary>
        public virtual void Execute(object parameter)
        {
            Module1.gcedPostCommand(m_sCommand, m_bSynchronous);
            System.GC.KeepAlive(this);
        }
    }
}

using Solvania.Windows;

namespace Solvania.Internal.Windows
{
    /// <summary>
    /// An interface that the host can use for presenting verification data embedded
    /// in the taskdialog's content section.
    /// 
    /// This interface is also used to get and set the checked state (on/off) of the
    /// verification data within the taskdialog content section.
    /// </summary>
    [InternalUseOnly]
    public interface ITaskDialogVerificationHandler
    {
        /// <summary>
        /// Retrieves the user-set result for the verification check box.
        /// </summary>
        /// <param name="taskDialogId">The ID of the task dialog box</param>
        /// <returns>the user's verification state is returned to BackstageTaskDialogUI to determine how to process the task dialog result</returns>
        [InternalUseOnly]
        int GetResult(string taskDialogId);

        /// <summary>
        /// Saves the user-set result for the verification check box.
        /// </summary>
        /// <param name="taskDialogId">The ID of the task dialog box</param>
        /// <param name="verification">
        /// True/False Is user verification required or not.  Modeless dialogs can return false if the
        /// taskdialog is not ready to be dismissed yet.
        /// </param>
        /// <param name="taskDialogRet">the task dialog result button</param>
        [InternalUseOnly]
        void SetResult(string taskDialogId, bool verification, int taskDialogRet);

        /// <summary>
        /// Sets the verification check box's initial state.
        /// </summary>
        /// <param name="taskDialogId">The ID of the task dialog box</param>
        /// <param name="verificationHandlerData">The verification check box (m_verificationText)</param>
        /// <param name="taskDialogContent">The entire content area of the task dialog box</param>
        [InternalUseOnly]
        void SetData(string taskDialogId, string verificationHandlerData, string taskDialogContent);
    }
}

namespace Solvania.Internal.Windows
{
        /// <summary>
        /// Identifies unique portions of user interface that may be extended.
        /// Plugin developers can extend created user interface elements with their commands or controls.
        /// </summary>
        internal enum ExtensionItemId
        {
                /// <summary>
                /// Identifies the right portion of Prompt toolbar.
                /// </summary>
                KToolBar = 0,
                /// <summary>
                /// Identifies an optional menu bar.
                /// </summary>
                KMenuBar,
                /// <summary>
                /// Identifies a portion of command line.
                /// </summary>
                KCmdLine,
                /// <summary>
                /// Identifies a portion of the file tab that appears below graphic window.
                /// </summary>
                KFileTab,
                /// <summary>
                /// Identifies a status bar widget.
                /// </summary>
                KStatusBar,
                /// <summary>
                /// Identifies a portion of the layout tab that appears below graphic window.
                /// </summary>
                KLayoutTab,
                /// <summary>
                /// Identifies a scroll bar portion of model window.
                /// </summary>
                KScorllBar
        }
}

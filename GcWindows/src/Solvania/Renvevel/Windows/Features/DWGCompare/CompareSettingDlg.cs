using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.Internal;
using Solvania.Renvevel.Windows.Features.DWGCompare;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using WinCtlInternal = Solvania.Renvevel.Windows;
using System.Windows.Interop;

namespace Solvania.Renvevel.Windows.Features.DWGCompare
{
    /// <summary>
    /// Interaction logic for CompareSettingDlg.xaml
    /// </summary>
    public class CompareSettingDlg : System.Windows.Window, System.Windows.Markup.IComponentConnector
    {
        private CompareSettingDlg()
        {
            throw new global::Solvania.Renvevel.Runtime.Exception(global::Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
        public static CompareSettingDlg getInstance(bool bCreate = false)
        {
            throw new global::Solvania.Renvevel.Runtime.Exception(global::Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        #region public api

        static public void LaunchCompareSettingDlg(double x,double y)
        {
            throw new global::Solvania.Renvevel.Runtime.Exception(global::Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        static public bool CloseCompareSettingDlg()
        {
            throw new global::Solvania.Renvevel.Runtime.Exception(global::Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        static public void MouseLeaveInCanvasControl()
        {
            throw new global::Solvania.Renvevel.Runtime.Exception(global::Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        static public String FirstFilePath
        {
            get
            {
                throw new global::Solvania.Renvevel.Runtime.Exception(global::Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        static public String SecondFilePath
        {
            get
            {
                throw new global::Solvania.Renvevel.Runtime.Exception(global::Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }
        #endregion

        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "8.0.0.0")]
        public void InitializeComponent()
        {
            throw new global::Solvania.Renvevel.Runtime.Exception(global::Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "8.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
        {
            throw new global::Solvania.Renvevel.Runtime.Exception(global::Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
    }
}

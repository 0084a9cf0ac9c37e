/*
 * A FlowDocumentScrollViewer whose find command is overridden to do nothing.
 */
using System.Windows;
using System.Windows.Controls;

namespace Solvania.Renvevel.ViewModel.CommandLine;

public class CustomFlowDocumentScrollViewer : FlowDocumentScrollViewer
{
    protected override void OnFindCommand()
    {
    }
}

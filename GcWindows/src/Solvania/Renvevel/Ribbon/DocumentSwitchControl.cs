/*
 * Internal class whose only member is a public parameterless constructor with an empty body, so
 * creating one holds no state and does no work.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.EditorInput;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Windows;
using Solvania.Renvevel.Windows.Data;
using AcApp = Solvania.Renvevel.ApplicationServices.Core.Application;

namespace Solvania.Renvevel.Ribbon
{
    internal class DocumentSwitchControl
    {
        public DocumentSwitchControl()
        {
        }
    }
}

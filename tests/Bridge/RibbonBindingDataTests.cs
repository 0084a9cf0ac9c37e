/*
 * Marks the hatch colours and the table-cell style as changed, raises Idle twice, and records
 * every PropertyChanged from the shared BindingData objects. The first idle has to announce four
 * hatch colour properties and the cell style, the second idle nothing, and both flags read false
 * afterwards.
 */
using System.Collections.Generic;
using Solvania.Renvevel.Windows.Data;
using Xunit;
using CoreApplication = Solvania.Renvevel.ApplicationServices.Core.Application;

namespace Solvania.Tests.Bridge
{
    // The ribbon's binding data for the hatch and table-cell panels: changes noted during a command
    // reach the ribbon when the host is idle, once.
    [Collection("Host")]
    public class RibbonBindingDataTests
    {
        [Fact]
        public void ChangedColoursAndCellStylesAreAnnouncedOnTheNextIdleOnly()
        {
            var changes = new List<string>();
            HatchDataInfo hatch = BindingData.HatchInfo;
            TableCellEditor cells = BindingData.TableCellEditorBind;
            hatch.PropertyChanged += (sender, e) => changes.Add("hatch " + e.PropertyName);
            cells.PropertyChanged += (sender, e) => changes.Add("cells " + e.PropertyName);

            hatch.ColorsViewChanged = true;
            cells.CellStyleViewChanged = true;
            // The second Idle shows that the first one cleared the flags: if it had not, every
            // name would be recorded twice.
            CoreApplication.RaiseIdle();
            CoreApplication.RaiseIdle();

            Assert.Equal(new[] { "hatch ColorChanged", "hatch GradientColor1Changed", "hatch BackgroundColorChanged", "hatch GradientColor2Changed", "cells CellStyleViewChanged" }, changes.ToArray());
            Assert.False(hatch.ColorsViewChanged);
            Assert.False(cells.CellStyleViewChanged);
        }
    }
}

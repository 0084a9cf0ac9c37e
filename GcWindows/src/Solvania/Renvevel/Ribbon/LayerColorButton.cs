/*
 * Button that edits a layer's colour when clicked with a LayerInfo as CommandParameter. It reads
 * the layer's current colour from the active drawing in a transaction, seeds the colour dialog
 * with it, and writes any new choice to LayerInfo.LayerColor, whose setter then notifies listeners
 * or updates the layer.
 */
using System.Windows;
using System.Windows.Controls;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.Internal;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Windows.Data;
using Solvania.Windows;
using AcApp = Solvania.Renvevel.ApplicationServices.Core.Application;
using Solvania.Renvevel.DatabaseServices;
using System.Windows.Automation.Peers;

namespace Solvania.Renvevel.Ribbon
{
	internal class LayerColorButton : Button
	{
		protected override void OnClick()
		{
			base.OnClick();
            LayerInfo layerInfo = this.CommandParameter as LayerInfo;
            if (layerInfo != null)
            {
                Solvania.Renvevel.ApplicationServices.Document doc = AcApp.DocumentManager.MdiActiveDocument;
                if (doc == null)
                    return;
                // The database colour replaces the cached one, so the dialog opens on the layer's
                // actual colour. An id that does not resolve to a layer ends the click with no
                // dialog.
                Solvania.Renvevel.Colors.Color gColor = layerInfo.LayerColor;
                using (Transaction tr = doc.TransactionManager.StartTransaction())
                {
                    LayerTableRecord layer = tr.GetObject(layerInfo.ObjectId, OpenMode.ForRead) as LayerTableRecord;
                    if (layer == null)
                        return;
                    gColor = layer.Color;
                    tr.Commit();
                }
                Solvania.Renvevel.Colors.Color tempColor = RibbonInterface.Instance.GetLayerColorByColorDialg(gColor);
                // A null result, or one equal to the LayerInfo's current colour, leaves the
                // LayerInfo untouched.
                if (tempColor != null && tempColor != layerInfo.LayerColor)
                {
					layerInfo.LayerColor = tempColor;
                }
            }
        }

        private Solvania.Renvevel.Colors.Color curSelColor { get; set; } = new Solvania.Renvevel.Colors.Color();
    }
}

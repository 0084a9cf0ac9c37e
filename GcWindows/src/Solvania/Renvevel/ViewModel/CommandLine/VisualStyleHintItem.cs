/*
 * Helpers for visual-style names in command-line hints. One checks whether a style is a built-in
 * type by opening it read-only in the working database. One maps a built-in style name to a
 * localized string through a resource key. One reads a style's stored name from its object id.
 * Each database read uses an open-close transaction that is committed once the read is done.
 */
using System;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.GraphicsInterface;
using Solvania.Renvevel.Windows.Data;
using static Solvania.Windows.ComponentManager;

namespace Solvania.Renvevel.ViewModel.CommandLine
{
    class VisualStyleHintItem
    {
        /// <summary>
        /// Returns false for an invalid id, when no working database exists, or when the style's
        /// type is not one of the ten listed below.
        /// </summary>
        internal static bool IsVisualStyleDefault(ObjectId visualStyleId)
        {
            if (!visualStyleId.IsValid) return false;

            Database db = HostApplicationServices.WorkingDatabase;
            if (db == null) return false;

            bool result = false;
            using (Transaction Tx = db.TransactionManager.StartOpenCloseTransaction())
            {
                // The cast requires the id to refer to a DBVisualStyle; any other object type
                // throws InvalidCastException.
                using (DBVisualStyle vs = (DBVisualStyle)Tx.GetObject(visualStyleId, OpenMode.ForRead))
                {
                    switch (vs.Type)
                    {
                        case VisualStyleType.Wireframe2D:
                        case VisualStyleType.Wireframe3D:
                        case VisualStyleType.Hidden:
                        case VisualStyleType.Realistic:
                        case VisualStyleType.Conceptual:
                        case VisualStyleType.ShadesOfGray:
                        case VisualStyleType.Sketchy:
                        case VisualStyleType.XRay:
                        case VisualStyleType.ShadedWithEdges:
                        case VisualStyleType.Shaded:
                            result = true;
                            break;
                        default:
                            break;
                    }
                }
                Tx.Commit();
            }

            return result;
        }

        internal static string VisualStyleName2Local(string sName)
        {
            if (String.IsNullOrEmpty(sName)) return sName;

            string strItem = sName;
            // Spaces are removed and the switch uses the lower-case form. Example: "Shades of
            // Gray" becomes "ShadesofGray", then "shadesofgray", which selects the key
            // "VisualStyle_ShadesOfGray".
            strItem = strItem.Replace(" ", "");
            switch (strItem.ToLowerInvariant())
            {
                case "2dwireframe":
                    strItem = "VisualStyle_2DWireframe";
                    break;
                case "hidden":
                    strItem = "VisualStyle_Hidden";
                    break;
                case "wireframe":
                    strItem = "VisualStyle_Wireframe";
                    break;
                case "realistic":
                    strItem = "VisualStyle_Realistic";
                    break;
                case "conceptual":
                    strItem = "VisualStyle_Conceptual";
                    break;
                case "shaded":
                    strItem = "VisualStyle_Shaded";
                    break;
                case "shadedwithedges":
                    strItem = "VisualStyle_ShadedWithEdges";
                    break;
                case "shadesofgray":
                    strItem = "VisualStyle_ShadesOfGray";
                    break;
                case "sketchy":
                    strItem = "VisualStyle_Sketchy";
                    break;
                case "x-ray":
                    strItem = "VisualStyle_X-Ray";
                    break;
                case "3dhidden":
                    strItem = "VisualStyle_3DHidden";
                    break;
                case "3dwireframe":
                    strItem = "VisualStyle_3DWireframe";
                    break;
                default:
                    break;
            }

            //   查当前语言的翻译
            if (sName != strItem)
            {
                strItem = Resources.ResStrHelper[strItem];
                if (!String.IsNullOrEmpty(strItem))
                {
                    sName = strItem;
                }
            }

            return sName;
        }

        /// <summary>
        /// Returns "" for a null value or one that is not an IDataItem, and returns the shown name
        /// when no working database exists. Otherwise it returns the Name stored on the style
        /// object, which can differ from a localized display name.
        /// </summary>
        internal static string VisualStyleGlobalName(INamedValue NamedValue)
        {
            if (NamedValue == null)
                return "";
            IDataItem item = NamedValue as IDataItem;
            if (item == null)
                return "";

            string sName = NamedValue.Name;

            Database db = HostApplicationServices.WorkingDatabase;
            if (db == null)
                return sName;

            using (Transaction Tx = db.TransactionManager.StartOpenCloseTransaction())
            {
                using (DBVisualStyle vs = (DBVisualStyle)Tx.GetObject(item.ObjectId, OpenMode.ForRead))
                {
                    sName = vs.Name;
                }
                Tx.Commit();
            }

            return sName;
        }
    }
}

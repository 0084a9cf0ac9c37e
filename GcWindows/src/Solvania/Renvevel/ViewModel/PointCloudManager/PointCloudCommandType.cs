/*
 * Actions on point cloud scans; ToggleVisibility is zero, so it is the default.
 */
namespace Solvania.Renvevel.ViewModel.PointCloudManager
{
    public enum PointCloudCommandType
    {
        ToggleVisibility = 0,
        Rename = 1,
        SetHighlight = 2,
        SetItemSelected = 3,
        ZoomToScan = 4,
        Isolate = 5,
    }
}

// Stand-in for the host's point cloud items and the kinds of item and of colour stylization.
namespace Solvania.Renvevel.DatabaseServices
{
    public class PointCloudItem
    {
    }

    public enum PointCloudItemType
    {
        ePointCloudItem,
        eAdsScan,
        eRcs,
        epod,
        eLas,
    }

    public enum PointCloudStylizationType
    {
        kIntensity,
        kElevation,
        kClassification,
    }
}

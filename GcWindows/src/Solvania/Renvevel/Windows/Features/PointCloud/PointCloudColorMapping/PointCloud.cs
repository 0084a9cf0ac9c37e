/*
 * Declares an MObject subclass for a point cloud, holding a static list of the three stylization
 * kinds in the order intensity, elevation, classification and an empty property array. Its
 * CreateInstanceCore returns PointCloud so clones keep their type.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media.Effects;
using Solvania.Renvevel.Windows.Features.PointCloud.PointCloudColorMapping;
using Solvania.Renvevel.DatabaseServices;

namespace Solvania.Renvevel.Windows.Features.PointCloud.PointCloudColorMapping
{
    public class PointCloud : MObject
    {
        protected override Freezable CreateInstanceCore() { return new PointCloud(); }

        /// <summary>
        /// This list is static and mutable, so one list is shared by every PointCloud. A change
        /// made through any of them is seen by all.
        /// </summary>
        public static List<PointCloudStylizationType> Ckind = new List<PointCloudStylizationType>
        {
            PointCloudStylizationType.kIntensity,
            PointCloudStylizationType.kElevation,
            PointCloudStylizationType.kClassification
        };
        public static readonly DependencyProperty[] props = new DependencyProperty[0];
    }
}

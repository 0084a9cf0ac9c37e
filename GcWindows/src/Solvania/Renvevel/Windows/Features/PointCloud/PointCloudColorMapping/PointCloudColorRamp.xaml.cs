/*
 * One color ramp band: a start and end value mapped to a color.
 */
using System.Windows.Media;

namespace Solvania.Renvevel.Windows.Features.PointCloud.PointCloudColorMapping
{
    public struct ColorRange
    {
        public double RangeStart;
        public double RangeEnd;
        public Color RangeColor;
    }
}

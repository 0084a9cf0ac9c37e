// Stand-in for the host's geometry value type: a 4x4 transformation matrix, row-major.
namespace Solvania.Renvevel.Geometry
{
    public struct Matrix3d
    {
        private readonly double[] m_values;

        public Matrix3d(double[] values)
        {
            m_values = (double[])values.Clone();
        }

        public static Matrix3d Identity => new Matrix3d(new double[] { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1 });

        public double this[int row, int column] =>
            m_values == null ? (row == column ? 1.0 : 0.0) : m_values[row * 4 + column];

        public double[] ToArray() => m_values == null ? Identity.ToArray() : (double[])m_values.Clone();
    }
}

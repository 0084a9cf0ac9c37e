// Stand-in for the host's 3D bounding block: it owns a native block of six doubles (minimum x, y, z, then
// maximum x, y, z) that native queries fill in through UnmanagedObject.
using System;
using System.Runtime.InteropServices;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.Geometry
{
    public sealed class BoundBlock3d : DisposableWrapper
    {
        public BoundBlock3d()
            : base(NewBlock(), true)
        {
        }

        public Point3d MinPoint => Corner(0);

        public Point3d MaxPoint => Corner(3);

        private static IntPtr NewBlock()
        {
            IntPtr block = Marshal.AllocHGlobal(6 * sizeof(double));
            Marshal.Copy(new double[6], 0, block, 6);
            return block;
        }

        private Point3d Corner(int first)
        {
            var xyz = new double[3];
            Marshal.Copy(UnmanagedObject + first * sizeof(double), xyz, 0, 3);
            GC.KeepAlive(this);
            return new Point3d(xyz[0], xyz[1], xyz[2]);
        }

        protected override void DeleteUnmanagedObject()
        {
            Marshal.FreeHGlobal(UnmanagedObject);
        }
    }
}

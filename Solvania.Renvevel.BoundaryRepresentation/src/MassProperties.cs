/*
 * Read-only holder for mass properties: volume, mass, centroid, radii of gyration, moments and
 * products of inertia, principal moments and principal axes. Only this assembly can set the
 * internal fields, and the public properties just return them. A default instance has every number
 * at zero and no axes array.
 */
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    [Solvania.Renvevel.Runtime.Wrapper("AcBrMassProps")]
    public struct MassProperties
    {
        
        /// <summary>
        /// Internal, so outside code can read these values but cannot set them.
        /// </summary>
        internal double volume;
        internal double mass;
        internal Solvania.Renvevel.Geometry.Point3d centroid;
        internal Solvania.Renvevel.Geometry.Vector3d radiiGyration;
        internal Solvania.Renvevel.Geometry.Vector3d momInertia;
        internal Solvania.Renvevel.Geometry.Vector3d prodInertia;
        internal Solvania.Renvevel.Geometry.Vector3d prinMoments;
        /// <summary>
        /// Array of principal axes. It is read only through the PrincipalAxes indexer.
        /// </summary>
        internal Solvania.Renvevel.Geometry.Vector3d[] prinAxes;
        public double Volume
        {
            get {
                return this.volume;
            }
        }

        public double Mass
        {
            get {
                return this.mass;
            }
        }

        public Solvania.Renvevel.Geometry.Point3d Centroid
        {
            get {
                return this.centroid;
            }
        }

        public Solvania.Renvevel.Geometry.Vector3d MomentsOfIntertia
        {
            get {
                return this.momInertia;
            }
        }

        public Solvania.Renvevel.Geometry.Vector3d ProductsOfIntertia
        {
            get {
                return this.prodInertia;
            }
        }

        public Solvania.Renvevel.Geometry.Vector3d PrincipalMoments
        {
            get {
                return this.prinMoments;
            }
        }

        public Solvania.Renvevel.Geometry.Vector3d RadiiOfGyration
        {
            get {
                return this.radiiGyration;
            }
        }

        /// <summary>
        /// IndexerName makes the indexer appear as PrincipalAxes to languages without indexers. The
        /// index goes straight to the array, so an index outside its bounds throws
        /// IndexOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("PrincipalAxes")]
        public Solvania.Renvevel.Geometry.Vector3d this[int index]
        {
            get {
                return prinAxes[index];
            }
        }
    }
}

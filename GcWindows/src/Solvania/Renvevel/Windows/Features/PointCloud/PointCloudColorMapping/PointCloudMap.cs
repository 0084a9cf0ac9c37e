/*
 * Declares the data object behind point-cloud color mapping, an MObject subclass. Static Load,
 * which takes a nullable native handle, and Save move a whole map in and out, and LoadSample
 * supplies a sample map. On an instance, HasSchemeName checks for a name and AddScheme stores a
 * scheme object under a name and tag. A static Selected list of classification Spec entries is
 * shared by every map.
 */
using System;
using System.Linq.Expressions;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Dynamic;
using System.Windows;
using Camera = System.Windows.Media.Media3D.Camera;
using PerspectiveCamera = System.Windows.Media.Media3D.PerspectiveCamera;
using Quaternion = System.Windows.Media.Media3D.Quaternion;
using Vector3D = System.Windows.Media.Media3D.Vector3D;




namespace Solvania.Renvevel.Windows.Features.PointCloud.PointCloudColorMapping
{
    public class PointCloudMap : MObject
    {
        /// <summary>
        /// Static and mutable, so every PointCloudMap and every dialog that reads it sees one
        /// shared selection.
        /// </summary>
        public static IList<ClassificationRamp.Spec> Selected = new List<ClassificationRamp.Spec>();
        public static readonly DependencyProperty[] props = new DependencyProperty[0];
     
        protected override Freezable CreateInstanceCore()
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public PointCloudMap()
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// The parameter is nullable, so null is a distinct allowed input rather than an error.
        /// </summary>
        public static PointCloudMap Load(IntPtr? p)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public static void Save(PointCloudMap data)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public bool HasSchemeName(string name)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }
        
        /// <summary>
        /// Takes any DependencyObject as the scheme together with a name and a tag. Pairing it with
        /// HasSchemeName lets a caller check for a name before adding under it.
        /// </summary>
        public void AddScheme(DependencyObject curColorScheme, string name, string tag)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public static PointCloudMap LoadSample()
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

       
    }
}

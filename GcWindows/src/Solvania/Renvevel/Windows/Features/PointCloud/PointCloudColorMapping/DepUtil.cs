/*
 * Provides extension methods on any DependencyObject that read and write properties by their
 * string name and duplicate the object. MObject's getProp and setProp forward to these.
 */
using System;
using System.Windows;
using Solvania.Renvevel.Windows.Features.PointCloud;
using Solvania.Renvevel.Windows.Features.PointCloud.PointCloudColorMapping;

namespace Solvania.Renvevel.Windows.Features.PointCloud.PointCloudColorMapping
{
	public static class DepUtil
	{
        /// <summary>
        /// MObject calls this with T as object, so typed reads happen only when a caller names a
        /// more specific T.
        /// </summary>
        public static T getProp<T>(this DependencyObject d, string name)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }
        public static void setProp(this DependencyObject d, string name, object o)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }
        public static DependencyObject duplicate(this DependencyObject d)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

    }
}

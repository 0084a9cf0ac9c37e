/*
 * Serves as the base for the color-mapping data objects. It is a Freezable that also implements
 * IDynamicMetaObjectProvider, so C# dynamic member access on an instance is resolved through
 * GetMetaObject. It offers name-based getProp and setProp that forward to DepUtil.
 */
using System.Dynamic;
using System.Linq.Expressions;
using System.Windows;

namespace Solvania.Renvevel.Windows.Features.PointCloud.PointCloudColorMapping
{
	public class MObject : Freezable, IDynamicMetaObjectProvider
	{
        public object getProp(string name)
        {
            return DepUtil.getProp<object>(this, name);
        }
        /// <summary>
        /// Returns the value it was given rather than reading it back, so the call can be used
        /// inside an expression.
        /// </summary>
        public object setProp(string name, object v)
        {
            DepUtil.setProp(this, name, v);
            return v;
        }

        public DynamicMetaObject GetMetaObject(System.Linq.Expressions.Expression parameter)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }
        /// <summary>
        /// Freezable cloning calls this, so a subclass must override it to return its own type, as
        /// ClassificationRamp, PointCloud, Ramp and PointCloudMap do. Otherwise its clones come
        /// back as plain MObject.
        /// </summary>
        protected override Freezable CreateInstanceCore() { return new MObject(); }

   
    }
}

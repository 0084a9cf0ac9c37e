using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Solvania.Renvevel.Windows.Data
{
	public partial class CommonProperty
	{
		/// <summary>
		/// Makes the property of the given name shared by all the objects; null when an object
		/// lacks it or there is no object.
		/// </summary>
		internal static unsafe CommonProperty Create(CommonProperties commonprops, IEnumerable<ICustomTypeDescriptor> objects, Dictionary<string, IntPtr> properties, string propertyName)
		{
			var pairs = new List<KeyValuePair<object, PropertyDescriptor>>();
			foreach (ICustomTypeDescriptor item in objects)
			{
				PropertyDescriptor prop = item.GetProperties().Find(propertyName, true);
				if (prop == null)
					return null;
				pairs.Add(new KeyValuePair<object, PropertyDescriptor>(item, prop));
			}
			if (pairs.Count == 0)
				return null;
			return new CommonProperty(commonprops, pairs, propertyName, null);
		}

		/// <summary>
		/// Writes the value to every object, then drops the cached value and tells the owner.
		/// </summary>
		public override void SetValue(object component, object value)
		{
			if (m_pairs != null)
			{
				foreach (var item in m_pairs)
					item.Value.SetValue(item.Key, value);
			}
			else
			{
				SetPropertyValue(value);
			}
			m_Commonprops.OnPropertyChanged(this);
		}

		/// <summary>
		/// The value of the native property this common property stands for.
		/// </summary>
		private unsafe object GetPropertyValue()
		{
			return mpProp == null ? null : Module1.GetMemberValue(mpProp, null);
		}

		private unsafe void SetPropertyValue(object value)
		{
			if (mpProp != null)
				Module1.SetMemberValue(mpProp, null, value);
		}
	}
}

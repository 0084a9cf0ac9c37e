/*
 * The bindings given for an object's properties, by public property name. A name with no entry
 * gives null, which the binding helpers of HcBindings take as "not bound". Callers fill it with a
 * collection initializer: { { propertyName, binding }, ... }.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Data;

namespace Solvania.JalveTors.Ribbon
{
    public class HcBindingDatas : IEnumerable<KeyValuePair<string, BindingBase>>
    {
        private readonly Dictionary<string, BindingBase> _datas = new Dictionary<string, BindingBase>();

        public BindingBase this[string propertyName]
        {
            get
            {
                BindingBase binding;
                return _datas.TryGetValue(propertyName, out binding) ? binding : null;
            }
            set
            {
                if (value == null)
                {
                    _datas.Remove(propertyName);
                }
                else
                {
                    _datas[propertyName] = value;
                }
            }
        }

        public void Add(string propertyName, BindingBase binding)
        {
            this[propertyName] = binding;
        }

        public IEnumerator<KeyValuePair<string, BindingBase>> GetEnumerator()
        {
            return _datas.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>Replaces the entries with those of source (the bindings themselves are shared).</summary>
        public void CopyFrom(HcBindingDatas source)
        {
            _datas.Clear();
            foreach (KeyValuePair<string, BindingBase> pair in source._datas)
            {
                _datas[pair.Key] = pair.Value;
            }
        }
    }
}

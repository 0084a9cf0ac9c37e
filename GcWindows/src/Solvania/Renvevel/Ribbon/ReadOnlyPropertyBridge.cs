/*
 * Bridges a bound value into a plain property with change notification and routes writes back
 * through a type descriptor. SourceValue is normally bound, and each change to it raises
 * PropertyChanged for Value, whose getter returns SourceValue. Assigning Value leaves SourceValue
 * alone and sets the property named PropertyName on Source, so Value shows the new content only
 * after the SourceValue binding refreshes.
 */
using System.ComponentModel;
using System.Windows;

namespace Solvania.Renvevel.Ribbon
{
	public class ReadOnlyPropertyBridge : DependencyObject, INotifyPropertyChanged
	{
		/// Using a DependencyProperty as the backing store for Source.  This enables animation, styling, binding, etc...
		public static readonly DependencyProperty SourceProperty = DependencyProperty.Register("Source", typeof(object), typeof(ReadOnlyPropertyBridge), new PropertyMetadata(null));

		public static readonly DependencyProperty SourceValueProperty = DependencyProperty.Register("SourceValue", typeof(object), typeof(ReadOnlyPropertyBridge), new PropertyMetadata(null, SourceValuePropertyChangedCallback));

		public object Source
		{
			get { return (object)GetValue(SourceProperty); }
			set { SetValue(SourceProperty, value); }
		}

		private string _propertyName;
		/// <summary>
		/// Plain field-backed property with no notification; it is matched case-sensitively when
		/// Value is written.
		/// </summary>
		public string PropertyName
		{
			get { return _propertyName; }
			set { _propertyName = value; }
		}

		public object SourceValue
		{
			get { return (object)GetValue(SourceValueProperty); }
			set { SetValue(SourceValueProperty, value); }
		}

		/// The Value is a CLS property whose value is determined by the
		/// SourceValue dependency property (which is why it is bindable).
		public object Value
		{
			get
			{
				return SourceValue;
			}
			set
			{
				ICustomTypeDescriptor itd = Source as ICustomTypeDescriptor;
				if (itd != null)
				{
					PropertyDescriptorCollection properties = itd.GetProperties();
					if (properties != null)
					{
						PropertyDescriptor pd = properties.Find(PropertyName, false);
						// Writes are dropped without notice when Source is not an
						// ICustomTypeDescriptor, has no property of that name, or the property is
						// read-only.
						if (pd == null || pd.IsReadOnly) { return; }

						pd.SetValue(Source, value);
					}
				}
			}
		}

		/// The SourceValue property has been changed, so we
		/// raise the PropertyChanged event for Value.
		private static void SourceValuePropertyChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			ReadOnlyPropertyBridge bridge = sender as ReadOnlyPropertyBridge;
			if (bridge != null && bridge.PropertyChanged != null)
				bridge.PropertyChanged(bridge, new PropertyChangedEventArgs("Value"));
		}

		public event PropertyChangedEventHandler PropertyChanged;
	}
}

/*
 * Observable model of one layer's state: name, colour, on/off, freeze, viewport freeze and lock.
 * Each notifying setter ignores unchanged values and then calls OnPropertyChanged. That method
 * raises PropertyChanged, or, when ChangeState is set, passes the object and property name to
 * Util.UpdateLayerStatus instead. Value, IsDepend and LayerTextBkColor are stored with no
 * notification.
 */
using System.Runtime.Serialization.Formatters;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.Internal;
using System.ComponentModel;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;
using AcApp = Solvania.Renvevel.ApplicationServices.Core.Application;

namespace Solvania.Renvevel.Ribbon
{
	internal class LayerInfo : INotifyPropertyChanged
	{
		/// <summary>
		/// The copy gets the state flags, the colour and the name. ObjectId, Value, IsDepend, the
		/// override fields and ChangeState keep their defaults. ChangeState is false on the new
		/// object, so the initialiser's setters never reach the layer update.
		/// </summary>
		public LayerInfo Clone()
		{
			LayerInfo layerInfo = new LayerInfo()
			{
				IsFrozen = this.IsFrozen,
				IsOff = this.IsOff,
				IsLocked = this.IsLocked,
				LayerColor = this.LayerColor,
				LayerName = this.LayerName,
				IsFrozenInCurrentViewport = this.IsFrozenInCurrentViewport,
			};
			return layerInfo;
		}

		public bool ChangeState { get; set; } = false;

		public bool IsOff
		{
			get { return _isOff; }
			set
			{
				if (_isOff != value)
				{
					_isOff = value;
					OnPropertyChanged("IsOff");
				}
			}
		}

		public object Value
		{
			get { return _value; }
			set
			{
				if (_value != value)
				{
					_value = value;
				}
			}
		}

		public bool IsLocked
		{
			get { return _isLocked; }
			set
			{
				if (_isLocked != value)
				{
					_isLocked = value;
					OnPropertyChanged("IsLocked");
				}
			}
		}

		public bool IsFrozen
		{
			get { return _isFrozen; }
			set
			{
				if (_isFrozen != value)
				{
					// Handlers see the new value; a rejected layer update
					// puts the old one back.
					_isFrozen = value;
					if (!OnPropertyChanged("IsFrozen"))
					{
						_isFrozen = !value;
					}
				}
			}
		}

		public bool IsFrozenInCurrentViewport
		{
			get { return _isCurVPFreeze; }
			set
			{
				if (_isCurVPFreeze != value)
				{
					_isCurVPFreeze = value;
					OnPropertyChanged("IsFrozenInCurrentViewport");
				}
			}
		}

		public bool IsDepend
		{
			get { return _isDepend; }
			set
			{
				if (_isDepend != value)
				{
					_isDepend = value;
				}
			}
		}

		public ObjectId ObjectId
		{
			get { return _objectId; }
			set
			{
				if (_objectId != value)
				{
					_objectId = value;
					OnPropertyChanged("ObjectId");
				}
			}
		}

		public Solvania.Renvevel.Colors.Color LayerColor
		{
			get { return _layerColor; }
			set
			{
				if (_layerColor != value)
				{
					_layerColor = value;
					OnPropertyChanged("LayerColor");
				}
			}
		}

		public Solvania.Renvevel.Colors.Color LayerTextBkColor
		{
			get
			{
				if (_layerTextBkColor != null)
				{
					return _layerTextBkColor;
				}
				return null;
			}
			set
			{
				if (_layerTextBkColor != value)
				{
					_layerTextBkColor = value;
				}
			}
		}

		public string LayerName
		{
			get { return _layerName; }
			set
			{
				if (_layerName != value)
				{
					_layerName = value;
					OnPropertyChanged("LayerName");
				}
			}
		}

		public override string ToString()
		{
			return _layerName;
		}

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Notifies the listeners of a property change.
		/// </summary>
		private bool OnPropertyChanged(string propertyName)
		{
			bool result = true;
			if (ChangeState)
			{
				result = this.ModifyLayerState(this, propertyName);
			}
			else
			{
				if (this.PropertyChanged != null)
					this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
			return result;
		}

		/// <summary>
		/// A null info returns false without touching the layer; otherwise the property name tells
		/// Util.UpdateLayerStatus which state changed.
		/// </summary>
		public bool ModifyLayerState(LayerInfo info, string IndexName)
		{
			if (info == null)
			{
				return false;
			}
			return Util.UpdateLayerStatus(info, IndexName);
		}

		private ObjectId _objectId = ObjectId.Null;
		private Color _layerColor = new Color();
		/// <summary>
		/// A new LayerInfo starts as layer "0" with a null ObjectId and every state flag off.
		/// </summary>
		private string _layerName = "0";
		public bool IsColorOverridden = false;
		public bool IsLinetypeOverridden = false;
		public bool IsLineWeightOverridden = false;
		private bool _isOff = false;
		private bool _isFrozen = false;
		private bool _isLocked = false;
		private bool _isCurVPFreeze = false;
		private object _value = null;
		private Solvania.Renvevel.Colors.Color _layerTextBkColor;
		private bool _isDepend = false;
    }
}

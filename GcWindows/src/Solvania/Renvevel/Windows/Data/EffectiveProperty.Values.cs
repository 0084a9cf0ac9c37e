using System;

namespace Solvania.Renvevel.Windows.Data;

public partial class EffectiveProperty
{
	private EffectiveProperty(EffectiveProperties component, string name, Type type)
		: base(name, null)
	{
		msId = name;
		mType = type;
		mComponent = component;
	}

	/// <summary>
	/// The effective property of the given name, as the host reports it (its name and value type);
	/// null when the host has none by that name.
	/// </summary>
	internal static EffectiveProperty Create(EffectiveProperties component, string name)
	{
		string id = Module1.FindEffectiveProperty(name, out Type type);
		if (id == null)
		{
			return null;
		}
		return new EffectiveProperty(component, id, type);
	}

	public override object GetValue(object component)
	{
		object value = Module1.GetEffectivePropertyValue(msId);
		GC.KeepAlive(this);
		return value;
	}

	public override void SetValue(object component, object value)
	{
		Module1.SetEffectivePropertyValue(msId, value);
		OnValueChanged(component, EventArgs.Empty);
		GC.KeepAlive(this);
	}
}

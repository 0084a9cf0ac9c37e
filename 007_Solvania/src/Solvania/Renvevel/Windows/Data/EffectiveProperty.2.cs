using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.Windows.Data;

public partial class EffectiveProperty
{
	/// <summary>
	/// The effective property of the given name; null when the host has none by that name.
	/// </summary>
	internal static unsafe EffectiveProperty Create(EffectiveProperties component, string name)
	{
		if (Module1.FindEffectiveProperty(name) == null)
		{
			return null;
		}
		return new EffectiveProperty();
	}

	public override object GetValue(object component)
	{
		throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
	}

	public override void SetValue(object component, object value)
	{
		throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
	}
}

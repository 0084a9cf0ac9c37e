/*
 * Empty implementation of IExtensionApplication. Its constructor, Initialize and Terminate all do
 * nothing.
 */
using Solvania.Renvevel.Runtime;

public class ExtensionApplication_App : Solvania.Renvevel.Runtime.IExtensionApplication
{
	public ExtensionApplication_App()
	{
	}

	public virtual void Initialize()
	{
	}

	public virtual void Terminate()
	{
	}
}

// Stand-in for the host's runtime attributes: wrapper naming and command registration.
using System;

namespace Solvania.Renvevel.Runtime
{
    /// <summary>Names the native class a managed class wraps.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Interface | AttributeTargets.Delegate, Inherited = false)]
    public sealed class WrapperAttribute : Attribute
    {
        public WrapperAttribute(string wrappedClass)
        {
            WrappedClass = wrappedClass;
        }

        public string WrappedClass { get; }
    }

    /// <summary>Marks a method the host registers as a command under the given name.</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class CommandMethodAttribute : Attribute
    {
        public CommandMethodAttribute(string globalName)
        {
            GlobalName = globalName;
        }

        public string GlobalName { get; }
    }

    /// <summary>An application the host initialises when it loads the assembly, and terminates on exit.</summary>
    public interface IExtensionApplication
    {
        void Initialize();
        void Terminate();
    }
}

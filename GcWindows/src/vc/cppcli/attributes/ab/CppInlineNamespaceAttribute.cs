/*
 * Assembly-level marker attribute that may be applied several times; its constructor takes a
 * namespace name but stores nothing.
 */
using System;

namespace vc.cppcli.attributes.ab
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : Attribute
    {
        public CppInlineNamespaceAttribute(string NamespaceName) { }
    }
}

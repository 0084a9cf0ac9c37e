/*
 * Attribute for a tool class carrying a name and an image string. It may appear once per class and
 * is not inherited. The constructor and both getters throw NotImplementedYet.
 */
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Colors;
using System;

namespace Solvania.Renvevel.Windows.ToolPalette
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class ToolAttribute : Attribute
    {
        /// <summary>
        /// Both arguments must be compile-time constant strings, since they are attribute
        /// arguments.
        /// </summary>
        public ToolAttribute(string toolName, string toolImage)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public string ToolImage
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }

        public string ToolName
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }
    }
}

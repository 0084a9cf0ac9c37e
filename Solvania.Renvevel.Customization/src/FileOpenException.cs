/*
 * An IOException carrying a message and the exception that caused it.
 */
using System;
using System.IO;

namespace Solvania.Renvevel.Customization
{
    public class FileOpenException : IOException
    {
        public
        FileOpenException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}

/*
 * Same shape as the open failure: an IOException with a message and its inner cause.
 */
using System;
using System.IO;

namespace Solvania.Renvevel.Customization
{
    public class FileSaveException : IOException
    {
        public
        FileSaveException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}

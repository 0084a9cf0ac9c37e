/*
 * An ApplicationException that may name a conflicting alias; IsAliasConflict is true whenever a
 * name was passed, even an empty string, since only null counts as none.
 */
using System;

namespace Solvania.Renvevel.Customization
{
    public class DuplicateContainerException : ApplicationException
    {
        public DuplicateContainerException()
            : base()
        {
        }

        public DuplicateContainerException(string conflictingAliasName)
            : this()
        {
            ConflictingAliasName = conflictingAliasName;
        }

        public bool IsAliasConflict => ConflictingAliasName != null;

        public string ConflictingAliasName { get; }
    }
}

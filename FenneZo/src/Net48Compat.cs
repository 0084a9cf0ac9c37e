/*
 * net48 compatibility: APIs of newer frameworks that this assembly calls, as extension members,
 * so the calls stay as written.
 */
namespace Solvania
{
    internal static class Net48Compat
    {
        extension(IntPtr)
        {
            /// <summary>Compares a handle or message parameter with a number, as newer frameworks do.</summary>
            public static bool operator ==(IntPtr left, int right)
            {
                return left.ToInt64() == right;
            }

            public static bool operator !=(IntPtr left, int right)
            {
                return left.ToInt64() != right;
            }
        }

        extension(ArgumentNullException)
        {
            /// <summary>Throws an ArgumentNullException when argument is null.</summary>
            public static void ThrowIfNull(object argument, string paramName = null)
            {
                if (argument == null)
                {
                    throw new ArgumentNullException(paramName);
                }
            }
        }
    }
}

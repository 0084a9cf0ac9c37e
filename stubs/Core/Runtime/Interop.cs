// Stand-in for the host's interop helpers: turns a native status code into an exception.
namespace Solvania.Renvevel.Runtime
{
    public static class Interop
    {
        /// <summary>Throws unless the native result code is 0, the stand-in's normal result.</summary>
        public static void CheckAds(int result)
        {
            if (result != 0)
                throw new Exception(ErrorStatus.InvalidInput, "native call returned " + result);
        }
    }
}

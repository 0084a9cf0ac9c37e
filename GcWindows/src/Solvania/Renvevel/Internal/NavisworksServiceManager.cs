/*
 * Exposes a static INavisworksService Host property whose getter and setter, like the public
 * constructor, throw a Runtime.Exception with ErrorStatus.NotImplementedYet, so no value is stored
 * and every read or write fails.
 */
namespace Solvania.Renvevel.Internal
{
    public class NavisworksServiceManager
    {
        public NavisworksServiceManager()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public static INavisworksService Host
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
            set
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }
    }
}

/*
 * Wraps a native GcProductInfo, passed by reference to the constructor, behind string properties
 * for name, version, info, highlights file and product root key, plus an update value typed as
 * System.ValueType. Every member, the constructor included, throws an Exception carrying
 * ErrorStatus.NotImplementedYet, so no instance can be created and no property can be read or
 * written.
 */
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.Internal
{
    public class ProductInfo
    {
        public ProductInfo( ref global::GcProductInfo product ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public string highlightsFile { set { throw new Exception(ErrorStatus.NotImplementedYet); } get { throw new Exception(ErrorStatus.NotImplementedYet); } }
        public string productRootKey { set { throw new Exception(ErrorStatus.NotImplementedYet); } get { throw new Exception(ErrorStatus.NotImplementedYet); } }
        public string info { set { throw new Exception(ErrorStatus.NotImplementedYet); } get { throw new Exception(ErrorStatus.NotImplementedYet); } }
        public System.ValueType update { set { throw new Exception(ErrorStatus.NotImplementedYet); } get { throw new Exception(ErrorStatus.NotImplementedYet); } }
        public string version { set { throw new Exception(ErrorStatus.NotImplementedYet); } get { throw new Exception(ErrorStatus.NotImplementedYet); } }
        public string name { set { throw new Exception(ErrorStatus.NotImplementedYet); } get { throw new Exception(ErrorStatus.NotImplementedYet); } }
    }
}

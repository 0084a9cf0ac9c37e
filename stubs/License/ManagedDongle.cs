// Stand-in for the licensing library's USB dongle records.
namespace CppBridge
{
    public class ManagedDongleInfo
    {
        public string szId;
    }

    public class ManagedDongleProduct
    {
        public string product;
        public string edition;
        public string language;
        public int startVersion;
        public int endVersion;
    }

    public class ManagedDongleLicense
    {
        public string licenseserial;
        /// <summary>
        /// Each licence starts with an empty product list rather than null.
        /// </summary>
        public ManagedArray<ManagedDongleProduct> products = new ManagedArray<ManagedDongleProduct>();
    }

    public class ManagedDongleLicenseArray : ManagedArray<ManagedDongleLicense>
    {
    }
}

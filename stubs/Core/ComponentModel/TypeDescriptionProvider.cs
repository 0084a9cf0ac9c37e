// Stand-in for the host's type description provider of wrapper classes; it describes the type as
// the framework's default provider does.
namespace Solvania.Renvevel.ComponentModel
{
    public class TypeDescriptionProvider<T> : System.ComponentModel.TypeDescriptionProvider
    {
        public TypeDescriptionProvider()
            : base(System.ComponentModel.TypeDescriptor.GetProvider(typeof(object)))
        {
        }
    }
}

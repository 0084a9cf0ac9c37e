/*
 * The other half of ComWebSearchSource: whether the searches cover all languages.
 */
namespace Solvania.Private.InfoCenter
{
    public partial class ComWebSearchSource
    {
        private readonly bool _searchAllLanguages;
    }
}

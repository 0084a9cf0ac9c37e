/*
 * The info-center's texts.
 */
namespace Solvania.Private.InfoCenter.Resources
{
    internal static class SR
    {
        /// <summary>Title of a result group; {0} is the search location.</summary>
        public static string ResultTitle_Communication_SearchMsg
        {
            get { return "Results from {0}"; }
        }
    }
}

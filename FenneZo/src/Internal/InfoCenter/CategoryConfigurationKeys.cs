/*
 * The value names of an info-center configuration entry in the user settings store.
 */
namespace Solvania.Internal.InfoCenter
{
    internal static class CategoryConfigurationKeys
    {
        public const string Name = "Name";
        public const string Group = "Group";
        public const string Url = "Url";
        public const string Description = "Description";
        public const string Time = "Time";
        public const string DisplayIndex = "DisplayIndex";
        public const string IsChecked = "IsChecked";
    }
}

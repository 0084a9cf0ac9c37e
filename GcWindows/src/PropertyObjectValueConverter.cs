/// <summary>
/// Declares a class with no fields, methods or other members.
/// </summary>
class PropertyObjectValueConverter
{
}

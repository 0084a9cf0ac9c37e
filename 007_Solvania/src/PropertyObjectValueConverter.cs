class PropertyObjectValueConverter
{
}

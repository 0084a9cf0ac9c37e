/*
 * The other half of RenderOutputSize: the text an entry shows is its display name, or its size
 * ("width x height x dpi DPI") when it has none.
 */
namespace Solvania.Renvevel.Windows.Features.Render
{
    public partial class RenderOutputSize
    {
        private void RefreshDisplayValue()
        {
            Description = string.IsNullOrEmpty(DisplayName) ? ToString() : DisplayName;
        }
    }
}

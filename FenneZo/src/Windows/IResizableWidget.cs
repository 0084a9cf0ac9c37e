/*
 * Items whose input box width the panel may change when it resizes (text box, spinner).
 */
namespace Solvania.Windows
{
    [InternalUseOnly]
    public interface IResizableWidget
    {
        double ResizableBoxWidth { get; set; }
    }
}

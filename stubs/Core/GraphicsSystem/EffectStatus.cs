// Stand-in for the graphics system's status of one display effect, the base of the tuner dialog's rows.
namespace Solvania.Renvevel.GraphicsSystem
{
    public class EffectStatus
    {
    }
}

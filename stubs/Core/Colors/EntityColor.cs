// Stand-in for the host's packed entity colour: a colour's method and value in one integer.
namespace Solvania.Renvevel.Colors
{
    public struct EntityColor
    {
        public EntityColor(int trueColor)
        {
            TrueColor = trueColor;
        }

        public int TrueColor { get; }
    }
}

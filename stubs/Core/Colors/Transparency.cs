// Stand-in for the host's transparency: by layer, by block, or an alpha value (0 clear to 255 opaque).
namespace Solvania.Renvevel.Colors
{
    public enum TransparencyMethod
    {
        ByLayer = 0,
        ByBlock = 1,
        ByAlpha = 2,
        ErrorValue = 3,
    }

    public struct Transparency
    {
        public Transparency(TransparencyMethod transparencyMethod)
        {
            TransparencyMethod = transparencyMethod;
            Alpha = 255;
        }

        public Transparency(byte alpha)
        {
            TransparencyMethod = TransparencyMethod.ByAlpha;
            Alpha = alpha;
        }

        public TransparencyMethod TransparencyMethod { get; }
        public byte Alpha { get; }

        public bool IsByLayer => TransparencyMethod == TransparencyMethod.ByLayer;
        public bool IsByBlock => TransparencyMethod == TransparencyMethod.ByBlock;
        public bool IsByAlpha => TransparencyMethod == TransparencyMethod.ByAlpha;
        public bool IsInvalid => TransparencyMethod == TransparencyMethod.ErrorValue;
    }
}

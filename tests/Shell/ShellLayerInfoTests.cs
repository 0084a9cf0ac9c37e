/*
 * Checks that LayerInfo has already stored the new frozen state when it raises PropertyChanged, so
 * a handler reading IsFrozen sees true.
 */
using Solvania.Renvevel.Ribbon;
using Xunit;

namespace Solvania.Tests
{
    public class ShellLayerInfoTests
    {
        [Fact]
        public void AHandlerOfAFreezeChangeReadsTheNewState()
        {
            var layer = new LayerInfo();
            bool? seen = null;
            layer.PropertyChanged += (sender, e) => seen = layer.IsFrozen;

            layer.IsFrozen = true;
            Assert.True(seen);
            Assert.True(layer.IsFrozen);
        }
    }
}

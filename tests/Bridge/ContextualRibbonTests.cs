using System.ComponentModel;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.Windows.Data;
using Xunit;
using App = Solvania.Renvevel.ApplicationServices.Application;

namespace Solvania.Tests.Bridge
{
    // What the contextual ribbon binds by name: the drawing's effective properties and the in-place
    // text editor's state, read and written through the host (stand-in).
    [Collection("Host")]
    public class ContextualRibbonTests
    {
        [Fact]
        public void EffectiveTransparencyIsReadAndWrittenThroughTheHost()
        {
            EffectiveProperties properties = App.UIBindings.EffectivePropertySource.EffectiveProperties;
            PropertyDescriptor transparency = ((ICustomTypeDescriptor)properties).GetProperties().Find("Transparency", false);

            Assert.Same(transparency, properties["Transparency"]);
            Assert.Equal(typeof(TransparencyItem), transparency.PropertyType);
            Assert.True(((TransparencyItem)transparency.GetValue(properties)).Transparency.IsByLayer);
            transparency.SetValue(properties, new TransparencyItem(new Transparency(100)));
            Assert.Equal((byte)100, ((TransparencyItem)Module1.GetEffectivePropertyValue("Transparency")).Transparency.Alpha);
            Assert.Null(((ICustomTypeDescriptor)properties).GetProperties().Find("Radius", false));
        }

        [Fact]
        public void TextEditorStateGoesThroughTheEditorsCharacterStateAndTheHost()
        {
            InplaceTextEditor editor = App.UIBindings.InplaceTextEditor;

            editor.Bold = true;
            editor.ParagraphAlignment = IPEParagraphAlignmentType.AlignmentCenter;
            Assert.True(editor.Bold);
            unsafe
            {
                Assert.Equal(true, Module1.GetIPECharValue(Module1.GetIPECharState(), Solvania.Renvevel.Internal.IPECharFlags.BoldFlag));
            }
            Assert.Equal(IPEParagraphAlignmentType.AlignmentCenter, editor.ParagraphAlignment);
            editor.Bold = false;
            Assert.False(editor.Bold);
        }
    }
}

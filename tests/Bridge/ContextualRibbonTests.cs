/*
 * Reads and writes what the contextual ribbon binds through the host's UI bindings and Module1,
 * checking that writes reach the host's own store and that changes are announced to listeners. The
 * text-editor tests share App.UIBindings.InplaceTextEditor, and the idle test shows that changes
 * made on the host side reach bound controls through the CAD's idle call.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.Windows.Data;
using Xunit;
using App = Solvania.Renvevel.ApplicationServices.Application;

namespace Solvania.Tests.Bridge
{
    // What the contextual ribbon binds by name: the drawing's effective properties and the in-place
    // text editor's state, read and written through the host (stand-in), and told of changes.
    [Collection("Host")]
    public class ContextualRibbonTests
    {
        [Fact]
        public void EffectiveTransparencyIsReadAndWrittenThroughTheHost()
        {
            EffectiveProperties properties = App.UIBindings.EffectivePropertySource.EffectiveProperties;
            // The property is found by name through the type descriptor, and the indexer returns
            // that same descriptor.
            PropertyDescriptor transparency = ((ICustomTypeDescriptor)properties).GetProperties().Find("Transparency", false);

            Assert.Same(transparency, properties["Transparency"]);
            Assert.Equal(typeof(TransparencyItem), transparency.PropertyType);
            Assert.True(((TransparencyItem)transparency.GetValue(properties)).Transparency.IsByLayer);
            var changed = new List<string>();
            properties.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);
            // Setting through the descriptor stores the value in the host, where Module1 reads
            // alpha 100 back, and raises PropertyChanged once, for Transparency; a name the
            // properties lack gives null.
            transparency.SetValue(properties, new TransparencyItem(new Transparency(100)));
            Assert.Equal((byte)100, ((TransparencyItem)Module1.GetEffectivePropertyValue("Transparency")).Transparency.Alpha);
            Assert.Equal(new[] { "Transparency" }, changed);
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
                // The bold flag is checked in the host's character state, not only on the editor.
                Assert.Equal(true, Module1.GetIPECharValue(Module1.GetIPECharState(), Solvania.Renvevel.Internal.IPECharFlags.BoldFlag));
            }
            Assert.Equal(IPEParagraphAlignmentType.AlignmentCenter, editor.ParagraphAlignment);
            editor.Bold = false;
            Assert.False(editor.Bold);
        }

        [Fact]
        public unsafe void TheCadsIdleTellsTheBoundControlsOfTheHostsChanges()
        {
            InplaceTextEditor editor = App.UIBindings.InplaceTextEditor;
            var changed = new List<string>();
            editor.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);
            App.UIBindings.Views2DCommands.ViewCancel.PropertyChanged += (sender, e) => changed.Add("ViewCancel." + e.PropertyName);

            // The value is changed on the host side, and the listeners hear of it, and of the
            // view-cancel command's enablement, after OnSystemIdle runs.
            Module1.SetTextEditorValue("NumberingType", IPENumberingType.NumberingBullet);
            Module1.OnSystemIdle(null);

            Assert.Contains("NumberingType", changed);
            Assert.Contains("ViewCancel.IsEnable", changed);
            Assert.Equal(IPENumberingType.NumberingBullet, editor.NumberingType);
        }
    }
}

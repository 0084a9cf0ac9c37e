/*
 * Checks the values the ribbon binds to, using plain objects and the host's system variables.
 * Select wraps each object in a NewDataItem and passes the list to CommonProperties, whose indexer
 * gives one accessor per shared property. The tests read and write through those accessors and
 * their TrueValues, then inspect the wrapped objects or the host variable to see where each write
 * landed. HPCOLOR and the colour list live in shared host state, so the Host collection keeps
 * these tests from running alongside the other Host tests.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Solvania.Renvevel.Windows.Data;
using Xunit;
using App = Solvania.Renvevel.ApplicationServices.Application;
using CoreApplication = Solvania.Renvevel.ApplicationServices.Core.Application;

namespace Solvania.Tests.Bridge
{
    // The values the ribbon binds to: the properties common to the selected objects, the system
    // variables, and their TrueValues (a value seen as a string, a colour, or a hatch colour).
    [Collection("Host")]
    public class PropertyBindingTests
    {
        /// <summary>
        /// A plain object whose PatternColor string the TrueValues test treats as a hatch colour:
        /// "." reads as UseCurrent, "3" as colour index 3, and "10,20,30" as an RGB value.
        /// </summary>
        public class Hatch
        {
            public double Scale { get; set; }
            public string Layer { get; set; }
            public string PatternColor { get; set; }
        }

        /// <summary>
        /// Text shares only Scale with Hatch, so a selection mixing the two has Scale in common but
        /// not Layer.
        /// </summary>
        public class Text
        {
            public double Scale { get; set; }
        }

        /// <summary>
        /// Each object is wrapped under its type name, such as "Hatch", in argument order, and that
        /// order is the order CommonProperties compares the objects in.
        /// </summary>
        static CommonProperties Select(params object[] objects)
        {
            var items = new List<ICustomTypeDescriptor>();
            foreach (object o in objects)
                items.Add(new NewDataItem(o.GetType().Name, o));
            return new CommonProperties(items);
        }

        [Fact]
        public void CommonPropertiesGiveTheSharedValueVariesAsNullAndWriteEveryObject()
        {
            var first = new Hatch { Scale = 2, Layer = "0", PatternColor = "." };
            var second = new Hatch { Scale = 2, Layer = "Walls", PatternColor = "." };
            CommonProperties properties = Select(first, second);

            // Both hatches have Scale 2, so the common value is 2.0, while Layer differs ("0"
            // against "Walls") and reads as null.
            Assert.Equal(2.0, properties["Scale"].GetValue());
            Assert.Null(properties["Layer"].GetValue());
            // SetValue writes every selected object, so both hatches and the common value then
            // read 5.0.
            properties["Scale"].SetValue(5.0);
            Assert.Equal(5.0, first.Scale);
            Assert.Equal(5.0, second.Scale);
            Assert.Equal(5.0, properties["Scale"].GetValue());

            CommonProperties mixed = Select(first, new Text { Scale = 5 });
            // Text has no Layer, so the indexer returns null instead of an accessor, while
            // ContainsAny is true as soon as one of the names, here Scale, is common.
            Assert.Null(mixed["Layer"]);
            Assert.True(mixed.ContainsAny("Layer", "Scale"));
            Assert.False(mixed.ContainsAny("Layer", "Radius"));
        }

        [Fact]
        public void APropertySetOnlyOnALaterObjectVaries()
        {
            // The first object's null Layer is not taken as the shared value: the second object's
            // "Walls" differs from it, so the property still varies and reads null.
            CommonProperties properties = Select(new Hatch { Layer = null }, new Hatch { Layer = "Walls" });

            Assert.Null(properties["Layer"].GetValue());
        }

        [Fact]
        public void TrueValuesShowHatchColoursAndConvertColoursBothWays()
        {
            var first = new Hatch { PatternColor = "." };
            var second = new Hatch { PatternColor = "." };
            TrueValues color = Select(first, second)["PatternColor"].TrueValues;

            // Both objects hold ".", which TrueValues shows as "UseCurrent", and writing "3"
            // stores "3" in the objects and gives colour index 3.
            Assert.Equal("UseCurrent", color.HPCOLOR);
            color.HPCOLOR = "3";
            Assert.Equal("3", first.PatternColor);
            Assert.Equal(3, color.AcadColor.ColorIndex);
            // An RGB colour is written to each object as "r,g,b", and setting UseCurrent back
            // stores "." again.
            color.AcadColor = Solvania.Renvevel.Colors.Color.FromRgb(10, 20, 30);
            Assert.Equal("10,20,30", second.PatternColor);
            color.HPCOLOR = "UseCurrent";
            Assert.Equal(".", first.PatternColor);
        }

        [Fact]
        public void SystemVariablesFollowTheHostAndWriteBackToIt()
        {
            // The variable is set first so the test starts from a known value, because other tests
            // in the collection share the host.
            CoreApplication.SetSystemVariable("HPCOLOR", ".");
            SystemVariable variable = App.UIBindings.SystemVariables["HPCOLOR"];
            var changes = new List<string>();
            variable.TrueValues.PropertyChanged += (sender, e) => changes.Add(e.PropertyName);

            Assert.Equal("HPCOLOR", variable.Name);
            Assert.Equal("UseCurrent", variable.TrueValues.HPCOLOR);
            // The change is made through the host, not through the binding, yet PropertyChanged
            // must still fire for HPCOLOR and StringValue must follow it.
            CoreApplication.SetSystemVariable("HPCOLOR", "BYLAYER");
            Assert.Contains("HPCOLOR", changes);
            Assert.Equal("BYLAYER", variable.TrueValues.StringValue);
            Assert.True(variable.TrueValues.AcadColor.IsByLayer);

            // Writing UseCurrent through the binding stores "." in the host, and the indexer keeps
            // returning the same SystemVariable instance.
            variable.TrueValues.HPCOLOR = "UseCurrent";
            Assert.Equal(".", CoreApplication.GetSystemVariable("HPCOLOR"));
            Assert.Same(variable, App.UIBindings.SystemVariables["HPCOLOR"]);
        }

        /// <summary>
        /// A descriptor type that is never added to the colour list, used to check lookups for an
        /// item that is absent.
        /// </summary>
        class OtherDescriptor : CustomTypeDescriptor { }

        [Fact]
        public void TheColourListCopiesIntoAListAndFindsNoOtherDescriptor()
        {
            ColorCollection colors = App.UIBindings.Collections.Colors;
            var item = new NewDataItem("1,2,3", Solvania.Renvevel.Colors.Color.FromRgb(1, 2, 3));
            // The colour list is shared, so the test assumes nothing about its other entries and
            // only expects the appended item to be last in the copy.
            colors.AddIfNotContain(item);

            var copy = new List<ICustomTypeDescriptor>(colors);
            Assert.Same(item, copy[copy.Count - 1]);
            // Through IList, Contains gives false and IndexOf gives -1 for a descriptor that is
            // not in the list.
            IList<ICustomTypeDescriptor> list = colors;
            Assert.False(list.Contains(new OtherDescriptor()));
            Assert.Equal(-1, list.IndexOf(new OtherDescriptor()));
        }
    }
}

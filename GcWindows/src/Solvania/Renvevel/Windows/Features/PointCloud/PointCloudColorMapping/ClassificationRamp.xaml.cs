/*
 * Declares a point-cloud classification ramp as a Freezable data object, through MObject, whose
 * WPF dependency properties are registered in a static array. The properties are a Name, a Num
 * property holding a FreezableCollection of Spec entries, a GUID and a Removable flag. Each Spec
 * registers its own Color, Index, Visible and Name properties the same way. Registration runs in
 * the static field initializers the first time each type is used. Every property shares one change
 * callback and one coerce callback per class, and both coerce callbacks return the value
 * unchanged.
 */
using System.Windows;
using System.Windows.Media;

namespace Solvania.Renvevel.Windows.Features.PointCloud.PointCloudColorMapping
{
	public class ClassificationRamp : MObject
	{
        protected override Freezable CreateInstanceCore()
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public static string ClassificationName(int i)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }
        /// <summary>
        /// The readonly modifier fixes only the array reference, and the array starts with zero
        /// entries.
        /// </summary>
        public static readonly string[] PointClassification =new string[0];

        /// <summary>
        /// These DependencyProperty objects are reachable only by their position in this array: 0
        /// is Name, 1 is Num, 2 is GUID and 3 is Removable. Reordering the entries changes what
        /// each index refers to. WPF rejects a second registration of the same name for the same
        /// owner type, so this list must not register a name twice.
        /// </summary>
        public static readonly DependencyProperty[] props = new DependencyProperty[]
            {
                DependencyProperty.Register(
                    "Name", typeof(string), typeof(ClassificationRamp),
                    new FrameworkPropertyMetadata("", FrameworkPropertyMetadataOptions.None, PropChangedCallBack, CoercePropCallback)),

                DependencyProperty.Register(
                    "Num", typeof(FreezableCollection<Spec>), typeof(ClassificationRamp),
                    new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.None, PropChangedCallBack, CoercePropCallback)),

                DependencyProperty.Register(
                    "GUID", typeof(string), typeof(ClassificationRamp),
                    new FrameworkPropertyMetadata("", FrameworkPropertyMetadataOptions.None, PropChangedCallBack, CoercePropCallback)),

                DependencyProperty.Register(
                    "Removable", typeof(bool), typeof(ClassificationRamp),
                    new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.None, PropChangedCallBack, CoercePropCallback))
            };
        
        /// <summary>
        /// All four outer properties share this callback. It returns when e.Property is null and
        /// otherwise does nothing further.
        /// </summary>
        private static void PropChangedCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DependencyProperty dp = e.Property;
            if (dp == null) return;

        }
        /// <summary>
        /// Returns the value unchanged, so coercion accepts anything of the registered type,
        /// including null for Name and GUID.
        /// </summary>
        private static object CoercePropCallback(DependencyObject d, object value)
        {
            return value;
        }

        /// <summary>
        /// Each Spec is one entry in the Num collection. Because Spec derives from Freezable, it
        /// can live in a FreezableCollection, and WPF calls CreateInstanceCore when cloning it.
        /// </summary>
        public class Spec : Freezable
        {
            protected override Freezable CreateInstanceCore()
            {
                return new Spec();
            }

            /// <summary>
            /// Defaults: Color is default(Color), with every channel at zero, Index is 0, Visible
            /// is true and Name is null. As with the outer array, each property is reached by its
            /// position: 0 Color, 1 Index, 2 Visible, 3 Name.
            /// </summary>
            public static readonly DependencyProperty[] props = new DependencyProperty[] {
                DependencyProperty.Register(
                    "Color", typeof(Color), typeof(Spec),
                    new FrameworkPropertyMetadata(default(Color), FrameworkPropertyMetadataOptions.None, PropChangedCallback, CoercePropCallback)),

                DependencyProperty.Register(
                    "Index", typeof(int), typeof(Spec),
                    new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.None, PropChangedCallback, CoercePropCallback)),
                
                DependencyProperty.Register(
                    "Visible", typeof(bool), typeof(Spec),
                    new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.None, PropChangedCallback, CoercePropCallback)),
                
                DependencyProperty.Register(
                    "Name", typeof(string), typeof(Spec),
                    new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.None, PropChangedCallback, CoercePropCallback))
            };

            private static void PropChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
            {
                throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
            }
            /// <summary>
            /// Passes every value through untouched, as the outer class does.
            /// </summary>
            private static object CoercePropCallback(DependencyObject d, object value)
            {
                return value;
            }

        }
    }
}

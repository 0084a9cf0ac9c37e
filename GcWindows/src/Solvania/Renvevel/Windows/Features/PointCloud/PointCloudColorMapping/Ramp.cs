/*
 * Declares a color ramp data object, an MObject subclass. It carries a fixed table of allowed
 * interval counts, a static ReCalc that works on a color array and a target count, and Reverse.
 * CreateInstanceCore returns a Ramp so clones keep their type.
 */
using System;
using System.Dynamic;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Controls;



namespace Solvania.Renvevel.Windows.Features.PointCloud.PointCloudColorMapping
{
    public class Ramp : MObject
    {
        /// <summary>
        /// Exposed as an instance property because XAML bindings read properties, not fields. Every
        /// Ramp hands out the same static array.
        /// </summary>
        public IEnumerable<int> Intervals { get => intervals; }
        /// <summary>
        /// Enumerable.Range(2, 24) yields 24 numbers starting at 2, so the array holds 2, 3, … 25.
        /// </summary>
        public static readonly int[] intervals = Enumerable.Range(2, 24).ToArray();

        public Ramp()
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public static Color[] ReCalc(Color[] cols, int num)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }
        public void Reverse()
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }
        public static readonly DependencyProperty[] props = new DependencyProperty[0];

        protected override Freezable CreateInstanceCore()
        {
            return new Ramp();
        }
    }
}

/*
 * Tests the crossing collection over a native array made by MPolygonStandIn, with ValueOf reading
 * each crossing's number, and tests the managed loop collection. Values turns any sequence of
 * crossings into their numbers, so the whole contents compare in one assertion. The release test
 * counts LiveBlocks before and after each step to check which native blocks are freed.
 */
using System;
using System.Collections;
using System.Linq;
using Solvania.Renvevel.DatabaseServices;
using Xunit;

namespace Solvania.Tests.MPolygon
{
    // Crossings read from an array are copies; those a test leaves to the finalizer are collected
    // before LiveBlocks is counted.
    public class MPolygonTests
    {
        /// <summary>
        /// Casts every element to MPolygonCrossing, so it can only be used on sequences that hold
        /// crossings alone.
        /// </summary>
        static long[] Values(IEnumerable crossings) => crossings.Cast<MPolygonCrossing>().Select(MPolygonStandIn.ValueOf).ToArray();

        [Fact]
        public void CrossingsAreListedAndIterated()
        {
            using (MPolygonCrossingCollection crossings = MPolygonStandIn.NewCrossingArray(11, 12, 13))
            {
                Assert.Equal(3, crossings.Count);
                Assert.Equal(12, MPolygonStandIn.ValueOf(crossings[1]));
                Assert.Equal(new long[] { 11, 12, 13 }, Values(crossings));

                IEnumerator enumerator = crossings.GetEnumerator();
                while (enumerator.MoveNext())
                {
                }
                // Reset after running to the end must start the enumerator over, so MoveNext lands
                // on the first crossing again.
                enumerator.Reset();
                Assert.True(enumerator.MoveNext());
                Assert.Equal(11, MPolygonStandIn.ValueOf((MPolygonCrossing)enumerator.Current));
            }
        }

        [Fact]
        public void TypedMembersEditTheNativeArrayByValue()
        {
            using (MPolygonCrossingCollection crossings = MPolygonStandIn.NewCrossingArray(1, 2, 3))
            using (MPolygonCrossing two = MPolygonStandIn.NewCrossing(2))
            using (MPolygonCrossing nine = MPolygonStandIn.NewCrossing(9))
            {
                // A separately made crossing with value 2 is found at index 1, so IndexOf matches
                // by value. Add returns the new index, 3.
                Assert.Equal(1, crossings.IndexOf(two));
                Assert.Equal(3, crossings.Add(nine));
                crossings.Insert(0, nine);
                Assert.Equal(new long[] { 9, 1, 2, 3, 9 }, Values(crossings));

                // Starting from [9,1,2,3,9]: Remove(two) gives [9,1,3,9], RemoveAt(0) gives
                // [1,3,9], and setting index 0 to two gives [2,3,9].
                crossings.Remove(two);
                crossings.RemoveAt(0);
                crossings[0] = two;
                Assert.Equal(new long[] { 2, 3, 9 }, Values(crossings));
                Assert.True(crossings.Contains(nine));

                crossings.Clear();
                Assert.Empty(crossings);
                Assert.False(crossings.Contains(nine));
                Assert.Empty(Values(crossings));
            }
        }

        [Fact]
        public void ObjectTypedListMembersReachTheTypedOnes()
        {
            using (MPolygonCrossingCollection crossings = MPolygonStandIn.NewCrossingArray(1, 2))
            using (MPolygonCrossing three = MPolygonStandIn.NewCrossing(3))
            {
                // Through IList: [1,2] plus three gives index 2, Insert makes [3,1,2,3], and
                // Remove drops the first 3. Copying index 2 into index 0 then gives [3,2,3].
                IList list = crossings;
                Assert.Equal(2, list.Add(three));
                list.Insert(0, three);
                Assert.True(list.Contains(three));
                Assert.Equal(0, list.IndexOf(three));
                list.Remove(three);
                list[0] = list[2];
                Assert.Equal(new long[] { 3, 2, 3 }, Values(crossings));

                // Values that are not crossings give false and -1, and Remove leaves the count at
                // 3.
                Assert.False(list.Contains("not a crossing"));
                Assert.Equal(-1, list.IndexOf("not a crossing"));
                list.Remove("not a crossing");
                Assert.Equal(3, list.Count);
            }
        }

        [Fact]
        public void CopyToCopiesTheCrossingsAtTheOffsetIntoALongerArray()
        {
            using (MPolygonCrossingCollection crossings = MPolygonStandIn.NewCrossingArray(7, 8))
            {
                var typed = new MPolygonCrossing[4];
                // Offset 1 into an array of length 4 fills slots 1 and 2 and leaves slots 0 and 3
                // null.
                crossings.CopyTo(typed, 1);
                Assert.Null(typed[0]);
                Assert.Equal(new long[] { 7, 8 }, typed.Skip(1).Take(2).Select(MPolygonStandIn.ValueOf));
                Assert.Null(typed[3]);

                var untyped = new object[3];
                ((ICollection)crossings).CopyTo(untyped, 1);
                Assert.Equal(new long[] { 7, 8 }, Values(untyped.Skip(1)));
            }
        }

        [Fact]
        public void CrossingsReadFromTheArrayKeepTheirValuesAndAreFreedOnRelease()
        {
            // Collecting and waiting for finalizers first frees crossings that earlier tests left
            // behind, so the baseline holds only live blocks.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            int before = MPolygonStandIn.LiveBlocks;
            MPolygonCrossingCollection crossings = MPolygonStandIn.NewCrossingArray(1, 2, 3, 4);
            var kept = new MPolygonCrossing[4];
            crossings.CopyTo(kept, 0);
            // Making the array and copying four crossings out adds six live blocks. Disposing the
            // four copies leaves two, and disposing the array returns to the baseline.
            Assert.Equal(before + 6, MPolygonStandIn.LiveBlocks);

            // The kept crossings still read 1 to 4 after an element is removed from the array and
            // again after they are added back.
            crossings.RemoveAt(0);
            Assert.Equal(new long[] { 1, 2, 3, 4 }, kept.Select(MPolygonStandIn.ValueOf));
            foreach (MPolygonCrossing crossing in kept)
                crossings.Add(crossing);
            Assert.Equal(new long[] { 1, 2, 3, 4 }, kept.Select(MPolygonStandIn.ValueOf));

            foreach (MPolygonCrossing crossing in kept)
                crossing.Dispose();
            Assert.Equal(before + 2, MPolygonStandIn.LiveBlocks);
            crossings.Dispose();
            Assert.Equal(before, MPolygonStandIn.LiveBlocks);
        }

        [Fact]
        public void AnEmptyArrayEnumeratesNothingAndRejectsAnIndex()
        {
            using (MPolygonCrossingCollection crossings = MPolygonStandIn.NewCrossingArray())
            {
                Assert.False(crossings.GetEnumerator().MoveNext());
                // An empty array yields nothing from its enumerator, and index 0 throws
                // ArgumentOutOfRangeException.
                Assert.Throws<ArgumentOutOfRangeException>(() => crossings[0]);
            }
        }

        [Fact]
        public void LoopCollectionKeepsLoopsAndRejectsOtherValuesThroughIList()
        {
            // The loop collection keeps the very instances added, as the Assert.Same checks show.
            // Through IList, adding a string throws InvalidCastException, while the crossing
            // collection's IList.Remove simply ignores a value of another type.
            var loops = new MPolygonLoopCollection();
            MPolygonLoop first = new MPolygonLoop(), second = new MPolygonLoop();
            loops.Add(first);
            loops.Insert(0, second);
            Assert.Equal(1, loops.IndexOf(first));
            Assert.Same(second, loops[0]);
            loops.Remove(second);
            Assert.False(loops.Contains(second));

            var copy = new MPolygonLoop[2];
            loops.CopyTo(copy, 1);
            Assert.Same(first, copy[1]);
            Assert.Throws<InvalidCastException>(() => ((IList)loops).Add("not a loop"));
        }
    }
}

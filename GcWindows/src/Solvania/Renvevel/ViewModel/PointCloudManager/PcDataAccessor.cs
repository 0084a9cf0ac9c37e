/*
 * Supplies the point cloud manager tree with one class that is both a data template selector and a
 * value converter, four more single-purpose converters, and extension methods that classify and
 * walk PointCloudItem trees. Every converter method shown returns null, SelectTemplate returns
 * null, and the static helpers return null, true or false whatever their input. The state shared
 * between them is the static DataItems collection and the leaf_node type set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows;

using Solvania.Renvevel.DatabaseServices;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Data;
using System.Globalization;

namespace Solvania.Renvevel.ViewModel.PointCloudManager
{
    /// <summary>
    /// Serves both as a template selector and as a converter, so one XAML resource can fill both
    /// roles; its SelectTemplate and both converter methods return null for every input.
    /// </summary>
    public class PcDataAccessor : DataTemplateSelector, IValueConverter
    {
        public PcDataAccessor() { }
        /// <summary>
        /// Static, so every instance and every caller shares one collection. A plain auto-property
        /// raises no change notification, so bindings do not see a whole new collection being
        /// assigned; they see only the collection's own add and remove events.
        /// </summary>
        public static ObservableCollection<PointCloudItem> DataItems { get; set; }

        /// <summary>
        ///    Select a typed DataTemplate and apply it to the content
        /// </summary>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            return null;
        }

        /// <summary>
        /// The four static helpers return null for any argument, so callers must check the result
        /// before using it.
        /// </summary>
        public static ICollectionView CreateView(Predicate<PointCloudItem> pred) { return null; }
        public static object ConvertAdsName(object value) { return null; }
        public static object ConvertVisibility(object value) { return null; }
        public static object ConvertEnabled(object value) { return null; }

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }

        #endregion
    }


    /// <summary>
    /// Both directions return null for every input, the same as the other menu and type converters
    /// below.
    /// </summary>
    public class PointCloudIconConverter : IValueConverter
    {

        #region IValueConverter Members

        public object Convert(object o, Type type, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        public object ConvertBack(object o, Type type, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        #endregion
    }
    public class PointCloudTypeConverter : IValueConverter
    {

        #region IValueConverter Members

        public object Convert(object o, Type type, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        public object ConvertBack(object o, Type type, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        #endregion
    }

    public class RenameMenuConverter : IValueConverter
    {

        #region IValueConverter Members

        public object Convert(object o, Type type, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        public object ConvertBack(object o, Type type, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        #endregion
    }

    public class RestoreMenuConverter : IValueConverter
    {

        #region IValueConverter Members

        public object Convert(object o, Type type, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        public object ConvertBack(object o, Type type, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        #endregion
    }

    public static class StaticExtensions
    {
        /// <summary>
        /// Lists the five item types counted as leaves, with constant-time membership checks. The
        /// field is public and mutable, so an Add or Remove anywhere changes what every other user
        /// of the set sees.
        /// </summary>
        public  static HashSet<PointCloudItemType> leaf_node = new HashSet<PointCloudItemType>
        {
             PointCloudItemType.eAdsScan,
             PointCloudItemType.eRcs,
             PointCloudItemType.epod,
             PointCloudItemType.ePointCloudItem,
             PointCloudItemType.eLas
        };

        /// <summary>
        /// This overload starts from a sequence, and the next one starts from a single item. Each
        /// takes a selector that returns an item's children, and both return null rather than an
        /// empty sequence, so callers must check before enumerating.
        /// </summary>
        public static IEnumerable<T> Flatten<T>(
    this IEnumerable<T> source
    , Func<T, IEnumerable<T>> childrenSelector)
        {
            return null;
        }

        public static IEnumerable<T> Flatten<T>(
         this T source
        , Func<T, IEnumerable<T>> childrenSelector)
        {
            return null;
        }


        #region computed argument
        /// <summary>
        /// IsLeaf and IsRoot return true for every item, and the three comparison helpers return
        /// false for every pair, so none of them looks at its arguments.
        /// </summary>
        public static bool IsLeaf(this PointCloudItem a)  {return true; }
        public static bool IsRoot(this PointCloudItem a)  {return true; }
        public static bool IsSameEntity(this PointCloudItem a, PointCloudItem b) { return false; }
        public static bool IsChild(this PointCloudItem child, PointCloudItem parent)  {return false; }
        public static bool IsParent(this PointCloudItem a, PointCloudItem b)  {return false; }

        /// <summary>
        /// Decendants and Ancesters return null, not an empty list, whatever the source holds.
        /// </summary>
        public static System.Collections.Generic.List<PointCloudItem> Decendants(this PointCloudItem item, IEnumerable<PointCloudItem> source) {
            return null; 
        }
        public static System.Collections.Generic.List<PointCloudItem> Ancesters(this PointCloudItem item, IEnumerable<PointCloudItem> source)
        {
            return null;
        }

        /// <summary>
        /// Returns null for every item, so it cannot be used as a dictionary key without a null
        /// check.
        /// </summary>
        public static string PcUniqKey(this PointCloudItem item) { return null;  }
        #endregion
    }
}

/*
 * Declares a contract for handling single and double clicks separately, each returning a bool.
 */
using System.Windows;

// ReSharper disable once CheckNamespace
namespace Solvania.JalveTors.Helpers
{
    //点击事件处理程序

    internal interface IClickClassify
    {
        bool OnSingleClick(object sender, RoutedEventArgs e);

        bool OnDoubleClick(object sender, RoutedEventArgs e);
    }
}

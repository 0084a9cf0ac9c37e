/*
 * Reads three colour-set XAML files from beside the executable (generic, QAT and APM) and applies
 * their brush colours to dictionaries loaded from the current theme's matching resource sources.
 * It then swaps those rebuilt dictionaries into the ribbon, status bar, quick bar and application
 * menu resources. The generic set finally goes to ObservableThemedImageSource. ThemeManager's
 * current theme is read again at each step, so it is expected to stay the same for the whole call.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Media;
using Solvania.Internal.Windows;
using Solvania.Windows;
using Solvania.Renvevel.Windows;
using Solvania.Renvevel.Internal.Windows;

namespace Solvania.Renvevel.Ribbon
{
    internal class ThemeColorSet
    {
        public static ThemeColorSet Instance = new ThemeColorSet();

        public ThemeColorSet()
        {
        }

        public void DataReload()
        {
            string startPath = System.Windows.Forms.Application.StartupPath;
            string startPathWithQAT = startPath;
            string startPathWithAPM = startPath;

            startPathWithQAT = startPathWithQAT + @"\QATDalveraCADColorSet.xaml";
            startPathWithAPM = startPathWithAPM + @"\APMDalveraCADColorSet.xaml";
            startPath = startPath + @"\DalveraCADColorSet.xaml";

            // All three files must exist. If any one is absent, the method returns before loading
            // anything or touching any theme resource, so nothing is partly applied.
            if (!File.Exists(startPath))
                return;

            if (!File.Exists(startPathWithQAT))
                return;

            if (!File.Exists(startPathWithAPM))
                return;

            //GenericDalveraCADColorSet
            ResourceDictionary GenericDalveraCADColorSet = new ResourceDictionary();
            // A load failure shows its message and the method carries on with an empty dictionary.
            // Lookups into that dictionary then find nothing, so those colours stay as they were.
            try
            {
                GenericDalveraCADColorSet.Source = new Uri(startPath);
            }
            catch (System.Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
            ResourceDictionary QATDalveraCADColorSet = new ResourceDictionary();
            try
            {
                QATDalveraCADColorSet.Source = new Uri(startPathWithQAT);
            }
            catch (System.Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
            ResourceDictionary APMDalveraCADColorSet = new ResourceDictionary();
            try
            {
                APMDalveraCADColorSet.Source = new Uri(startPathWithAPM);
            }
            catch (System.Exception exp)
            {
                MessageBox.Show(exp.Message);
            }

            //currentDalvivoColorSet
            ResourceDictionary currentDalvivoColorSet = new ResourceDictionary()
             {
                 Source = ThemeManager.Instance.Themes[ThemeManager.Instance.CurrentTheme].ThemeResource.Source,
             };
            //currentQATDalvivoColorSet
            ResourceDictionary currentQATDalvivoColorSet = new ResourceDictionary()
            { 
                Source = ThemeManager.Instance.Themes[ThemeManager.Instance.CurrentTheme].QATThemeResource.Source,
            };
            //currentAPMDalvivoColorSet
            ResourceDictionary currentAPMDalvivoColorSet = new ResourceDictionary()
             {
                 Source = ThemeManager.Instance.Themes[ThemeManager.Instance.CurrentTheme].APMThemeResource.Source,
             };

            // Each key of the theme dictionary is cast to ComponentResourceKey, and its ResourceId
            // text is looked up in the file's dictionary. When the file holds a SolidColorBrush
            // there, only the Color of the theme's existing brush changes, so holders of that
            // brush see the new colour. A key or value of another type throws
            // InvalidCastException.
            foreach (var key in currentDalvivoColorSet.Keys)
            {
                var value = GenericDalveraCADColorSet[((ComponentResourceKey)key).ResourceId.ToString()] as SolidColorBrush;
                if (value != null)
                    ((SolidColorBrush)currentDalvivoColorSet[key]).Color = value.Color;
            }
            // Same matching for the QAT dictionary, against the QAT file.
            foreach (var key in currentQATDalvivoColorSet.Keys)
            {
                var value = QATDalveraCADColorSet[((ComponentResourceKey)key).ResourceId.ToString()] as SolidColorBrush;
                if (value != null)
                    ((SolidColorBrush)currentQATDalvivoColorSet[key]).Color = value.Color;
            }
            // Same matching for the APM dictionary, against the APM file.
            foreach (var key in currentAPMDalvivoColorSet.Keys)
            {
                var value = APMDalveraCADColorSet[((ComponentResourceKey)key).ResourceId.ToString()] as SolidColorBrush;
                if (value != null)
                    ((SolidColorBrush)currentAPMDalvivoColorSet[key]).Color = value.Color;
            }

            // Keys does not list entries from merged dictionaries, so they need this separate
            // pass, which only the generic set gets. Here the file's brush replaces the whole
            // entry instead of having its colour copied.
            foreach (ResourceDictionary dict in currentDalvivoColorSet.MergedDictionaries)
            {
                foreach (var key in dict.Keys)
                {
                    var value = GenericDalveraCADColorSet[((ComponentResourceKey)key).ResourceId.ToString()] as SolidColorBrush;
                    if (value != null)
                    {
                        dict[key] = value;
                    }
                }
            }

            // A ribbon merged dictionary whose Source equals the current theme's ThemeResource
            // source is replaced by the rebuilt generic set. If none matches, the ribbon's
            // resources are left as they were.
            for (int i = 0; i < ComponentManager.Ribbon.Resources.MergedDictionaries.Count; ++i)
            {
                if (ComponentManager.Ribbon.Resources.MergedDictionaries[i].Source == Solvania.Internal.Windows.ThemeManager.Instance.Themes[Solvania.Internal.Windows.ThemeManager.Instance.CurrentTheme].ThemeResource.Source)
                {
                    ComponentManager.Ribbon.Resources.MergedDictionaries[i] = currentDalvivoColorSet;
                }
            }

            // The status bar is matched on the same ThemeResource source and receives the same
            // generic set.
            for (int i = 0; i < StatusBarService.Instance.StatusBarControl.Resources.MergedDictionaries.Count; ++i)
            {
                if (StatusBarService.Instance.StatusBarControl.Resources.MergedDictionaries[i].Source == Solvania.Internal.Windows.ThemeManager.Instance.Themes[Solvania.Internal.Windows.ThemeManager.Instance.CurrentTheme].ThemeResource.Source)
                {
                    StatusBarService.Instance.StatusBarControl.Resources.MergedDictionaries[i] = currentDalvivoColorSet;
                }
            }

            // The quick bar is matched on QATThemeResource instead and receives the QAT set.
            for (int i = 0; i < ComponentManager.QuickBar.Resources.MergedDictionaries.Count; ++i)
            {
                if (ComponentManager.QuickBar.Resources.MergedDictionaries[i].Source == Solvania.Internal.Windows.ThemeManager.Instance.Themes[Solvania.Internal.Windows.ThemeManager.Instance.CurrentTheme].QATThemeResource.Source)
                {
                    ComponentManager.QuickBar.Resources.MergedDictionaries[i] = currentQATDalvivoColorSet;
                }
            }

            // The application menu is matched on APMThemeResource and receives the APM set.
            for (int i = 0; i < ComponentManager.AppMenu.Resources.MergedDictionaries.Count; ++i)
            {
                if (ComponentManager.AppMenu.Resources.MergedDictionaries[i].Source == Solvania.Internal.Windows.ThemeManager.Instance.Themes[Solvania.Internal.Windows.ThemeManager.Instance.CurrentTheme].APMThemeResource.Source)
                {
                    ComponentManager.AppMenu.Resources.MergedDictionaries[i] = currentAPMDalvivoColorSet;
                }
            }

            // Runs last, after the controls hold the rebuilt set, and passes only the generic set
            // on.
            ObservableThemedImageSource.Instance.Images.SetColorSetTheme(currentDalvivoColorSet);
        }

    }
}

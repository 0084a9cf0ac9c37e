/*
 * Keeps the Dark and Light themes, each made of a main, a QAT and an APM resource dictionary,
 * behind a shared instance. Switch marks the chosen theme active and reloads a color XML file
 * beside the assembly into three name-to-color tables. It then writes those colors into freshly
 * loaded copies of the theme's dictionaries and raises ThemeChanged with the new and old themes.
 * Colors are matched by XML element name against each resource's ComponentResourceKey id.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Media;

namespace Solvania.Internal.Windows
{
    internal class ThemeManager
    {
        public static ThemeManager Instance = new();

        /// <summary>
        /// Starts as Dark, so Switch(ThemeId.Dark) on a fresh manager returns at once and loads no
        /// XML colors.
        /// </summary>
        public ThemeId CurrentTheme = ThemeId.Dark;

        internal event ThemeChangedEventHandler? ThemeChanged;

        /// <summary>
        /// Each key must equal its theme's Id, because Switch matches themes by Id but reads the
        /// result back by key.
        /// </summary>
        private Dictionary<ThemeId, Theme> _themes = new Dictionary<ThemeId, Theme>
        {
            
            {
                ThemeId.Dark,
                new (ThemeId.Dark)
                {
                    ThemeResource = new ResourceDictionary()
                        {Source = new Uri("/FenneZo;component/Themes/Applock/SolmeDex.xaml", UriKind.RelativeOrAbsolute)},
                    QATThemeResource = new ResourceDictionary()
                        {Source = new Uri("/FenneZo;component/Themes/Applock/QATSolmeDex.xaml", UriKind.RelativeOrAbsolute)},
                    APMThemeResource = new ResourceDictionary()
                        {Source = new Uri("/FenneZo;component/Themes/Applock/APMSolmeDex.xaml", UriKind.RelativeOrAbsolute)}
                }
            },
            {
                ThemeId.Light,
                new (ThemeId.Light)
                {
                    ThemeResource = new ResourceDictionary()
                        {Source = new Uri("/FenneZo;component/Themes/Applock/LightBlue.xaml", UriKind.RelativeOrAbsolute)},
                    QATThemeResource = new ResourceDictionary()
                        {Source = new Uri("/FenneZo;component/Themes/Applock/QATLightBlue.xaml", UriKind.RelativeOrAbsolute)},
                    APMThemeResource = new ResourceDictionary()
                        {Source = new Uri("/FenneZo;component/Themes/Applock/APMLightBlue.xaml", UriKind.RelativeOrAbsolute)}
                }
            }
        };

        public Dictionary<ThemeId, Theme> Themes
        {
            get => _themes;
            protected set => _themes = value;
        }

        /// <summary>
        /// Switch to theme
        /// </summary>
        /// <param name="id"></param>
        public void Switch(ThemeId id)
        {
            var oldTheme = _themes[CurrentTheme];

            if (oldTheme.Id == id)
                return;

            // If no theme has the requested Id, every theme ends up inactive, CurrentTheme is
            // unchanged and no event fires.
            foreach (var kvp in _themes)
            {
                if (kvp.Value.Id == id)
                {
                    kvp.Value.IsActive = true;
                    CurrentTheme = id;
                    // Colors are rebuilt before the event is raised, so handlers see the new
                    // theme's updated dictionaries.
                    XmlSetColor();
                    ThemeChanged?.Invoke(this, new ThemeChangedEventArgs(_themes[CurrentTheme], oldTheme));

                    continue;
                }

                //set all other themes as inactive
                kvp.Value.IsActive = false;
            }
        }

        /// <summary>
        /// Filled from the WPFRibbon, WPFQAT and WPFAPM sections and applied to the main, QAT and
        /// APM dictionaries respectively.
        /// </summary>
        public Dictionary<string, Color> RibbonColorDictory = new Dictionary<string, Color>();
        public Dictionary<string, Color> QATColorDictory = new Dictionary<string, Color>();
        public Dictionary<string, Color> APMColorDictory = new Dictionary<string, Color>();
        /// <summary>
        /// Depth-first walk that adds each non-comment node whose parent is named parentNodeName.
        /// Example: in &lt;WPFRibbon&gt;&lt;Back&gt;#FF202020&lt;/Back&gt;&lt;/WPFRibbon&gt;, Back
        /// is added with that color, while its text child is skipped because its parent is Back. A
        /// repeated name or unparsable text throws.
        /// </summary>
        public void TraverNodes(System.Xml.XmlNode node, string parentNodeName, Dictionary<string, Color> colorDictory)
        {
            if (node.ParentNode.Name == parentNodeName && node.NodeType != System.Xml.XmlNodeType.Comment)
            {
                var color =(Color)ColorConverter.ConvertFromString(node.InnerText);
                colorDictory.Add(node.Name,  color);

            }
            foreach (System.Xml.XmlNode SingleNode in node.ChildNodes)
            {
                TraverNodes(SingleNode, parentNodeName, colorDictory);
                                         
            }
        }
        //设置XML 的颜色
        public void XmlSetColor()
        {
            // Any exception ends the reload silently; tables already refilled keep their new
            // contents, and the dictionaries may not be rebuilt.
            try
            {
                string executePath;
                executePath =
                    Path.GetDirectoryName(Assembly
                        .GetExecutingAssembly().Location);
                // The Dark theme reads STYLE.xml, and any other theme reads LIGHTSTYLE.xml.
                if (CurrentTheme == ThemeId.Dark)
                {
                    executePath += @"\Support\Theme\STYLE.xml";
                }
                else
                {
                    executePath += @"\Support\Theme\LIGHTSTYLE.xml";
                }


                // If the file is missing, the tables and dictionaries keep their previous
                // contents.
                if (File.Exists(executePath))
                {

                    System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                    doc.Load(executePath);
                    // Clearing first keeps a repeat load from calling Add on existing names, which
                    // would throw.
                    RibbonColorDictory.Clear(); 
                    TraverNodes(doc.DocumentElement, "WPFRibbon", RibbonColorDictory);
                    QATColorDictory.Clear(); 
                    TraverNodes(doc.DocumentElement, "WPFQAT", QATColorDictory);
                    APMColorDictory.Clear(); 
                    TraverNodes(doc.DocumentElement, "WPFAPM", APMColorDictory);
                    SetXMLColorToCurrentTheme();
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Top-level matches have the Color of their existing brush changed in place and must hold
        /// a SolidColorBrush. Matches in merged dictionaries, searched one level deep only, are
        /// replaced by a new SolidColorBrush. Every key is cast to ComponentResourceKey.
        /// </summary>
        public void SetXMLColorToThemeSource(ResourceDictionary ThemeResource,Dictionary<string, Color> colorDictory)
        {
            Color xx;
            foreach (ComponentResourceKey key in ThemeResource.Keys)
            { 
                if ( colorDictory.ContainsKey(key.ResourceId.ToString()))
                {
                    xx = colorDictory[key.ResourceId.ToString()];
                    (ThemeResource[key] as SolidColorBrush).Color = xx;
                }
            }
            Color xx1;
            foreach (ResourceDictionary subResourceDictionary in ThemeResource.MergedDictionaries)
            {
                foreach (ComponentResourceKey key in subResourceDictionary.Keys)
                {
                    if (colorDictory.ContainsKey(key.ResourceId.ToString()))
                    {
                        xx1 = colorDictory[key.ResourceId.ToString()];
                        var xcxcxc = new SolidColorBrush(xx1);
                        subResourceDictionary[key] = xcxcxc;
                    }
                }
            }


        }

        public   void SetXMLColorToCurrentTheme()
        {
            // Each dictionary is loaded anew from the same Source, so the colors land on a fresh
            // copy that then replaces the theme's dictionary; the instance held before is left
            // unchanged.
            ResourceDictionary ribbonThemeResource = new ResourceDictionary() { Source = _themes[CurrentTheme].ThemeResource.Source };
            ResourceDictionary QATThemeResource = new ResourceDictionary() { Source = Themes[CurrentTheme].QATThemeResource.Source };
            ResourceDictionary APMThemeResource = new ResourceDictionary() { Source = Themes[CurrentTheme].APMThemeResource.Source };
            SetXMLColorToThemeSource(ribbonThemeResource, RibbonColorDictory);
            _themes[CurrentTheme].ThemeResource = ribbonThemeResource;

            SetXMLColorToThemeSource(QATThemeResource, QATColorDictory);
            _themes[CurrentTheme].QATThemeResource = QATThemeResource;


            SetXMLColorToThemeSource(APMThemeResource, APMColorDictory);
            _themes[CurrentTheme].APMThemeResource = APMThemeResource;
        }

    }
}

/*
 * Stand-in for the info-center settings library of the CAD product (namespace
 * SVLang.InformationCenter.Aspects), which is not part of this code base: the user settings store,
 * a tree of keys (paths joined by '\') holding named values, kept in an XML file, and the log.
 */
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml.Linq;

namespace SVLang.InformationCenter.Aspects
{
    public static class ConfigStore
    {
        /// <summary>
        /// The current user's settings; by default in the user's application data folder. Set it
        /// to use another file.
        /// </summary>
        public static SettingsStore UserSettings { get; set; } = new SettingsStore(
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Solvania", "InfoCenter", "UserSettings.xml"));
    }

    public class SettingsStore
    {
        private readonly string _filePath;
        private readonly XElement _root;

        public SettingsStore(string filePath)
        {
            _filePath = filePath;
            _root = File.Exists(filePath) ? XElement.Load(filePath) : new XElement("Settings");
        }

        /// <summary>The value stored under name in subkey, or null.</summary>
        public object GetSubkeyValue(string subkey, string name)
        {
            XElement key = FindKey(subkey, false);
            XElement value = key?.Elements("Value").FirstOrDefault(v => (string)v.Attribute("name") == name);
            return value?.Value;
        }

        /// <summary>Stores value (as text) under name in subkey, creating the key, and saves the file.</summary>
        public void SetSubkeyValue(string subkey, string name, object value)
        {
            XElement key = FindKey(subkey, true);
            XElement element = key.Elements("Value").FirstOrDefault(v => (string)v.Attribute("name") == name);
            if (element == null)
            {
                element = new XElement("Value", new XAttribute("name", name));
                key.Add(element);
            }
            element.Value = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture) ?? string.Empty;
            Save();
        }

        /// <summary>The names of the keys directly under subkey (none when it does not exist).</summary>
        public object[] GetSubkeys(string subkey)
        {
            XElement key = FindKey(subkey, false);
            if (key == null)
            {
                return new object[0];
            }
            return key.Elements("Key").Select(k => (object)(string)k.Attribute("name")).ToArray();
        }

        private XElement FindKey(string subkey, bool create)
        {
            XElement current = _root;
            foreach (string part in (subkey ?? string.Empty).Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries))
            {
                XElement child = current.Elements("Key").FirstOrDefault(k => string.Equals((string)k.Attribute("name"), part, StringComparison.OrdinalIgnoreCase));
                if (child == null)
                {
                    if (!create)
                    {
                        return null;
                    }
                    child = new XElement("Key", new XAttribute("name", part));
                    current.Add(child);
                }
                current = child;
            }
            return current;
        }

        private void Save()
        {
            string folder = Path.GetDirectoryName(_filePath);
            if (!string.IsNullOrEmpty(folder))
            {
                Directory.CreateDirectory(folder);
            }
            _root.Save(_filePath);
        }
    }

    public static class Log
    {
        public static void Exception(Exception ex)
        {
            System.Diagnostics.Trace.WriteLine(ex);
        }
    }
}

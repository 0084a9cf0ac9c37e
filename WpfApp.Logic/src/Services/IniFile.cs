/*
 * Treats an ini file as a list of text lines. ReadSection walks every line, tracks the current
 * [section] header and collects trimmed key/value pairs inside the wanted section, and ReadValue
 * takes the first match from that list. WriteValue finds the section's line range, edits it and
 * rewrites the whole file. Section and key names compare case-insensitively, and SectionName
 * decides what counts as a header for both reading and writing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace WpfApp.Services
{
    /// <summary>
    /// Reads and writes the keys of a plain ini file: [section] lines, key=value lines, ';' comments.
    /// </summary>
    internal static class IniFile
    {
        public static List<KeyValuePair<string, string>> ReadSection(string path, string section)
        {
            var entries = new List<KeyValuePair<string, string>>();
            if (!File.Exists(path))
                return entries;
            string current = null;
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (SectionName(line) != null)
                    current = SectionName(line);
                else if (line.Length > 0 && !line.StartsWith(";") && IsName(current, section))
                {
                    int eq = line.IndexOf('=');
                    // A line without '=' becomes a key with an empty value, and "Port = 8080"
                    // becomes ("Port", "8080"); the split is at the first '=', so any later '='
                    // stays in the value.
                    entries.Add(eq < 0 ? new KeyValuePair<string, string>(line, "")
                                       : new KeyValuePair<string, string>(line.Substring(0, eq).Trim(), line.Substring(eq + 1).Trim()));
                }
            }
            return entries;
        }

        public static string ReadValue(string path, string section, string key)
        {
            // A missing key yields a default pair whose Value is null, so ?? turns a missing file
            // or a missing key into an empty string.
            return ReadSection(path, section).FirstOrDefault(e => IsName(e.Key, key)).Value ?? "";
        }

        /// <summary>Sets a key, adding the section and the file when missing; a null value removes the key.</summary>
        public static void WriteValue(string path, string section, string key, string value)
        {
            var lines = File.Exists(path) ? File.ReadAllLines(path).ToList() : new List<string>();
            int start = lines.FindIndex(l => IsName(SectionName(l), section));
            if (start < 0)
            {
                // Removing a key from a section that doesn't exist leaves the file untouched and
                // doesn't create it.
                if (value == null)
                    return;
                lines.Add("[" + section + "]");
                start = lines.Count - 1;
            }
            int end = start + 1;
            // The section body runs to the next header or the end of the file, and a new key is
            // inserted at end, after the section's last line.
            while (end < lines.Count && SectionName(lines[end]) == null)
                end++;
            int at = lines.FindIndex(start + 1, end - start - 1, l => IsName(l.Split('=')[0].Trim(), key));
            if (at >= 0 && value == null)
                lines.RemoveAt(at);
            else if (at >= 0)
                lines[at] = key + "=" + value;
            else if (value != null)
                lines.Insert(end, key + "=" + value);
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            File.WriteAllLines(path, lines);
        }

        /// <summary>The trimmed name of a [section] line; null for any other line.</summary>
        private static string SectionName(string line)
        {
            line = line.Trim();
            return line.StartsWith("[") && line.EndsWith("]") ? line.Substring(1, line.Length - 2).Trim() : null;
        }

        private static bool IsName(string name, string wanted)
        {
            return string.Equals(name, wanted, StringComparison.OrdinalIgnoreCase);
        }
    }
}

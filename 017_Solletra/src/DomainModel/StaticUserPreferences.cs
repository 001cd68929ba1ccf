using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Solletra.DomainModel
{
    /// <summary>
    /// The process-wide store of user preferences: string keys, values kept as invariant text and
    /// written as XML (&lt;Preferences&gt;&lt;Pref key=".." value=".."/&gt;...) to the file last loaded.
    /// </summary>
    public static class StaticUserPreferences
    {
        private static readonly object Sync = new object();
        private static readonly Dictionary<string, string> Values = new Dictionary<string, string>();
        private static string _filePath;

        /// <summary>
        /// Reads the file. When it does not exist yet, the newest copy of the same file name found
        /// under upgradeSearchDir, in a folder whose name starts with upgradeSearchDirFilter and
        /// below it in a version-named folder not older than upgradeOldestPossibleVersion, is read
        /// instead (the next Save writes it to filePath).
        /// </summary>
        public static void Load(string filePath, string upgradeSearchDir = null, string upgradeSearchDirFilter = null, Version upgradeOldestPossibleVersion = null)
        {
            lock (Sync)
            {
                Values.Clear();
                _filePath = string.IsNullOrEmpty(filePath) ? null : filePath;
                var source = _filePath != null && File.Exists(_filePath)
                    ? _filePath
                    : FindUpgradeSource(filePath, upgradeSearchDir, upgradeSearchDirFilter, upgradeOldestPossibleVersion);
                if (source == null)
                    return;
                try
                {
                    foreach (var e in XDocument.Load(source).Root.Elements("Pref"))
                    {
                        var key = (string)e.Attribute("key");
                        if (key != null)
                            Values[key] = (string)e.Attribute("value") ?? "";
                    }
                }
                catch (Exception ex)
                {
                    // An unreadable file leaves every preference at its default.
                    SnTrace.WriteLine(ex);
                    Values.Clear();
                }
            }
        }

        private static string FindUpgradeSource(string filePath, string searchDir, string filter, Version oldest)
        {
            if (string.IsNullOrEmpty(filePath) || string.IsNullOrEmpty(searchDir) || !Directory.Exists(searchDir))
                return null;
            var name = Path.GetFileName(filePath);
            var candidates =
                from productDir in Directory.GetDirectories(searchDir, (filter ?? "") + "*")
                from versionDir in Directory.GetDirectories(productDir)
                let version = ParseVersion(Path.GetFileName(versionDir))
                where version != null && (oldest == null || version >= oldest)
                let file = Path.Combine(versionDir, name)
                where File.Exists(file) && !string.Equals(Path.GetFullPath(file), Path.GetFullPath(filePath), StringComparison.OrdinalIgnoreCase)
                orderby version descending
                select file;
            return candidates.FirstOrDefault();
        }

        private static Version ParseVersion(string s)
        {
            return Version.TryParse(s, out var v) ? v : null;
        }

        /// <summary>Writes every value to the file last loaded; does nothing when none was.</summary>
        public static void Save()
        {
            lock (Sync)
            {
                if (_filePath == null)
                    return;
                var dir = Path.GetDirectoryName(Path.GetFullPath(_filePath));
                Directory.CreateDirectory(dir);
                new XDocument(new XElement("Preferences",
                    Values.OrderBy(kv => kv.Key, StringComparer.Ordinal)
                          .Select(kv => new XElement("Pref", new XAttribute("key", kv.Key), new XAttribute("value", kv.Value)))))
                    .Save(_filePath);
            }
        }

        /// <summary>Forgets every value; the file changes at the next Save.</summary>
        public static void Reset()
        {
            lock (Sync)
            {
                Values.Clear();
            }
        }

        public static bool HasKey(string key)
        {
            lock (Sync)
            {
                return Values.ContainsKey(key);
            }
        }

        /// <summary>The stored value, or defaultValue when the key is unset or its text does not convert.</summary>
        public static T GetPref<T>(string key, T defaultValue)
        {
            string text;
            lock (Sync)
            {
                if (!Values.TryGetValue(key, out text))
                    return defaultValue;
            }
            try
            {
                var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
                if (type.IsEnum)
                    return (T)Enum.Parse(type, text);
                return (T)Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException || ex is ArgumentException)
            {
                return defaultValue;
            }
        }

        public static void SetPref<T>(string key, T value)
        {
            var text = Convert.ToString(value, CultureInfo.InvariantCulture) ?? "";
            lock (Sync)
            {
                Values[key] = text;
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Solletra.Net.FilesDownloaders
{
    /// <summary>
    /// One file kept in a download buffer: where it came from (Url, the Controller host), where it
    /// lies under the buffer folder (BufferPath), its size and when it was created and last used.
    /// </summary>
    public class BufferInventoryItem
    {
        public BufferInventoryItem(string url, string controller, string bufferPath, long size, DateTime creationTime, DateTime lastAccessTime)
        {
            Url = url;
            Controller = controller;
            BufferPath = bufferPath;
            Size = size;
            CreationTime = creationTime;
            LastAccessTime = lastAccessTime;
        }

        /// <summary>The same file with its final size and a new access time.</summary>
        public BufferInventoryItem(BufferInventoryItem item, long size, DateTime lastAccessTime)
            : this(item.Url, item.Controller, item.BufferPath, size, item.CreationTime, lastAccessTime)
        {
        }

        public string Url { get; }

        public string Controller { get; }

        public string BufferPath { get; }

        public long Size { get; }

        public DateTime CreationTime { get; }

        public DateTime LastAccessTime { get; set; }

        /// <summary>The file's path under the buffer folder: location\Controller\BufferPath.</summary>
        public string GetFullPath(string location)
        {
            return Path.Combine(location, Controller, BufferPath.TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar));
        }
    }

    /// <summary>
    /// The files of a download buffer by controller and buffer path, kept in
    /// location\inventory.xml: read when made, written by <see cref="Save"/>. Thread safe.
    /// </summary>
    public class FileBufferInventory
    {
        public const string FileName = "inventory.xml";

        private readonly string _file;
        private readonly Dictionary<string, Dictionary<string, BufferInventoryItem>> _items =
            new Dictionary<string, Dictionary<string, BufferInventoryItem>>(StringComparer.OrdinalIgnoreCase);

        public FileBufferInventory(string location)
        {
            _file = Path.Combine(location, FileName);
            if (!File.Exists(_file))
                return;
            try
            {
                foreach (var e in XDocument.Load(_file).Root.Elements("Item"))
                {
                    AddItem(new BufferInventoryItem((string)e.Attribute("url"), (string)e.Attribute("controller"), (string)e.Attribute("path"),
                        (long)e.Attribute("size"), DateTime.Parse((string)e.Attribute("created"), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind),
                        DateTime.Parse((string)e.Attribute("used"), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind)));
                }
            }
            catch (Exception ex)
            {
                // An unreadable inventory starts empty; the files it named are no longer counted.
                SnTrace.WriteLine(ex);
                _items.Clear();
            }
        }

        /// <summary>Adds the item; false (and nothing changes) when its controller and path are already there.</summary>
        public bool AddItem(BufferInventoryItem item)
        {
            lock (_items)
            {
                if (!_items.TryGetValue(item.Controller, out var paths))
                    _items[item.Controller] = paths = new Dictionary<string, BufferInventoryItem>(StringComparer.OrdinalIgnoreCase);
                if (paths.ContainsKey(item.BufferPath))
                    return false;
                paths[item.BufferPath] = item;
                return true;
            }
        }

        /// <summary>Replaces the entry of the item's controller and path; false when there is none.</summary>
        public bool UpdateItem(BufferInventoryItem item)
        {
            lock (_items)
            {
                if (!_items.TryGetValue(item.Controller, out var paths) || !paths.ContainsKey(item.BufferPath))
                    return false;
                paths[item.BufferPath] = item;
                return true;
            }
        }

        public bool RemoveItem(string controller, string bufferPath)
        {
            lock (_items)
            {
                return _items.TryGetValue(controller, out var paths) && paths.Remove(bufferPath);
            }
        }

        /// <summary>The entry downloaded from the URL, or null.</summary>
        public BufferInventoryItem Get(string url)
        {
            lock (_items)
            {
                return _items.Values.SelectMany(p => p.Values).FirstOrDefault(i => string.Equals(i.Url, url, StringComparison.OrdinalIgnoreCase));
            }
        }

        /// <summary>A copy of the entries by controller, then buffer path.</summary>
        public Dictionary<string, Dictionary<string, BufferInventoryItem>> GetSnapshot()
        {
            lock (_items)
            {
                return _items.ToDictionary(c => c.Key, c => new Dictionary<string, BufferInventoryItem>(c.Value, StringComparer.OrdinalIgnoreCase), StringComparer.OrdinalIgnoreCase);
            }
        }

        /// <summary>The bytes of all entries.</summary>
        public long GetTotalSize()
        {
            lock (_items)
            {
                return _items.Values.SelectMany(p => p.Values).Sum(i => i.Size);
            }
        }

        public void Save()
        {
            XDocument doc;
            lock (_items)
            {
                doc = new XDocument(new XElement("Inventory", _items.Values.SelectMany(p => p.Values).Select(i => new XElement("Item",
                    new XAttribute("url", i.Url ?? ""), new XAttribute("controller", i.Controller), new XAttribute("path", i.BufferPath),
                    new XAttribute("size", i.Size), new XAttribute("created", i.CreationTime.ToString("o", CultureInfo.InvariantCulture)),
                    new XAttribute("used", i.LastAccessTime.ToString("o", CultureInfo.InvariantCulture))))));
            }
            Directory.CreateDirectory(Path.GetDirectoryName(_file));
            lock (_file)
            {
                doc.Save(_file);
            }
        }
    }
}

/*
 * Exercises the file-backed download buffer inventory across two instances on the same folder. The
 * first adds an item, rejects the duplicate, updates its size and saves. The second instance must
 * then find the item by URL, report its size and remove it. Save has to run before the second
 * constructor, because the second instance is expected to find only what was saved.
 */
using System;
using System.IO;
using Solletra.Net.FilesDownloaders;
using Xunit;

namespace Solletra.Tests
{
    public class BufferInventoryTests
    {
        // The download buffer's inventory survives a restart: what was saved is found again by
        // URL, with its size counted, and an entry is added only once.
        [Fact]
        public void InventoryIsFoundAgainAfterSaving()
        {
            // A fresh GUID-named folder keeps runs from sharing an inventory or inheriting one
            // from an earlier run.
            string folder = Path.Combine(Path.GetTempPath(), "buffer-" + Guid.NewGuid().ToString("N"));
            try
            {
                var saved = new FileBufferInventory(folder);
                // The stored path starts with a separator and is relative to the device folder;
                // GetFullPath is expected to join folder, the device name "dev" and this path into
                // folder/dev/scans/a.tif.
                string path = Path.DirectorySeparatorChar + Path.Combine("scans", "a.tif");
                var item = new BufferInventoryItem("http://dev/scans/a.tif", "dev", path, 0, DateTime.Now, DateTime.Now);
                Assert.True(saved.AddItem(item));
                Assert.False(saved.AddItem(item));
                // The item was added with size 0; the copy made here carries 1234, which is the
                // total the reloaded inventory must report.
                Assert.True(saved.UpdateItem(new BufferInventoryItem(item, 1234, DateTime.Now)));
                saved.Save();

                var loaded = new FileBufferInventory(folder);
                Assert.Equal(1234, loaded.GetTotalSize());
                Assert.Equal(Path.Combine(folder, "dev", "scans", "a.tif"), loaded.Get("http://dev/scans/a.tif").GetFullPath(folder));
                // Removal is keyed by device name and relative path rather than by URL, yet the
                // URL lookup must fail afterwards.
                Assert.True(loaded.RemoveItem("dev", path));
                Assert.Null(loaded.Get("http://dev/scans/a.tif"));
            }
            finally
            {
                // Saving may leave files in the folder, so it is deleted recursively.
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Solletra.Net.FilesDownloaders;

namespace Solletra.IncuCyte.Client.DeepView.FileManager
{
    /// <summary>
    /// Implements a ring buffer for storing files on disk.
    /// </summary>
    public class RingFilesBuffer : IFilesDownloader
    {
        private readonly FileBufferInventory _inventory;
        private readonly string _location;
        private readonly long _maximumAllowedDiskUsage;

        /// <summary>
        /// Outer downloader, downloads files to the real disk location.
        /// </summary>
        private readonly IFilesDownloader _unchangedDownloader;

        /// <summary>
        /// Outer downloader, decompresses the streams while downloading.
        /// </summary>
        private readonly IFilesDownloader _uncompressedDownloader;

        private long _currentDiskUsage;

        public RingFilesBuffer(string location, long maximumAllowedDiskUsage, IFilesDownloader uncompressedDownloader,
                               IFilesDownloader unchangedDownloader)
        {
            if (location == null)
            {
                throw new ArgumentNullException("location");
            }
            if (uncompressedDownloader == null)
            {
                throw new ArgumentNullException("uncompressedDownloader");
            }
            if (unchangedDownloader == null)
            {
                throw new ArgumentNullException("unchangedDownloader");
            }
            _location = location;
            _uncompressedDownloader = uncompressedDownloader;
            _unchangedDownloader = unchangedDownloader;
            _maximumAllowedDiskUsage = maximumAllowedDiskUsage;
            _inventory = new FileBufferInventory(location);
            // Disk usage starts from what the saved inventory in location already records.
            _currentDiskUsage = _inventory.GetTotalSize();
        }

        public long CurrentDiskUsage
        {
            get { return _currentDiskUsage; }
        }

        /// <summary>
        /// Location on disk for the buffering. 
        /// </summary>
        public string Location
        {
            get { return _location; }
        }

        public long MaximumAllowedDiskUsage
        {
            get { return _maximumAllowedDiskUsage; }
        }

        /// <summary>
        /// Performs asynchronous downloads of files into the provided streams.
        /// The files are decompressed while downloading if enough buffer space is left.
        /// </summary>
        public Task DownloadFilesAsync(IEnumerable<Tuple<Uri, Stream>> files, CancellationToken cancellationToken)
        {
            // The decompressing downloader is used only while the buffer has more than the reserve
            // left free.
            if (CanDownloadFilesUncompressed())
            {
                return _uncompressedDownloader.DownloadFilesAsync(files, cancellationToken);
            }
            return _unchangedDownloader.DownloadFilesAsync(files, cancellationToken);
        }

        /// <summary>
        /// Registers an existing file in the buffer, so that the it can manage the files in the buffer.
        /// If the item does not exitst, it will be registered.
        /// If the item exists, it will be updated and false will be returned.
        /// </summary>
        public bool Register(BufferInventoryItem bufferInventoryItem)
        {
            var result = _inventory.AddItem(bufferInventoryItem);
            // Only a newly added item can push the total over the limit, so eviction is checked
            // only on this path.
            if (result) // new item was added
            {
                // only perform cleanup is a new item has been added
                var currentDiskUsage = _inventory.GetTotalSize();
                // remove file only if the current item will overflow the buffer.
                if (currentDiskUsage > MaximumAllowedDiskUsage)
                {
                    DeleteOldFiles(currentDiskUsage);
                }
                _currentDiskUsage = _inventory.GetTotalSize();
            }
            else // item existed 
            {
                // update the timestamp of the file
                _inventory.UpdateItem(bufferInventoryItem);
            }
            // Saved after every call, whether the item was added or updated.
            _inventory.Save();
            return result;
        }

        /// <summary>
        /// Updates the last accessed time for the inventory item to Now and saves. 
        /// </summary>
        public bool RegisterUsage(BufferInventoryItem bufferInventoryItem)
        {
            bufferInventoryItem.LastAccessTime = DateTime.Now;
            var result = _inventory.UpdateItem(bufferInventoryItem);
            _inventory.Save();
            return result;
        }

        public bool Unregister(BufferInventoryItem bufferInventoryItem)
        {
            var result = _inventory.RemoveItem(bufferInventoryItem.Controller, bufferInventoryItem.BufferPath);
            _inventory.Save();
            return result;
        }

        public string Get(string url)
        {
            var item = _inventory.Get(url);
            if (item == null)
            {
                return null;
            }
            return item.GetFullPath(_location);
        }

        private bool CanDownloadFilesUncompressed()
        {
            // 786432000 bytes is 750 MiB; with a 2 GB limit and 1.5 GB used, 500 MB are left and
            // files are downloaded unchanged.
            var reserveForOperations = 786432000L; // 0.7 GB
            return MaximumAllowedDiskUsage - CurrentDiskUsage > reserveForOperations;
        }

        /// <summary>
        /// Deletes least recently accessed files until the released size exceeds the overflow; e.g.
        /// 100 bytes over with files of 60 and 50 deletes both.
        /// </summary>
        private void DeleteOldFiles(long currentDiskUsage)
        {
            var totalSizeToRelease = currentDiskUsage - MaximumAllowedDiskUsage;
            var allItems = _inventory.GetSnapshot().SelectMany(x => x.Value.Select(y => y.Value));

            // The item just registered is part of the snapshot and can be evicted itself if it has
            // the oldest access time.
            foreach (var item in allItems.OrderBy(x => x.LastAccessTime))
            {
                File.Delete(item.GetFullPath(_location));
                totalSizeToRelease = totalSizeToRelease - item.Size;
                _inventory.RemoveItem(item.Controller, item.BufferPath);
                // Loop stops only once the overflow is strictly exceeded, so an exact match
                // removes one more file.
                if (totalSizeToRelease < 0)
                {
                    break;
                }
            }
        }
    }
}

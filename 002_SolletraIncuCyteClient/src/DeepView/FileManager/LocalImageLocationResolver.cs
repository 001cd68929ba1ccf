/*
 * Turns an image location into a local file path by resolving its root folder and appending its
 * relative path with the platform separator.
 */
using System;
using System.IO;
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Client.DeepView.FileManager
{
    /// <summary>
    /// Converts an <see cref="ImageLocation"/> into a windows-style file path.
    /// </summary>
    public class LocalImageLocationResolver
    {
        private readonly LocalPathRootResolver _pathRootResolver;

        public LocalImageLocationResolver(LocalPathRootResolver pathRootResolver)
        {
            if (pathRootResolver == null)
            {
                throw new ArgumentNullException("pathRootResolver");
            }
            _pathRootResolver = pathRootResolver;
        }

        public string Resolve(ImageLocation imageLocation)
        {
            // For example, a root of D:\ScanData and a relative path of plate/img.tif give
            // D:\ScanData\plate\img.tif. A relative path that is itself rooted makes Path.Combine
            // drop the root folder.
            return Path.Combine(_pathRootResolver.Resolve(imageLocation.PathRoot),
                                imageLocation.RelativePath.Replace('/', Path.DirectorySeparatorChar));
        }
    }
}

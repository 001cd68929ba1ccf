/*
 * Wraps a DirectoryInfo, checked non-null when constructed, behind ISnDirectoryInfo, and returns
 * the directory's files wrapped as SnFileInfo objects.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using static System.Environment;

namespace Solletra.IO
{
    public class SnDirectoryInfo : ISnDirectoryInfo
    {
        public SnDirectoryInfo(string path) : this(new DirectoryInfo(path)) { }

        public SnDirectoryInfo(DirectoryInfo aValue)
        {
            SnAssert.NotNull(aValue);

            Value = aValue;
        }
        public bool Exists => Value.Exists;

        public DirectoryInfo Value { get; private set; }

        /// <summary>
        /// Deferred: the directory scan and the Select run only as the caller iterates, creating
        /// one new SnFileInfo per file found.
        /// </summary>
        public IEnumerable<ISnFileInfo> EnumerateFiles(string searchPattern, SearchOption searchOption)
        {
            return Value.EnumerateFiles(searchPattern, searchOption).Select(x => new SnFileInfo(x));
        }
    }
}

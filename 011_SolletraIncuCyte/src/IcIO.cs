using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Solletra.Validation;

namespace Solletra.IncuCyte
{
    /// <summary>
    /// File helpers of the IncuCyte data: image histogram files and names given by users.
    /// </summary>
    public static class IcIO
    {
        /// <summary>
        /// Writes the histogram's bins as little-endian 32-bit counts, creating the folder; an
        /// existing file is replaced only when overwrite is set.
        /// </summary>
        public static void WriteImageHistogram(FileInfo file, List<uint> histogram, bool overwrite)
        {
            SnAssert.NotNull(file, histogram);
            if (file.Exists && !overwrite)
                throw new IOException("The image histogram " + file.FullName + " exists already.");
            Directory.CreateDirectory(file.DirectoryName);
            using (var writer = new BinaryWriter(File.Create(file.FullName)))
            {
                foreach (var bin in histogram)
                    writer.Write(bin);
            }
        }

        /// <summary>
        /// Whether the text can name a file or folder on its own: not blank, no path separators or
        /// other characters file names cannot hold, no leading or trailing space or trailing dot.
        /// </summary>
        public static DescribedBooleanResult IsValidPathlessFilename(string name, string whatIsNamed)
        {
            if (string.IsNullOrWhiteSpace(name))
                return new DescribedBooleanResult(false, whatIsNamed + " name is empty.", "Empty name");
            var invalid = Path.GetInvalidFileNameChars().Concat(new[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' }).ToArray();
            if (name.IndexOfAny(invalid) >= 0)
                return new DescribedBooleanResult(false, whatIsNamed + " name '" + name + "' holds characters a file name cannot hold.", "Invalid characters");
            if (name.Trim() != name || name.EndsWith("."))
                return new DescribedBooleanResult(false, whatIsNamed + " name '" + name + "' may not begin or end with a space or end with a dot.", "Invalid name");
            return new DescribedBooleanResult(true);
        }
    }
}

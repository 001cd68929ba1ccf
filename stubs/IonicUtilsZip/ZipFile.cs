// Stand-in for the old DotNetZip API (Ionic.Utils.Zip.ZipFile / ZipEntry): the members the project calls,
// handed on to DotNetZip 1.16 (Ionic.Zip), which reads and writes the archives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Ionic.Utils.Zip
{
    public class ZipFile : IEnumerable<ZipEntry>, IDisposable
    {
        readonly Ionic.Zip.ZipFile _zip;
        readonly Stream _output;

        /// <summary>An archive at a path; an existing file is read first, Save writes it back.</summary>
        public ZipFile(string fileName)
        {
            _zip = File.Exists(fileName) ? Ionic.Zip.ZipFile.Read(fileName) : new Ionic.Zip.ZipFile(fileName);
        }

        /// <summary>A new archive that Save writes to the stream.</summary>
        public ZipFile(Stream outputStream)
        {
            _zip = new Ionic.Zip.ZipFile();
            _output = outputStream;
        }

        ZipFile(Ionic.Zip.ZipFile zip) { _zip = zip; }

        public static ZipFile Read(string fileName) => new ZipFile(Ionic.Zip.ZipFile.Read(fileName));

        /// <summary>The stream is read when Save runs, so it must stay open until then.</summary>
        public void AddFileStream(string fileName, string directoryPathInArchive, Stream stream)
            => _zip.AddEntry(EntryName(fileName, directoryPathInArchive), stream);

        public void AddStringAsFile(string content, string fileName, string directoryPathInArchive)
            => _zip.AddEntry(EntryName(fileName, directoryPathInArchive), content ?? "");

        public void Save()
        {
            if (_output != null) _zip.Save(_output);
            else _zip.Save();
        }

        static string EntryName(string fileName, string dir)
            => string.IsNullOrEmpty(dir) ? fileName : dir.TrimEnd('/', '\\') + "/" + fileName;

        public IEnumerator<ZipEntry> GetEnumerator() => _zip.Entries.Select(e => new ZipEntry(e)).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        public void Dispose() => _zip.Dispose();
    }

    public class ZipEntry
    {
        readonly Ionic.Zip.ZipEntry _entry;
        internal ZipEntry(Ionic.Zip.ZipEntry entry) { _entry = entry; }
        public string FileName => _entry.FileName;
        public void Extract(Stream stream) => _entry.Extract(stream);
    }
}

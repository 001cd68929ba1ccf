// Stand-in for Android (Mono.Android): Android.Runtime and the Java.* types the front panel calls.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2,
    }

    /// <summary>
    /// Names the application's resource class (generated from res/), so the host can turn resource ids
    /// into the names of the files and values under res/.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class ResourceDesignerAttribute : Attribute
    {
        public ResourceDesignerAttribute(string fullName)
        {
            FullName = fullName;
        }

        public string FullName { get; }

        public bool IsApplication { get; set; }
    }
}

namespace Java.Lang
{
    public class Object : IDisposable
    {
        /// <summary>
        /// There is no Java peer here whose handle would be released.
        /// </summary>
        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Runs a command as a host process.
    /// </summary>
    public class Runtime
    {
        private static readonly Runtime Current = new Runtime();

        public static Runtime GetRuntime()
        {
            return Current;
        }

        public Process Exec(string[] progArray)
        {
            var info = new ProcessStartInfo(progArray[0], string.Join(" ", progArray.Skip(1).Select(Quote)))
            {
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardOutput = true,
            };
            try
            {
                return new Process(System.Diagnostics.Process.Start(info));
            }
            catch (Exception ex)
            {
                throw new Java.IO.IOException("Cannot run program \"" + progArray[0] + "\": " + ex.Message);
            }
        }

        private static string Quote(string arg)
        {
            return arg.Contains(" ") ? "\"" + arg + "\"" : arg;
        }
    }

    public class Process : Object
    {
        private readonly System.Diagnostics.Process _process;

        internal Process(System.Diagnostics.Process process)
        {
            _process = process;
        }

        public Stream ErrorStream => _process.StandardError.BaseStream;
    }
}

namespace Java.IO
{
    public class IOException : Exception
    {
        public IOException(string message) : base(message)
        {
        }
    }

    public class File : Java.Lang.Object
    {
        public File(string pathname)
        {
            AbsolutePath = Path.GetFullPath(pathname);
        }

        public string AbsolutePath { get; }

        /// <summary>
        /// Gives read permission to everyone, or to the owner only; false when the file is missing or the
        /// mode cannot be changed.
        /// </summary>
        public bool SetReadable(bool readable, bool ownerOnly)
        {
            if (!System.IO.File.Exists(AbsolutePath) && !Directory.Exists(AbsolutePath))
            {
                return false;
            }

            var who = ownerOnly ? "u" : "a";
            try
            {
                using (var chmod = System.Diagnostics.Process.Start(new ProcessStartInfo("chmod", who + (readable ? "+r" : "-r") + " \"" + AbsolutePath + "\"") { UseShellExecute = false }))
                {
                    chmod.WaitForExit();
                    return chmod.ExitCode == 0;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}

namespace Java.Util
{
    /// <summary>
    /// Splits a stream's text into tokens at a regular-expression delimiter; "\A" makes the whole text one
    /// token.
    /// </summary>
    public class Scanner : Java.Lang.Object
    {
        private readonly Stream _source;
        private Regex _delimiter = new Regex(@"\s+");
        private Queue<string> _tokens;

        public Scanner(Stream source)
        {
            _source = source;
        }

        public Scanner UseDelimiter(string pattern)
        {
            _delimiter = new Regex(pattern);
            return this;
        }

        public bool HasNext => Tokens.Count > 0;

        public string Next()
        {
            if (Tokens.Count == 0)
            {
                throw new InvalidOperationException("NoSuchElementException");
            }
            return Tokens.Dequeue();
        }

        private Queue<string> Tokens
        {
            get
            {
                if (_tokens == null)
                {
                    var text = new StreamReader(_source).ReadToEnd();
                    _tokens = new Queue<string>(_delimiter.Split(text).Where(t => t.Length > 0));
                }
                return _tokens;
            }
        }
    }
}

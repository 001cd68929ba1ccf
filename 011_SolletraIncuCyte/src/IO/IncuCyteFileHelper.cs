/*
 * Routes text and byte file I/O through Solletra.IO.FileHelper, using UTF-8 text by default, and
 * turns read or write failures into trace output instead of exceptions. IncuCyteFileHelper holds
 * the shared instance and the static defaults. IncuCyteFile is a static front that forwards to
 * that instance and puts each of its writes behind one lock. Failed reads return an empty string
 * or an empty array, so a caller cannot tell a failed read from an empty file.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;

namespace Solletra.IncuCyte.IO {
    /// <summary>
    /// Wraps Solletra.IO.FileHelper so that text is always UTF-8 and I/O errors are traced rather
    /// than thrown.
    /// </summary>
    public class IncuCyteFileHelper {
        #region singleton

        #region declarations

        /// <summary>
        /// Created by One on first access and reused on every later access.
        /// </summary>
        private static IncuCyteFileHelper _one = null;

        /// <summary>
        /// We need to be able to store all kinds of characters that people write
        /// however strange and wonderful so that alys can see strange and wonderful text from users.
        /// </summary>
        public static Encoding IncuCyteEncodingDefault = Encoding.UTF8;

        /// <summary>
        /// Passed as the append flag by the two-argument Write overloads in both classes.
        /// </summary>
        public static bool AppendFileDefault = false;

        #endregion
        public static IncuCyteFileHelper One {
            get{
                if(_one == null) {
                    _one = new IncuCyteFileHelper();
                }
                return _one;
            }
        }
        #endregion

        public void Write(string path, string contents) {
            Write(path, contents, AppendFileDefault);

        }


        /// <summary>
        /// Only IOException is caught and traced with the path; other exception types propagate to
        /// the caller.
        /// </summary>
        public void Write(string path, string contents, bool append) {
            try {
                Solletra.IO.FileHelper.One.Write(path, contents,append, IncuCyteEncodingDefault);
            }
            catch(IOException ioe) {
                ExceptionTracer.One.WriteLine(ioe, "File.Write: path=" + path);
            }
        }

        /// <summary>
        /// Reads the file as text in IncuCyteEncodingDefault. On IOException it traces the path and
        /// the joined messages and returns an empty string.
        /// </summary>
        public string ToString(string path) {
            try {
                return Solletra.IO.FileHelper.One.ToString(path, IncuCyteEncodingDefault);
            }
            catch(IOException ioe) {
                SnTrace.WriteLine("File.Write: path={0} => {1}", path, ioe.AllMessages(" | "));
                return (string.Empty);
            }
        }

        /// <summary>
        /// only use for small IO
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public byte[] ToBytes(string path) {
            // Unlike ToString, this catches every exception type, so any failure yields an empty
            // array rather than a throw.
            try {
                return Solletra.IO.FileHelper.One.ToBytes(path);
            }
            catch(Exception ex) {
                SnTrace.WriteLine(ex);
                return new byte[0];
            }
        }
    }

    /// <summary>
    /// The two properties read through to IncuCyteFileHelper's static fields, so changing those
    /// fields changes what these return.
    /// </summary>
    public static class IncuCyteFile {
        public static Encoding IncuCyteEncodingDefault {
            get {
                return IncuCyteFileHelper.IncuCyteEncodingDefault;
            }
        }
        public static bool AppendFileDefault {
            get {
                return IncuCyteFileHelper.AppendFileDefault;
            }
        }
        /// <summary>
        /// Shared by every Write overload in this class, so at most one write through IncuCyteFile
        /// runs at a time across threads.
        /// </summary>
        private static object WriteLock = new object();
        public static void Write(string path, string contents) {
            lock(WriteLock) {
                IncuCyteFileHelper.One.Write(path, contents, AppendFileDefault);
            }
        }
        public static void Write(string path, string contents, bool append) {
            lock(WriteLock) {
                IncuCyteFileHelper.One.Write(path, contents, append);
            }
        }
        /// <summary>
        /// Calls the FileMode overload while already holding WriteLock; C# lock is reentrant on the
        /// same thread, so the inner lock does not block.
        /// </summary>
        public static void Write(string path, byte[] bytes) {
            lock(WriteLock) {
                Write(path, bytes, FileMode.Create);
            }
        }

        /// <summary>
        /// Writes the raw bytes through File.Open, bypassing the helper, so I/O errors here are
        /// thrown to the caller rather than traced. The default FileMode.Create replaces any
        /// existing content.
        /// </summary>
        public static void Write(string path, byte[] bytes, FileMode mode) {
            lock(WriteLock) {
                using(BinaryWriter br = new BinaryWriter(System.IO.File.Open(path, mode))) {
                    br.Write(bytes);
                }
            }
        }
        /// <summary>
        /// Reads do not take WriteLock.
        /// </summary>
        public static string ToString(string path) {
            return IncuCyteFileHelper.One.ToString(path);
        }
        public static byte[] ToBytes(string path) {
            return IncuCyteFileHelper.One.ToBytes(path);
        }
    }
}

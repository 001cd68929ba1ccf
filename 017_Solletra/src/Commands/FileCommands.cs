/*
 * Wraps single actions as ISnCommand objects that a RetryingCommandExecuter can run more than
 * once: running a delegate, writing bytes, copying a file and saving an image. Each constructor
 * checks its required arguments and stores them in readonly fields, and Execute does the whole
 * action from those fields. No command keeps state between calls, so a retry repeats the same
 * action with the same inputs. DebugDescription gives the text the executer puts in its retry
 * trace.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Solletra.Drawing;
using Solletra.Drawing.Tiffs;

namespace Solletra.Commands
{
    /// <summary>
    /// Runs an action as a command.
    /// </summary>
    public class ActionCommand : ISnCommand
    {
        private readonly Action _action;

        public ActionCommand(Action action)
        {
            // The null check is made at construction, so a missing delegate is reported where the
            // command is built rather than on the first attempt.
            SnAssert.NotNull(action);
            _action = action;
        }

        /// <summary>
        /// This uses the delegate's target method name, which is all the trace can say about what
        /// the action does.
        /// </summary>
        public string DebugDescription => "Action " + _action.Method.Name;

        public void Execute()
        {
            _action();
        }
    }

    /// <summary>
    /// Writes bytes to a file, replacing it.
    /// </summary>
    public class WriteFileCommand : ISnCommand
    {
        private readonly string _filename;
        private readonly byte[] _bytes;

        public WriteFileCommand(string filename, byte[] bytes)
        {
            SnAssert.NotNull(filename, bytes);
            _filename = filename;
            _bytes = bytes;
        }

        public string DebugDescription => "Write " + _filename;

        public void Execute()
        {
            // WriteAllBytes creates or truncates the file, so each attempt writes the whole file
            // again from the start.
            File.WriteAllBytes(_filename, _bytes);
        }
    }

    /// <summary>
    /// Copies a file.
    /// </summary>
    public class FileCopyCommand : ISnCommand
    {
        private readonly FileInfo _source;
        private readonly FileInfo _destination;
        private readonly bool _overwrite;

        public FileCopyCommand(FileInfo source, FileInfo destination, bool overwrite)
        {
            SnAssert.NotNull(source, destination);
            _source = source;
            _destination = destination;
            _overwrite = overwrite;
        }

        /// <summary>
        /// FileInfo.ToString returns the path as it was given when the FileInfo was created.
        /// </summary>
        public string DebugDescription => "Copy " + _source + " to " + _destination;

        public void Execute()
        {
            // With _overwrite false, CopyTo throws IOException if the destination already exists.
            _source.CopyTo(_destination.FullName, _overwrite);
        }
    }

    /// <summary>
    /// Saves an image to a file in the given format (see <see cref="ImageSaveExtensions.Save"/>).
    /// </summary>
    public class WriteImageFileCommand : ISnCommand
    {
        private readonly string _filename;
        private readonly Image _image;
        private readonly ImageFormat _format;
        private readonly int _jpegQuality;
        private readonly TiffHandler.TiffCompression _tiffType;
        private readonly bool _tiffTiles;

        public WriteImageFileCommand(string filename, Image image, ImageFormat format, int jpegQuality, TiffHandler.TiffCompression tiffType, bool tiffTiles)
        {
            SnAssert.NotNull(filename, image, format);
            _filename = filename;
            _image = image;
            _format = format;
            _jpegQuality = jpegQuality;
            _tiffType = tiffType;
            _tiffTiles = tiffTiles;
        }

        public string DebugDescription => "Write image " + _filename;

        public void Execute()
        {
            // The command does not dispose _image. The caller keeps ownership and must leave the
            // image undisposed until every attempt has run.
            _image.Save(_filename, _format, _jpegQuality, _tiffType, _tiffTiles);
        }
    }
}

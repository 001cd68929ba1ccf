namespace Solletra.IO
{
	using System;
  using System.IO;
  using System.Linq;
  using System.Text;

  /// <summary>
  /// IMPORTANT: CLI -- Use "One"
  /// 
  /// Intent: Represent a single instance of file-handling helper methods. 
  /// </summary>
  public class FileHelper
	{
		#region Public Properties

		private static FileHelper _one;
		/// <summary>
		/// Created lazily with no lock; the class keeps no state, so an extra instance on a race
		/// does no harm.
		/// </summary>
		public static FileHelper One
		{
			get {
				if (_one == null)
				{
					_one = new FileHelper();
				}
				return _one;
			}
		}
		#endregion Public Properties

		#region Public Methods

	  /// <summary>
	  /// Rejects null and any path separator, so only a bare name passes, never a relative or
	  /// absolute path.
	  /// </summary>
	  public bool ValidFilename(string filename)
	  {
	    if (filename == null)
	    {
	      return false;
	    }

	    if (filename.Contains('/') || filename.Contains('\\'))
	    {
	      return false;
	    }

	    try
	    {
	      // This will throw an exception if the filename is not valid on the current OS
	      new FileInfo(filename);
	    }
	    catch
	    {
	      return false;
	    }

	    return true;
	  }

		/// <summary>
		/// Append or write contents to a file using the given encoding.
		/// </summary>		
    public void Write(string path, string contents, bool append, Encoding encoding)
		{
      // With append false the file is replaced; disposing the writer also flushes and closes it.
      using (TextWriter writer = new StreamWriter(path, append, encoding))
      {
        writer.Write(contents);
        writer.Flush();
      }
		}

		/// <summary>
		/// Read content into a string.
		/// </summary>
		public string ToString(string path, Encoding encoding)
		{
      using (TextReader reader = new StreamReader(path, encoding))
      {
        return reader.ReadToEnd();
      }
		}

		/// <summary>
		/// Read contents into a byte array.
		/// </summary>
    public byte[] ToBytes(string path, FileMode mode = FileMode.Open, FileAccess access = FileAccess.Read, FileShare share = FileShare.Read)
    {
      using (FileStream stream = new FileStream(path, mode, access, share))
			{
				// The buffer is sized from the stream length, so it suits files under 2 GB and
				// streams of known length.
				byte[] buffer = new byte[stream.Length];
				// A single Read call is not guaranteed to fill the buffer, which is the reason its
				// result matters.
				int offset = 0;
				int read;
				while (offset < buffer.Length && (read = stream.Read(buffer, offset, buffer.Length - offset)) > 0)
				{
					offset += read;
				}
				if (offset < buffer.Length)
				{
					Array.Resize(ref buffer, offset);
				}
				return buffer;
			}
		}

		#endregion Public Methods
	}
}

using System;
using System.IO;
using System.IO.Compression;

namespace Solletra.IO
{
	/// <summary>
	/// Routines to compress and decompress data in memory.
	/// </summary>
	public static class CompressionUtilities
	{
		#region Public API

		/// <summary>
		/// Compress data array using the 'deflate' method.
		/// </summary>
		/// <param name="data">Data.</param>
		/// <returns>Compressed data.</returns>
		public static byte[] CompressDeflateStream( byte[] data )
		{
			using ( var ms = new MemoryStream() )
			{
				// The deflate stream must be disposed before ToArray so that the last compressed
				// block is flushed into ms.
				using ( var zip = new DeflateStream( ms, CompressionMode.Compress ) )
				{
					zip.Write( data, 0, data.Length );
				}
				// ToArray still works after ms is closed by the DeflateStream's disposal.
				return ms.ToArray();
			}
		}

		/// <summary>
		/// Decompress data array using the 'deflate' method.
		/// </summary>
		/// <param name="data">Compressed data.</param>
		/// <returns>Decompressed data.</returns>
		public static byte[] DecompressDeflateStream( byte[] data )
		{
			// Raw deflate, with no zlib or gzip header. Data that is not deflate-encoded throws
			// InvalidDataException.
			using ( var ms = new MemoryStream( data ) )
			using ( var decompresser = new DeflateStream( ms, CompressionMode.Decompress ) )
			using ( var outMemoryStream = new MemoryStream() )
			{
				decompresser.CopyTo( outMemoryStream );
				return outMemoryStream.ToArray();
			}
		}

		/// <summary>
		/// Compress data array using the 'gzip' method.
		/// </summary>
		/// <param name="data">Data.</param>
		/// <returns>Compressed data.</returns>
		public static byte[] CompressGZipStream( byte[] data )
		{
			using ( var ms = new MemoryStream() )
			{
				// Disposing writes the gzip footer. Reading ms before then would give truncated
				// data.
				using ( var gzip = new GZipStream( ms, CompressionMode.Compress ) )
				{
					gzip.Write( data, 0, data.Length );
				}
				return ms.ToArray();
			}
		}

		/// <summary>
		/// Decompress data array using the 'gzip' method.
		/// </summary>
		/// <param name="data">Compressed data.</param>
		/// <returns>Decompressed data.</returns>
		public static byte[] DecompressGZipStream( byte[] data )
		{
			// Expects a gzip stream such as the output of CompressGZipStream.
			using ( var ms = new MemoryStream( data ) )
			using ( var gzip = new GZipStream( ms, CompressionMode.Decompress ) )
			using ( var outMemoryStream = new MemoryStream() )
			{
				gzip.CopyTo( outMemoryStream );
				return outMemoryStream.ToArray();
			}
		}

		#endregion
	}
}

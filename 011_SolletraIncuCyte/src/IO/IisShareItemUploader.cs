/*
 * Sends bytes to a destination Uri with an HTTP PUT through WebClient. The data comes either as a
 * byte array or as a stream that is first read fully into memory. The stream overload buffers the
 * remaining bytes and then calls the array overload.
 */
namespace Solletra.IncuCyte.IO
{
    using System;
    using System.IO;
    using System.Net;

    public class IisShareItemUploader
    {
        public void Upload(byte[] content, String destinationUri)
        {
            SnAssert.NotNull(content, destinationUri);
            using (WebClient client = new WebClient())
            {
                // A new WebClient is created and disposed for each upload; any failure surfaces as
                // an exception from UploadData.
                client.UploadData(destinationUri, "PUT", content);
            }
        }


        /// <summary>
        /// Reads the whole stream from its current position, so the stream must be seekable for
        /// Length.
        /// </summary>
        public void Upload(Stream stream, String destinationUri)
        {
            SnAssert.NotNull(stream);
            // The buffer is sized to the bytes between the current position and the end.
            var data = new byte[stream.Length - stream.Position];
            int offset = 0;
            int read;
            // Read may return fewer bytes than asked, so the loop continues until the buffer is
            // full or Read returns 0 at end of stream.
            while (offset < data.Length && (read = stream.Read(data, offset, data.Length - offset)) > 0)
            {
                offset += read;
            }
            if (offset < data.Length)
            {
                // If the stream ended early, the array is shrunk so that only the bytes read are
                // sent.
                Array.Resize(ref data, offset);
            }
            Upload(data, destinationUri);
        }
    }
}

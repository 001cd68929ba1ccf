using System;
using System.Net;

namespace Solletra.Commands
{
    /// <summary>
    /// Reads the bytes at <see cref="Uri"/> (any scheme WebClient reads, file URIs too) through a
    /// WebClient the caller owns.
    /// </summary>
    public class WebClientDownloadDataCommand : ISnCommand
    {
        private readonly WebClient _client;

        public WebClientDownloadDataCommand(WebClient client)
        {
            SnAssert.NotNull(client);
            _client = client;
        }

        public Uri Uri { get; set; }

        public byte[] Bytes { get; private set; }

        public string DebugDescription => "Download " + Uri;

        public void Execute()
        {
            Bytes = _client.DownloadData(Uri);
        }
    }

    /// <summary>
    /// Writes <see cref="Bytes"/> to <see cref="Uri"/> with <see cref="UploadMethod"/> (e.g. PUT)
    /// through a WebClient the caller owns.
    /// </summary>
    public class WebClientUploadDataCommand : ISnCommand
    {
        private readonly WebClient _client;

        public WebClientUploadDataCommand(WebClient client)
        {
            SnAssert.NotNull(client);
            _client = client;
        }

        public Uri Uri { get; set; }

        public string UploadMethod { get; set; }

        public byte[] Bytes { get; set; }

        public string DebugDescription => "Upload " + Uri;

        public void Execute()
        {
            _client.UploadData(Uri, UploadMethod, Bytes);
        }
    }

    /// <summary>
    /// Reads the bytes at <see cref="Uri"/> into <see cref="Result"/> with a WebClient of its own.
    /// </summary>
    public class WebClientGetBytesCommand : ISnCommand
    {
        public Uri Uri { get; set; }

        public byte[] Result { get; private set; }

        public string DebugDescription => "Get bytes " + Uri;

        public void Execute()
        {
            using (var client = new WebClient())
            {
                Result = client.DownloadData(Uri);
            }
        }
    }
}

using System;
using System.IO;
using System.IO.Compression;
using System.Net;

namespace Solletra.IncuCyte.Client.WebServices
{
    /// <summary>
    /// A class inheriting from <see cref="WebResponse"/> that checks to see if the content encoding is 'gzip' or 'deflate'
    /// and correspondingly attempts to decompress the stream as it is returned to client code.
    /// </summary>
    public class HttpWebResponseDecompressed : WebResponse
    {
        private readonly HttpWebResponse _response;
        public HttpWebResponseDecompressed(WebRequest request)
        {
            // GetResponse throws WebException for error status codes; the error response is kept
            // before rethrowing.
            try
            {
                _response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException wex)
            {
                _response = (HttpWebResponse) wex.Response;
                throw;
            }


        }

        public override void Close()
        {
            _response.Close();
        }

        /// <summary>
        /// NOTE: We are assuming the 'GetResponseStream' method to be idempotent. From Microsoft: "The GetResponseStream method is idempotent,
        /// in that multiple calls to this method will return the same Stream instance."
        /// </summary>
        public override System.IO.Stream GetResponseStream()
        {
            if(_response == null)
            {
                throw new InvalidOperationException("The server response was null for: " + ResponseUri);
            }

            var responseStream = _response.GetResponseStream();

            if (responseStream == null)
            {
                throw new InvalidOperationException("The response stream back from the server was null for the response from: " + ResponseUri);
            }

            // Matched exactly and case-sensitively: "GZIP" or a list such as "gzip, deflate" falls
            // to the default and passes through still compressed.
            switch(this._response.ContentEncoding)
            {
                case "gzip":
                    // The GZipStream owns responseStream, so disposing the returned stream also
                    // closes the underlying one.
                    return new GZipStream(responseStream, CompressionMode.Decompress);

                case "deflate":
                    return new DeflateStream(responseStream, CompressionMode.Decompress);

                default:
                    // Relies on the idempotence noted above: this is the same instance as
                    // responseStream.
                    return _response.GetResponseStream();
            }
        }

        /// <summary>
        /// For a compressed response this is the header value, not the number of decompressed bytes
        /// the stream yields.
        /// </summary>
        public override long ContentLength
        {
            get { return _response.ContentLength; }
        }

        public override string ContentType
        {
            get { return _response.ContentType; }
        }

        public override WebHeaderCollection Headers
        {
            get { return _response.Headers; }
        }

        public override Uri ResponseUri
        {
            get { return _response.ResponseUri; }
        }
    }
}

namespace Solletra.IncuCyte.IO
{
    using System;

    using Solletra.IO;

    using IncuCyte.Models.Domain.Images;

    /// <summary>
    /// Fetches calibration test image bytes from a path or address with a caller-given retry
    /// policy.
    /// </summary>
    public static class CalTestImageImageBytesDownloader
    {
        /// <summary>
        /// Only the failure left after the policy runs out is wrapped with the address.
        /// </summary>
        public static byte[] DownloadBytes(Uri uri, IReadOnlyRetrySpec retrySpec)
        {
            try {
                return WebClientDataDownloader.Download(uri, retrySpec);
            } catch (Exception ex){
                throw new CalTestImageBytesLoadException(ex, "Failed loading calibration test image bytes for URI '{0}'", uri);
            }
        }

        /// <summary>A local file path or an address.</summary>
        public static byte[] DownloadBytes(String pathOrUri, IReadOnlyRetrySpec retrySpec) {return DownloadBytes(new Uri(pathOrUri), retrySpec);}
    }
}

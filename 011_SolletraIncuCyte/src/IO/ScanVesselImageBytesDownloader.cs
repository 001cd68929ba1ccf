/*
 * Downloads scan-vessel image bytes from a remote device through WebClientDataDownloader, passing
 * a retry spec along. The Uri comes from an IcResUriMaker created from the session descriptor,
 * where the optional ProcDefImageUseConfig can select the image-stack directory and a chip file
 * name. Any exception from the download is rethrown as ScanVesselImageBytesLoadException with the
 * Uri in its message.
 */
namespace Solletra.IncuCyte.IO
{
    using System;

    using Solletra.IO;

    using IncuCyte.Models.Domain.Images;
    using IncuCyte.Models.Domain.Vessels;

    public static class ScanVesselImageBytesDownloader
    {
        #region   - -   IIS   - -

        public static byte[] DownloadIisBytes(String sessionDescriptor
            , IScanVesselImageStackIdentifier identifier, ScanVesselImageType imageType, ImageFileTypeCode fileType, IReadOnlyRetrySpec retrySpec, ProcDefImageUseConfig useConfig = null)
        {
            // useConfig may be null; IcResUriMaker.ScanVesselImage replaces it with a default
            // through ValueOrDefault.
            return DownloadBytes(IcResUriMaker.CreateForRemoteDevice(sessionDescriptor).ScanVesselImage(identifier, imageType, fileType, useConfig)
                               , retrySpec);
        }

        public static byte[] DownloadIisBytes(String sessionDescriptor, Int32 vesselID, ScanDateTime sdt, Swell swell, SwellSite swellSite
            , ScanVesselImageType imageType, ImageFileTypeCode fileType, IReadOnlyRetrySpec retrySpec, ProcDefImageUseConfig useConfig = null)
        {
            // Constructor order is vessel ID, scan time, swell, site; the identifier is then
            // resolved exactly as in the overload above.
            var identifier = new ScanVesselImageStackIdentifier(vesselID, sdt, swell, swellSite);
            
            return DownloadIisBytes(sessionDescriptor, identifier, imageType, fileType, retrySpec, useConfig);
        }
        #endregion //- -   IIS   - -

        #region - -   Download   - -


        public static byte[] DownloadBytes(Uri uri, IReadOnlyRetrySpec retrySpec)
        {
            try {
                // Retries follow retrySpec inside the downloader; any exception that escapes it is
                // wrapped here.
                return WebClientDataDownloader.Download(uri, retrySpec);
            } catch (Exception ex){
                throw new ScanVesselImageBytesLoadException(ex, "Failed loading Image bytes for URI '{0}'", uri);
            }
        }


        /// <summary>
        /// A malformed string throws from the Uri constructor outside the try block and is not
        /// wrapped.
        /// </summary>
        public static Byte[] DownloadBytes(String uri, IReadOnlyRetrySpec retrySpec) {return DownloadBytes(new Uri(uri), retrySpec);}
        #endregion //- -   Download - -
    }
}

/*
 * Downloads job image bytes from a remote device. It builds the Uri with an IcResUriMaker created
 * from the session descriptor, then fetches through WebClientDataDownloader. Any exception from
 * that download is rethrown as JobImageBytesLoadException with the Uri in its message. The
 * identifier overload only unpacks its fields and forwards.
 */
namespace Solletra.IncuCyte.IO
{
    using System;

    using Solletra.IO;

    using IncuCyte.Models.Domain.Images;
    using IncuCyte.Models.Domain.Images.ColorImages.Histograms;
    using IncuCyte.Models.Domain.Jobs;
    using IncuCyte.Models.Domain.Jobs.JobImages;
    using IncuCyte.Models.Domain.Vessels;


    public static class JobImageBytesDownloader
    {
            public static byte[] DownloadIisBytes(String sessionDescriptor, JobTaskIdentifier identifier
            , JobImageType imageType, ImageFileTypeCode fileType) 
        {
            // Takes the job ID from the task identifier and the scan time, swell and site from its
            // ImageStackIdentifier.
            return DownloadIisBytes(sessionDescriptor, identifier.JobID, identifier.ImageStackIdentifier.ScanDateTime
                                  , identifier.ImageStackIdentifier.Swell, identifier.ImageStackIdentifier.SwellSite
                                 , imageType, fileType); 
            }


        public static byte[] DownloadIisBytes(String sessionDescriptor, Int32 jobID, ScanDateTime sdt, Swell swell, SwellSite swellSite
            ,JobImageType imageType, ImageFileTypeCode fileType) 
        {
            // A new IcResUriMaker is built on every call; nothing is cached between downloads.
            var uri = IcResUriMaker.CreateForRemoteDevice(sessionDescriptor) ;
            // No pyramid flag is passed, so the non-pyramid file name is requested.
            var finalUri = uri.JobImageTypical(jobID, sdt, swell, swellSite, imageType, fileType);
            return DownloadBytes(finalUri);
        }
        #region - -   Download - -


        /// <summary>
        /// A malformed string fails in the Uri constructor before the try block runs, so that error
        /// is not wrapped.
        /// </summary>
        public static Byte[] DownloadBytes(string uri) {return DownloadBytes(new Uri(uri));}


        public static Byte[] DownloadBytes(Uri uri)
        {
            try {
                return WebClientDataDownloader.Download(uri);
            } catch (Exception ex){
                // The original exception and the Uri are both passed to
                // JobImageBytesLoadException.
                throw new JobImageBytesLoadException(ex, "Failed loading Image bytes for URI '{0}'", uri);
            }
        }
        #endregion //- -   Download - -
    }
}

/*
 * Serves archive operations for the device over SOAP: listing archive maps, fetching one map,
 * reading an archive's size in bytes, deleting an archive, and reading an archive's error report.
 * Each method builds an empty response, opens a DeviceRepositorySet for that one call and disposes
 * it, and puts the repository's result in Value. On any exception it records the error on the
 * response instead of letting it escape, so clients always get a response back and must check it
 * for an error.
 */
namespace Solletra.IncuCyte.Web
{
    using IncuCyte.Models.Domain.Archiving;
    using Repositories.Locals;
    using Server.WebServices.Responses;
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Web.Services;

    [WebService(Namespace = "http://labdevice.example/IncuCyteWS/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ToolboxItem(false)]
    public class DeviceArchives : WebService
    {
        /// <summary>
        /// Get ArchMaps of ArchItems Attached To The Device
        /// </summary>
        [WebMethod]
        public GetDeviceAttachedArchMapsResp GetArchMaps() 
        {
            GetDeviceAttachedArchMapsResp r = new GetDeviceAttachedArchMapsResp();
            try {
                using (var repo = new DeviceRepositorySet())
                {
                    // ToArray runs the enumeration inside the using block, so the full result
                    // exists before the repository set is disposed and can be serialized as an
                    // array.
                    r.Value = repo.Archives.GetLocalArchMaps().ToArray();
                }
            }
            catch(Exception x) {
                // A failure while creating, using or disposing the repository set is recorded
                // here, and the method still returns normally.
                r.Exception(x);
            }
            return r;
        }

        /// <summary>
        /// Get ArchMaps of ArchMap Attached To The Device
        /// </summary>
        [WebMethod]
        public GetDeviceAttachedArchMapResp GetArchMap(string deviceLocalArchiveUri)
        {
            GetDeviceAttachedArchMapResp r = new GetDeviceAttachedArchMapResp();
            try {
                using (var repo = new DeviceRepositorySet())
                {
                    // The URI is passed through as given, so handling of a null or unknown URI is
                    // left to the repository, and whatever it throws is recorded below.
                    r.Value = repo.Archives.GetLocalArchMap(deviceLocalArchiveUri);
                }
            }
            catch (Exception x) {
                r.Exception(x);
            }
            return r;
        }

        /// <summary>
        /// Get the Archive Size
        /// </summary>
        [WebMethod]
        public GetDeviceAttachedArchiveSizeInBytesResp GetDeviceAttachedArchiveSizeInBytes(string deviceLocalArchiveUri) 
        {
            GetDeviceAttachedArchiveSizeInBytesResp r = new GetDeviceAttachedArchiveSizeInBytesResp();
            try {
                using (var repo = new DeviceRepositorySet())
                {
                    r.Value = repo.Archives.GetLocalArchiveSize_bytes(deviceLocalArchiveUri);
                }
            }
            catch (Exception x) {
                r.Exception(x);
            }
            return r;
        }
        /// <summary>
        /// Deletes the device attached archive
        /// </summary>
        [WebMethod]
        public DeleteDeviceAttachedArchiveResp DeleteDeviceAttachedArchive(string deviceLocalArchiveUri) 
        {
            DeleteDeviceAttachedArchiveResp r = new DeleteDeviceAttachedArchiveResp();
            try {
                using (var repo = new DeviceRepositorySet())
                {
                    // Deletion yields no value, so a response with no recorded exception is the
                    // only sign that it succeeded.
                    repo.Archives.DeleteLocalArchive(deviceLocalArchiveUri);
                }
            }
            catch (Exception x) {
                r.Exception(x);
            }
            return r;
        }

        /// <summary>
        /// Get the error report for the archive in the given directory.
        /// </summary>
        /// <param name="archiveDir">the directory of the archive.</param>
        [WebMethod]
        public GetDeviceAttachedErrorReportResp GetDeviceAttachedErrorReport(string archiveDir)
        {
            GetDeviceAttachedErrorReportResp r = new GetDeviceAttachedErrorReportResp();
            try
            {
                // This repository is built from a directory path rather than an archive URI, and
                // it is used without the DeviceRepositorySet that the other methods open.
                var repo = new SpecialLimitedUseNonSharedSqlCeConnectionArchiveRepositorySetBehaviors(archiveDir);
                r.Value = repo.GetErrorReport();
            }
            catch (Exception x)
            {
                r.Exception(x);
            }
            return r;
        }
    }
}

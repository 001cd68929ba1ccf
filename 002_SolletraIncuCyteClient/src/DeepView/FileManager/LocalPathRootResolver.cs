/*
 * Maps each path-root kind to one of two local folders that are fixed at construction.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Client.DeepView.FileManager
{
    /// <summary>
    /// Maps path root enumerations into local path roots.
    /// </summary>
    public class LocalPathRootResolver
    {
        private readonly string _jobsRootFolder;
        private readonly string _scanDataRootFolder;

        /// <summary>
        /// Null folders are rejected, but empty strings are accepted and returned as they are from
        /// Resolve.
        /// </summary>
        public LocalPathRootResolver(string scanDataRootFolder, string jobsRootFolder)
        {
            if (scanDataRootFolder == null)
            {
                throw new ArgumentNullException("scanDataRootFolder");
            }
            if (jobsRootFolder == null)
            {
                throw new ArgumentNullException("jobsRootFolder");
            }
            _scanDataRootFolder = scanDataRootFolder;
            _jobsRootFolder = jobsRootFolder;
        }

        public string Resolve(PathRoot pathRoot)
        {
            switch (pathRoot)
            {
                case PathRoot.ScanData:
                    return _scanDataRootFolder;
                case PathRoot.Jobs:
                    return _jobsRootFolder;
                default:
                    // Any PathRoot value other than ScanData and Jobs throws, so a new enum member
                    // needs its own case and folder here.
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}

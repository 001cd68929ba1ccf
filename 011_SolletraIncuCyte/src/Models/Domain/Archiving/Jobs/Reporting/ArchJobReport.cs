/*
 * Builds a read-only report of an archive job from an IArchJobReportState. Timestamps are
 * converted with ToDateTime, each task state is wrapped in its matching report class, the job type
 * code becomes the shared ArchiveJobType instance, and the user is wrapped in a User. The
 * properties have private setters or return private arrays, so they are fixed after construction,
 * apart from the contents of the arrays they return.
 */
using Solletra.IncuCyte.Models.Data.LinqToSql.Archiving;
using Solletra.IncuCyte.Models.Domain.Users;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Reporting
{
    public class ArchJobReport
    {
        /// <summary>
        /// Returns null for null state instead of throwing. The constructor itself needs a non-null
        /// value.
        /// </summary>
        public static ArchJobReport Create(IArchJobReportState value)
        {
            if (value == null)
                return null;
            return new ArchJobReport(value);
        }

        public ArchJobReport(IArchJobReportState value)
        {
            this.ArchiveDir = value.ArchiveDir;
            this.ArchiveWebServiceVersion = value.ArchiveWebServiceVersion;
            this.CompletedAt = value.CompletedAt.ToDateTime();
            // Each task collection is enumerated once into an array, so later reads do not go back
            // to the state. Select throws if any of these collections is null.
            this._CopyJobDBs = value.CopyJobDBs.Select(o => new CopyJobDbTaskReport(o)).ToArray();
            this._CopyJobScanDirs = value.CopyJobScanDirs.Select(o => new CopyJobScanDirTaskReport(o)).ToArray();
            this._CopyScanDirs = value.CopyScanDirs.Select(o => new CopyScanDirTaskReport(o)).ToArray();
            this._CopyScanVesselDirs = value.CopyScanVesselDirs.Select(o => new CopyScanVesselDirTaskReport(o)).ToArray();
            this._CopySwimDirs = value.CopySwimDirs.Select(o => new CopySwimDirTaskReport(o)).ToArray();
            this.CreateBeginAt = value.CreateBeginAt.ToDateTime();
            this.CreateIncuCyteDb = new CreateIncuCyteDbTaskReport(value.CreateIncuCyteDB);
            this.CopyIncuCyteDb = new CopyIncuCyteDbTaskReport(value.CopyIncuCyteDB);
            this.CreateEndAt = value.CreateEndAt.ToDateTime();
            this.ID = value.ID;
            // A code outside Auto, ViaClient and ViaDevice throws UnexpectedCaseException here, so
            // such state cannot be turned into a report.
            this.JobType = value.JobType.ToArchiveJobType();
            // Holds the state's own string array, not a copy, so changes to that array show in
            // OtherErrors.
            this._OtherErrors = value.OtherErrors;
            this.Status = value.Status;
            this.User = new User(value.User);
        }

        public string ArchiveDir { get; private set; }
        public string ArchiveWebServiceVersion { get; private set; }
        public DateTime CompletedAt { get; private set; }

        public CopyJobDbTaskReport[] CopyJobDBs { get { return this._CopyJobDBs; } }
        public CopyJobScanDirTaskReport[] CopyJobScanDirs { get { return this._CopyJobScanDirs; } }
        public CopyLicenseFilesTaskReportState CopyLicenseFiles { get; private set; }
        public CopyScanDirTaskReport[] CopyScanDirs { get { return this._CopyScanDirs; } }
        public CopyScanVesselDirTaskReport[] CopyScanVesselDirs { get { return this._CopyScanVesselDirs; } }
        public CopySwimDirTaskReport[] CopySwimDirs { get { return this._CopySwimDirs; } }

        public DateTime CreateBeginAt { get; private set; }

        public CreateIncuCyteDbTaskReport CreateIncuCyteDb { get; private set; }

        public CopyIncuCyteDbTaskReport CopyIncuCyteDb { get; private set; }
        public DateTime CreateEndAt { get; private set; }
        public int ID { get; private set; }
        public ArchiveJobType JobType { get; private set; }
        public ArchiveJobStatusCode Status { get; private set; }
        public User User { get; private set; }
        public IEnumerable<string> OtherErrors { get { return this._OtherErrors; } }

        private CopyJobDbTaskReport[] _CopyJobDBs;
        private CopyJobScanDirTaskReport[] _CopyJobScanDirs;
        private CopyScanDirTaskReport[] _CopyScanDirs;
        private CopyScanVesselDirTaskReport[] _CopyScanVesselDirs;
        private CopySwimDirTaskReport[] _CopySwimDirs;
        public string[] _OtherErrors;
    }
}

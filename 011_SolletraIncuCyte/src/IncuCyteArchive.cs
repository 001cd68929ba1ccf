/*
 * Represents an archive session over an archive folder and its header file. It also has static
 * helpers that name archive folders and format byte estimates. Instances come from GetSingleton,
 * which creates them through the shared IncuCyteArchiveDemoSet, so each header path maps to one
 * session. CreateIncuCyteArchive builds the analysis job processor reference first and links it
 * back to the new archive afterwards. Unlike the demo session, it uses an anonymous user and no
 * clock offset, does no login and reports no device details.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ArchiveDemos;
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.AccessControl;
using System.Text;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Archiving;
using Solletra.IncuCyte.Models.Domain.Archiving.IO;
using Solletra.IncuCyte.Models.Domain.Diagnostics;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Repositories.Locals;
using Solletra.IncuCyte.Stores.Archives;
using Solletra.IncuCyte.WebServices;
using Solletra.OSes;
using Solletra.Reflections;
using Solletra.Text;
using SearchOption = System.IO.SearchOption;

namespace Solletra.IncuCyte
{
    public class IncuCyteArchive
        : IncuCyteArchiveDemo
    {
        /// <summary>
        /// Returns only the last path segment. DirectoryInfo.Name does not touch the disk, so the
        /// directory need not exist.
        /// </summary>
        public static string GetNameFromArchiveDir(string dir)
        {
            var di = new DirectoryInfo(dir);
            return di.Name;
        }
        /// <summary>
        /// Null yields an empty string. Otherwise the byte count is converted to its best binary
        /// unit and formatted by the overload below.
        /// </summary>
        public static string DescribeEstimate(long? estimateBytes)
        {
            if(estimateBytes == null)
            {
                return "";
            }
            var best = new BestBinaryUnitDescriber().Describe(estimateBytes.Value);
            return DescribeEstimate(best);
        }

        /// <summary>
        /// Prints the value with at most two decimals, so 1.5 shows as "1.5" and 2.0 as "2",
        /// followed by the unit text.
        /// </summary>
        public static string DescribeEstimate(BestUnitDescription bestUnits)
        {
            return "{0:0.##} {1}".FormatSafe(bestUnits.Value, bestUnits.Unit);
        }

        /// <summary>
        /// Takes the file's folder, then that folder's parent, then its parent again, and returns
        /// that as the archive folder: a file at A\B\C\x.sdf yields A.
        /// </summary>
        static public string GetArchDirFromSdfInArchive(string sdfPath)
        {
            var sdf = new FileInfo(sdfPath);
            return sdf.Directory.Parent.Parent.FullName;
        }
        private IncuCyteArchive(IncuCyteArchiveUri aUri, IncuCyteUserPreferences aUserPrefs, IArchiveDemoAlysJobProcessor aAlysJobProcessor, Models.Domain.IFactoryFactory aFactoryFactory)
            : base(new ArchiveStoreSet(aUri, false, new AnonymousArchiveUser(), TimeSpan.Zero, aAlysJobProcessor, aFactoryFactory), aUserPrefs)
        {
        }

        /// <summary>
        /// The processor must exist before the archive because the constructor takes it. Only after
        /// that can it be pointed back at the finished archive.
        /// </summary>
        private static IncuCyteArchive CreateIncuCyteArchive(IncuCyteArchiveUri aUri, IncuCyteUserPreferences aUserPrefs, Models.Domain.IFactoryFactory aFactoryFactory, bool aSingleThreadArchiveAnalysis, string userName, string userPassword, TimeSpan clockDiff)
        {
            var ajp = new ArchiveDemoAlysJobProcessorRef(aSingleThreadArchiveAnalysis);
            var ret = new IncuCyteArchive(aUri, aUserPrefs, ajp, aFactoryFactory);
            ajp.ArchiveDemo = ret;
            return ret;
        }

        /// <summary>
        /// Credentials stay null and the clock offset zero because an archive needs no login. The
        /// cast assumes the set's entry for this header path was created as an archive.
        /// </summary>
        public static IncuCyteArchive GetSingleton(IncuCyteArchiveUri aUri, IncuCyteUserPreferences aUserPrefs, Models.Domain.IFactoryFactory aFactoryFactory, bool aSingleThreadArchiveAnalysis)
        {
            string userName = null;
            string userPassword = null;
            TimeSpan clockDiff = TimeSpan.Zero;

            return (IncuCyteArchive)IncuCyteArchiveDemoSet.Instance.Get(
                aUri, aUserPrefs, aFactoryFactory, aSingleThreadArchiveAnalysis, userName,
                userPassword, clockDiff, CreateIncuCyteArchive
            );
        }

        public override SessionType SessionType
        {
            get { return SessionTypeCode.Archive.ToSessionType(); }
        }

        public override string ToString()
        {
            return this.SessionIdentifierShort;
        }

        public override string ToolTip
        {
            get { return this.SessionIdentifier; }
        }

        public override void IdentifyToMainCrashReport(
            StringBuilder sb,
            Func<IEnumerable<IScreen>> getAllScreens,
            bool withGui = true, int xmlIdent = 0
        )
        {
            var xversion = SnAssembly.GetCurrentProductVersion();
            var xname = this.SessionIdentifier;
            var xclients = this.AboutDeviceDetails();
            DiagnosticReporter.AppendArchive(sb, getAllScreens, xversion.ToString(), xname, xclients, withGui, xmlIdent);
        }

        public override IAboutDeviceDetails AboutDeviceDetails()
        {
            return null;
        }

        /// <summary>
        /// Opens the archive's repositories just for this call and disposes them once the job error
        /// report has been read.
        /// </summary>
        public string GetErrorReport()
        {
            using(var repos = new ArchiveRepositorySet(this.Uri.ArchiveDir))
            {
                return repos.ArchiveJobs.GetErrorReport();
            }
        }
    }
}

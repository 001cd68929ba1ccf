/*
 * Gathers helper operations over one IStoreSet: vessels, licenses, settings, reference data,
 * schedules and device status are read through the set, while procedure definitions and image
 * stacks go to stores handed in by the caller. The set is fixed in the constructor and is the only
 * state the class holds. Compatible procedure definitions for a vessel are found by taking its
 * valid job types and asking the ProcDef store once per type. Importing a definition checks cube
 * and build-type compatibility before storing it. Other members throw on a null payload or start
 * an external processor program.
 */
using Solletra.DateTimeManagement;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.ImportExports;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using IAlysObject = VelveVo.Processing.IAlysObject;

namespace Solletra.IncuCyte.Stores
{
    public class CommonStoreSetMembers
    {
        public CommonStoreSetMembers(IStoreSet aSet)
        {
            SnAssert.NotNull(aSet);
            Set = aSet;
        }

        /// <summary>
        /// Set once in the constructor; the private setter keeps it fixed, and most members below
        /// reach their stores through it.
        /// </summary>
        public IStoreSet Set { get; private set; }

        /// <summary>
        /// Returns the earliest scan time of the vessel, passed through EnsureLocal; scans at 10:00
        /// and 08:00 give 08:00.
        /// </summary>
        public ScanDateTime GetVesselFirstScannedAt(int vesselID)
        {
            var vsts = Set.Vessels().GetVesselScanTimes(vesselID);
            // A vessel with no scan times has no first scan, so null is returned before Min is
            // taken.
            if (!vsts.Any())
            {
                return null;
            }
            DateTime t = vsts.Min().EnsureLocal();
            return new ScanDateTime(t);
        }

        /// <summary>
        /// The vessel filters itself, given the licensed job types and the IsSolletraOwnedDevice
        /// app setting; GetAllCompatibleProcDefs builds on this list.
        /// </summary>
        public IEnumerable<Models.Domain.Jobs.JobType> GetValidJobTypes(Vessel v)
        {
            var licensedJobTypes = Set.Licenses().ValidJobTypes;
            bool isSolletraOwnedDevice = Set.AppSettings().IsSolletraOwnedDevice;
            return v.GetValidJobTypes(licensedJobTypes, isSolletraOwnedDevice);
        }

        public VesselWare GetVesselWare(SessionCache cache)
        {
            return cache.VesselWare;
        }

        public IEnumerable<Cube> GetAllCubes(CubesAndObjectives @set)
        {
            return @set.Cubes;;
        }

        /// <summary>
        /// Collects both colors of every cube and skips the null ones; Union and Distinct keep
        /// colors that are equal under CubeColor's equality only once, so cubes with colors (A,B)
        /// and (B,null) yield A,B.
        /// </summary>
        public IEnumerable<CubeColor> GetAllCubeColors(CubesAndObjectives @set)
        {
            var cubes = GetAllCubes(@set);
            return cubes.Where(c => c.Color1 != null)
                .Select(c => c.Color1)
                .Union(
                cubes.Where(c => c.Color2 != null)
                    .Select(c => c.Color2)).Distinct();
        }

        public IEnumerable<Objective> GetAllObjectives(CubesAndObjectives @set)
        {
            return @set.Objectives;
        }

        /// <summary>
        /// Returns the first objective whose magnification equals mag, or null when none matches;
        /// the overload further down asks the set's reference data instead.
        /// </summary>
        public Objective GetObjective(ObjectiveMagnification mag, IEnumerable<Objective> objectives)
        {
            return objectives.Where(o => o.Magnification.Equals(mag)).FirstOrDefault();
        }

        /// <summary>
        /// The new set is added first so that its ID is known; each non-initial stack of the source
        /// set is then added under that ID.
        /// </summary>
        public ProcDefImageStackSet SaveProcDefImageStackSetCopy(ProcDefImageStackSet pdiss, string name, User user, JobType jt, IProcDefImageStackStore store)
        {
            NewProcDefImageStackSet n = new NewProcDefImageStackSet(pdiss, name, user, jt);
            var saved = store.AddSet(n);
            // External design: adding the initial PDIS, which must always exist, to the new set,
            // is not an explicit client operation.
            var nonInitials = pdiss.GetAddProcDefImageStacksWithoutInitial();
            // A null list is treated as having no stacks beyond the initial one, so only the set
            // itself is saved.
            if (nonInitials != null)
            {
                foreach (AddProcDefImageStack pr in nonInitials)
                {
                    store.AddStack(pr, saved.ID);
                }
            }
            return saved;
        }

        /// <summary>
        /// Both overloads pass the same filters to the store, all taken from the vessel: cube,
        /// objective magnification, the set of enabled image channels and the image size. The store
        /// does the matching.
        /// </summary>
        public IEnumerable<ProcDef> GetCompatibleProcDefs(JobType jobType, ScanVessel v, IProcDefStore store)
        {
            var cube = v.OpticsConfig.Cube;
            var mag = v.OpticsConfig.Objective.Magnification;
            var ivs = new ImageChannelOnSet(v.ImageChannels);
            return store.GetCompatibleProcDefs(jobType, cube, mag, ivs, v.ImageSize());
        }

        public IEnumerable<ProcDef> GetCompatibleProcDefs(JobType jobType, ScheduleVessel v, IProcDefStore store)
        {
            var cube = v.OpticsConfig.Cube;
            var mag = v.OpticsConfig.Objective.Magnification;
            var ivs = new ImageChannelOnSet(v.ImageChannels);
            return store.GetCompatibleProcDefs(jobType, cube, mag, ivs, v.ImageSize());
        }

        /// <summary>
        /// Appends the results for each valid job type in turn, so a definition that the store
        /// returns for two job types appears twice in the list.
        /// </summary>
        public IEnumerable<ProcDef> GetAllCompatibleProcDefs(ScanVessel v)
        {
            List<ProcDef> r = new List<ProcDef>();
            foreach (JobType jt in GetValidJobTypes(v))
            {
                IEnumerable<ProcDef> i = GetCompatibleProcDefs(jt, v, Set.ProcDefs());
                r.AddRange(i);
            }
            return r;
        }

        /// <summary>
        /// This and the three Assert methods below throw JobImagePayloadLoadException when the
        /// loaded payload is null and do nothing otherwise; their identifying arguments are
        /// formatted into the message.
        /// </summary>
        public void AssertJobImagePayload(object result, JobTaskIdentifier identifier)
        {
            if (result == null)
            {
                throw new JobImagePayloadLoadException("Failed loading payload (pre-imageBytes effort) {0}.", identifier);
            }
        }

        public void AssertBackgroundImagePayload(object result, ImageStackIdentifier identifier, ScanVesselColorImageTypeCode code)
        {
            if (result == null)
            {
                throw new JobImagePayloadLoadException("Failed loading background image payload (pre-imageBytes effort) '{0}' {1}.", identifier, code);
            }
        }

        public void AssertImagePayloadGetSourceImageType(object result, JobTaskIdentifier identifier)
        {
            if (result == null)
            {
                throw new JobImagePayloadLoadException("Failed loading sourceImageType (pre-imageBytes effort [part2]) {0}.", identifier);
            }
        }

        public void AssertSwimImagePayload(object result, int jobID, Swell sw, SwellSite sws)
        {
            if (result == null)
            {
                throw new JobImagePayloadLoadException("Failed loading payload (pre-imageBytes effort) {0}-{1}-{2}.", jobID, sw, sws);
            }
        }

        /// <summary>
        /// Wraps one transport as a single entry keyed by its row, column and site; a null
        /// transport yields an empty dictionary, so callers never get null back.
        /// </summary>
        public Dictionary<SwellSitePair, List<TObject>> ToDictionary<TObject>(Solletra.IncuCyte.Models.Domain.Jobs.ObjectTransport<TObject> value) where TObject : IAlysObject
        {
            Dictionary<SwellSitePair, List<TObject>> results = new Dictionary<SwellSitePair, List<TObject>>();
            if (value != null)
            {
                SwellSitePair ssp = new SwellSitePair(value.Row0, value.Column0, value.Site0);
                List<TObject> list = value.Objects;
                results.Add(ssp, list);
            }
            return results;
        }

        /// <summary>
        /// Looks for the processor executable in the running application's directory first and, in
        /// debug builds only, falls back to a path built from relativeDebugPath.
        /// </summary>
        public void LaunchProcessor(string processorAppPathlessName, string relativeDebugPath, string procTypeDescriptionForErrMsg, string procArgs)
        {
            FileInfo p = new FileInfo(Path.Combine(Path.GetDirectoryName(SnApplication.ExecutablePath), processorAppPathlessName));
            if (!p.Exists
                && SnDev.IsDebug)
            {
                StringBuilder r = new StringBuilder();
                // relativeDebugPath is a format string: {0} receives the directory separator and
                // {1} the executable name, so "..{0}bin{0}{1}" with Proc.exe becomes
                // ..\bin\Proc.exe on Windows.
                r.AppendFormat(relativeDebugPath, Path.DirectorySeparatorChar, processorAppPathlessName);
                p = new FileInfo(r.ToString());
            }
            // Reached when neither location holds the file; the message names
            // procTypeDescriptionForErrMsg.
            if (!p.Exists)
            {
                throw SnExFactory.NewInvalidOperationException("Couldn't find {0} application.", procTypeDescriptionForErrMsg);
            }
            // Standard output is redirected and read asynchronously without being kept, and the
            // process is not waited for.
            ProcessStartInfo psi = new ProcessStartInfo(p.FullName, procArgs);
            // Process allows standard output to be redirected only when UseShellExecute is false.
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            SnTrace.WriteLine("CommonStoreMembers.LaunchProcessor path={0}", p.FullName);
            Process.Start(psi).BeginOutputReadLine();
        }

        /// <summary>
        /// Looks the objective up through the given set's reference data rather than in a list
        /// passed by the caller.
        /// </summary>
        public Objective GetObjective(ObjectiveMagnification mag, IStoreSet set)
        {
            return set.ReferenceData().GetObjective(mag);
        }

        public ProcDefImageStackVessel GetProcDefImageStackVessel(int vesselID, ObjectiveMagnificationCode mag, IStoreSet set)
        {
            return set.ImageStacks().GetProcDefImageStackVessel(vesselID, mag);
        }

        public void ExportProcDef(ProcDef val, FileInfo exportTemplate, FileInfo userSpecifiedExportFile)
        {
            ProcDefExporter.ExportProcDef(val, exportTemplate, userSpecifiedExportFile, Set.AppSettings());
        }

        /// <summary>
        /// Loads the exported state into tempDir and checks it against the current optics and
        /// hardware. It then stores the state under the given name for the current user and returns
        /// the stored definition.
        /// </summary>
        public ProcDef ImportProcDef(FileInfo importFromFile, string procDefName, DirectoryInfo tempDir)
        {
            ProcDefExportLoader l = new ProcDefExportLoader(importFromFile);
            var user = this.Set.Users().Current;
            var state = l.LoadState(tempDir);

            // Imports whose cube and the current cube are both among these IDs are accepted.
            int[] okCubeIDs = new int[] { 1, 11 };
            int importIDc = state.Cube.ID;
            int currentIDc = this.Set.Schedules().CurrentScheduleOpticsConfig().Cube.ID;
            // Example: an import with cube 11 while the current cube is 1 passes; an import with
            // cube 11 while the current cube is 5 does not.
            bool bOKCube = okCubeIDs.Contains(importIDc) && okCubeIDs.Contains(currentIDc);
            //
            ProcDef pdImport = state.ToProcDef(null);
            bool bImportUsesPhaseChannel = pdImport.AnalyzesPhase;
            bool bImportUsesCoreColorChannels = pdImport.AnalyzedCoreColorChannels.Any();
            // A definition that analyzes phase but no core color channels is accepted whatever the
            // cubes are.
            bool bAllowModulo7_11 = bImportUsesPhaseChannel && !bImportUsesCoreColorChannels;
            //
            // Otherwise the import fails if the build types differ in 3-color cube support.
            if (!bOKCube && !bAllowModulo7_11)
            {
                // Example: a definition exported from a build that supports the 3-color cube,
                // imported into one that does not, throws BuildTypeMismatchException; two builds
                // that agree go on.
                bool bImportWantsThreeColor = state.BuildTypeCode.ToBuildType().Supports3ColorCube;
                bool bCurrentSupportsThreeColor = this.Set.DeviceStatuses().GetHardwareConfig().BuildType.Supports3ColorCube;
                if (bImportWantsThreeColor != bCurrentSupportsThreeColor)
                {
                    throw new BuildTypeMismatchException();
                }
            }

            // The user's name is limited to the MaxLen of the ProcDefs Name column before it is
            // stored.
            state.Name = procDefName.Limit(IncuCyteConstants.DB.IncuCyteDB.Tables.ProcDefs.Columns.Name.MaxLen);
            // Returns the state the store hands back, not the loaded one, converted to a ProcDef;
            // the source file is passed along with it.
            return Set.ProcDefs().ImportProcDef(state, user.ID, importFromFile)
                .ToProcDef(null);
        }

        public IUnmixEngine CreateUnmixEngine()
        {
            return Set.FactoryFactory.CreateUnmixEngine();
        }

        public IFi16GrayByteLoadFlipr CreateFi16GrayByteLoadFlipr(byte[] bytes)
        {
            return Set.FactoryFactory.CreateFi16GrayByteLoadFlipr(bytes);
        }

        /// <summary>
        /// Reports the peak working set in megabytes and raises any result below 1 to 1, so a
        /// process that peaked under one megabyte reports 1.
        /// </summary>
        public int GetPeakMemoryUsage_MB()
        {
            Process p = Process.GetCurrentProcess();
            // This "working set" thing comes only from the documentation to PeakWorkingSet64.
            int result = Convert.ToInt32(p.PeakWorkingSet64 / IncuCyteConstants.MB);
            if (result < 1)
            {
                return 1;
            }
            return result;
        }
    }
}

/*
 * Describes one vessel to be copied from a source database into a demo, and loads its data from
 * that source. A caller fills in the identifiers, placement and optional scan times, then calls a
 * LoadNullVessel overload, which sets Vessel and fills ScanTimes from the source when none were
 * given. BestLabel and the repository overload both read Vessel, so they depend on a load having
 * run first. GetScanDateTimeSet then hands a sorted copy of the scan times, together with the
 * month shift, to the demo set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Repositories.Locals;
using Solletra.IncuCyte.Stores;

namespace Solletra.IncuCyte.Tools.Demos
{
    public class DemoVesselSpec
    {
        public SearchVessel Vessel { get; private set; }

        public String ZoomSourceDeviceDescriptor;
        public String ZoomSourceLocalIcDbName;
        public int VesselIdInSource;
        public int VesselIdExpectedInDemo;
        public List<ScanDateTime> ScanTimes;
        public int? ScanTimesMonthShift;
        public List<SwellDemo> Swells;
        public List<SwellSiteDemo> SwellSites;
        public int TrayIndex0;
        public int CutoutIndex0;
        public string Notes;
        public float C1Unmix;
        public float C2Unmix;
        public string LabelOverride;

        public DemoVesselSpec()
        {
            ScanTimes = new List<ScanDateTime>();
            Swells = new List<SwellDemo>();
            SwellSites = new List<SwellSiteDemo>();
        }

        /// <summary>
        /// Each placement setter writes a fixed pair: TrayIndex0 takes 0, 1 or 2 for front, middle
        /// or rear, and CutoutIndex0 takes 0 for left or 1 for right.
        /// </summary>
        public void SetRearLeft()
        {
            TrayIndex0 = 2;
            CutoutIndex0 = 0;
        }

        public void SetRearRight()
        {
            TrayIndex0 = 2;
            CutoutIndex0 = 1;
        }

        public void SetMiddleLeft()
        {
            TrayIndex0 = 1;
            CutoutIndex0 = 0;
        }

        public void SetMiddleRight()
        {
            TrayIndex0 = 1;
            CutoutIndex0 = 1;
        }

        public void SetFrontLeft()
        {
            TrayIndex0 = 0;
            CutoutIndex0 = 0;
        }

        public void SetFrontRight()
        {
            TrayIndex0 = 0;
            CutoutIndex0 = 1;
        }

        /// <summary>
        /// Any LabelOverride that is null, empty or only whitespace falls back to the loaded
        /// vessel's documentation label.
        /// </summary>
        public string BestLabel
        {
            get
            {
                if (string.IsNullOrWhiteSpace(LabelOverride))
                    return Vessel.VesselDocumentation.Label;
                return LabelOverride;
            }
        }

        /// <summary>
        /// Scan times come from the store only when ScanTimes is null or empty. They are sorted
        /// ascending first, and a list that already has entries is kept as is, unsorted.
        /// </summary>
        public void LoadNullVessel(IVesselStore store)
        {
            Vessel = store.GetSearchVessel(VesselIdInSource);
            if (ScanTimes == null || !ScanTimes.Any())
            {
                if (ScanTimes == null)
                    ScanTimes = new List<ScanDateTime>();
                List<DateTime> fromDb = store.GetVesselScanTimes(VesselIdInSource).ToList();
                fromDb.Sort();
                ScanTimes.AddRange(fromDb.Select(dt => new ScanDateTime(dt)));
            }
        }

        /// <summary>
        /// Loads the vessel and scan times as the store overload does. It then returns the one user
        /// whose name matches the vessel's documentation user name, ignoring case, and Single
        /// throws if there are zero matches or several.
        /// </summary>
        public UserState LoadNullVessel(VesselRepository repo)
        {
            Vessel = repo.GetSearchVessel(VesselIdInSource);
            if (ScanTimes == null || !ScanTimes.Any())
            {
                if (ScanTimes == null)
                    ScanTimes = new List<ScanDateTime>();
                List<DateTime> fromDb = repo.GetVesselScanTimes(VesselIdInSource).ToList();
                fromDb.Sort();
                ScanTimes.AddRange(fromDb.Select(dt => new ScanDateTime(dt)));
            }
            return repo.RepositorySet.Users.GetUsers()
                .Where(u => string.Equals(u.UserName, Vessel.VesselDocumentation.UserName, StringComparison.OrdinalIgnoreCase))
                .Single();
        }


        /// <summary>
        /// Copies the scan times before sorting, so ScanTimes itself keeps its order, and passes a
        /// possibly null month shift through unchanged.
        /// </summary>
        public DemoScanDateTimeShiftableSet GetScanDateTimeSet()
        {
            var set = new List<ScanDateTime>();
            set.AddRange(ScanTimes);
            set.Sort();
            return new DemoScanDateTimeShiftableSet(ScanTimesMonthShift, set);
        }
    }

    public class SwellDemo
    {
        public Swell Swell;
        public bool ExcludeImagesAfterRunAlysJobs;

        /// <summary>
        /// The skipImage flag is stored as ExcludeImagesAfterRunAlysJobs next to the parsed Swell.
        /// </summary>
        public static SwellDemo Parse(string swell, bool skipImage = false)
        {
            return new SwellDemo()
            {
                ExcludeImagesAfterRunAlysJobs = skipImage,
                Swell = Swell.Parse(swell)
            };
        }
    }


    public class SwellSiteDemo
    {
        public SwellSite SwellSite;
        public bool ExcludeImagesAfterRunAlysJobs;

        /// <summary>
        /// Wraps SwellSite.Create1 with the same exclude flag that SwellDemo carries.
        /// </summary>
        public static SwellSiteDemo Create1(int valueOnesBased, bool skipImage = false)
        {
            return new SwellSiteDemo()
            {
                ExcludeImagesAfterRunAlysJobs = skipImage,
                SwellSite = Models.Domain.Vessels.SwellSite.Create1(valueOnesBased)
            };
        }
    }

}

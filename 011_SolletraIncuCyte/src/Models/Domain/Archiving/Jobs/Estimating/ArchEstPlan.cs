/*
 * Lists the scan directories, vessels and analysis job directories an estimate should cover, and
 * gives the number of progress steps that estimate takes.
 */
using Solletra.IncuCyte.Models.Domain.Vessels;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Estimating
{
    public class ArchEstPlan
    {
        public List<ScanDateTimeState> ScanDirs;
        public List<VesselArchEstPlan> VesselDirs;
        public List<int> AlysJobDirs;
        public ArchEstPlan()
        {
            ScanDirs = new List<ScanDateTimeState>();
            VesselDirs = new List<VesselArchEstPlan>();
            AlysJobDirs = new List<int>();
    }

        public int TaskCount
        {
            get
            {
                // Example: 3 vessels and 2 job IDs give 1 + 1 + 3 + 2 = 7. Scan directories,
                // whether top-level or per vessel, add nothing to the count.
                int c = 1;//the first task, (helps show the user that we're doing something, before the icdb starts)
                c += 1;//the db itself
                if (VesselDirs != null) { c += VesselDirs.Count; }
                if (AlysJobDirs != null) { c += AlysJobDirs.Count; }

                return c;
            }
        }
    }

    public class VesselArchEstPlan
    {
        public int VesselID;
        public List<ScanDateTimeState> ScanDirs;
        public VesselArchEstPlan()
        {
            ScanDirs = new List<ScanDateTimeState>();
        }
    }
}

#region
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing;
using Solletra.IncuCyte.IO;
#endregion



namespace Solletra.IncuCyte.Repositories.Locals.Jobs.Utils
{
	/// <summary>
	/// Easy way (class) to create the AlysJobScanDirs for the scan times we know, and in one case 
	/// (from angio automation) we take advantage of this by doing it before creating the InputJobScan directories.
	/// This way the creation only needs to be done once here (for the goodness of the code),
	/// and once within the repository SaveTaskResults call.
	/// </summary>
	public class AlysJobScanDirCreatorAndTemplateCopier
	{
		/// <summary>
		/// Initializes a new AlysJobScanDirCreatorAndTemplateCopier instance.
		/// </summary>
		/// <param name="aJobID"></param>
		/// <param name="aSIO"></param>
		public AlysJobScanDirCreatorAndTemplateCopier(int aJobID, SpecialIO aSIO)
        {
            JobID = aJobID;
            SIO = aSIO;
            SDTs = new List<ScanDateTime>();   
        }

		/// <summary>
		/// Convenient to call AddScanTime with each scan time in use, and then call
		/// DoIt() to create the AlysJobScans for all.
		/// Call CreateJobScanDirectory if necessary - do it yourself...
		/// </summary>
		/// <param name="sdt"></param>
		public void AddScanTime(DateTime sdt)
		{
			// Duplicate scan times are not filtered, so the same scan database creation is
			// attempted once for each add.
			SDTs.Add(new ScanDateTime(sdt));
		}
	
		public void AddScanTime(ScanDateTime sdt)
		{
			SDTs.Add(sdt);
		}

		/// <summary>
		/// Determine if any ScanDateTimes to work with.
		/// </summary>
		/// <value><c>true</c> if there are any scan date times otherwise, <c>false</c>.</value>
		public bool AnyScanTimes
		{
			get { return SDTs.Any(); }
		}

		/// <summary>
		/// Creates the AlysJobScan databases for all added scan times.
		/// </summary>
		public void DoIt()
		{
			// Each scan time is handled separately; a failure is logged and the loop continues, so
			// DoIt never throws for a single bad scan time and callers get no failure signal.
			foreach (var sdt in SDTs)
			{
				try
				{
					// creates the alys template. Copies if nec.
					SIO.CreateAlysJobScanDB(JobID, sdt);
				}
				catch (Exception e)
				{
					var msg = string.Format("Failed creating AlysJobScan dir & copying the template DB. JobID={0} SDT={1}. ERR: {2}", 
						JobID, sdt, e.GetFullReport());
					
					SnTrace.WriteLine(msg);
					AlysJobProcessorLogger.LogOtherSafe("AlysJobScanDirCreatorAndTemplateCopier: ERR: " + msg);

                }
			}
		}

		// MBs
		private List<ScanDateTime> SDTs;
        private SpecialIO SIO;
        private int JobID;
    }
}

/*
 * Tracks how many archive job copy tasks exist and how many are still outstanding. Four boolean
 * flags stand for single tasks, and six TotalAndRemainingCount counters stand for list-based
 * tasks. The phase properties read only the counters, while the task count properties combine
 * counters and flags.
 */
using System.Text;
using Solletra.Collections;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing
{
	/// <summary>
	/// Support counting of uuid tasks accomplished 
	/// vs. those outstanding.
	/// </summary>
	public class ProcessingGuide
	{
		public ArchiveJobStatusCode Status;

		public bool CreateIncuCyteDbTaskOutstanding;
		public bool CopyLicenseFilesTaskOutstanding;
		public TotalAndRemainingCount CopyScanDir;
		public TotalAndRemainingCount CopyScanVesselDir;
		public TotalAndRemainingCount CopyPlateMaps;
		public TotalAndRemainingCount CopyJobScanDir;
		public TotalAndRemainingCount CopySwimDir;
		public TotalAndRemainingCount CopyJobDb;		
		public bool CopyIncuCyteDbTaskOutstanding;
		public bool CreateCopyCreationLogTaskOutstanding;

		/// <summary>
		/// Creating all six counters here keeps the properties from hitting null on a fresh guide.
		/// The four flags start false.
		/// </summary>
		public ProcessingGuide()
		{			
			this.CopyScanDir = new TotalAndRemainingCount();
			this.CopyScanVesselDir = new TotalAndRemainingCount();
			this.CopyPlateMaps = new TotalAndRemainingCount();
			this.CopyJobScanDir = new TotalAndRemainingCount();
			this.CopySwimDir = new TotalAndRemainingCount();
			this.CopyJobDb = new TotalAndRemainingCount();
		}

		/// <summary>
		/// Report on this processing guide.
		/// </summary>
		public bool HasOutstandingVesselPhaseTasks
		{
			get
			{
				// The vessel phase covers only the scan, scan vessel and plate map copies; the
				// flags are not consulted.
				return	this.CopyScanDir.HasRemains ||
						this.CopyScanVesselDir.HasRemains ||
						this.CopyPlateMaps.HasRemains;
			}
		}
		
		/// <summary>
		/// Report on this processing guide.
		/// </summary>
		public bool HasOustandingAnalysisJobPhaseTasks
		{
			get
			{
				return	this.CopyJobScanDir.HasRemains ||
						this.CopySwimDir.HasRemains ||
						this.CopyJobDb.HasRemains;
			}
		}

		public int TotalTaskCount
		{
			get
			{
				// The four singleton tasks always count toward the total, whatever their flags
				// say, while OutstandingTaskCount counts them only through the flags. Suppose the
				// flags add 0 and only CopyScanDir has work, with Total 5 and Remaining 2. The
				// total is then 3 + 5 + 1 = 9 and the outstanding count is 2.
				return 3 +	// the three database and license singletons
					this.CopyScanDir.Total +
					this.CopyScanVesselDir.Total +
					this.CopyPlateMaps.Total +
					this.CopyJobScanDir.Total +
					this.CopySwimDir.Total +
					this.CopyJobDb.Total +
					1	// for the creation of the log
					;
			}
		}

		public int OutstandingTaskCount
		{
			get
			{
				int
					ndb = this.CreateIncuCyteDbTaskOutstanding.ToInt(),
					cdb = this.CopyIncuCyteDbTaskOutstanding.ToInt(),
					lic = this.CopyLicenseFilesTaskOutstanding.ToInt(),
					log = this.CreateCopyCreationLogTaskOutstanding.ToInt();
				return ndb + cdb + lic +
					this.CopyScanDir.Remaining +
					this.CopyScanVesselDir.Remaining +
					this.CopyPlateMaps.Remaining +
					this.CopyJobScanDir.Remaining +
					this.CopySwimDir.Remaining +
					this.CopyJobDb.Remaining +
					log
					;
			}
		}

		/// <summary>
		/// Describe the tasks in the string.
		/// </summary>
		public string DebugDescription
		{
			get 
			{
				StringBuilder sb = new StringBuilder();
				// Flags print as their ToInt value, and counters print through their own ToString.
				sb.AppendFormat( "DBcre={0} DBcpy={1} Lic={2} Scan={3} ScanVes={4} pmap={5} JobScan={6} Swim={7} Jdb={8} Log={9}",
					this.CreateIncuCyteDbTaskOutstanding.ToInt(),
					this.CopyIncuCyteDbTaskOutstanding.ToInt(),
					this.CopyLicenseFilesTaskOutstanding.ToInt(),
					this.CopyScanDir,
					this.CopyScanVesselDir,
					this.CopyPlateMaps,
					this.CopyJobScanDir,
					this.CopySwimDir,
					this.CopyJobDb,
					this.CreateCopyCreationLogTaskOutstanding.ToInt()
				);
				return sb.ToString();
			}
		}


	}
}

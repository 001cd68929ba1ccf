/*
 * Gathers the data needed to create an archive job. GetCreateArchiveJobVesselSet builds one entry
 * per vessel from its layout/scan rows and the analysis jobs that CollectJobsInto finds in scope,
 * and notes each vessel ID it cannot load. Before that, for a single vessel it narrows the
 * selected scans. Both GetDbTaskSpecificIDs overloads call GetDbTaskSpecificIDsHelper for vessel,
 * layout, type, documentation, plate map and custom plot group IDs, then add metric IDs for either
 * all scans or only the selected ones. All reads go through RepositorySet, DbContext and
 * MainEntityDB, inherited from LocalRepository.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Solletra.IncuCyte.Models.Domain.Archiving.Jobs;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Creation;
using Solletra.IncuCyte.Models.Domain.Vessels.Specialties;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Data;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Repositories.Locals.ArchiveJobs
{
	public class ArchJobRepositoryHelper : LocalRepository
	{
		#region constructors

		public ArchJobRepositoryHelper ( LocalRepositorySet aRepositorySet )
			: base ( aRepositorySet )
		{
		}

		#endregion




		public CreateArchiveJobVesselSet GetCreateArchiveJobVesselSet ( IEnumerable < int > vesselIDs , IEnumerable < DateTime > selectedScans = null , IEnumerable < SwellState > selectedSwells = null )
		{
			CreateArchiveJobVesselSet result;

			// Scans are pruned only for exactly one vessel with non-empty scan and swell
			// selections. For example, with scans A and B and swell (0,0) selected: if B's maximum
			// scan pattern has no (0,0), B is dropped and only A is used for layouts and jobs.
			if ( vesselIDs.Count () == 1 &&
				selectedScans != null && selectedScans.Any () &&
				selectedSwells != null && selectedSwells.Any () )
			{
				var emptyScans = new List < DateTime > ();

				foreach ( var scan in selectedScans )
				{
					var swells = RepositorySet.Vessels.GetMaximumScanPatternForVesselScans ( vesselIDs.ElementAt ( 0 ) , new [] { scan } ).ToArray ();

					if ( selectedSwells.Intersect ( swells ).Any () )
					{
						// Any Scan is OK.
					}
					else
					{
						emptyScans.Add ( scan );
					}
				}

				if ( emptyScans.Any () )
				{
					// Except is deferred and also removes duplicate times, so from here
					// selectedScans is a lazy sequence that is evaluated again wherever it is used
					// later.
					selectedScans = selectedScans.Except ( emptyScans );
				}
			}

			result = new CreateArchiveJobVesselSet ();

			foreach ( var vesselID in vesselIDs )
			{
				// A null result is not an error. The ID is recorded with AddVesselNotFound, and
				// the loop goes on with the next vessel.
				var vessel = RepositorySet.Vessels.TableWrap.GetScannedVesselNotDeleted ( vesselID );

				if ( vessel != null )
				{
					var plateMapID = vessel.VesselDocumentation == null
						? ( int? ) null
						: vessel.VesselDocumentation.PlateMapInfoID;

					var layoutScanDateTimes = RepositorySet.Vessels
						.Get_LayoutID_ReferenceLayoutID_ScanDateTime_ScanOpticsConfigID_ScanPatternID ( vesselID , selectedScans )
						.ToArray ();

					var createArchJobVessel = new CreateArchiveJobVessel ( vesselID , plateMapID );

					createArchJobVessel.AddRange ( layoutScanDateTimes );

					// Receives selectedScans after any pruning above, so jobs are filtered against
					// the same scans as the layout rows.
					CollectJobsInto ( createArchJobVessel , selectedScans , selectedSwells );

					result.AddVessel ( createArchJobVessel , null );
				}
				else
				{
					result.AddVesselNotFound ( vesselID );
				}
			}

			return result;
		}

		private void CollectJobsInto (
			CreateArchiveJobVessel v ,
			IEnumerable < DateTime > selectedScans = null ,
			IEnumerable < SwellState > selectedSwells = null )
		{
			// For each job, the scans in scope are either all of its scans or only the selected
			// ones. A job with no scans in scope is skipped. When swells are selected, a job is
			// kept only if its own swells overlap the selection and that overlap was actually
			// measured in the vessel at the job's scans.
			var alysjes = RepositorySet.Jobs.TableWrap.GetAllJobsForVesselNotDeleted ( v.VesselID );

			foreach ( var je in alysjes )
			{
				var jobType = je.AlysJobTypeID.ToJobTypeCode ();

				DateTime [] scans;

				if ( selectedScans != null && selectedScans.Any () )
				{
					scans = RepositorySet.DbContext.MainDbContext.DB.AlysJobScanDateTimes
						.Where ( jsdt => jsdt.AlysJobID == je.AlysJobID && selectedScans.Contains ( jsdt.ScanDateTime ) )
						.Select ( jsdt => jsdt.ScanDateTime )
						.ToArray ();
				}
				else
				{
					scans = RepositorySet.DbContext.MainDbContext.DB.AlysJobScanDateTimes
						.Where ( jsdt => jsdt.AlysJobID == je.AlysJobID )
						.Select ( jsdt => jsdt.ScanDateTime )
						.ToArray ();
				}

				if ( scans.Any () )
				{
					bool includeJob;

					if ( selectedSwells != null && selectedSwells.Any () )
					{
						// Row0 and Column0 are turned into SwellState so that Intersect can
						// compare them with the selected swells.
						var alysjeSwells = je.AlysJobSwells.Select ( sw => new SwellState ( sw.Row0 , sw.Column0 ) ).ToArray ();

						var selectedJobSwells = selectedSwells.Intersect ( alysjeSwells ).ToArray ();

						if ( selectedJobSwells.Any () )
						{
							// If we find no overlap between the swells that are measured
							// in the vessel for the given scan times and the 
							// selectedJobSwells then we exclude the job. 
							if ( RepositorySet.Vessels.GetMaximumScanPatternForVesselScans ( v.VesselID , scans ).ToArray ().Intersect ( selectedJobSwells ).ToArray ().Any () )
							{
								includeJob = true;
							}
							else
							{
								includeJob = false;
							}
						}
						else
						{
							includeJob = false;
						}
					}
					else
					{
						includeJob = true;
					}

					if ( includeJob )
					{
						var analysisJob = new CreateArchiveJobAnalysisJob ( je.AlysJobID , jobType );

						analysisJob.AddScanDateTimeRange ( scans );

						v.AddJob ( analysisJob );
					}
					else
					{
						// The trace text names the public caller, since this method runs only from
						// there.
						SnTrace.WriteLine ( string.Format ( "ArchJobRepositoryHelper.GetCreateArchiveJobVesselSet: Ignoring alysj ID={0} because it has no swells in scope." , je.AlysJobID ) );
					}
				}
				else
				{
					SnTrace.WriteLine ( string.Format ( "ArchJobRepositoryHelper.GetCreateArchiveJobVesselSet: Ignoring alysj ID={0} because it has no scans in scope." , je.AlysJobID ) );
				}
			}
		}

		private CreateIncuCyteDbTaskSpecificIDs GetDbTaskSpecificIDsHelper ( List < int > vesselIDs )
		{
			var result = new CreateIncuCyteDbTaskSpecificIDs ();

			result.VesselIDs.AddRange ( vesselIDs );

			// VesselIDs already holds every requested ID, even one with no row in this query.
			var vs = MainEntityDB.Vessels.Where ( v => vesselIDs.Contains ( v.VesselID ) );

			foreach ( var v in vs )
			{
				// Distinct applies per vessel only, so a layout shared by two vessels is added to
				// LayoutIDs twice.
				var lvIDs = MainEntityDB.LayoutVessels.Where ( lv => lv.VesselID == v.VesselID ).Select ( lv => lv.LayoutID ).Distinct ();

				result.LayoutIDs.AddRange ( lvIDs );

				result.VesselTypeIDs.Add ( v.VesselTypeID );

				result.VesselDocumentationIDs.Add ( v.VesselDocumentationID );

				// A plate without VesselDocumentation has no plate map, as in
				// GetCreateArchiveJobVesselSet.
				if ( v.VesselDocumentation != null && v.VesselDocumentation.PlateMapInfoID.HasValue )
				{
					result.PlateMapIDs.Add ( v.VesselDocumentation.PlateMapInfoID.Value );
				}

				// If the optics config lookup fails or First finds no type/magnification row, the
				// exception is traced. Only this vessel's custom plot groups are then skipped, and
				// the IDs added above remain.
				try
				{
					var vsoc = DbContext.MainDbContext.TableWraps.Vessels.GetScanOpticsConfig ( v.VesselID );

					var vtSize = MainEntityDB.VesselTypeObjectiveMagnificationTypes
						.Where ( vt => vt.VesselTypeID == v.VesselTypeID && vt.ObjectiveMagnificationTypeID == vsoc.Objective.ObjectiveMagnificationTypeID )
						.Select ( vt => new { vt.SwellColumns , vt.SwellRows } )
						.First ();

					// Plot groups are matched on grid size alone. For example, a 3-row by 4-column
					// swell layout selects every group with SwellRowCount 3 and SwellColumnCount
					// 4.
					result.CustomPlotGroupIDs.AddRange ( MainEntityDB.CustomPlotGroups
						.Where ( cpg => cpg.SwellRowCount == vtSize.SwellRows && cpg.SwellColumnCount == vtSize.SwellColumns )
						.Select ( cpg => cpg.CustomPlotGroupID ) );
				}
				catch ( Exception ex )
				{
					SnTrace.WriteLine ( ex );
				}
			}

			return result;
		}

		public CreateIncuCyteDbTaskSpecificIDs GetDbTaskSpecificIDs ( List < int > vesselIDs )
		{
			var result = GetDbTaskSpecificIDsHelper ( vesselIDs );

			// Takes metrics for every scan of every listed vessel, with no scan filter.
			result.MetricIDs.AddRange (
				MainEntityDB.ScanVesselMetrics
				.Where ( m => vesselIDs.Contains ( m.VesselID ) )
				.Select ( m => m.ScanVesselMetricID ) );

			return result;
		}

		public CreateIncuCyteDbTaskSpecificIDs GetDbTaskSpecificIDs ( int vesselID , IEnumerable < DateTime > selectedScans )
		{
			var result = GetDbTaskSpecificIDsHelper ( new List < int > { vesselID } );

			// A null or empty selection means all of the vessel's metrics, the same as the list
			// overload.
			if ( selectedScans != null && selectedScans.Any () )
			{
				result.MetricIDs.AddRange (
					MainEntityDB.ScanVesselMetrics
					.Where ( m => vesselID == m.VesselID && selectedScans.Contains ( m.ScanDateTime ) )
					.Select ( m => m.ScanVesselMetricID ) );
			}
			else
			{
				result.MetricIDs.AddRange (
					MainEntityDB.ScanVesselMetrics
					.Where ( m => vesselID == m.VesselID )
					.Select ( m => m.ScanVesselMetricID ) );
			}

			return result;
		}
	}
}

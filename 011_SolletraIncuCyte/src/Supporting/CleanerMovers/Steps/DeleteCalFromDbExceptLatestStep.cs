/*
 * Prunes the three calibration test tables so that only the tests GetMostRecent returns are kept.
 * Every other test is deleted along with its log entry and that entry's long entry. Each table
 * uses its own repository set and commits on its own, so a failure in a later table leaves the
 * earlier tables already pruned. Flr and optics tests are matched against all cube and objective
 * IDs, and spatial tests against objective IDs only.
 */
using System;
using System.Linq;
using Solletra.IncuCyte.Repositories.Locals;

namespace Solletra.IncuCyte.Supporting.CleanerMovers.Steps
{
	public class DeleteCalFromDbExceptLatestStep : CleanerMoverStep
	{
		public override string FriendlyName
		{
			get { return "Deleting all but the most recent Calibration Tests (from DB)"; }
		}

		protected override void DoItImpl()
		{
			DeleteFlrTests();
			DeleteOpticsTests();
			DeleteSpatialTests();
		}

		void DeleteFlrTests()
		{
			using(var rs = new DeviceRepositorySet())
			{
				var wrap = rs.DbContext.MainDbContext.TableWraps.FlrCalTests;
				var all = wrap.GetAll().ToArray();
				// An empty table returns early and skips the cube and objective queries.
				if(!all.Any())
					return;
				var db = rs.DbContext.MainDbContext.DB;
				var uniqueCubeIDs = db.Cubes.Select(x => x.CubeID).ToArray();
				var uniqueObjectiveIDs = db.Objectives.Select(x => x.ObjectiveID).ToArray();

				// Example: if GetMostRecent yields IDs 5 and 9 and the table holds tests 3, 5, 7
				// and 9, then tests 3 and 7 are deleted.
				var mostRecentIDs = wrap.GetMostRecent(uniqueCubeIDs, uniqueObjectiveIDs).Select(x => x.FlrCalTestID).ToArray();

				foreach(var tr in all)
				{
					if(mostRecentIDs.Contains(tr.FlrCalTestID))
						continue;

					// The test's log entry and its long entry are queued with the test so that no
					// log rows stay behind for a removed test. Nothing is written until Commit.
					if(tr.LogEntry != null)
					{
						if(tr.LogEntry.LogLongEntries != null)
							db.LogLongEntries.DeleteOnSubmit(tr.LogEntry.LogLongEntries);
						db.LogEntries.DeleteOnSubmit(tr.LogEntry);
					}
					db.FLRCalTests.DeleteOnSubmit(tr);
				}

				rs.Commit();
			}
		}

		void DeleteOpticsTests()
		{
			using(var rs = new DeviceRepositorySet())
			{
				var wrap = rs.DbContext.MainDbContext.TableWraps.OpticsCalTests;
				var all = wrap.GetAll().ToArray();
				if(!all.Any())
					return;
				var db = rs.DbContext.MainDbContext.DB;
				var uniqueCubeIDs = db.Cubes.Select(x => x.CubeID).ToArray();
				var uniqueObjectiveIDs = db.Objectives.Select(x => x.ObjectiveID).ToArray();

				var mostRecentIDs = wrap.GetMostRecent(uniqueCubeIDs, uniqueObjectiveIDs).Select(x => x.OpticsCalTestID).ToArray();

				foreach(var tr in all)
				{
					if(mostRecentIDs.Contains(tr.OpticsCalTestID))
						continue;

					if(tr.LogEntry != null)
					{
						if(tr.LogEntry.LogLongEntries != null)
							db.LogLongEntries.DeleteOnSubmit(tr.LogEntry.LogLongEntries);
						db.LogEntries.DeleteOnSubmit(tr.LogEntry);
					}
					db.OpticsCalTests.DeleteOnSubmit(tr);
				}

				rs.Commit();
			}
		}

		void DeleteSpatialTests()
		{
			using(var rs = new DeviceRepositorySet())
			{
				var wrap = rs.DbContext.MainDbContext.TableWraps.SpatialCalTests;
				var all = wrap.GetAll().ToArray();
				if(!all.Any())
					return;
				var db = rs.DbContext.MainDbContext.DB;
				// Spatial tests are matched by objective only, so no cube IDs are read.
				var uniqueObjectiveIDs = db.Objectives.Select(x => x.ObjectiveID).ToArray();

				var mostRecentIDs = wrap.GetMostRecent(uniqueObjectiveIDs).Select(x => x.SpatialCalTestID).ToArray();

				foreach(var tr in all)
				{
					if(mostRecentIDs.Contains(tr.SpatialCalTestID))
						continue;

					if(tr.LogEntry != null)
					{
						if(tr.LogEntry.LogLongEntries != null)
							db.LogLongEntries.DeleteOnSubmit(tr.LogEntry.LogLongEntries);
						db.LogEntries.DeleteOnSubmit(tr.LogEntry);
					}
					db.SpatialCalTests.DeleteOnSubmit(tr);
				}

				rs.Commit();
			}
		}
	}
}

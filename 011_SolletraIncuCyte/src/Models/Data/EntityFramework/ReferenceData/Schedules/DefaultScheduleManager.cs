/*
 * Seeds one default schedule optics configuration and two default schedules. A configuration is
 * built from explicit IDs, from the default constants, or by finding an objective by magnification
 * and a cube by whether it has color. Its returned ID is the value CreateDefaultSchedules expects,
 * and that method links one schedule to each of layouts 1 and 2.
 */
using System;
using System.Data.Linq;
using System.Linq;
using Solletra.IncuCyte.Models.Data.EntityFramework.ReferenceData.Optics;
using Solletra.IncuCyte.Models.Devices.Optics;

namespace Solletra.IncuCyte.Models.Data.EntityFramework.ReferenceData.Schedules
{
	public class DefaultScheduleManager : DataManager
	{
		public DefaultScheduleManager(string aConnectionString) : base(aConnectionString)
		{
		}

		public int CreateDefaultScheduleOpticsConfig()
		{
			return CreateDefaultScheduleOpticsConfig(
				objectiveID: OpticsReferenceDataDef.DefaultObjectiveID,
				cubeID: OpticsReferenceDataDef.DefaultCubeID
				);
		}

		public int CreateDefaultScheduleOpticsConfig(int? objectiveID, int cubeID)
		{
			using (var db = DB())
			{
				var cfg = new ScheduleOpticsConfig()
				{
					ObjectiveID = objectiveID,
					CreatedAt = DateTime.Now,
					CubeID = cubeID,
					UserID = 2,
				};
				
				db.ScheduleOpticsConfigs.InsertOnSubmit(cfg);
				// ScheduleOpticsConfigID is read only after SubmitChanges, so the value returned
				// is the key set by the insert.
				db.SubmitChanges();

				return cfg.ScheduleOpticsConfigID;
			}
		}

		public int CreateDefaultScheduleOpticsConfig(ObjectiveMagnification mag, bool useColorCube)
		{
			int? objectiveID = null;
			int cubeID = 0;
			using (var db = DB())
			{
				// This context only reads, so change tracking is turned off.
				db.ObjectTrackingEnabled = false;

				// pick a cube with or without color as requested, and set the
				// correct objective ID if mag is valid
				if (mag != null)
				{
					var magTypeID = DbEnumTypeConverter.ConvertObjectiveMagnificationCode(mag.TypeCode);
					// First throws if no objective has this magnification type. A null mag skips
					// the lookup and leaves the objective ID null.
					var obj = db.Objectives
						.Where(o => o.ObjectiveMagnificationTypeID == magTypeID)
						.First();

					objectiveID = obj.ObjectiveID;
				}

				// Loading every cube into memory first means HasColor is evaluated on the objects,
				// not translated into a query.
				var cubes = db.Cubes.Select(c => c).ToArray();
				if (useColorCube)
				{
					// First throws if no cube of the requested kind exists.
					cubeID = cubes.Where(c => c.HasColor).Select(c => c.CubeID).First();
				}
				else
				{
					cubeID = cubes.Where(c => !c.HasColor).Select(c => c.CubeID).First();
				}
			}

			// The insert runs in a separate context, opened after the lookup context has been
			// disposed.
			return CreateDefaultScheduleOpticsConfig(objectiveID, cubeID);
		}

		public void CreateDefaultSchedules(int defaultOpticsConfigID)
		{
			using (var db = DB())
			{
				int userID = 2;
				var s1 = new Schedule()
				{
					CreatedAt = DateTime.Now,
					ScheduleOpticsConfigID = defaultOpticsConfigID,
					ScheduleTypeID = 1,
					UserID = userID,
				};
				s1.ScheduleGroups.Add(new ScheduleGroup() { LayoutID = 1 });

				var s2 = new Schedule()
				{
					CreatedAt = DateTime.Now,
					ScheduleOpticsConfigID = defaultOpticsConfigID,
					ScheduleTypeID = 2,
					UserID = userID,
				};
				s2.ScheduleGroups.Add(new ScheduleGroup() { LayoutID = 2 });
				
				// Both schedules and the groups attached to them are submitted in a single
				// SubmitChanges.
				db.Schedules.InsertAllOnSubmit(new[] { s1, s2 });
				db.SubmitChanges();
			}
		}
	}
}

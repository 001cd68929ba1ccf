/*
 * Collects two lists of vessel IDs: vessels removed from a schedule, and vessels whose scheduled
 * analysis was removed, both because a license expired. It turns them into one user-facing
 * message.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Solletra.IncuCyte.Models.Domain.Schedules.Specialties
{
	public class RemoveScheduleInvalidsReport
	{
		public RemoveScheduleInvalidsReport()
		{
			DroppedVesselIDs = new List<int>();
			VesselIDsDroppingAnalysis = new List<int>();
		}

		public List<int> DroppedVesselIDs { get; private set; }

		public List<int> VesselIDsDroppingAnalysis { get; private set; }

		public bool DroppedAny
		{
			get
			{
				return DroppedVesselIDs.Any() || VesselIDsDroppingAnalysis.Any();
			}
		}

		/// <summary>
		/// Returns null when both lists are empty. Otherwise the removed-vessel sentence comes
		/// first and the analysis sentence second, appended with no space between them.
		/// </summary>
		public string GetReport()
		{
			if (DroppedAny == false)
				return null;
			var sb = new StringBuilder();
			RemoveScheduleInvalidsReport.AppendReport_DroppedVesselDs(sb, DroppedVesselIDs);
			RemoveScheduleInvalidsReport.AppendReport_VesselIDsDroppingAnalysis(sb, VesselIDsDroppingAnalysis);
			return sb.ToString();
		}

		private static void AppendReport_DroppedVesselDs(StringBuilder sb, List<int> ids)
		{
			// Adds nothing for an empty list. With one ID it writes the singular sentence. With
			// several it joins them, so IDs 3 and 7 give "Vessel IDs (3, 7) were removed…".
			if (ids.Any())
			{
				if (ids.Count == 1)
				{
					sb.Append(string.Format("Vessel ID {0} was removed from the schedule because the license expired.", ids[0]));
					return;
				}
				var joined = string.Join(", ", ids);
				sb.Append("Vessel IDs (" + joined + ") were removed from the schedule because the licenses expired.");
			}
		}

		private static void AppendReport_VesselIDsDroppingAnalysis(StringBuilder sb, List<int> ids)
		{
			if (ids.Any())
			{
				if (ids.Count == 1)
				{
					sb.Append(string.Format("Scheduled Analysis was removed from Vessel ID {0} because the license expired.", ids[0]));
					return;
				}
				var joined = string.Join(", ", ids);
				sb.Append("Scheduled Analysis were removed from Vessel IDs (" + joined + ") because the licenses expired.");
			}
		}
	}
}

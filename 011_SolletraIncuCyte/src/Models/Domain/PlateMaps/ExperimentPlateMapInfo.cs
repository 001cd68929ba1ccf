/*
 * A plain settable record linking an experiment ID to an optional map ID and a map hash.
 */
using Solletra.Xml.Linq;

namespace Solletra.IncuCyte.Models.Domain.PlateMaps
{
	public class ExperimentPlateMapInfo : IExperimentPlateMapInfo
	{
		#region Restore
		public int ExperimentID { get; set; }
		public int? MapID { get; set; }
		public string MapHash { get; set; }
		#endregion Restore
	}
}

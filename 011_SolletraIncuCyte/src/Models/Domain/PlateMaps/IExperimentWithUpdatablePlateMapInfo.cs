/*
 * Experiment with a read-only ID whose plate map ID and hash are settable.
 */
namespace Solletra.IncuCyte.Models.Domain.PlateMaps
{
	public interface IExperimentWithUpdatablePlateMapInfo
	{
		int ExperimentID { get; }
		int MapID { get; set; }
		string MapHash { get; set; }
	}

}

/*
 * Base for neurite filter types; converting one to text gives its Name.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNeurites.Filters
{
	public abstract class NtNeuriteFilterType
	{
		public abstract string Name { get; }

		public override string ToString()
		{
			return Name;
		}
	}
}

/*
 * Names the "Best" neurite filter. Any two BestFilterType instances are equal and share hash code
 * 2.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNeurites.Filters
{
	public class BestFilterType : NtNeuriteFilterType
	{
		public override string Name => "Best";

		public override bool Equals(object obj)
		{
			return obj is BestFilterType;
		}

		public override int GetHashCode()
		{
			return 2;
		}
	}
}

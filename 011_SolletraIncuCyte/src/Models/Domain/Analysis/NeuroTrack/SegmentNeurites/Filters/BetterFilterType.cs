/*
 * Names the "Better" neurite filter. Any two BetterFilterType instances are equal and share hash
 * code 3.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNeurites.Filters
{
	public class BetterFilterType : NtNeuriteFilterType
	{
		public override string Name => "Better";

		public override bool Equals(object obj)
		{
			return obj is BetterFilterType;
		}

		public override int GetHashCode()
		{
			return 3;
		}
	}
}

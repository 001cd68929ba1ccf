/*
 * Names the "None" neurite filter. Any two NoFilterType instances are equal and share hash code 1.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNeurites.Filters
{
	public class NoFilterType : NtNeuriteFilterType
	{
		public override string Name => "None";

		public override bool Equals(object obj)
		{
			return obj is NoFilterType;
		}

		public override int GetHashCode()
		{
			return 1;
		}
	}
}

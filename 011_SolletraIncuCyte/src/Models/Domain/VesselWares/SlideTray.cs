/*
 * Pairs a Slide with its TrayType and casts the stored VesselType back to Slide.
 */
namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
	public class SlideTray : WellVesselTypeTray
	{
		public SlideTray(Slide s, TrayType t)
			 : base(s, t)
		{
		}

		public Slide Slide
		{
			get { return (Slide)VesselType; }
		}

	}
}

/*
 * Pairs a Plate with its TrayType and casts the stored VesselType back to Plate.
 */
namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
	public class PlateTray : WellVesselTypeTray
	{
		public PlateTray(Plate p, TrayType t)
			 : base(p, t)
		{
		}

		public Plate Plate
		{
			get { return (Plate)VesselType; }
		}



	}
}

/*
 * Pairs a Dish with a TrayType and casts the stored VesselType back to Dish.
 */
namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
	public class DishTray : SectorVesselTypeTray
	{
		public DishTray(Dish d, TrayType t)
			 : base(d, t)
		{
		}
		public Dish Dish
		{
			get { return (Dish)VesselType; }
		}



	}
}

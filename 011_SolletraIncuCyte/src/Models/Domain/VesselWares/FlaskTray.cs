/*
 * Ties a Flask to its TrayType and casts the stored VesselType back to Flask.
 */
namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
	public class FlaskTray : SectorVesselTypeTray
	{
		public FlaskTray(Flask f, TrayType t)
			 : base(f, t)
		{
		}
		public Flask Flask
		{
			get { return (Flask)VesselType; }
		}



	}
}

/*
 * Tray base for well vessel types. It builds a WellVesselTypeMetric from the vessel type and
 * exposes it as WellMetric.
 */
namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
	public abstract class WellVesselTypeTray : VesselTypeTray
	{
		protected WellVesselTypeTray(WellVesselType vt, TrayType t)
			: base(vt, t, new WellVesselTypeMetric(vt))
		{
		}
		public WellVesselTypeMetric WellMetric
		{
			get { return (WellVesselTypeMetric)Metric; }
		}
	}
}

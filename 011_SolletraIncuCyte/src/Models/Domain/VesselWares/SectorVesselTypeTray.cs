/*
 * Tray base for sector vessel types. It builds a SectorVesselTypeMetric from the vessel type and
 * exposes it as SectorMetric.
 */
namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
	public abstract class SectorVesselTypeTray : VesselTypeTray
	{
		protected SectorVesselTypeTray(SectorVesselType vt, TrayType t)
			: base(vt, t, new SectorVesselTypeMetric(vt))
		{
		}
		public SectorVesselTypeMetric SectorMetric
		{
			get { return (SectorVesselTypeMetric)Metric; }
		}
	}
}

/*
 * AndTray holds only a TrayType. VesselTypeTray adds the vessel type and its size metric, both
 * fixed at construction, and prints as the vessel type's name.
 */
namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
	public abstract class AndTray
	{
		protected AndTray(TrayType t)
		{
			TrayType = t;
		}

		public TrayType TrayType { get; private set; }
	}

	public abstract class VesselTypeTray : AndTray
	{
		protected VesselTypeTray(VesselType vt, TrayType t, VesselTypeMetric m)
			: base(t)
		{
			VesselType = vt;
			Metric = m;
		}

		public VesselType VesselType { get; private set; }
		public VesselTypeMetric Metric { get; private set; }

		public override string ToString()
		{
			return VesselType.Name;
		}
	}
}

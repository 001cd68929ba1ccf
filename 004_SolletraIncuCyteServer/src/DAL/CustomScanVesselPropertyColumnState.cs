/*
 * Column state for custom scan-vessel properties; it adds no members and passes id and name
 * straight to its base.
 */
namespace Solletra.IncuCyte.Server.DAL
{
	public class CustomScanVesselPropertyColumnState : CustomPropertyColumnStateBase
	{
		public CustomScanVesselPropertyColumnState(int id, string name)
			: base(id, name)
		{
		}
	}
}

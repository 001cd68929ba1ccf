/*
 * Column state for custom vessel properties; it adds no members and passes id and name straight to
 * its base.
 */
namespace Solletra.IncuCyte.Server.DAL
{
	public class CustomVesselPropertyColumnState : CustomPropertyColumnStateBase
	{
		public CustomVesselPropertyColumnState(int id, string name)
			: base(id, name)
		{
		}
	}
}

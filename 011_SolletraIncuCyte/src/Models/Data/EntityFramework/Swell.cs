/*
 * Empty entity that only implements IVesselWareUpdateTableEntity and maps no columns.
 */
namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
	public class Swell : IVesselWareUpdateTableEntity
	{
		public Swell()
		{
			// do nothing
		}
	}
}

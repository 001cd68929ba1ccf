/*
 * Keeps a connection string for subclasses; each DB() call returns a new data context that the
 * caller disposes.
 */
namespace Solletra.IncuCyte.Models.Data.EntityFramework.ReferenceData
{
	public abstract class DataManager
	{
		protected DataManager(string aConnectionString)
		{
			ConnectionString = aConnectionString;
		}

		protected string ConnectionString {
			get;
			private set;
		}

		protected IncuCyteDbDataContext DB()
		{
			return new IncuCyteDbDataContext(ConnectionString);
		}
	}
}

using Solletra.IncuCyte.Models.Devices.Releases;
using Solletra.IncuCyte.Models.Domain;
using System.Linq;

namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters
{
	/// <summary>
	/// Root factory type for creating one or more DbUpdater objects (depends on the source/implementation of the factory)
	/// </summary>
	public abstract class DbUpdaterFactory
	{
		/// <summary>
		/// Creates an updater from the given update file name, which contains a major version and branch and ordinal
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		public abstract DbUpdater Create(UpdateFileName val);
	}
}

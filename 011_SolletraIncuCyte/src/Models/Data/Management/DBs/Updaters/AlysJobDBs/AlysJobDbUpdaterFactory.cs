/*
 * Creates an AlysJobDbUpdater for the update file name it is given.
 */
namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.AlysJobDBs
{
    public class AlysJobDbUpdaterFactory : DbUpdaterFactory
    {
        public override DbUpdater Create(UpdateFileName val) => new AlysJobDbUpdater(val);
    }
}

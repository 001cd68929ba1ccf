namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.AlysJobDBs
{
    /// <summary>
    /// A successful update outcome tagged with the analysis job it belongs to; the ID may be null.
    /// </summary>
    public class AlysJobDbUpdateNoFail : DbUpdateNoFail
    {
        public AlysJobDbUpdateNoFail(UpdateDoSkipSet   aVersionDoSkips, int? aAlysJobID)
        : base(aVersionDoSkips)
        {
            AlysJobID = aAlysJobID;
      }

        public int? AlysJobID    { get; private set; }
    }
}

/*
 * Supplies archive-backed repository sets to the shared transaction-group operations, pointing
 * each one at the archive directory given at construction, with or without the job ID.
 */
namespace Solletra.IncuCyte.Repositories.Locals.TransactionGroups
{
  public class ArchiveRepositorySetTrxGroup : LocalRepositorySetTrxGroup
  {
    private string ArchiveDir;

    public ArchiveRepositorySetTrxGroup(string archiveDir, int? jobID = null) : base(jobID)
    {
      ArchiveDir = archiveDir;
    }

    #region protected LocalRepositorySetTrxGroup methods

    protected override LocalRepositorySet CreateLocalRepositorySet()
    {
      return new ArchiveRepositorySet(ArchiveDir, JobID);
    }

    protected override LocalRepositorySet CreateLocalRepositorySetDontUseJobID()
    {
      return new ArchiveRepositorySet(ArchiveDir);
    }

    #endregion

  }
}

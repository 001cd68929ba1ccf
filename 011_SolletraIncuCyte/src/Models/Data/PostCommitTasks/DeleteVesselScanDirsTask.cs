/*
 * Post-commit task that deletes a vessel's scan directories and then writes two client log
 * entries, the second reporting how long the whole delete took since StartDeleteVesselAt.
 */
using System;
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Models.Data.Notifications;
using Solletra.IncuCyte.Repositories.Locals;
using Solletra.IO.Deleting;

namespace Solletra.IncuCyte.Models.Data.PostCommitTasks
{
    public class DeleteVesselScanDirsTask : IPostDbContextCommitTask
    {
        private DeleteDirSet DirSet;
        private DateTime StartDeleteVesselAt;
        private string Entry1;
        private string Entry2;

        public DeleteVesselScanDirsTask(DeleteDirSet aDirSet, DateTime aStartDeleteVesselAt, string aEntry1, string aEntry2)
        {
            SnAssert.NotNull(aDirSet);
            DirSet = aDirSet;
            StartDeleteVesselAt = aStartDeleteVesselAt;
            Entry1 = aEntry1;
            Entry2 = aEntry2;
        }

        public void Do(SpecialIO io)
        {
            DirSet.DeleteSafe();

            using (var repo = new DeviceRepositorySet())
            {
                repo.Logs.AddClientEntry(Entry1);

                // Elapsed time covers everything since the caller's start stamp, not just this
                // directory delete; both entries are saved by the single Commit below.
                var elapsed = (DateTime.Now - StartDeleteVesselAt);
                var e = "{0} The delete took {1}.".FormatSafe(Entry2, elapsed);
                repo.Logs.AddClientEntry(e);
                repo.Commit();
            }
        }
    }
}

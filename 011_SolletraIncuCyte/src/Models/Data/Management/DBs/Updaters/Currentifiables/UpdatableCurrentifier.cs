#region

using System.Linq;
using Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.AlysJobDBs;
using Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.AlysJobjectDBs;
using Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.ProcDefExports;
using System.IO;

#endregion

namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.Currentifiables
{
    /// <summary>
    /// <para>Exercises the infrastructure that finds and applies DB updates, to try to make a DB that needs updating (fileToEnsureCurrentFI
    /// as specified in our constructor) current. This is a simple alternative to invoking the IncuCyte "Tool", which uses the same 
    /// updating infrastructure but in a different and more interactive way tailored to that app's needs. This class is aimed at, e.g., an
    /// app installer that wants to make sure a certain existing DB is current before it allows a new app that expects the DB to be current
    /// to run. For example, an installer might want to make sure the user's ProcDefExport, alysjpb, and jobjct__x DBs are current before
    /// allowing the new v4.1 app to run.</para>
    /// <para>A thrown exception is the best evidence that the call failed to make the fileToEnsureCurrentFI DB current.</para>
    /// </summary>
    public class UpdatableCurrentifier
    {
        /// <summary>
        /// If updating the DB at fileToEnsureCurrentFI is successful, it will be the same as it was at the time of construction.
        /// </summary>
        private FileInfo FI;
        /// <summary>
        /// Chooses which updater type is built for the file, which fixes what kind of database the
        /// file is treated as.
        /// </summary>
        private DbUpdaterFactory Factory;

        public static UpdatableCurrentifier CreateProcDefExportTemplate(FileInfo fi)
        {
            var factory = new ProcDefExportTemplateDbUpdaterFactory();
            return new UpdatableCurrentifier(fi, factory);
        }

        public static UpdatableCurrentifier CreateAlysJobDB(FileInfo fi)
        {
            var factory = new AlysJobDbUpdaterFactory();
            return new UpdatableCurrentifier(fi, factory);
        }

        public static UpdatableCurrentifier CreateAlysJobjectDB(FileInfo fi)
        {
            var factory = new AlysJobjectDbUpdaterFactory();
            return new UpdatableCurrentifier(fi, factory);
        }

        public UpdatableCurrentifier(FileInfo updatable, DbUpdaterFactory factory)
        {
            // Both arguments are required; BeCurrent dereferences each without checking.
            SnAssert.NotNull(updatable, factory);
            FI = updatable;
            Factory = factory;
        }

        /// <summary>
        /// Usually, updates the DB at our <see cref="FI">fileToEnsureCurrentFI</see>. On rare occasions, <see cref="FI">fileToEnsureCurrentFI</see>
        /// already was current.
        /// </summary>
        /// <exception cref="Exception">Throws exceptions thrown by the IO and updating infrastructure.</exception>
        public void BeCurrent()
        {
            UpdateDoSkipSet doSkipSet;

            // Naming here gives the working copy that updates are written to and the pre-update
            // backup, both cleaned up below.
            UpdateFileName fileName = new UpdateFileName(FI.FullName);
            // The updater is disposed before the files are moved or deleted, so no connection is
            // still holding them open.
            using (DbUpdater updater = Factory.Create(fileName))
            {
                doSkipSet = updater.DoAllAbsentUpdates();
            }

            // If we needed or did any updates, make the in-place updated file our new target 
            // file and discard the original prior to update DB file.
            if (doSkipSet.Dos.Any())
            {
                fileName.FinalizeInPlaceUpdate();
            }
            else
            {
                File.Delete(fileName.InPlaceUpdateFileName.FullName);
            }

            // Discard the original prior to update DB file.
            File.Delete(fileName.PreUpdateBackupFileName.FullName);
        }
    }
}

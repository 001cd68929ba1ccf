/*
 * Archive UI hooks: progress wrappers run a supplied action or update function and return an
 * Exception or a bool, plus a toggle for the Color3 columns.
 */
using Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.Archives;
using System;

namespace Solletra.IncuCyte.Client.Mvvm.Services.Archive
{
    public interface IArchiveViewService
    {
        Exception ShowArchivesProgress(string loadMessage, Action archiveFunc);

        bool ShowArchiveUpdateProgress(string message, string initialArchiveVersion, Func<ArchiveDbSetUpdateResult> f);

        void HideShowColor3Columns(bool showC3);
    }
}

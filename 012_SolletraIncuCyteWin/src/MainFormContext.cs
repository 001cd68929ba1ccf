/*
 * Holds the user preferences for the main form and decides when an archive session that a window
 * has released can be shut down. The release goes through a chain of checks and returns early
 * while anything still uses the session. Only when all checks pass does it stop the session's
 * processor, remove it from the demo set and dispose its database connections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Mvvm;
using DevExpress.Skins;
using DevExpress.UserSkins;
using DevExpress.LookAndFeel;

using Solletra.Win.Controls;
using Solletra.IncuCyte.Client.Mvvm.Services.Status;
using Solletra.IncuCyte.Win.VesselViewing;
using Solletra.IncuCyte.Client.Mvvm.Services.Common;

namespace Solletra.IncuCyte.Win
{
    public class MainFormContext
    {
        public MainFormContext( IncuCyteUserPreferences aUserPreferences )
        {
            // Registers the DevExpress skins assembly so that its skins are available for
            // selection.
            SkinManager.Default.RegisterAssembly(typeof(DevExpressSkins).Assembly);

            UserPrefs = aUserPreferences;
        }

        public IncuCyteUserPreferences UserPrefs { get; private set; }


        /// <summary>
        /// Empty descriptors are ignored. The session is kept while it is the current session, open
        /// in a scrollable vessel view, in use by the sequence export window, or while the analysis
        /// job status is open. The last check keeps every released session while the status window
        /// is open, not just one that matches.
        /// </summary>
        public void ArchiveSessionDescriptorReleased( string sessionDescriptor )
        {
            if(String.IsNullOrEmpty( sessionDescriptor ))
            {
                return;
            }

            IncuCyteSession curSess = MainForm.Current.CurrentSession;

            if(curSess != null && curSess.SessionDescriptor == sessionDescriptor)
            {
                return;
            }

            if( Solletra.IncuCyte.Win.VesselViewing.ScrollableDvControlFormControl.AllOpenSessionDescriptors()
                                                                               .Where( desc => desc == sessionDescriptor )
                                                                               .Any() )
            {
                return;
            }

            if( ServiceContainer.Default.GetRequiredService<IStatusService>().IsAnalysisJobStatusOpen )
            {
                return;
            }

            Boolean isUsedByExport = ((IEnumerable<String>)ServiceContainer.Default.GetRequiredService<ISequenceExportProgressWindowService>().GetSessionDescriptors())
                                         .Where( sd => sd == sessionDescriptor )
                                         .Any();

            if(isUsedByExport)
            {
                return;
            }

            // The processor is stopped before the descriptor is parsed, so if parsing fails the
            // processor stays stopped but its entry remains in the set.
            IncuCyteArchiveDemoSet.Instance.StopProcessor( sessionDescriptor );

            String archiveDir = null;

            try
            {
                // The archive directory is needed to find the cached SqlCe connections. A
                // descriptor that cannot be parsed is traced, and the method ends without
                // releasing anything more.
                archiveDir = new IncuCyteArchiveUri( sessionDescriptor ).ArchiveDir;
            }
            catch(Exception ex)
            {
                SnTrace.WriteLine( ex );
                return;
            }

            IncuCyteArchiveDemoSet.Instance.RemoveAndStopProcessor( sessionDescriptor );

            // Disposes the cached connections for that archive directory only after the processor
            // has been removed and stopped.
            Solletra.IncuCyte.Models.Data.SqlCeConnectionCache.DisposeRelatedConnections( archiveDir );
        }
    }
}

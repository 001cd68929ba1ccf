/*
 * Sets up the updating of IncuCyte databases and the reporting of its outcome. The updater gets
 * its update specs from an IncuCyteDbUpdaterSpecsProvider and names the database in logs by its
 * connection string. A result holds either the set of done or skipped updates or the exception
 * that stopped the update, and turns that into a text report. A task result pairs one such result
 * with an array of job IDs.
 */
using System;
using Solletra.IncuCyte.Models.Data.Management.DBs.Updaters;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.IncuCyteDBs;

namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.IncuCyteDBs
{
	public abstract class IncuCyteDbUpdateTaskResult
	{
		public int[] AlysJobIDs;

		protected IncuCyteDbUpdateTaskResult(IncuCyteDbUpdateResult aIcDbResult)
		{
			IcDbResult = aIcDbResult;
		}

		public IncuCyteDbUpdateResult IcDbResult { get; private set; }
	}

    public abstract class IncuCyteDbUpdater : DbUpdater
    {
        protected override string LoggingDescription
        {
            // Logs identify the database by the connection string of UpdateConnection.
            get { return UpdateConnection.ConnectionString; }
        }

        protected override IEnumerable<DbUpdateSpec> GetUpdateSpecs()
        {
            // A new provider is made on each call, so specs are not cached between calls.
            var myProvider = new IncuCyteDbUpdaterSpecsProvider();
            return myProvider.GetUpdateSpecs();
        }
    }

    public abstract class IncuCyteDbUpdateResult
    {
        public void SetOneNonNull(UpdateDoSkipSet aDoSkips, Exception aEx)
        {
            SnAssert.MismatchedNullness(aDoSkips, aEx);

            // Both properties are replaced together, so the result reflects only the latest call.
            DoSkips = aDoSkips;
            Ex = aEx;
        }

        public UpdateDoSkipSet DoSkips { get; private set; }
        public Exception Ex { get; private set; }

        protected abstract string IncuCyteDbDescription { get; }

        public bool HasError
        {
            // Only Ex decides this. A result with neither value set is pending, not an error.
            get { return ( Ex != null ); }
        }

        public string GetReport( bool failuresOnly)
        {
            // The returned string is empty for a success report when failuresOnly is true.
            var sb = new System.Text.StringBuilder();
            AppendReport( sb, failuresOnly);

            return sb.ToString();
        }

        public void AppendReport( System.Text.StringBuilder sb, bool failuresOnly)
        {
            // Ex is checked first, so an exception reports failure even when DoSkips is also set.
            if (Ex != null)
            {
                sb.AppendFormat("The update of IncuCyteDB @ '{0}' FAILED.", IncuCyteDbDescription);
                sb.AppendLine();

                string tempReport = Ex.GetFullReport();
                sb.AppendLine(tempReport);
            }
            else if (DoSkips != null)
            {
                // Success text is left out when only failures are wanted.
                if (!failuresOnly)
                {
                    var tempUpdatesDescription = DoSkips.GetDescription();

                    sb.AppendFormat("The update of IncuCyteDB @ '{0}' completed successfully. {1}", IncuCyteDbDescription, tempUpdatesDescription);
                    sb.AppendLine();
                }
            }
            else // ( DoSkips == null)
            {
                // Reached when neither value has been set. This line is written even when
                // failuresOnly is true.
                sb.AppendFormat("The update of IncuCyteDB @ '{0}' is pending as there is neither a record of success nor failure.", IncuCyteDbDescription);
                sb.AppendLine();
            }
        }
    }
}

/*
 * Provides the base for utility database updaters and the result types that record how one utility
 * update ended. UtilityDbUpdater supplies no update specs and names itself by connection string in
 * logs. UtilityDbUpdateResult holds either a DoSkips set or an exception, both set together
 * through SetOneNonNull, and renders one of three report lines: failed, succeeded, or pending when
 * neither was recorded. UtilityDbUpdateTaskResult carries one such result for a task.
 */
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Data.Management.DBs.Reflections;
using Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.IncuCyteDBs;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;

namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.UtilityDBs
{
    public abstract class UtilityDbUpdater : DbUpdater
    {
        protected override string LoggingDescription { get { return UpdateConnection.ConnectionString; } }





        protected override IEnumerable<DbUpdateSpec> GetUpdateSpecs()
        {
            // An empty array, so no spec-based updates come from this class.
            return new DbUpdateSpec[]{};
        }
    }


    public abstract class UtilityDbUpdateResult
    {
        #region Methods

        /// <param name="aDoSkips">Either is non-null and ex is null OR ex is non-null and aDoSkips is null</param>
        /// <param name="aEx">Either is non-null and aDoSkips is null OR aDoSkips is non-null and ex is null</param>
        public void SetOneNonNull(UpdateDoSkipSet aDoSkips, System.Exception aEx)
        {
            // Exactly one argument must be non-null; the other property is cleared.
            SnAssert.MismatchedNullness(aDoSkips, aEx);

            this.DoSkips = aDoSkips;
            this.Ex = aEx;
        }



        #endregion

        #region Properties

        /// <summary>
        /// This may be null if the update failed or has not been attempted.
        /// </summary>
        public UpdateDoSkipSet DoSkips { get; private set; }

        public System.Exception Ex { get; private set; }

        public bool HasError { get { return Ex != null; } }

        protected abstract string UtilityDbDescription { get; }

        #endregion




        public string GetReport(bool failuresOnly)
        {
            var report = new StringBuilder();

            this.AppendReport(report, failuresOnly);
            return report.ToString();
        }




        public void AppendReport(StringBuilder sb, bool failuresOnly)
        {
            // The exception is checked first, so a failure is always reported, even with
            // failuresOnly.
            if (this.Ex != null)
            {
                sb.AppendFormat("The update of UtilityDB @ '{0}' FAILED.", this.UtilityDbDescription);
                sb.AppendLine();

                var exText = this.Ex.GetFullReport();
                sb.AppendLine(exText);
            }
            else if (this.DoSkips != null)
            {
                // A success line is omitted in failuresOnly mode, leaving nothing appended.
                if (!failuresOnly)
                {
                    var description = this.DoSkips.GetDescription();
                    var file = this.UtilityDbDescription;

                    sb.AppendFormat("The update of UtilityDB @ '{0}' completed successfully. {1}", file, description);
                    sb.AppendLine();
                }
            }
            else
            {
                // Reached when SetOneNonNull was never called.
                sb.AppendFormat("The update of UtilityDB @ '{0}' is pending as there is neither a record of success nor failure.", this.UtilityDbDescription);
                sb.AppendLine();
            }
        }
    }



    public abstract class UtilityDbUpdateTaskResult
    {
        #region Constructors

        protected UtilityDbUpdateTaskResult(UtilityDbUpdateResult aUtilityDbResult)
        {
            this.UtilityDbResult = aUtilityDbResult;
        }

        #endregion





        #region Properties

        public UtilityDbUpdateResult UtilityDbResult { get; private set; }

        #endregion
    }
}

/*
 * Static rule checks that decide whether a user may change a proc def's image stacks or metrics,
 * plus filters that drop metric entries from lists. Each method looks only at the objects passed
 * in and keeps no state. CanEditMetrics produces the flag that callers normally pass into
 * CanApplyMetrics as userCanEditMetrics.
 */
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Rules
{
    public static class IcPermissionRules
    {
        public static bool UserMayAddOrRemoveProcDefImageStack(User u, ProcDef pdef)
        {
            if (u == null) return false;
            if (pdef == null) return false;
            // Both parts must hold: the level must allow image collection edits, and the user must
            // either own the proc def (matching IDs) or be an admin, so a non-admin editor gets
            // false on someone else's proc def.
            return u.PermissionLevel.CanEditImageCollection && ((pdef.User.ID == u.ID) || u.PermissionLevel.IsAdmin);
        }
    }
   
    public static class ProcDefMetricRules
    {
        /// <summary>
        /// For exposure in the app UI.
        /// </summary>
        public static bool CanEditMetrics(SessionType st, ProcDef pdef, User currentUser)
        {
            SnAssert.NotNull(st, currentUser);
            // A null proc def yields false rather than an exception, once st and currentUser have
            // passed the assert.
            if (pdef == null) return false;
            return pdef.JobType.SupportsCustomMetrics && currentUser.PermissionLevel.CanEditMetrics;
        }

        /// <summary>
        /// Encapsulates determining whether a proc def usage is editable for a job with the parameters
        /// </summary>
        /// <param name="userCanEditMetrics">The IC business rule as to whether the use is permitted to edit. It is normally determined by CanEditMetrics(SessionType st, ProcDef pdef, User currentUser).</param>
        public static bool CanApplyMetrics(this ProcDefUsageTypeCode procDefUsageTypeCode, int creatorUserId, int currentUserId, bool userCanEditMetrics, bool userIsAdmin, bool isArchive)
        {
            if (!userCanEditMetrics) return false;
            // Ownership is waived for archives and admins; for example creator 5, current user 7,
            // not admin and not archive returns false even with edit rights.
            if (!(isArchive || (creatorUserId == currentUserId) || userIsAdmin)) return false;
            // Once the permission checks pass, only Standard usage may be applied.
            return procDefUsageTypeCode == ProcDefUsageTypeCode.Standard;
        }

        public static IEnumerable<ITimePlotMetric> FilterOutPlaceholderCustomMetric(IEnumerable<ITimePlotMetric> metrics)
        {
            // An entry is kept if it has a custom metric or its group is not User Defined Metrics,
            // so only empty entries in that group are dropped; the filter is deferred and metrics
            // must not be null.
            return metrics.Where(m => (m.CustomMetric != null) || (m.Group.GroupName != "User Defined Metrics"));
        }

        public static IEnumerable<ProcDefMetric> FilterOutCorrectedAtpRatioCustomMetrics(IEnumerable<ProcDefMetric> customMetrics)
        {
            return customMetrics.Where(m => m.NumMetricValue != MetricValue.CorrectedRatio);
        }

        public static bool ShouldHideAtpCorrectedRatio(IDvJob job)
        {
            // Missing or unsaved jobs, with ID 0 or less, hide the ratio.
            if (job == null || job.ID <= 0) return true;
            // The ratio is shown only if the map exists and reports an ATP binding well with a
            // control well; a null anywhere in the ?. chain compares unequal to true and so hides
            // it.
            if(job.Vessel.AcquisitionType().RequiresAtpSensorsInPlateMaps) return job.Vessel.Documentation().MapRef?.Map?.HasAtLeastOneAtpBindingWellWithAControlWell() != true;
            // Acquisition types that do not need ATP sensors hide the ratio.
            return true;
        }
    }
}

/*
 * Adapts the generic proc-def accessor to sub-population gating definitions stored as plain
 * ProcDef items. Matching by imaging setup throws here. Metric sharing is decided by cube, a
 * usage-type permission check and an equivalent set of gates, compared by gating type and metric
 * axis.
 */
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Data.EntityFramework.Interfaces;
using Solletra.IncuCyte.Models.Data.EntityFramework.Interfaces;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Users;
using System.Collections;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Rules;

namespace Solletra.IncuCyte.Models.Data.EntityFramework.DataAccessors.ProcDefs
{
    public class SubPopGatingProcDefsDataAccessor : JobTypeProcDefsDataAccessor<ProcDef>
    {
        public SubPopGatingProcDefsDataAccessor ( IEnumerable<ProcDef> data )
            : base ( data )
        {

        }

        public override IEnumerable<IJobTypeProcDef> GetMatchingProcDefs (
            JobType jobType, Cube cube, byte magID,
            ImageChannelOnStateSet channels, float mpp )
        {
            // Always throws SubPopGatingNotImplementedException, so gating defs must not be
            // matched through this accessor.
            throw new SubPopGatingNotImplementedException (  "GetMatchingProcDefs - Implemented in SubPopGatingProcDefRepository.GetAllCompatibleGatingDefs() instead" );
        }

        /// <summary>
        /// Because this method uses yield return, nothing in it runs, not even the GetByID lookup,
        /// until the result is enumerated, so any failure from a bad procDefID appears only then.
        /// </summary>
        public override IEnumerable<IJobTypeProcDef> GetProcDefsThisCanApplyMetricsTo (
            int procDefID, SessionType sessionType, User user)
        {
            // OfType narrows the sequence back to ProcDef, so gate collections and ProcDef fields
            // can be read directly.
            var d = this.GetAllNonJobProcDefs().OfType<ProcDef>();
            var src = this.GetByID ( procDefID );

            bool isArchive = sessionType.IsArchive;
            var userPermissionLevelTypeCode =
                user.UserPermissionLevelTypeID.ToUserPermissionLevelTypeCode();
            var userPermissionLevel =
                userPermissionLevelTypeCode.ToPermissionLevel();
            var canEditMetrics = userPermissionLevel.CanEditMetrics;

            // Source gates are materialized once and reused for every candidate comparison.
            var srcGates = src.SubPopMetricGateDefs.ToArray();

            foreach (var candidate in d)
            {
                var typeCode =
                    candidate.ProcDefUsageTypeID.ToProcDefUsageTypeCode();

                // This is the base prefilter without the channel and overlap flags: a different
                // id, the same cube, an original, and CanApplyMetrics allowing this user.
                if (  candidate.ProcDefID != src.ProcDefID &&
                    src.CubeID == candidate.CubeID &&
                    candidate.AlysJobCopy == false &&
                    typeCode
                    .CanApplyMetrics(candidate.UserID, user.UserID,
                        userPermissionLevel.CanEditMetrics,
                        userPermissionLevel.IsAdmin, isArchive) )
                {
                    var gates = candidate.SubPopMetricGateDefs.Select(g_dest => g_dest).ToArray();

                    // Gate counts must be equal before gates are compared one by one.
                    if ( srcGates.Length == gates.Length )
                    {
                        int matchedGateCount = 0;
                        foreach ( var s in srcGates )
                        {
                            // A source gate counts as matched when any candidate gate has the same
                            // GatingTypeID and MetricAxisID, and no other gate field is compared.
                            // Matches are not paired off: source {A/x, A/x} and candidate {A/x,
                            // B/y} both have length 2 and reach matchedGateCount 2, so that
                            // candidate is returned.
                            if ( gates.Where ( c => s.GatingTypeID == c.GatingTypeID && s.MetricAxisID == c.MetricAxisID ).Any() )
                            {
                                matchedGateCount += 1;
                            }
                        }
                        if (matchedGateCount == srcGates.Length)
                        {
                            yield return candidate;
                        }
                    }
                }
            }
        }
    }
}

/*
 * Generic accessor over a loaded set of job-type proc defs. It keys items by ProcDefID and turns
 * lookup misses into ProcDefNotFoundException. It answers three questions: which originals fit an
 * imaging setup, which other proc defs a given one can share metrics with under a user's
 * permissions, and how many image histograms a task expects. Subclasses override the matching or
 * sharing rules per job type and reuse the cube-compatibility helper. Explicit
 * IDataAccessor<IJobTypeProcDef> members forward to the typed lookups, so the accessor also works
 * through the item interface.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Data.EntityFramework.Interfaces;
using System.Runtime.CompilerServices;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs;
using Solletra.IncuCyte.Rules;


namespace Solletra.IncuCyte.Models.Data.EntityFramework.DataAccessors.ProcDefs
{
    public class JobTypeProcDefsDataAccessor<TJobTypeProcDef> 
        : DataAccessor<TJobTypeProcDef>, 
            IJobTypeProcDefsDataAccessor,
            IDataAccessor<IJobTypeProcDef>
        where TJobTypeProcDef : class, IJobTypeProcDef
    {
        public JobTypeProcDefsDataAccessor ( IEnumerable<TJobTypeProcDef> data )
            : base ( data )
        {
        }
        /// <summary>
        /// Items are keyed by ProcDefID.
        /// </summary>
        protected override int GetIdOfItem( TJobTypeProcDef item )
        {
            return item.ProcDefID;
        }
        /// <summary>
        /// Failed id lookups surface as ProcDefNotFoundException carrying the given message.
        /// </summary>
        protected override DomainObjectNotFoundException CreateNotFoundException(string msg)
        {
            return new ProcDefNotFoundException( msg );
        }
        /// <summary>
        /// Keeps only originals by dropping items whose ProcDef is flagged as an AlysJob copy; the
        /// query reads Data when it is enumerated.
        /// </summary>
        public IEnumerable<IJobTypeProcDef> GetAllNonJobProcDefs ()
        {
            return
                from s in Data
                where s.ProcDef.AlysJobCopy == false
                select s;
        }

        /// <summary>
        /// Default matching rule, overridden by some subclasses. A def fits when it was made for
        /// the same magnification, job type and pixel scale, within 1e-6. Each channel it needs
        /// must also be lit. Results come in descending ProcDefID order.
        /// </summary>
        public virtual IEnumerable<IJobTypeProcDef> GetMatchingProcDefs (
            JobType jobType, Cube c, byte magID,
            ImageChannelOnStateSet channels, float mpp)
        {
            // The enum code is cast to int so it can be compared with the stored JobTypeID.
            var jobTypeId = (int)jobType.TypeCode;
            bool pOn = channels.Phase.On;
            bool c1On = channels.Colors.Color1.On;
            bool c2On = channels.Colors.Color2.On;
            bool c3On = channels.Colors.Color3.On;

            // Channels a def doesn't use are ignored, so a def with all color flags false passes
            // the color part whatever is lit. A def with Color1On passes only if Color1 is lit and
            // its cube's CubeColor1ID equals c.CubeColor1ID. If any color check fails, the def can
            // still pass through the compatible-id list, but the phase check still applies.
            return
                from pd in this.Data
                where
                    pd.ProcDef.AlysJobCopy == false
                    && magID == pd.ProcDef.ObjectiveMagnificationID
                    && jobTypeId == pd.ProcDef.JobTypeID
                    && Math.Abs ( pd.ProcDef.MicronsPerPixel - mpp ) < 1e-6f
                    && ( pd.PhaseOn == false || ( pOn && pd.PhaseOn ) )
                    && (
                          ( ( pd.Color1On == false
                              || ( pd.Color1On & c1On
                                   && pd.ProcDef.Cube.CubeColor1ID == c.CubeColor1ID ) )
                            && ( pd.Color2On == false
                                 || ( pd.Color2On & c2On
                                      && pd.ProcDef.Cube.CubeColor2ID == c.CubeColor2ID ) )
                            && ( pd.Color3On == false
                                 || ( pd.Color3On & c3On
                                      && pd.ProcDef.Cube.CubeColor3ID == c.CubeColor3ID ) ) )

                      ||
                        this.GetGreenRedCompatibleProcDefs(c,c1On,c2On)
                        .Contains ( pd.ProcDefID )
                        )
                orderby pd.ProcDefID descending
                select pd;
        }

        /// <summary>
        /// Returns ids of proc defs defined on the other cube of the pair with cube ids 1 and 11.
        /// Both the current cube and the def's cube must be in the pair and must differ. Only the
        /// color 1 and 2 flags are checked, and each one the def uses must be on in the caller's
        /// flags. For example, with cube 11 in use, a def on cube 1 with only Color1On qualifies
        /// when isColor1On is true. With any other cube id in use, the result is empty.
        /// </summary>
        protected IEnumerable<int> GetGreenRedCompatibleProcDefs (
            Cube cube, bool isColor1On, bool isColor2On )
        {
            // The pair array is projected next to each item so the where clause can test
            // membership for both cube ids.
            return
                from pd in
                    this.Data
                    .Select ( pd => new { pd, compatibleCubes = new int[] { 1, 11 } } )
                where
                    pd.pd.ProcDef.CubeID != cube.CubeID // not same cube
                    && pd.compatibleCubes.Contains ( cube.CubeID )
                    && pd.compatibleCubes.Contains ( pd.pd.ProcDef.CubeID )
                    && ( pd.pd.Color1On == false
                         || ( pd.pd.Color1On && isColor1On ) )
                    && ( pd.pd.Color2On == false
                         || ( pd.pd.Color2On && isColor2On ) )
                select pd.pd.ProcDef.ProcDefID;
        }

        public int GetExpectedImageHistogramsPerTask (int procDefID)
        {
            // Yields 0 when no loaded item has that id.
            return 
                this.GetByIdOrDefault(procDefID)?.ExpectedImageHistogramsPerTask
                ?? 0;
        }

        /// <summary>
        /// Finds other originals that the source proc def's metrics can be applied to. A candidate
        /// must be on the same cube and have identical phase and color on-flags. It must also match
        /// on whether each of the four overlap engine definitions is set. Its usage type's
        /// CanApplyMetrics must accept the candidate's owner, the user, the user's edit and admin
        /// rights and the archive flag.
        /// </summary>
        public virtual IEnumerable<IJobTypeProcDef> GetProcDefsThisCanApplyMetricsTo (
            int procDefID, SessionType sessionType, User user )
        {
            var d = this.GetAllNonJobProcDefs();
            // src and its ProcDef are read directly below without null checks, so procDefID must
            // name a loaded item that has a ProcDef.
            var src = this.GetByID ( procDefID );
            // Each flag records only whether that engine definition id is set; the == true
            // comparison turns a null ProcDef into false.
            bool overlap12On = src.ProcDef?.Overlap12EngDefID.HasValue == true;
            bool overlap13On = src.ProcDef?.Overlap13EngDefID.HasValue == true;
            bool overlap23On = src.ProcDef?.Overlap23EngDefID.HasValue == true;
            bool overlap123On = src.ProcDef?.Overlap123EngDefID.HasValue == true;

            // Session and permission facts are worked out once, and every candidate test reuses
            // them.
            bool isArchive = sessionType.IsArchive;
            var userPermissionLevelTypeCode = 
                user.UserPermissionLevelTypeID.ToUserPermissionLevelTypeCode ();
            var userPermissionLevel = 
                userPermissionLevelTypeCode.ToPermissionLevel ();
            var canEditMetrics = userPermissionLevel.CanEditMetrics;
            var typeCode = src.ProcDef.ProcDefUsageTypeID.ToProcDefUsageTypeCode ();
            // The filter runs when the result is enumerated, using the flags captured above. For
            // example, a source with Phase and Color1 on and only Overlap12EngDefID set matches a
            // same-cube candidate with exactly those flags. It rejects one that also has Color2 on
            // or an Overlap13 definition.
            return
                from candidate in d
                where candidate.ProcDefID != src.ProcDefID &&
                    candidate.ProcDef.AlysJobCopy == false &&
                    src.ProcDef.CubeID == candidate.ProcDef.CubeID &&
                    src.PhaseOn == candidate.PhaseOn &&
                    src.Color1On == candidate.Color1On &&
                    src.Color2On == candidate.Color2On &&
                    src.Color3On == candidate.Color3On &&
            overlap12On == (candidate.ProcDef?.Overlap12EngDefID.HasValue == true) &&
            overlap13On == (candidate.ProcDef?.Overlap13EngDefID.HasValue == true) &&
            overlap23On == (candidate.ProcDef?.Overlap23EngDefID.HasValue == true) &&
            overlap123On == (candidate.ProcDef?.Overlap123EngDefID.HasValue == true) &&
            candidate.ProcDef.ProcDefUsageTypeID.ToProcDefUsageTypeCode() 
            .CanApplyMetrics(candidate.ProcDef.UserID, user.UserID, 
            userPermissionLevel.CanEditMetrics, 
            userPermissionLevel.IsAdmin, isArchive) 
                select candidate;                
        }

        /// <summary>
        /// These explicit members hand the typed results back as IJobTypeProcDef to callers that
        /// hold the accessor as IDataAccessor&lt;IJobTypeProcDef&gt;.
        /// </summary>
        IJobTypeProcDef IDataAccessor<IJobTypeProcDef>.FirstOrDefault()
        {
            return this.FirstOrDefault();
        }

        IJobTypeProcDef IDataAccessor<IJobTypeProcDef>.First()
        {
            return this.First();
        }

        IJobTypeProcDef IDataAccessor<IJobTypeProcDef>.GetByIdOrDefault(int id)
        {
            return this.GetByIdOrDefault(id);
        }

        IJobTypeProcDef IDataAccessor<IJobTypeProcDef>.GetByID(int id)
        {
            return this.GetByID(id);
        }
    }
}

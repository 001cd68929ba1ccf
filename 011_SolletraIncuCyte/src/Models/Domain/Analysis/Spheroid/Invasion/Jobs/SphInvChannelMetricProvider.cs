/*
 * Shared base for spheroid invasion metric providers. It narrows the inherited Job and ProcDef to
 * their invasion types. It adds two helpers that fetch bright-field objects for one image stack,
 * selected by channel type code, and two static builders for the labels of colour metrics measured
 * inside a bright-field boundary.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using System.Collections.Generic;
using VelveVo.Processing;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion.Jobs
{
    public abstract class SphInvChannelMetricProvider<TObject, TMetrics> : ChannelMetricProvider<TObject, TMetrics>
                                               where TObject : IAlysObject
                                               where TMetrics : IChannelMetrics
    {
        public SphInvChannelMetricProvider
            (SphInvJob j, SphInvProcDef pd, IncuCyteUserPreferences prefs, AlysChannelTypes.AlysChannelType act)
            : base(j, pd, prefs, act)
        { }

        /// <summary>
        /// The base job must be a SphInvJob, or this cast throws InvalidCastException. ProcDef
        /// below carries the same precondition for SphInvProcDef.
        /// </summary>
        public new SphInvJob Job { get { return (SphInvJob)base.Job; } }
        public new SphInvProcDef ProcDef { get { return (SphInvProcDef)base.ProcDef; } }

        protected IEnumerable<ISphBfObject> GetWholeObjectBfObjects(IScanVesselImageStackIdentifier i)
        {
            // Converts the WholeObjectBrightfield code to its bright-field channel type and asks
            // the job for the objects stored under that channel for stack i.
            return this.Job.GetObjects<ISphBfObject>(i, AlysChannelTypes.AlysChannelTypeCode.WholeObjectBrightfield.ToBrightFieldAlysChannelType());
        }

        protected IEnumerable<ISphBfObject> GetInvadingCellBfObjects(IScanVesselImageStackIdentifier i)
        {
            return this.Job.GetObjects<ISphBfObject>(i, AlysChannelTypes.AlysChannelTypeCode.InvadingCellsBrightfield.ToBrightFieldAlysChannelType());
        }

        /// <summary>
        /// Joins the two parts with one space, so a description of "Whole Object" and a colour name
        /// of "Green" give "Whole Object Green".
        /// </summary>
        public static string GetBrightFieldCoincidentColorDescription(string bfDescription, string ccName)
        {
            return bfDescription + " " + ccName;
        }

        public static string GetBrightFieldCoincidentColorMetricGroupName(string bfDescription, string ccName)
        {
            // With the same inputs this returns "Green Metrics within Whole Object Boundary", with
            // the colour name placed first.
            return ccName + " Metrics within " + bfDescription + " Boundary";
        }
    }
}

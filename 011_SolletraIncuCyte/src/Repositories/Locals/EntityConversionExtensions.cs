/*
 * Gives the local repositories extension methods that convert between database rows or codes and
 * domain objects. Each method passes straight through to one of two shared converters:
 * IncuCyteDbTypeConverter for the main database types and JobDbTypeConverter for the scratch-wound
 * job metrics. One static instance of each serves every call.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Data;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Data.JobEntityFramework;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Diagnostics;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using EfOpticsCalTest = Solletra.IncuCyte.Models.Data.EntityFramework.OpticsCalTest;
using EfFLRCalTest = Solletra.IncuCyte.Models.Data.EntityFramework.FLRCalTest;
using EfSpatialCalTest = Solletra.IncuCyte.Models.Data.EntityFramework.SpatialCalTest;
using EfDeviceTemperature = Solletra.IncuCyte.Models.Data.EntityFramework.DeviceTemperature;
using EfPlateMapInfo = Solletra.IncuCyte.Models.Data.EntityFramework.PlateMapInfo;
using EfProcDefImageStackSet = Solletra.IncuCyte.Models.Data.EntityFramework.ProcDefImageStackSet;
using EfSwPhaseMetrics = Solletra.IncuCyte.Models.Data.JobEntityFramework.SwPhaseMetrics;

namespace Solletra.IncuCyte.Repositories.Locals
{
    /// <summary>
    /// The row/domain conversions the local repositories write in extension form (row.Convert()),
    /// handed to the stateless <see cref="IncuCyteDbTypeConverter"/> and
    /// <see cref="JobDbTypeConverter"/>.
    /// </summary>
    public static class EntityConversionExtensions
    {
        private static readonly IncuCyteDbTypeConverter Ic = new IncuCyteDbTypeConverter();
        private static readonly JobDbTypeConverter Job = new JobDbTypeConverter();

        /// <summary>
        /// Status, activity and magnification codes become byte column values.
        /// </summary>
        public static byte Convert(this JobStatusTypeCode value) => Ic.Convert(value);
        public static byte Convert(this JobTaskStatusTypeCode value) => Ic.Convert(value);
        public static byte Convert(this DeviceActivityTypeCode value) => Ic.Convert(value);
        public static byte Convert(this ObjectiveMagnificationCode value) => Ic.Convert(value);
        /// <summary>
        /// JobTypeCode is the one code not handed to a converter; ToJobTypeCodeValue maps it to an
        /// int, not a byte.
        /// </summary>
        public static int Convert(this JobTypeCode value) => value.ToJobTypeCodeValue();
        /// <summary>
        /// The entity-framework rows are reached through aliases because they share names with the
        /// domain types imported above. The return type here is spelled out as
        /// Models.Devices.DeviceTemperature for the same reason.
        /// </summary>
        public static Models.Devices.DeviceTemperature Convert(this EfDeviceTemperature value) => Ic.Convert(value);
        public static PlateMapInfoState Convert(this EfPlateMapInfo value) => Ic.Convert(value);
        /// <summary>
        /// The calibration-test conversions pass the valid objective IDs through unchanged; the
        /// spatial test also takes a CubeState.
        /// </summary>
        public static SearchOpticsCalTest Convert(this EfOpticsCalTest value, IEnumerable<int> validObjectiveIDs) => Ic.Convert(value, validObjectiveIDs);
        public static SearchFLRCalTest Convert(this EfFLRCalTest value, IEnumerable<int> validObjectiveIDs) => Ic.Convert(value, validObjectiveIDs);
        public static SearchSpatialCalTest Convert(this EfSpatialCalTest value, CubeState cube, IEnumerable<int> validObjectiveIDs) => Ic.Convert(value, cube, validObjectiveIDs);
        /// <summary>
        /// An image stack set row converts either to its state or to its search form, so the second
        /// conversion has its own name instead of another Convert overload on the same receiver.
        /// </summary>
        public static ProcDefImageStackSetState Convert(this EfProcDefImageStackSet value) => Ic.Convert(value);
        public static SearchProcDefImageStackSet ConvertSearchImageStackSet(this EfProcDefImageStackSet value) => Ic.ConvertSearchImageStackSet(value);
        /// <summary>
        /// Unlike the others, this returns nothing; the converter applies the addition to the given
        /// stack row.
        /// </summary>
        public static void ApplyProcDefImageStack(this AddProcDefImageStack addition, Solletra.IncuCyte.Models.Data.EntityFramework.ProcDefImageStack stack) => Ic.ApplyProcDefImageStack(addition, stack);
        public static EfProcDefImageStackSet ConvertProcDefImageStackSet(this NewProcDefImageStackSet s, bool allowStackless, bool alysJobCopy) => Ic.ConvertProcDefImageStackSet(s, allowStackless, alysJobCopy);

        /// <summary>
        /// Metrics headed for the job database take the ID of the job task they belong to; the
        /// reverse conversions take none.
        /// </summary>
        public static EfSwPhaseMetrics Convert(this ISwPhaseMetrics metrics, int jobTaskID) => Job.Convert(metrics, jobTaskID);
        public static ISwPhaseMetrics Convert(this EfSwPhaseMetrics source) => Job.Convert(source);
        public static ISwColorMetrics Convert(this ISwColorMetricsEditable source) => Job.Convert(source);
        /// <summary>
        /// The three colour conversions share receiver and argument types and differ only in the
        /// row type they return, so each needs its own name. Colour 2 metrics, for example, become
        /// a SwColor2Metrics row.
        /// </summary>
        public static SwColor1Metrics ConvertColor1Metrics(this ISwColorMetrics metrics, int jobTaskID) => Job.ConvertColor1Metrics(metrics, jobTaskID);
        public static SwColor2Metrics ConvertColor2Metrics(this ISwColorMetrics metrics, int jobTaskID) => Job.ConvertColor2Metrics(metrics, jobTaskID);
        public static SwColor3Metrics ConvertColor3Metrics(this ISwColorMetrics metrics, int jobTaskID) => Job.ConvertColor3Metrics(metrics, jobTaskID);
    }
}

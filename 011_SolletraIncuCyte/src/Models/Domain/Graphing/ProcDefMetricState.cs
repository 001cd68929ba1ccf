/*
 * Holds a metric in storable form: enums as integers, and colors, cube and normalization scan time
 * as their state types. The ProcDefMetric-based constructor fills it by converting each enum with
 * Convert.ToInt32. ProcDefMetric's constructor reverses this and rejects integers that no enum
 * member defines, so values written from valid enums read back unchanged.
 */
using System;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Graphing
{
    public class ProcDefMetricState
    {
        /// <summary>
        /// Leaves all IDs 0 and all references null. Converting back then succeeds only if each
        /// enum defines 0.
        /// </summary>
        public ProcDefMetricState()
        { }

        /// <summary>
        /// The order differs between the two sides: the numerator value ID comes before its color,
        /// but the denominator color comes before its value ID. Positional calls must follow this
        /// order exactly.
        /// </summary>
        public ProcDefMetricState(int aID, int aNumMetricClassificationID, int aNumMetricChannelID, int aNumMetricTypeID,
            int aNumMetricValueID, CubeColorState aNumMetricOverlapColor, int aDenomMetricClassificationID,
            int aDenomMetricChannelID, int aDenomMetricTypeID, CubeColorState aDenomMetricOverlapColor,
            int aDenomMetricValueID, int aScanNormalizationModeID, ScanDateTimeState aNormalizationScanDateTime,
            int aUnitsOptionID, string aName, CubeState cube, JobTypeCode jobTypeCode)
        {
            ID = aID;
            
            NumMetricClassificationID = aNumMetricClassificationID;
            NumMetricChannelID = aNumMetricChannelID;
            NumMetricTypeID = aNumMetricTypeID;
            NumOverlapMetricColor = aNumMetricOverlapColor;
            NumMetricValueID = aNumMetricValueID;
            DenomMetricClassificationID = aDenomMetricClassificationID;
            DenomMetricChannelID = aDenomMetricChannelID;
            DenomMetricTypeID = aDenomMetricTypeID;
            DenomOverlapMetricColor = aDenomMetricOverlapColor;
            DenomMetricValueID = aDenomMetricValueID;

            ScanNormalizationModeID = aScanNormalizationModeID;
            NormalizationScanDateTime = aNormalizationScanDateTime;
            UnitsOptionID = aUnitsOptionID;

            Name = aName;
            Cube = cube;
            JobTypeCode = jobTypeCode;
        }

        public ProcDefMetricState(ProcDefMetric val)
            : this(val.ID, Convert.ToInt32(val.NumMetricClassification), Convert.ToInt32(val.NumMetricChannel), Convert.ToInt32(val.NumMetricType), Convert.ToInt32(val.NumMetricValue),
            val.NumOverlapMetricColor?.ToCubeColorState(), Convert.ToInt32(val.DenomMetricClassification),
            Convert.ToInt32(val.DenomMetricChannel), Convert.ToInt32(val.DenomMetricType), val.DenomOverlapMetricColor?.ToCubeColorState(),
            Convert.ToInt32(val.DenomMetricValue), Convert.ToInt32(val.ScanNormalization), ScanDateTimeState.Create(val.NormalizationScanDateTime),
            Convert.ToInt32(val.UnitsOption), val.Name, val.Cube.ToCubeState(), val.JobTypeCode)
        { }
        /// <summary>
        /// Public mutable fields. Nothing checks that they hold defined enum values until they are
        /// converted back.
        /// </summary>
        public int ID;
        public JobTypeCode JobTypeCode;
        public CubeState Cube;
        public int NumMetricClassificationID;
        public int NumMetricChannelID;
        public int NumMetricTypeID;
        public int NumMetricValueID;
        public CubeColorState NumOverlapMetricColor;
        public int DenomMetricClassificationID;
        public int DenomMetricChannelID;
        public int DenomMetricTypeID;
        public CubeColorState DenomOverlapMetricColor;
        public int DenomMetricValueID;
        public int ScanNormalizationModeID;
        public ScanDateTimeState NormalizationScanDateTime;
        public int UnitsOptionID;
        public string Name;
    }
}

using System;
using System.Xml.Serialization;

namespace Solletra.IncuCyte.Client.StandardWebServices
{
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.7.2612.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class ProcDefMetricState
    {
        private int idField;
        private JobTypeCode jobTypeCodeField;
        private CubeState cubeField;
        private int numMetricClassificationIDField;
        private int numMetricChannelIDField;
        private int numMetricTypeIDField;
        private int numMetricValueIDField;
        private CubeColorState numOverlapMetricColorField;
        private int denomMetricClassificationIDField;
        private int denomMetricChannelIDField;
        private int denomMetricTypeIDField;
        private CubeColorState denomOverlapMetricColorField;
        private int denomMetricValueIDField;
        private int scanNormalizationModeIDField;
        private ScanDateTimeState normalizationScanDateTimeField;
        private int unitsOptionIDField;
        private string nameField;

        public int ID
        {
            get { return idField; }
            set { idField = value; }
        }

        public JobTypeCode JobTypeCode
        {
            get { return jobTypeCodeField; }
            set { jobTypeCodeField = value; }
        }

        public CubeState Cube
        {
            get { return cubeField; }
            set { cubeField = value; }
        }

        public int NumMetricClassificationID
        {
            get { return numMetricClassificationIDField; }
            set { numMetricClassificationIDField = value; }
        }

        public int NumMetricChannelID
        {
            get { return numMetricChannelIDField; }
            set { numMetricChannelIDField = value; }
        }

        public int NumMetricTypeID
        {
            get { return numMetricTypeIDField; }
            set { numMetricTypeIDField = value; }
        }

        public int NumMetricValueID
        {
            get { return numMetricValueIDField; }
            set { numMetricValueIDField = value; }
        }

        public CubeColorState NumOverlapMetricColor
        {
            get { return numOverlapMetricColorField; }
            set { numOverlapMetricColorField = value; }
        }

        public int DenomMetricClassificationID
        {
            get { return denomMetricClassificationIDField; }
            set { denomMetricClassificationIDField = value; }
        }

        public int DenomMetricChannelID
        {
            get { return denomMetricChannelIDField; }
            set { denomMetricChannelIDField = value; }
        }

        public int DenomMetricTypeID
        {
            get { return denomMetricTypeIDField; }
            set { denomMetricTypeIDField = value; }
        }

        public CubeColorState DenomOverlapMetricColor
        {
            get { return denomOverlapMetricColorField; }
            set { denomOverlapMetricColorField = value; }
        }

        public int DenomMetricValueID
        {
            get { return denomMetricValueIDField; }
            set { denomMetricValueIDField = value; }
        }

        public int ScanNormalizationModeID
        {
            get { return scanNormalizationModeIDField; }
            set { scanNormalizationModeIDField = value; }
        }

        public ScanDateTimeState NormalizationScanDateTime
        {
            get { return normalizationScanDateTimeField; }
            set { normalizationScanDateTimeField = value; }
        }

        public int UnitsOptionID
        {
            get { return unitsOptionIDField; }
            set { unitsOptionIDField = value; }
        }

        public string Name
        {
            get { return nameField; }
            set { nameField = value; }
        }
    }
}

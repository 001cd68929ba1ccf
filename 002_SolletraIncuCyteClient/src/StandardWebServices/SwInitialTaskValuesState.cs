using System;
using System.Xml.Serialization;

namespace Solletra.IncuCyte.Client.StandardWebServices
{
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.7.2612.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class SwInitialTaskValuesState
    {
        private SwellState swellField;
        private SwellSiteState swellSiteField;
        private float relativeWoundDensityThresholdField;
        private float relativeWoundDensityBiasField;
        private int passFilterObjectCountField;

        public SwellState Swell
        {
            get { return swellField; }
            set { swellField = value; }
        }

        public SwellSiteState SwellSite
        {
            get { return swellSiteField; }
            set { swellSiteField = value; }
        }

        public float RelativeWoundDensityThreshold
        {
            get { return relativeWoundDensityThresholdField; }
            set { relativeWoundDensityThresholdField = value; }
        }

        public float RelativeWoundDensityBias
        {
            get { return relativeWoundDensityBiasField; }
            set { relativeWoundDensityBiasField = value; }
        }

        public int PassFilterObjectCount
        {
            get { return passFilterObjectCountField; }
            set { passFilterObjectCountField = value; }
        }


    }
}

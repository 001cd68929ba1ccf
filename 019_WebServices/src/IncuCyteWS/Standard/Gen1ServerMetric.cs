namespace WebServices.IncuCyteWS.Standard {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public class Gen1ServerMetric {
        
        private MetricTypeState metricTypeField;
        
        private System.DateTime dateTimeField;
        
        private System.DateTime scanDateTimeField;
        
        private Gen1ServerMetricDataSet metricDataSetField;
        
        /// <remarks/>
        public MetricTypeState MetricType {
            get {
                return this.metricTypeField;
            }
            set {
                this.metricTypeField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DateTime {
            get {
                return this.dateTimeField;
            }
            set {
                this.dateTimeField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime ScanDateTime {
            get {
                return this.scanDateTimeField;
            }
            set {
                this.scanDateTimeField = value;
            }
        }
        
        /// <remarks/>
        public Gen1ServerMetricDataSet MetricDataSet {
            get {
                return this.metricDataSetField;
            }
            set {
                this.metricDataSetField = value;
            }
        }
    }
}

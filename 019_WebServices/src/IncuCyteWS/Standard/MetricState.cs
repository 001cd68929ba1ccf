namespace WebServices.IncuCyteWS.Standard {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public class MetricState {
        
        private System.DateTime scanDateTimeField;
        
        private System.DateTime dateTimeField;
        
        private MetricTypeState metricTypeField;
        
        private SwellMetricValuesState[] swellValuesField;
        
        private int columnsField;
        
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
        public System.DateTime DateTime {
            get {
                return this.dateTimeField;
            }
            set {
                this.dateTimeField = value;
            }
        }
        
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
        public SwellMetricValuesState[] SwellValues {
            get {
                return this.swellValuesField;
            }
            set {
                this.swellValuesField = value;
            }
        }
        
        /// <remarks/>
        public int Columns {
            get {
                return this.columnsField;
            }
            set {
                this.columnsField = value;
            }
        }
    }
}

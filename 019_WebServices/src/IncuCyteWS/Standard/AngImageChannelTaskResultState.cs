namespace WebServices.IncuCyteWS.Standard {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AngSkeletonTaskResultState))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AngNucleusTaskResultState))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AngTubeTaskResultState))]
    public abstract class AngImageChannelTaskResultState {

        private byte[] labelsField;

        private ImageFileTypeCode labelsFileTypeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Labels {
            get {
                return this.labelsField;
            }
            set {
                this.labelsField = value;
            }
        }

        /// <remarks/>
        public ImageFileTypeCode LabelsFileType {
            get {
                return this.labelsFileTypeField;
            }
            set {
                this.labelsFileTypeField = value;
            }
        }
    }
}

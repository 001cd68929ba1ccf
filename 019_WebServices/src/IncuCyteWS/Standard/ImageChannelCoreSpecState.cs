namespace WebServices.IncuCyteWS.Standard {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ColorActivityChannelCoreSpecState))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Color1ActivityChannelCoreSpecState))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PhaseChannelCoreSpecState))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ColorChannelCoreSpecState))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Color2ChannelCoreSpecState))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Color1ChannelCoreSpecState))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public abstract class ImageChannelCoreSpecState {
        
        private bool onField;
        
        /// <remarks/>
        public bool On {
            get {
                return this.onField;
            }
            set {
                this.onField = value;
            }
        }
    }
}

namespace WebServices.IncuCyteWS.Standard {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public enum ScanVesselColorImageTypeCode {
        
        /// <remarks/>
        Color1,
        
        /// <remarks/>
        Color2,
        
        /// <remarks/>
        ChemoColor1Top,
        
        /// <remarks/>
        ChemoColor1Bottom,
        
        /// <remarks/>
        ChemoColor2Top,
        
        /// <remarks/>
        ChemoColor2Bottom,
        
        /// <remarks/>
        Color1Mean,
    }
    
    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public enum ScanVesselImageTypeCode {
        
        /// <remarks/>
        PhaseSinglePlane,
        
        /// <remarks/>
        Color1SinglePlane,
        
        /// <remarks/>
        Color2SinglePlane,
        
        /// <remarks/>
        BrightFieldSinglePlane,
        
        /// <remarks/>
        Color1ActivitySinglePlane,
        
        /// <remarks/>
        BrightFieldZStandardDeviation,
        
        /// <remarks/>
        ChemoPhaseTop,
        
        /// <remarks/>
        ChemoPhaseBottom,
        
        /// <remarks/>
        ChemoColor1Top,
        
        /// <remarks/>
        ChemoColor1Bottom,
        
        /// <remarks/>
        ChemoColor2Top,
        
        /// <remarks/>
        ChemoColor2Bottom,
        
        /// <remarks/>
        ChemoAcquisitionPoreMask,
    }
}

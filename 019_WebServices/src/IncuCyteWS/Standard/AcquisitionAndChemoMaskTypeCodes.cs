namespace WebServices.IncuCyteWS.Standard {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public enum AcquisitionTypeCode {
        
        Standard,
        
        ImageLock,
        
        ScratchWound,
        
        Chemotaxis,
        
        WholeWell,
        
        DilutionCloning,
        
        Spheroid,
        
        SpontaneousSynapticActivity,
        
        MultiSpheroid,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public enum ChemoMaskTypeCode {
        
        ChemoPhaseTopMask,
        
        ChemoPhaseBottomMask,
        
        ChemoColor1TopMask,
        
        ChemoColor1BottomMask,
        
        ChemoColor2TopMask,
        
        ChemoColor2BottomMask,
    }
}

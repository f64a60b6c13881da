namespace Alvilix.MivaLiaClient.ECWS {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://mivalia.alvilix.cz/")]
    public enum StateCode {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        New,
        
        /// <remarks/>
        ExtraOriginal,
        
        /// <remarks/>
        Veteran,
        
        /// <remarks/>
        Crashed,
        
        /// <remarks/>
        Presentation,
        
        /// <remarks/>
        PneuAndSpareParts,
        
        /// <remarks/>
        OneYearOld,
        
        /// <remarks/>
        Excellent,
        
        /// <remarks/>
        VeryGood,
        
        /// <remarks/>
        Good,
        
        /// <remarks/>
        Normal,
        
        /// <remarks/>
        Competent,
        
        /// <remarks/>
        VeryGoodOriginal,
        
        /// <remarks/>
        Accepted,
        
        /// <remarks/>
        Finded,
    }
}

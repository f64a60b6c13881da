namespace Alvilix.MivaLiaClient.ECWS {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://mivalia.alvilix.cz/")]
    [System.FlagsAttribute()]
    public enum FinancingPossibilityCode {
        
        /// <remarks/>
        None = 1,
        
        /// <remarks/>
        Leasing = 2,
        
        /// <remarks/>
        OvertakingLeasing = 4,
    }
}

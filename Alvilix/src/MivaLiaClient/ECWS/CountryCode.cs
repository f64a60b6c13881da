namespace Alvilix.MivaLiaClient.ECWS {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://mivalia.alvilix.cz/")]
    public enum CountryCode {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        CZ,
        
        /// <remarks/>
        SK,
        
        /// <remarks/>
        FR,
        
        /// <remarks/>
        IT,
        
        /// <remarks/>
        DE,
        
        /// <remarks/>
        AT,
        
        /// <remarks/>
        CH,
        
        /// <remarks/>
        NL,
        
        /// <remarks/>
        LU,
        
        /// <remarks/>
        RU,
        
        /// <remarks/>
        US,
        
        /// <remarks/>
        PL,
        
        /// <remarks/>
        GB,
        
        /// <remarks/>
        HU,
        
        /// <remarks/>
        CA,
        
        /// <remarks/>
        DK,
        
        /// <remarks/>
        UA,
        
        /// <remarks/>
        BE,
        
        /// <remarks/>
        JP,
        
        /// <remarks/>
        ES,
        
        /// <remarks/>
        SE,
        
        /// <remarks/>
        Other,
    }
}

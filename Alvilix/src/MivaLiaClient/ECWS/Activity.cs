namespace Alvilix.MivaLiaClient.ECWS {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://mivalia.alvilix.cz/")]
    [System.FlagsAttribute()]
    public enum Activity {
        
        /// <remarks/>
        None = 1,
        
        /// <remarks/>
        Autobazar = 2,
        
        /// <remarks/>
        Autosalon = 4,
        
        /// <remarks/>
        Autopujcovna = 8,
        
        /// <remarks/>
        Motobazar = 16,
        
        /// <remarks/>
        Motosalon = 32,
        
        /// <remarks/>
        Agrobazar = 64,
        
        /// <remarks/>
        Truckbazar = 128,
        
        /// <remarks/>
        Trucksalon = 256,
        
        /// <remarks/>
        Servis = 512,
        
        /// <remarks/>
        LeasingCompany = 1024,
        
        /// <remarks/>
        Vrakoviste = 2048,
    }
}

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
    public enum CodeList {
        
        /// <remarks/>
        None = 1,
        
        /// <remarks/>
        CodeList = 2,
        
        /// <remarks/>
        Activities = 4,
        
        /// <remarks/>
        Bodies = 8,
        
        /// <remarks/>
        Cities = 16,
        
        /// <remarks/>
        Colors = 32,
        
        /// <remarks/>
        Countries = 64,
        
        /// <remarks/>
        Currencies = 128,
        
        /// <remarks/>
        DistanceUnits = 256,
        
        /// <remarks/>
        Equipments = 512,
        
        /// <remarks/>
        FinancingPossibilities = 1024,
        
        /// <remarks/>
        Fuels = 2048,
        
        /// <remarks/>
        Kinds = 4096,
        
        /// <remarks/>
        Manufacturers = 8192,
        
        /// <remarks/>
        Months = 16384,
        
        /// <remarks/>
        EnginePowerUnits = 32768,
        
        /// <remarks/>
        Regions = 65536,
        
        /// <remarks/>
        States = 131072,
        
        /// <remarks/>
        Towns = 262144,
        
        /// <remarks/>
        Languages = 524288,
        
        /// <remarks/>
        All = 1048576,
    }
}

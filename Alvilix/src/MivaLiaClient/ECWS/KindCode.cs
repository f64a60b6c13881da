namespace Alvilix.MivaLiaClient.ECWS {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://mivalia.alvilix.cz/")]
    public enum KindCode {
        
        /// <remarks/>
        Car,
        
        /// <remarks/>
        LandRover,
        
        /// <remarks/>
        Motorbike,
        
        /// <remarks/>
        UsefulCar,
        
        /// <remarks/>
        Truck,
        
        /// <remarks/>
        Bus,
        
        /// <remarks/>
        Caravan,
        
        /// <remarks/>
        All,
        
        /// <remarks/>
        HouseCar,
        
        /// <remarks/>
        Machine,

        /// <remarks/>
        CarTrailer,

        /// <remarks/>
        TruckTrailer,

        /// <remarks/>
        SemiTrailer
    }
}

namespace Alvilix.MivaLiaClient.ECWS {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://mivalia.alvilix.cz/")]
    public enum ColorCode {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        White,
        
        /// <remarks/>
        Black,
        
        /// <remarks/>
        Red,
        
        /// <remarks/>
        Purple,
        
        /// <remarks/>
        Brown,
        
        /// <remarks/>
        Blue,
        
        /// <remarks/>
        Orange,
        
        /// <remarks/>
        Pink,
        
        /// <remarks/>
        Gray,
        
        /// <remarks/>
        Wine,
        
        /// <remarks/>
        Green,
        
        /// <remarks/>
        Yellow,
        
        /// <remarks/>
        LightRed,
        
        /// <remarks/>
        LightBrown,
        
        /// <remarks/>
        LightBlue,
        
        /// <remarks/>
        LightGray,
        
        /// <remarks/>
        LightGreen,
        
        /// <remarks/>
        DarkRed,
        
        /// <remarks/>
        DarkBrown,
        
        /// <remarks/>
        DarkBlue,
        
        /// <remarks/>
        DarkGray,
        
        /// <remarks/>
        DarkGreen,
        
        /// <remarks/>
        Gold,
        
        /// <remarks/>
        Silver,
        
        /// <remarks/>
        Special,
    }
}

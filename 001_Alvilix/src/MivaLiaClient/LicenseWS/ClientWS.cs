namespace Alvilix.MivaLiaClient.LicenseWS {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using Microsoft.Web.Services3;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.alvilix.cz/licence-ws/")]
    public enum ApplicationName {
        
        /// <remarks/>
        Misag,
        
        /// <remarks/>
        Ertos,
        
        /// <remarks/>
        AlvilixUpdater,
        
        /// <remarks/>
        PhotoSorter,
        
        /// <remarks/>
        MivaLia,
        
        /// <remarks/>
        MivaLiaPersonalCZ,
        
        /// <remarks/>
        MivaLiaSK,
        
        /// <remarks/>
        MivaLiaPersonalSK,
        
        /// <remarks/>
        MivaLiaCZ,
        
        /// <remarks/>
        None,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.alvilix.cz/licence-ws/")]
    public enum LicenseType {
        
        /// <remarks/>
        Unlimited,
        
        /// <remarks/>
        Demo,
        
        /// <remarks/>
        None,
    }
}

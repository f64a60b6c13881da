namespace Alvilix.MivaLiaClient.ECWS {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace = "http://mivalia.alvilix.cz/")]
    public enum CategoryCode
    {

        /// <remarks/>
        None,

        /// <remarks/>
        New,

        /// <remarks/>
        SecondHand,

        /// <remarks/>
        Veteran,
    }
}

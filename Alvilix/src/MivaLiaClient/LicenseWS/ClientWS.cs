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
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="LicenseWSSoap", Namespace="http://www.alvilix.cz/licence-ws/")]
    public partial class LicenseWS : WebServicesClientProtocol {
        
        /// <remarks/>
        public LicenseWS() {
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.alvilix.cz/licence-ws/GetLicense", RequestNamespace="http://www.alvilix.cz/licence-ws/", ResponseNamespace="http://www.alvilix.cz/licence-ws/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetLicense(string aRequestKey, ApplicationName aApplicationName, string aLicenseGUID, LicenseType aLicenseType, string aLicensedTo, string aContactPerson, string aEmail, long aIC, string aPhone, string aVersion, short aVersionType) {
            object[] results = this.Invoke("GetLicense", new object[] {
                        aRequestKey,
                        aApplicationName,
                        aLicenseGUID,
                        aLicenseType,
                        aLicensedTo,
                        aContactPerson,
                        aEmail,
                        aIC,
                        aPhone,
                        aVersion,
                        aVersionType});
            return ((string)(results[0]));
        }
    }
}

namespace Alvilix.MivaLiaClient.ECWS {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SoapTypeAttribute(Namespace="http://mivalia.alvilix.cz/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CompanyHeader : SoapHeader {
        
        private long sessionIDField;
        
        public long SessionID {
            get {
                return this.sessionIDField;
            }
            set {
                this.sessionIDField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SoapTypeAttribute(Namespace="http://mivalia.alvilix.cz/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CarServer {
        
        private Address addressField;
        
        private long icField;
        
        private CodeList codeListChangeFlagField;
        
        private string emailField;
        
        private string infoUrlField;
        
        private string remarkField;
        
        private string contactPersonPhoneField;
        
        private string contactPersonEmailField;
        
        private string contactPersonField;
        
        private string sWKeyField;
        
        private bool testField;
        
        private bool downloadAllDataField;
        
        private bool downloadNewCompanyField;
        
        private bool sendEmailAboutNewCompanyField;
        
        private int eCOrderField;
        
        private string urlField;
        
        private string userNameField;
        
        private string nameField;
        
        private string passwordField;
        
        private System.Nullable<int> idField;
        
        private bool blockedField;
        
        public Address Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        public long IC {
            get {
                return this.icField;
            }
            set {
                this.icField = value;
            }
        }
        
        public CodeList CodeListChangeFlag {
            get {
                return this.codeListChangeFlagField;
            }
            set {
                this.codeListChangeFlagField = value;
            }
        }
        
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        public string InfoUrl {
            get {
                return this.infoUrlField;
            }
            set {
                this.infoUrlField = value;
            }
        }
        
        public string Remark {
            get {
                return this.remarkField;
            }
            set {
                this.remarkField = value;
            }
        }
        
        public string ContactPersonPhone {
            get {
                return this.contactPersonPhoneField;
            }
            set {
                this.contactPersonPhoneField = value;
            }
        }
        
        public string ContactPersonEmail {
            get {
                return this.contactPersonEmailField;
            }
            set {
                this.contactPersonEmailField = value;
            }
        }
        
        public string ContactPerson {
            get {
                return this.contactPersonField;
            }
            set {
                this.contactPersonField = value;
            }
        }
        
        public string SWKey {
            get {
                return this.sWKeyField;
            }
            set {
                this.sWKeyField = value;
            }
        }
        
        public bool Test {
            get {
                return this.testField;
            }
            set {
                this.testField = value;
            }
        }
        
        public bool DownloadAllData {
            get {
                return this.downloadAllDataField;
            }
            set {
                this.downloadAllDataField = value;
            }
        }
        
        public bool DownloadNewCompany {
            get {
                return this.downloadNewCompanyField;
            }
            set {
                this.downloadNewCompanyField = value;
            }
        }
        
        public bool SendEmailAboutNewCompany {
            get {
                return this.sendEmailAboutNewCompanyField;
            }
            set {
                this.sendEmailAboutNewCompanyField = value;
            }
        }
        
        public int ECOrder {
            get {
                return this.eCOrderField;
            }
            set {
                this.eCOrderField = value;
            }
        }
        
        public string Url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
        
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public System.Nullable<int> ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public bool Blocked {
            get {
                return this.blockedField;
            }
            set {
                this.blockedField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SoapTypeAttribute(Namespace="http://mivalia.alvilix.cz/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Address {
        
        private string streetField;
        
        private string orientationNumberField;
        
        private string descriptionNumberField;
        
        private int postalCodeField;
        
        private City cityField;
        
        private Region regionField;
        
        private Town townField;
        
        public string Street {
            get {
                return this.streetField;
            }
            set {
                this.streetField = value;
            }
        }
        
        public string OrientationNumber {
            get {
                return this.orientationNumberField;
            }
            set {
                this.orientationNumberField = value;
            }
        }
        
        public string DescriptionNumber {
            get {
                return this.descriptionNumberField;
            }
            set {
                this.descriptionNumberField = value;
            }
        }
        
        public int PostalCode {
            get {
                return this.postalCodeField;
            }
            set {
                this.postalCodeField = value;
            }
        }
        
        public City City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        public Region Region {
            get {
                return this.regionField;
            }
            set {
                this.regionField = value;
            }
        }
        
        public Town Town {
            get {
                return this.townField;
            }
            set {
                this.townField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SoapTypeAttribute(Namespace="http://mivalia.alvilix.cz/")]
    [SoapIncludeAttribute(typeof(Currency))]
    [SoapIncludeAttribute(typeof(Category))]
    [SoapIncludeAttribute(typeof(Body))]
    [SoapIncludeAttribute(typeof(DistanceUnit))]
    [SoapIncludeAttribute(typeof(Fuel))]
    [SoapIncludeAttribute(typeof(Country))]
    [SoapIncludeAttribute(typeof(Color))]
    [SoapIncludeAttribute(typeof(Kind))]
    [SoapIncludeAttribute(typeof(State))]
    [SoapIncludeAttribute(typeof(Region))]
    [SoapIncludeAttribute(typeof(Town))]
    [SoapIncludeAttribute(typeof(City))]
    [SoapIncludeAttribute(typeof(FinancingPossibility))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public abstract partial class BaseCodeItem {
        
        private int idField;
        
        private string nameField;
        
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SoapTypeAttribute(Namespace="http://mivalia.alvilix.cz/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class City : BaseCodeItem {
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SoapTypeAttribute(Namespace="http://mivalia.alvilix.cz/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Region : BaseCodeItem {
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SoapTypeAttribute(Namespace="http://mivalia.alvilix.cz/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Town : BaseCodeItem {
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SoapTypeAttribute(Namespace="http://mivalia.alvilix.cz/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class FinancingPossibility : BaseCodeItem {
        
        private FinancingPossibilityCode codeField;
        
        public FinancingPossibilityCode Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SoapTypeAttribute(Namespace="http://mivalia.alvilix.cz/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Currency : BaseCodeItem {
        
        private CurrencyCode codeField;
        
        public CurrencyCode Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SoapTypeAttribute(Namespace="http://mivalia.alvilix.cz/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Category : BaseCodeItem {
        
        private CategoryCode codeField;
        
        public CategoryCode Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SoapTypeAttribute(Namespace="http://mivalia.alvilix.cz/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Body : BaseCodeItem {
        
        private BodyCode codeField;
        
        public BodyCode Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SoapTypeAttribute(Namespace="http://mivalia.alvilix.cz/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DistanceUnit : BaseCodeItem {
        
        private DistanceUnitCode codeField;
        
        public DistanceUnitCode Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SoapTypeAttribute(Namespace="http://mivalia.alvilix.cz/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Fuel : BaseCodeItem {
        
        private FuelCode codeField;
        
        public FuelCode Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SoapTypeAttribute(Namespace="http://mivalia.alvilix.cz/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Country : BaseCodeItem {
        
        private CountryCode codeField;
        
        public CountryCode Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SoapTypeAttribute(Namespace="http://mivalia.alvilix.cz/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Color : BaseCodeItem {
        
        private ColorCode codeField;
        
        public ColorCode Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SoapTypeAttribute(Namespace="http://mivalia.alvilix.cz/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Kind : BaseCodeItem {
        
        private KindCode codeField;
        
        public KindCode Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SoapTypeAttribute(Namespace="http://mivalia.alvilix.cz/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class State : BaseCodeItem {
        
        private StateCode codeField;
        
        public StateCode Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
    }
}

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
    public partial class Company {
        
        private System.Nullable<int> idField;
        
        private System.Nullable<int> iDOnServerField;
        
        private string passwordField;
        
        private string zLORNameField;
        
        private string ownNameField;
        
        private string phonesField;
        
        private string faxesField;
        
        private string emailsField;
        
        private string wWWField;
        
        private Address addressField;
        
        private string contactPersonField;
        
        private string contactPersonFuncField;
        
        private string[] periodicalContactsField;
        
        private string[] otherInformationsField;
        
        private Activity activitiesField;
        
        private long icField;
        
        private string userNameField;
        
        private System.Nullable<System.DateTime> registrationDateField;
        
        private bool blockedField;
        
        private string eCVersionField;
        
        private string oSVersionField;
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public System.Nullable<int> ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public System.Nullable<int> IDOnServer {
            get {
                return this.iDOnServerField;
            }
            set {
                this.iDOnServerField = value;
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
        
        public string ZLORName {
            get {
                return this.zLORNameField;
            }
            set {
                this.zLORNameField = value;
            }
        }
        
        public string OwnName {
            get {
                return this.ownNameField;
            }
            set {
                this.ownNameField = value;
            }
        }
        
        public string Phones {
            get {
                return this.phonesField;
            }
            set {
                this.phonesField = value;
            }
        }
        
        public string Faxes {
            get {
                return this.faxesField;
            }
            set {
                this.faxesField = value;
            }
        }
        
        public string Emails {
            get {
                return this.emailsField;
            }
            set {
                this.emailsField = value;
            }
        }
        
        public string WWW {
            get {
                return this.wWWField;
            }
            set {
                this.wWWField = value;
            }
        }
        
        public Address Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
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
        
        public string ContactPersonFunc {
            get {
                return this.contactPersonFuncField;
            }
            set {
                this.contactPersonFuncField = value;
            }
        }
        
        public string[] PeriodicalContacts {
            get {
                return this.periodicalContactsField;
            }
            set {
                this.periodicalContactsField = value;
            }
        }
        
        public string[] OtherInformations {
            get {
                return this.otherInformationsField;
            }
            set {
                this.otherInformationsField = value;
            }
        }
        
        public Activity Activities {
            get {
                return this.activitiesField;
            }
            set {
                this.activitiesField = value;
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
        
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> RegistrationDate {
            get {
                return this.registrationDateField;
            }
            set {
                this.registrationDateField = value;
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
        
        public string ECVersion {
            get {
                return this.eCVersionField;
            }
            set {
                this.eCVersionField = value;
            }
        }
        
        public string OSVersion {
            get {
                return this.oSVersionField;
            }
            set {
                this.oSVersionField = value;
            }
        }
    }
}

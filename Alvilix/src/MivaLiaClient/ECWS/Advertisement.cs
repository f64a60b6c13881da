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
    public partial class Advertisement {
        
        private int idField;
        
        private System.DateTime exportDateField;
        
        private System.DateTime dateField;
        
        private Company companyField;
        
        private Vehicle vehicleField;
        
        private Photo[] photosField;
        
        private Video[] videosField;
        
        private Status statusField;
        
        private Price priceField;
        
        private bool validField;
        
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public System.DateTime ExportDate {
            get {
                return this.exportDateField;
            }
            set {
                this.exportDateField = value;
            }
        }
        
        public System.DateTime Date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }
        
        public Company Company {
            get {
                return this.companyField;
            }
            set {
                this.companyField = value;
            }
        }
        
        public Vehicle Vehicle {
            get {
                return this.vehicleField;
            }
            set {
                this.vehicleField = value;
            }
        }
        
        public Photo[] Photos {
            get {
                return this.photosField;
            }
            set {
                this.photosField = value;
            }
        }
        
        public Video[] Videos {
            get {
                return this.videosField;
            }
            set {
                this.videosField = value;
            }
        }
        
        public Status Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public Price Price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }
        
        public bool Valid {
            get {
                return this.validField;
            }
            set {
                this.validField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SoapTypeAttribute(Namespace="http://mivalia.alvilix.cz/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Photo {
        
        private int idField;
        
        private string fileNameField;
        
        private string commentField;
        
        private int ordField;
        
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string FileName {
            get {
                return this.fileNameField;
            }
            set {
                this.fileNameField = value;
            }
        }
        
        public string Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }
        
        public int Ord {
            get {
                return this.ordField;
            }
            set {
                this.ordField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SoapTypeAttribute(Namespace="http://mivalia.alvilix.cz/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Video {
        
        private int idField;
        
        private string fileNameField;
        
        private string commentField;
        
        private int ordField;
        
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string FileName {
            get {
                return this.fileNameField;
            }
            set {
                this.fileNameField = value;
            }
        }
        
        public string Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }
        
        public int Ord {
            get {
                return this.ordField;
            }
            set {
                this.ordField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SoapTypeAttribute(Namespace="http://mivalia.alvilix.cz/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Price {
        
        private bool vATField;
        
        private System.Nullable<uint> currentWithVATField;
        
        private System.Nullable<uint> currentWithoutVATField;
        
        private Currency currencyField;
        
        private System.Nullable<uint> originalField;
        
        private System.Nullable<uint> forDealersField;
        
        private FinancingPossibility financingPossibilityField;
        
        private Leasing leasingField;
        
        private bool isGoodField;
        
        private bool consumerLendingField;
        
        private string financingNoteField;
        
        private bool isPreferredWithoutVATField;
        
        public bool VAT {
            get {
                return this.vATField;
            }
            set {
                this.vATField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public System.Nullable<uint> CurrentWithVAT {
            get {
                return this.currentWithVATField;
            }
            set {
                this.currentWithVATField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public System.Nullable<uint> CurrentWithoutVAT {
            get {
                return this.currentWithoutVATField;
            }
            set {
                this.currentWithoutVATField = value;
            }
        }
        
        public Currency Currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public System.Nullable<uint> Original {
            get {
                return this.originalField;
            }
            set {
                this.originalField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public System.Nullable<uint> ForDealers {
            get {
                return this.forDealersField;
            }
            set {
                this.forDealersField = value;
            }
        }
        
        public FinancingPossibility FinancingPossibility {
            get {
                return this.financingPossibilityField;
            }
            set {
                this.financingPossibilityField = value;
            }
        }
        
        public Leasing Leasing {
            get {
                return this.leasingField;
            }
            set {
                this.leasingField = value;
            }
        }
        
        public bool IsGood {
            get {
                return this.isGoodField;
            }
            set {
                this.isGoodField = value;
            }
        }
        
        public bool ConsumerLending {
            get {
                return this.consumerLendingField;
            }
            set {
                this.consumerLendingField = value;
            }
        }
        
        public string FinancingNote {
            get {
                return this.financingNoteField;
            }
            set {
                this.financingNoteField = value;
            }
        }
        
        public bool IsPreferredWithoutVAT {
            get {
                return this.isPreferredWithoutVATField;
            }
            set {
                this.isPreferredWithoutVATField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SoapTypeAttribute(Namespace="http://mivalia.alvilix.cz/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Leasing {
        
        private System.Nullable<uint> paymentField;
        
        private System.Nullable<uint> numberOfPaymentsField;
        
        private System.Nullable<uint> acontationField;
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public System.Nullable<uint> Payment {
            get {
                return this.paymentField;
            }
            set {
                this.paymentField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public System.Nullable<uint> NumberOfPayments {
            get {
                return this.numberOfPaymentsField;
            }
            set {
                this.numberOfPaymentsField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public System.Nullable<uint> Acontation {
            get {
                return this.acontationField;
            }
            set {
                this.acontationField = value;
            }
        }
    }
}

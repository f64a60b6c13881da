namespace Alvilix.MivaLiaClient.ECWS {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SoapTypeAttribute(Namespace="http://mivalia.alvilix.cz/")]
    [SoapIncludeAttribute(typeof(BaseCar))]
    [SoapIncludeAttribute(typeof(Bus))]
    [SoapIncludeAttribute(typeof(Machine))]
    [SoapIncludeAttribute(typeof(Motorbike))]
    [SoapIncludeAttribute(typeof(Car))]
    [SoapIncludeAttribute(typeof(CarTrailer))]
    [SoapIncludeAttribute(typeof(Caravan))]
    [SoapIncludeAttribute(typeof(HouseCar))]
    [SoapIncludeAttribute(typeof(LandRover))]
    [SoapIncludeAttribute(typeof(SemiTrailer))]
    [SoapIncludeAttribute(typeof(Truck))]
    [SoapIncludeAttribute(typeof(TruckTrailer))]
    [SoapIncludeAttribute(typeof(UsefulCar))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public abstract partial class Vehicle {
        
        private string vINField;
        
        private State stateField;
        
        private Kind kindField;
        
        private Manufacturer manufactureField;
        
        private Model modelField;
        
        private Color colorField;
        
        private string specialColorField;
        
        private Country countryOfFirstBuyField;
        
        private Fuel fuelField;
        
        private Tachometer tachometerField;
        
        private uint yearOfMadeField;
        
        private System.Nullable<System.DateTime> sTKLimitationField;
        
        private System.Nullable<uint> sweptVolumeField;
        
        private bool firstOwnerField;
        
        private bool hasServiceBookField;
        
        private string noteField;
        
        private PowerEngine powerEngineField;
        
        private string modelSpecificField;
        
        private bool crashedField;
        
        private Equipment[] equipmentField;
        
        private System.Nullable<uint> countOfSeatsField;
        
        private string evidenceIDField;
        
        private Body bodyField;
        
        private bool isActiveField;
        
        private bool metalicColorField;
        
        private Category categoryField;
        
        private System.Nullable<System.DateTime> startField;
        
        private string modelUserDefinedField;
        
        private string manufacturerUserDefinedField;
        
        private bool sportField;
        
        public string VIN {
            get {
                return this.vINField;
            }
            set {
                this.vINField = value;
            }
        }
        
        public State State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        public Kind Kind {
            get {
                return this.kindField;
            }
            set {
                this.kindField = value;
            }
        }
        
        public Manufacturer Manufacture {
            get {
                return this.manufactureField;
            }
            set {
                this.manufactureField = value;
            }
        }
        
        public Model Model {
            get {
                return this.modelField;
            }
            set {
                this.modelField = value;
            }
        }
        
        public Color Color {
            get {
                return this.colorField;
            }
            set {
                this.colorField = value;
            }
        }
        
        public string SpecialColor {
            get {
                return this.specialColorField;
            }
            set {
                this.specialColorField = value;
            }
        }
        
        public Country CountryOfFirstBuy {
            get {
                return this.countryOfFirstBuyField;
            }
            set {
                this.countryOfFirstBuyField = value;
            }
        }
        
        public Fuel Fuel {
            get {
                return this.fuelField;
            }
            set {
                this.fuelField = value;
            }
        }
        
        public Tachometer Tachometer {
            get {
                return this.tachometerField;
            }
            set {
                this.tachometerField = value;
            }
        }
        
        public uint YearOfMade {
            get {
                return this.yearOfMadeField;
            }
            set {
                this.yearOfMadeField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> STKLimitation {
            get {
                return this.sTKLimitationField;
            }
            set {
                this.sTKLimitationField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public System.Nullable<uint> SweptVolume {
            get {
                return this.sweptVolumeField;
            }
            set {
                this.sweptVolumeField = value;
            }
        }
        
        public bool FirstOwner {
            get {
                return this.firstOwnerField;
            }
            set {
                this.firstOwnerField = value;
            }
        }
        
        public bool HasServiceBook {
            get {
                return this.hasServiceBookField;
            }
            set {
                this.hasServiceBookField = value;
            }
        }
        
        public string Note {
            get {
                return this.noteField;
            }
            set {
                this.noteField = value;
            }
        }
        
        public PowerEngine PowerEngine {
            get {
                return this.powerEngineField;
            }
            set {
                this.powerEngineField = value;
            }
        }
        
        public string ModelSpecific {
            get {
                return this.modelSpecificField;
            }
            set {
                this.modelSpecificField = value;
            }
        }
        
        public bool Crashed {
            get {
                return this.crashedField;
            }
            set {
                this.crashedField = value;
            }
        }
        
        public Equipment[] Equipment {
            get {
                return this.equipmentField;
            }
            set {
                this.equipmentField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public System.Nullable<uint> CountOfSeats {
            get {
                return this.countOfSeatsField;
            }
            set {
                this.countOfSeatsField = value;
            }
        }
        
        public string EvidenceID {
            get {
                return this.evidenceIDField;
            }
            set {
                this.evidenceIDField = value;
            }
        }
        
        public Body Body {
            get {
                return this.bodyField;
            }
            set {
                this.bodyField = value;
            }
        }
        
        public bool IsActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        public bool MetalicColor {
            get {
                return this.metalicColorField;
            }
            set {
                this.metalicColorField = value;
            }
        }
        
        public Category Category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Start {
            get {
                return this.startField;
            }
            set {
                this.startField = value;
            }
        }
        
        public string ModelUserDefined {
            get {
                return this.modelUserDefinedField;
            }
            set {
                this.modelUserDefinedField = value;
            }
        }
        
        public string ManufacturerUserDefined {
            get {
                return this.manufacturerUserDefinedField;
            }
            set {
                this.manufacturerUserDefinedField = value;
            }
        }
        
        public bool Sport {
            get {
                return this.sportField;
            }
            set {
                this.sportField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SoapTypeAttribute(Namespace="http://mivalia.alvilix.cz/")]
    [SoapIncludeAttribute(typeof(Car))]
    [SoapIncludeAttribute(typeof(CarTrailer))]
    [SoapIncludeAttribute(typeof(Caravan))]
    [SoapIncludeAttribute(typeof(HouseCar))]
    [SoapIncludeAttribute(typeof(LandRover))]
    [SoapIncludeAttribute(typeof(SemiTrailer))]
    [SoapIncludeAttribute(typeof(Truck))]
    [SoapIncludeAttribute(typeof(TruckTrailer))]
    [SoapIncludeAttribute(typeof(UsefulCar))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public abstract partial class BaseCar : Vehicle {
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SoapTypeAttribute(Namespace="http://mivalia.alvilix.cz/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Bus : Vehicle {
        
        private System.Nullable<uint> countOfDoorsField;
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public System.Nullable<uint> CountOfDoors {
            get {
                return this.countOfDoorsField;
            }
            set {
                this.countOfDoorsField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SoapTypeAttribute(Namespace="http://mivalia.alvilix.cz/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Car : BaseCar {
        
        private System.Nullable<uint> countOfDoorsField;
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public System.Nullable<uint> CountOfDoors {
            get {
                return this.countOfDoorsField;
            }
            set {
                this.countOfDoorsField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SoapTypeAttribute(Namespace="http://mivalia.alvilix.cz/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CarTrailer : BaseCar {
        
        private System.Nullable<uint> tonnageField;
        
        private System.Nullable<uint> totalWeightField;
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public System.Nullable<uint> Tonnage {
            get {
                return this.tonnageField;
            }
            set {
                this.tonnageField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public System.Nullable<uint> TotalWeight {
            get {
                return this.totalWeightField;
            }
            set {
                this.totalWeightField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SoapTypeAttribute(Namespace="http://mivalia.alvilix.cz/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Caravan : BaseCar {
        
        private System.Nullable<uint> countOfDoorsField;
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public System.Nullable<uint> CountOfDoors {
            get {
                return this.countOfDoorsField;
            }
            set {
                this.countOfDoorsField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SoapTypeAttribute(Namespace="http://mivalia.alvilix.cz/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class HouseCar : BaseCar {
        
        private System.Nullable<uint> countOfDoorsField;
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public System.Nullable<uint> CountOfDoors {
            get {
                return this.countOfDoorsField;
            }
            set {
                this.countOfDoorsField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SoapTypeAttribute(Namespace="http://mivalia.alvilix.cz/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class LandRover : BaseCar {
        
        private System.Nullable<uint> countOfDoorsField;
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public System.Nullable<uint> CountOfDoors {
            get {
                return this.countOfDoorsField;
            }
            set {
                this.countOfDoorsField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SoapTypeAttribute(Namespace="http://mivalia.alvilix.cz/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Machine : Vehicle {
        
        private System.Nullable<uint> countOfDoorsField;
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public System.Nullable<uint> CountOfDoors {
            get {
                return this.countOfDoorsField;
            }
            set {
                this.countOfDoorsField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SoapTypeAttribute(Namespace="http://mivalia.alvilix.cz/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Motorbike : Vehicle {
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SoapTypeAttribute(Namespace="http://mivalia.alvilix.cz/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SemiTrailer : BaseCar {
        
        private System.Nullable<uint> tonnageField;
        
        private System.Nullable<uint> totalWeightField;
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public System.Nullable<uint> Tonnage {
            get {
                return this.tonnageField;
            }
            set {
                this.tonnageField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public System.Nullable<uint> TotalWeight {
            get {
                return this.totalWeightField;
            }
            set {
                this.totalWeightField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SoapTypeAttribute(Namespace="http://mivalia.alvilix.cz/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Truck : BaseCar {
        
        private System.Nullable<uint> tonnageField;
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public System.Nullable<uint> Tonnage {
            get {
                return this.tonnageField;
            }
            set {
                this.tonnageField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SoapTypeAttribute(Namespace="http://mivalia.alvilix.cz/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TruckTrailer : BaseCar {
        
        private System.Nullable<uint> tonnageField;
        
        private System.Nullable<uint> totalWeightField;
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public System.Nullable<uint> Tonnage {
            get {
                return this.tonnageField;
            }
            set {
                this.tonnageField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public System.Nullable<uint> TotalWeight {
            get {
                return this.totalWeightField;
            }
            set {
                this.totalWeightField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SoapTypeAttribute(Namespace="http://mivalia.alvilix.cz/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UsefulCar : BaseCar {
        
        private System.Nullable<uint> countOfDoorsField;
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public System.Nullable<uint> CountOfDoors {
            get {
                return this.countOfDoorsField;
            }
            set {
                this.countOfDoorsField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SoapTypeAttribute(Namespace="http://mivalia.alvilix.cz/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Equipment {
        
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
    public partial class Tachometer {
        
        private System.Nullable<uint> valueField;
        
        private DistanceUnit unitField;
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public System.Nullable<uint> Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        public DistanceUnit Unit {
            get {
                return this.unitField;
            }
            set {
                this.unitField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SoapTypeAttribute(Namespace="http://mivalia.alvilix.cz/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PowerEngine {
        
        private System.Nullable<uint> valueKwField;
        
        private System.Nullable<uint> valuePsField;
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public System.Nullable<uint> ValueKw {
            get {
                return this.valueKwField;
            }
            set {
                this.valueKwField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public System.Nullable<uint> ValuePs {
            get {
                return this.valuePsField;
            }
            set {
                this.valuePsField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SoapTypeAttribute(Namespace="http://mivalia.alvilix.cz/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Manufacturer {
        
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
    public partial class Model {
        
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
}

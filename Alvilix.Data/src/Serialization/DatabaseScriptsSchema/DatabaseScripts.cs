namespace Alvilix.Data.Serialization.DatabaseScriptsSchema
{
    using System.Xml.Serialization;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://alvilix.cz/DatabaseScripts", IsNullable=false)]
    public class DatabaseScripts {
        
        [System.Xml.Serialization.XmlElementAttribute("Alias")]
        public DatabaseScriptsAlias[] Alias;
        
        public DatabaseScriptsProcedures Procedures;
        
        [System.Xml.Serialization.XmlElementAttribute("User")]
        public DatabaseScriptsUser[] User;
        
        public DatabaseScriptsScripts Scripts;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class DatabaseScriptsAlias {
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Overwrite;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class DatabaseScriptsProcedures {
        
        public DatabaseScriptsProceduresGetVersion GetVersion;
        
        public DatabaseScriptsProceduresUpdateVersion UpdateVersion;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class DatabaseScriptsProceduresGetVersion {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Param;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ParamSize;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class DatabaseScriptsProceduresUpdateVersion {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Param;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ParamSize;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class DatabaseScriptsUser {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public operationType Operation;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserName;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Password;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FirstName;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MiddleName;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LastName;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class DatabaseScriptsScripts {
        
        [System.Xml.Serialization.XmlElementAttribute("Version")]
        public DatabaseScriptsScriptsVersion[] Version;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Current;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Database;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserName;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class DatabaseScriptsScriptsVersion {
        
        [System.Xml.Serialization.XmlElementAttribute("File")]
        public DatabaseScriptsScriptsVersionFile[] File;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Number;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class DatabaseScriptsScriptsVersionFile {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool IgnoreError;
        
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Alvilix.Common.XmlCDATA))]
        public Alvilix.Common.XmlCDATA Value;
    }
}

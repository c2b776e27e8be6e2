using System.Xml.Serialization;


[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public class INFO_SYS {
        
    private int remainDiskSpaceField;
        
    private bool remainDiskSpaceFieldSpecified;
        
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int RemainDiskSpace {
        get {
            return this.remainDiskSpaceField;
        }
        set {
            this.remainDiskSpaceField = value;
        }
    }
        
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool RemainDiskSpaceSpecified {
        get {
            return this.remainDiskSpaceFieldSpecified;
        }
        set {
            this.remainDiskSpaceFieldSpecified = value;
        }
    }
}

using System;

/// ************************************        		POPULATE_BIN        	*******************************
[System.ComponentModel.DesignerCategory("code")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public class POPULATE_BIN
{

    private int statusField;

    private bool statusFieldSpecified;

    private string numero_ProductionField;

    private string uniqueID;

    private string nom_SujetField;

    private string nom_EmissionField;

    private string equipementField;

    private string serNumField;

    private string uncField;

    private string code_BinField;

    private string iDBinField;

    private string clipVarIDField;

    private string clipLouthField;

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int Status
    {
        get
        {
            return this.statusField;
        }
        set
        {
            this.statusField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool StatusSpecified
    {
        get
        {
            return this.statusFieldSpecified;
        }
        set
        {
            this.statusFieldSpecified = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Numero_Production
    {
        get
        {
            return this.numero_ProductionField;
        }
        set
        {
            this.numero_ProductionField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string UniqueID
    {
        get
        {
            return this.uniqueID;
        }
        set
        {
            this.uniqueID = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Nom_Sujet
    {
        get
        {
            return this.nom_SujetField;
        }
        set
        {
            this.nom_SujetField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Nom_Emission
    {
        get
        {
            return this.nom_EmissionField;
        }
        set
        {
            this.nom_EmissionField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Equipement
    {
        get
        {
            return this.equipementField;
        }
        set
        {
            this.equipementField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string SerNum
    {
        get
        {
            return this.serNumField;
        }
        set
        {
            this.serNumField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Unc
    {
        get
        {
            return this.uncField;
        }
        set
        {
            this.uncField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Code_Bin
    {
        get
        {
            return this.code_BinField;
        }
        set
        {
            this.code_BinField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string IDBin
    {
        get
        {
            return this.iDBinField;
        }
        set
        {
            this.iDBinField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ClipVarID
    {
        get
        {
            return this.clipVarIDField;
        }
        set
        {
            this.clipVarIDField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ClipLouth
    {
        get
        {
            return this.clipLouthField;
        }
        set
        {
            this.clipLouthField = value;
        }
    }
}

/// ************************************        		SUPPR        	*******************************
[System.ComponentModel.DesignerCategory("code")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public class SUPPR
{

    private string numero_ProductionField;

    private string uniqueID;

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Numero_Production
    {
        get
        {
            return this.numero_ProductionField;
        }
        set
        {
            this.numero_ProductionField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string UniqueID
    {
        get
        {
            return this.uniqueID;
        }
        set
        {
            this.uniqueID = value;
        }
    }
}

/// ************************************        		UPDATE_PROD_STATUS        	*******************************
[System.ComponentModel.DesignerCategory("code")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public class UPDATE_PROD_STATUS
{

    private int new_StatusField;

    private bool new_StatusFieldSpecified;

    private string numero_ProductionField;

    private string uniqueID;

    private string uncField;

    private int inProgressField;

    private bool inProgressFieldSpecified;

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int New_Status
    {
        get
        {
            return this.new_StatusField;
        }
        set
        {
            this.new_StatusField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool New_StatusSpecified
    {
        get
        {
            return this.new_StatusFieldSpecified;
        }
        set
        {
            this.new_StatusFieldSpecified = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Numero_Production
    {
        get
        {
            return this.numero_ProductionField;
        }
        set
        {
            this.numero_ProductionField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string UniqueID
    {
        get
        {
            return this.uniqueID;
        }
        set
        {
            this.uniqueID = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Unc
    {
        get
        {
            return this.uncField;
        }
        set
        {
            this.uncField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int InProgress
    {
        get
        {
            return this.inProgressField;
        }
        set
        {
            this.inProgressField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool InProgressSpecified
    {
        get
        {
            return this.inProgressFieldSpecified;
        }
        set
        {
            this.inProgressFieldSpecified = value;
        }
    }
}

/*
 * Maps an XML document whose LIVE_BIT root holds repeated EQUIP elements. Each EQUIP element
 * becomes a LIVE_BITEQUIP, and its five XML attributes are read as strings.
 */
using System.Xml.Serialization;


[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public class LIVE_BIT {
    
    /// <summary>
    /// Each EQUIP child is put in this array; when there are none, the array stays null.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("EQUIP", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public LIVE_BITEQUIP[] Items;
}

public class LIVE_BITEQUIP {
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string NomEquipement;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string NumAppli;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string NumRoutage;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Status;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string NumUser;
}

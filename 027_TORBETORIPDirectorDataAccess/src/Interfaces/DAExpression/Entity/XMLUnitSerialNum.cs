/*
 * Maps the model's XMLUnitSerialNum entity: a row keyed by the pair XMLUnitID and LSMSerialNum
 * that carries two optional timestamps. Both key setters write and report only when the value
 * differs, while the timestamp setters report every assignment. CreateXMLUnitSerialNum sets just
 * the two keys and leaves the timestamps null.
 */
using System;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{

[System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="XMLUnitSerialNum")]
[System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
[global::System.Serializable()]
public class XMLUnitSerialNum : global::System.Data.Objects.DataClasses.EntityObject
{
    #region Primitive Properties
    
    /// <summary>
    /// XMLUnitID is one half of a composite key: two objects are the same entity only when both
    /// XMLUnitID and LSMSerialNum match. For example, (3, 10) and (3, 11) are distinct rows.
    /// </summary>
    [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public int XMLUnitID
    {
        get
        {
            return _XMLUnitID;
        }
        set
        {
            // Skipping unchanged values keeps a repeated key assignment away from the change
            // tracker entirely. LSMSerialNum uses the same guard.
            if (_XMLUnitID != value)
            {
                this.ReportPropertyChanging("XMLUnitID");
                _XMLUnitID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("XMLUnitID");
            }
        }
    }
    private int _XMLUnitID;
    
    [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public int LSMSerialNum
    {
        get
        {
            return _LSMSerialNum;
        }
        set
        {
            if (_LSMSerialNum != value)
            {
                this.ReportPropertyChanging("LSMSerialNum");
                _LSMSerialNum = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LSMSerialNum");
            }
        }
    }
    private int _LSMSerialNum;
    
    /// <summary>
    /// The two timestamps are nullable and not validated. SetValidValue passes any DateTime or null
    /// through, and the change is reported even when the new value equals the old one.
    /// </summary>
    [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public Nullable<global::System.DateTime> XFileLastStatusUpdate
    {
        get
        {
            return _XFileLastStatusUpdate;
        }
        set
        {
            this.ReportPropertyChanging("XFileLastStatusUpdate");
            _XFileLastStatusUpdate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("XFileLastStatusUpdate");
        }
    }
    private Nullable<global::System.DateTime> _XFileLastStatusUpdate;
    
    [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public Nullable<global::System.DateTime> XFileDBLastStatusUpdate
    {
        get
        {
            return _XFileDBLastStatusUpdate;
        }
        set
        {
            this.ReportPropertyChanging("XFileDBLastStatusUpdate");
            _XFileDBLastStatusUpdate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("XFileDBLastStatusUpdate");
        }
    }
    private Nullable<global::System.DateTime> _XFileDBLastStatusUpdate;

    #endregion

    #region Factory Method
    
    /// <summary>
    /// Create a new XMLUnitSerialNum object.
    /// </summary>
    /// <param name="xMLUnitID">Initial value of the XMLUnitID property.</param>
    /// <param name="lSMSerialNum">Initial value of the LSMSerialNum property.</param>
    public static XMLUnitSerialNum CreateXMLUnitSerialNum(global::System.Int32 xMLUnitID, global::System.Int32 lSMSerialNum)
    {
        // Both keys go through their setters. A key of 0 is therefore not reported, because a
        // fresh object already holds 0. The returned object is detached and both timestamps are
        // null.
        XMLUnitSerialNum xMLUnitSerialNum = new XMLUnitSerialNum();
        xMLUnitSerialNum.XMLUnitID = xMLUnitID;
        xMLUnitSerialNum.LSMSerialNum = lSMSerialNum;
        return xMLUnitSerialNum;
    }

    #endregion
}

}

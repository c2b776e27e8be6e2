/*
 * Defines an entity object for the model's XTNotifyClip type. Its only data is a composite key
 * made of two int serial numbers, XTNotifiedClipSN and XTNotifyClipSN. Each setter writes and
 * reports a change only when the value differs, and CreateXTNotifyClip fills both keys.
 */
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{

[System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="XTNotifyClip")]
[System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
[global::System.Serializable()]
public class XTNotifyClip : global::System.Data.Objects.DataClasses.EntityObject
{
    #region Primitive Properties
    
    /// <summary>
    /// The two properties together form the key, so a row is identified by the pair: (1, 2) and (2,
    /// 1) are different entities. The two same-typed arguments of CreateXTNotifyClip can be swapped
    /// without a compile error.
    /// </summary>
    [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public int XTNotifiedClipSN
    {
        get
        {
            return _XTNotifiedClipSN;
        }
        set
        {
            if (_XTNotifiedClipSN != value)
            {
                this.ReportPropertyChanging("XTNotifiedClipSN");
                _XTNotifiedClipSN = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("XTNotifiedClipSN");
            }
        }
    }
    private int _XTNotifiedClipSN;
    
    [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public int XTNotifyClipSN
    {
        get
        {
            return _XTNotifyClipSN;
        }
        set
        {
            if (_XTNotifyClipSN != value)
            {
                this.ReportPropertyChanging("XTNotifyClipSN");
                _XTNotifyClipSN = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("XTNotifyClipSN");
            }
        }
    }
    private int _XTNotifyClipSN;

    #endregion

    #region Factory Method
    
    /// <summary>
    /// Create a new XTNotifyClip object.
    /// </summary>
    /// <param name="xTNotifiedClipSN">Initial value of the XTNotifiedClipSN property.</param>
    /// <param name="xTNotifyClipSN">Initial value of the XTNotifyClipSN property.</param>
    public static XTNotifyClip CreateXTNotifyClip(global::System.Int32 xTNotifiedClipSN, global::System.Int32 xTNotifyClipSN)
    {
        // The new object holds 0 in both keys, so passing 0 for either leaves that key unreported,
        // while any other value is stored and reported. The result is detached from any context.
        XTNotifyClip xTNotifyClip = new XTNotifyClip();
        xTNotifyClip.XTNotifiedClipSN = xTNotifiedClipSN;
        xTNotifyClip.XTNotifyClipSN = xTNotifyClipSN;
        return xTNotifyClip;
    }

    #endregion
}

}

/*
 * Defines two Entity Framework entity classes, TC2Field and Thumbnail, that map to entity types in
 * the DAExpression model and can be serialized with either the binary or the data-contract
 * serializer. Each has a static factory that fills the non-nullable properties. Every property
 * setter passes the new value through StructuralObject.SetValidValue and wraps the assignment in
 * ReportPropertyChanging and ReportPropertyChanged, so that an ObjectContext tracking the instance
 * records the edit. Key properties skip all of this when the value is unchanged, while the non-key
 * setters of Thumbnail do not.
 */
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// Every scalar property of TC2Field is part of the entity key. A row is therefore identified
    /// by the full combination of LsmSerialNum, Camera, TC, TcType and Field, and the type has no
    /// non-key columns.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="TC2Field")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class TC2Field : EntityObject
    {
        /// <summary>
        /// Create a new TC2Field object.
        /// </summary>
        /// <param name="lsmSerialNum">Initial value of the LsmSerialNum property.</param>
        /// <param name="camera">Initial value of the Camera property.</param>
        /// <param name="tC">Initial value of the TC property.</param>
        /// <param name="tcType">Initial value of the TcType property.</param>
        /// <param name="field">Initial value of the Field property.</param>
        public static TC2Field CreateTC2Field(int lsmSerialNum, string camera, global::System.Int64 tC, global::System.Byte tcType, int field)
        {
            // The setters below run on a new, untracked instance, so the change reports have no
            // context to notify. The instance is returned detached, and the caller must attach or
            // add it to a context before it can be saved.
            TC2Field tC2Field = new TC2Field();
            tC2Field.LsmSerialNum = lsmSerialNum;
            tC2Field.Camera = camera;
            tC2Field.TC = tC;
            tC2Field.TcType = tcType;
            tC2Field.Field = field;
            return tC2Field;
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int LsmSerialNum
        {
            get
            {
                return _LsmSerialNum;
            }
            set
            {
                // Setting a key property while the entity is tracked makes ReportPropertyChanging
                // throw. The equality check lets callers assign the current key value again
                // without that error.
                if (_LsmSerialNum != value)
                {
                    ReportPropertyChanging("LsmSerialNum");
                    _LsmSerialNum = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LsmSerialNum");
                }
            }
        }
        private int _LsmSerialNum;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public string Camera
        {
            get
            {
                return _Camera;
            }
            set
            {
                // String != compares values, not references. A new instance starts with _Camera
                // null, so CreateTC2Field(…, null, …) finds null equal to null, skips the setter,
                // and leaves Camera null without any error.
                if (_Camera != value)
                {
                    ReportPropertyChanging("Camera");
                    // The false argument declares the value non-nullable, so a null that differs
                    // from the current value makes SetValidValue throw instead of being stored.
                    _Camera = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("Camera");
                }
            }
        }
        private string _Camera;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 TC
        {
            get
            {
                return _TC;
            }
            set
            {
                if (_TC != value)
                {
                    ReportPropertyChanging("TC");
                    _TC = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("TC");
                }
            }
        }
        private global::System.Int64 _TC;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Byte TcType
        {
            get
            {
                return _TcType;
            }
            set
            {
                if (_TcType != value)
                {
                    ReportPropertyChanging("TcType");
                    _TcType = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("TcType");
                }
            }
        }
        private global::System.Byte _TcType;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int Field
        {
            get
            {
                return _Field;
            }
            set
            {
                if (_Field != value)
                {
                    ReportPropertyChanging("Field");
                    _Field = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Field");
                }
            }
        }
        private int _Field;
    }
    
    /// <summary>
    /// Only ID is an entity key here. XMLUnitID and GrabType are required, and Path is the one
    /// optional column.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="Thumbnail")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Thumbnail : EntityObject
    {
        /// <summary>
        /// Create a new Thumbnail object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="xMLUnitID">Initial value of the XMLUnitID property.</param>
        /// <param name="grabType">Initial value of the GrabType property.</param>
        public static Thumbnail CreateThumbnail(int id, int xMLUnitID, global::System.Byte grabType)
        {
            // CreateThumbnail does not take Path, so it stays null until it is set, which the
            // nullable mapping on Path allows.
            Thumbnail thumbnail = new Thumbnail();
            thumbnail.ID = id;
            thumbnail.XMLUnitID = xMLUnitID;
            thumbnail.GrabType = grabType;
            return thumbnail;
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // This guard matches the one on the TC2Field keys, so assigning the same ID to a
                // tracked Thumbnail does not throw.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
        private int _ID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int XMLUnitID
        {
            get
            {
                return _XMLUnitID;
            }
            set
            {
                // Unlike the key setters, this one has no equality check. Assigning the same value
                // still reports a change, which the tracker can record as a modified property and
                // write back to the database on save.
                ReportPropertyChanging("XMLUnitID");
                _XMLUnitID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("XMLUnitID");
            }
        }
        private int _XMLUnitID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Byte GrabType
        {
            get
            {
                return _GrabType;
            }
            set
            {
                ReportPropertyChanging("GrabType");
                _GrabType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("GrabType");
            }
        }
        private global::System.Byte _GrabType;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Path
        {
            get
            {
                return _Path;
            }
            set
            {
                ReportPropertyChanging("Path");
                // Passing true accepts null, so clearing Path is allowed. GrabType and XMLUnitID
                // are value types and can never be null.
                _Path = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Path");
            }
        }
        private string _Path;
    }
}

/*
 * Describes an operation between a source and a destination, each identified by a serial number, a
 * camera string and an LsmId, together with type, progress, status, clip name and user id. All
 * eleven of these columns form the composite entity key. Only StartTime and EndTime lie outside
 * it, and both are nullable. Every key setter skips notifications when the value is unchanged,
 * while the two time setters always notify. There are no navigation properties, so UserId is
 * stored only as a column.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

#pragma warning disable 1591

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    #region Entities

    #region CopyMove

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="CopyMove")]
    public class CopyMove : EntityObject
    {
        #region Factory Method
    
        /// <summary>
    	/// Create a new CopyMove object.
        /// </summary>
        /// <param name="serialNumSource">Initial value of the SerialNumSource property.</param>
        /// <param name="cameraSource">Initial value of the CameraSource property.</param>
        /// <param name="lsmIdSource">Initial value of the LsmIdSource property.</param>
        /// <param name="serialNumDest">Initial value of the SerialNumDest property.</param>
        /// <param name="cameraDest">Initial value of the CameraDest property.</param>
        /// <param name="lsmIdDest">Initial value of the LsmIdDest property.</param>
        /// <param name="type">Initial value of the Type property.</param>
        /// <param name="progress">Initial value of the Progress property.</param>
        /// <param name="status">Initial value of the Status property.</param>
        /// <param name="iPClipName">Initial value of the IPClipName property.</param>
        /// <param name="userId">Initial value of the UserId property.</param>
        public static CopyMove CreateCopyMove(global::System.Int32 serialNumSource, global::System.String cameraSource, global::System.Int16 lsmIdSource, global::System.Int32 serialNumDest, global::System.String cameraDest, global::System.Int16 lsmIdDest, global::System.Byte type, global::System.Byte progress, global::System.Byte status, global::System.String iPClipName, global::System.Int32 userId)
        {
            // The factory takes every key column, so an object built here has a complete key but
            // no start or end time.
            CopyMove copyMove = new CopyMove();
            copyMove.SerialNumSource = serialNumSource;
            // A new object's string fields start as null, so passing null for cameraSource,
            // cameraDest or iPClipName matches the guard in those setters and is left unset
            // without the non-null check running.
            copyMove.CameraSource = cameraSource;
            copyMove.LsmIdSource = lsmIdSource;
            copyMove.SerialNumDest = serialNumDest;
            copyMove.CameraDest = cameraDest;
            copyMove.LsmIdDest = lsmIdDest;
            copyMove.Type = type;
            copyMove.Progress = progress;
            copyMove.Status = status;
            copyMove.IPClipName = iPClipName;
            copyMove.UserId = userId;
            return copyMove;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 SerialNumSource
        {
            get
            {
                return _SerialNumSource;
            }
            set
            {
                // The guard compares the stored key part with the new one, so setting the same
                // serial number again raises no notification.
                if (_SerialNumSource != value)
                {
                    ReportPropertyChanging("SerialNumSource");
                    _SerialNumSource = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("SerialNumSource");
                }
            }
        }
        private global::System.Int32 _SerialNumSource;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String CameraSource
        {
            get
            {
                return _CameraSource;
            }
            set
            {
                // For strings, != compares the text rather than the references, so an equal string
                // from another instance counts as unchanged and is skipped.
                if (_CameraSource != value)
                {
                    ReportPropertyChanging("CameraSource");
                    // The false flag makes SetValidValue throw on null, but it is reached only
                    // when null differs from the stored value, for example after CameraSource
                    // already holds text.
                    _CameraSource = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("CameraSource");
                }
            }
        }
        private global::System.String _CameraSource;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 LsmIdSource
        {
            get
            {
                return _LsmIdSource;
            }
            set
            {
                // LsmIdSource, SerialNumSource and CameraSource make up the source half of the
                // key; the three Dest properties form the destination half with the same types and
                // the same guard pattern.
                if (_LsmIdSource != value)
                {
                    ReportPropertyChanging("LsmIdSource");
                    _LsmIdSource = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LsmIdSource");
                }
            }
        }
        private global::System.Int16 _LsmIdSource;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 SerialNumDest
        {
            get
            {
                return _SerialNumDest;
            }
            set
            {
                // The destination serial number is compared and stored separately from the source
                // one, so the same value in both halves, for example 1200 and 1200, is allowed.
                if (_SerialNumDest != value)
                {
                    ReportPropertyChanging("SerialNumDest");
                    _SerialNumDest = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("SerialNumDest");
                }
            }
        }
        private global::System.Int32 _SerialNumDest;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String CameraDest
        {
            get
            {
                return _CameraDest;
            }
            set
            {
                if (_CameraDest != value)
                {
                    ReportPropertyChanging("CameraDest");
                    // CameraDest follows the CameraSource rules: equal text is skipped, and null
                    // throws only when it replaces a non-null value.
                    _CameraDest = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("CameraDest");
                }
            }
        }
        private global::System.String _CameraDest;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 LsmIdDest
        {
            get
            {
                return _LsmIdDest;
            }
            set
            {
                if (_LsmIdDest != value)
                {
                    ReportPropertyChanging("LsmIdDest");
                    _LsmIdDest = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LsmIdDest");
                }
            }
        }
        private global::System.Int16 _LsmIdDest;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> StartTime
        {
            get
            {
                return _StartTime;
            }
            set
            {
                // StartTime is outside the key and nullable, so it can be set or cleared at any
                // time, and every assignment raises both notifications, even an unchanged one.
                ReportPropertyChanging("StartTime");
                _StartTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StartTime");
            }
        }
        private Nullable<global::System.DateTime> _StartTime;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> EndTime
        {
            get
            {
                return _EndTime;
            }
            set
            {
                // Nothing here relates EndTime to StartTime; an end earlier than the start, or an
                // end without a start, is stored as given.
                ReportPropertyChanging("EndTime");
                _EndTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EndTime");
            }
        }
        private Nullable<global::System.DateTime> _EndTime;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Byte Type
        {
            get
            {
                return _Type;
            }
            set
            {
                // Type is a byte key part, so it holds 0 to 255, and the guard skips notification
                // when the same code is set again.
                if (_Type != value)
                {
                    ReportPropertyChanging("Type");
                    _Type = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Type");
                }
            }
        }
        private global::System.Byte _Type;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Byte Progress
        {
            get
            {
                return _Progress;
            }
            set
            {
                // Progress is part of the key, so an update from 40 to 41 is reported to the
                // tracker as a change to a key column, while setting 40 again is skipped by the
                // guard.
                if (_Progress != value)
                {
                    ReportPropertyChanging("Progress");
                    _Progress = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Progress");
                }
            }
        }
        private global::System.Byte _Progress;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Byte Status
        {
            get
            {
                return _Status;
            }
            set
            {
                // Status is also part of the key and follows the same guard, so each distinct
                // status value gives a different key for the same source, destination and clip.
                if (_Status != value)
                {
                    ReportPropertyChanging("Status");
                    _Status = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Status");
                }
            }
        }
        private global::System.Byte _Status;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String IPClipName
        {
            get
            {
                return _IPClipName;
            }
            set
            {
                if (_IPClipName != value)
                {
                    ReportPropertyChanging("IPClipName");
                    // IPClipName has the same non-null rule as the camera strings and is reached
                    // only when the text differs from the stored value.
                    _IPClipName = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("IPClipName");
                }
            }
        }
        private global::System.String _IPClipName;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 UserId
        {
            get
            {
                return _UserId;
            }
            set
            {
                if (_UserId != value)
                {
                    ReportPropertyChanging("UserId");
                    // UserId is stored as a plain integer key part; this class has no navigation
                    // property to a Users entity, so nothing here links the id to a related
                    // object.
                    _UserId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("UserId");
                }
            }
        }
        private global::System.Int32 _UserId;

        #endregion
    }

    #endregion

    #endregion
}

#pragma warning restore 1591

/*
 * Entity Framework entity for the CleanEditTimeline model type: one row with an integer key and
 * seven required columns. Each property setter validates through StructuralObject.SetValidValue
 * and wraps the store in ReportPropertyChanging and ReportPropertyChanged, so an attached
 * ObjectContext records the change and PropertyChanging/PropertyChanged listeners are notified.
 * The static factory fills every property in one object initializer. The DataContract and
 * Serializable attributes let instances pass through WCF or binary serialization.
 */
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="CleanEditTimeline")]
    [SerializableAttribute()]
    [DataContractAttribute(IsReference=true)]
    public class CleanEditTimeline : EntityObject
    {
        /// <summary>
        /// Backing fields hold the raw values. Write through the properties, because assigning a
        /// field directly skips change tracking and the null check.
        /// </summary>
        private int _ID;
        private string _Name;
        private string _Description;
        private DateTime _CreationDate;
        private byte _VideoFormat;
        private int _Duration;
        private string _Class;
        private string _PlstFile;
        /// <summary>
        /// Every column is non-nullable, so the factory takes all eight values. A null name,
        /// description, class or plstFile makes the matching setter throw ConstraintException
        /// before any object is returned.
        /// </summary>
        public static CleanEditTimeline CreateCleanEditTimeline(int id, string name, string description, System.DateTime creationDate, byte videoFormat, int duration, string @class, string plstFile)
        {
            return new CleanEditTimeline {ID = id, Name = name, Description = description, CreationDate = creationDate, VideoFormat = videoFormat, Duration = duration, Class = @class, PlstFile = plstFile};
        }
        #region Primitive Properties
        /// <summary>
        /// ID is the entity key. Once a context tracks the object, changing it makes
        /// ReportPropertyChanging throw InvalidOperationException.
        /// </summary>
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
                // The equality guard lets code assign the current key again without raising
                // notifications, and so without the key-change exception. For example, ID = 7 on
                // an entity whose ID is already 7 does nothing.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                // Non-key setters have no equality guard, so assigning the same value still raises
                // both notifications.
                ReportPropertyChanging("Name");
                // Passing false as isNullable makes SetValidValue throw ConstraintException for
                // null. An empty string passes.
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Description");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.DateTime CreationDate
        {
            get
            {
                return _CreationDate;
            }
            set
            {
                ReportPropertyChanging("CreationDate");
                // For value types SetValidValue returns its argument as is. CreationDate,
                // VideoFormat and Duration therefore take any value of their type, with no range
                // check here.
                _CreationDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreationDate");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public byte VideoFormat
        {
            get
            {
                return _VideoFormat;
            }
            set
            {
                ReportPropertyChanging("VideoFormat");
                _VideoFormat = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VideoFormat");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int Duration
        {
            get
            {
                return _Duration;
            }
            set
            {
                ReportPropertyChanging("Duration");
                _Duration = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Duration");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Class
        {
            get
            {
                return _Class;
            }
            set
            {
                ReportPropertyChanging("Class");
                _Class = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Class");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string PlstFile
        {
            get
            {
                return _PlstFile;
            }
            set
            {
                ReportPropertyChanging("PlstFile");
                _PlstFile = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("PlstFile");
            }
        }
        #endregion
    }
}

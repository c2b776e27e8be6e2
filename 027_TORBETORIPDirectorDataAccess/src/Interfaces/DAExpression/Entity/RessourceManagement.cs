/*
 * Represents one RessourceManagement row in the Entity Framework model, keyed by the pair
 * RessourceID and RessourceType. It has four required non-key columns: SynchroRequestManaging and
 * SynchroManaging as ints, WatchDogManaging as a DateTime, and Mode as an int. All six members are
 * value types, so SetValidValue never rejects a value here and the factory can always build a
 * complete entity. The key setters skip change notification on an equal value. The non-key setters
 * always notify, so assigning the same WatchDogManaging time twice still reaches the tracker
 * twice.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
#pragma warning disable 1591
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="RessourceManagement")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class RessourceManagement : EntityObject
    {
        /// <summary>
        /// Takes every column because none is nullable; the six arguments map one to one onto the
        /// six properties, in declaration order.
        /// </summary>
        public static RessourceManagement CreateRessourceManagement(int ressourceID, byte ressourceType, int synchroRequestManaging, int synchroManaging, global::System.DateTime watchDogManaging, int mode)
        {
            RessourceManagement ressourceManagement = new RessourceManagement();
            ressourceManagement.RessourceID = ressourceID;
            ressourceManagement.RessourceType = ressourceType;
            ressourceManagement.SynchroRequestManaging = synchroRequestManaging;
            ressourceManagement.SynchroManaging = synchroManaging;
            ressourceManagement.WatchDogManaging = watchDogManaging;
            ressourceManagement.Mode = mode;
            return ressourceManagement;
        }
        /// <summary>
        /// First key part. A reported change to a key member of a tracked entity can be rejected by
        /// Entity Framework, and the guard keeps equal reassignments out of that path.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int RessourceID
        {
            get
            {
                return _RessourceID;
            }
            set
            {
                if (_RessourceID != value)
                {
                    ReportPropertyChanging("RessourceID");
                    _RessourceID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("RessourceID");
                }
            }
        }
        private int _RessourceID;
    
        /// <summary>
        /// Second key part, a byte, so one RessourceID can appear once for each of the 256 possible
        /// RessourceType values.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public byte RessourceType
        {
            get
            {
                return _RessourceType;
            }
            set
            {
                if (_RessourceType != value)
                {
                    ReportPropertyChanging("RessourceType");
                    _RessourceType = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("RessourceType");
                }
            }
        }
        private byte _RessourceType;
    
        /// <summary>
        /// Required int with no range check; zero and negative values are stored as given.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int SynchroRequestManaging
        {
            get
            {
                return _SynchroRequestManaging;
            }
            set
            {
                ReportPropertyChanging("SynchroRequestManaging");
                _SynchroRequestManaging = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SynchroRequestManaging");
            }
        }
        private int _SynchroRequestManaging;
    
        /// <summary>
        /// Same pattern as SynchroRequestManaging: reported on every assignment, with no
        /// validation.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int SynchroManaging
        {
            get
            {
                return _SynchroManaging;
            }
            set
            {
                ReportPropertyChanging("SynchroManaging");
                _SynchroManaging = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SynchroManaging");
            }
        }
        private int _SynchroManaging;
    
        /// <summary>
        /// A DateTime can never be null; an instance built without the factory holds
        /// DateTime.MinValue here until it is set.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime WatchDogManaging
        {
            get
            {
                return _WatchDogManaging;
            }
            set
            {
                ReportPropertyChanging("WatchDogManaging");
                _WatchDogManaging = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("WatchDogManaging");
            }
        }
        private global::System.DateTime _WatchDogManaging;
    
        /// <summary>
        /// Required int stored as given; no set of allowed values is checked here.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int Mode
        {
            get
            {
                return _Mode;
            }
            set
            {
                ReportPropertyChanging("Mode");
                _Mode = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Mode");
            }
        }
        private int _Mode;
    }
}
#pragma warning restore 1591

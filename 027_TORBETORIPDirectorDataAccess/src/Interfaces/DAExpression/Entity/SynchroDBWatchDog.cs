/*
 * Maps a SynchroDBWatchDog row onto an Entity Framework EntityObject keyed by NumRoutage, carrying
 * a WatchDog timestamp, a MasterStatus and three management-mode values, all required, plus an
 * optional MachineName. The factory takes every required value, so an instance built through it
 * never holds defaults in those columns. Each setter reports its change to the context's change
 * tracker, and only the key setter skips the notifications when the value is unchanged.
 */
#pragma warning disable 1591

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="SynchroDBWatchDog")]
    [global::System.Serializable()]
    public class SynchroDBWatchDog : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Takes all six non-nullable columns; MachineName is the only property left unset, so it
        /// stays null.
        /// </summary>
        public static SynchroDBWatchDog CreateSynchroDBWatchDog(int numRoutage, global::System.DateTime watchDog, global::System.Int16 masterStatus, global::System.Int16 xTManagementMode, global::System.Int16 cydaRiaManagementMode, global::System.Int16 directoryManagementMode)
        {
            SynchroDBWatchDog synchroDBWatchDog = new SynchroDBWatchDog();
            synchroDBWatchDog.NumRoutage = numRoutage;
            synchroDBWatchDog.WatchDog = watchDog;
            synchroDBWatchDog.MasterStatus = masterStatus;
            synchroDBWatchDog.XTManagementMode = xTManagementMode;
            synchroDBWatchDog.CydaRiaManagementMode = cydaRiaManagementMode;
            synchroDBWatchDog.DirectoryManagementMode = directoryManagementMode;
            return synchroDBWatchDog;
        }
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int NumRoutage
        {
            get
            {
                return _NumRoutage;
            }
            set
            {
                // Reassigning the same NumRoutage is silent; changing the key of a tracked entity
                // is refused by the change tracker.
                if (_NumRoutage != value)
                {
                    ReportPropertyChanging("NumRoutage");
                    _NumRoutage = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("NumRoutage");
                }
            }
        }
        private int _NumRoutage;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime WatchDog
        {
            // An instance built with new rather than the factory holds the DateTime default here
            // until WatchDog is set.
            get
            {
                return _WatchDog;
            }
            set
            {
                // There is no equality check, so writing the same timestamp again still raises
                // change events and can mark WatchDog modified.
                ReportPropertyChanging("WatchDog");
                _WatchDog = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("WatchDog");
            }
        }
        private global::System.DateTime _WatchDog;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 MasterStatus
        {
            get
            {
                return _MasterStatus;
            }
            set
            {
                // Int16 covers -32768 to 32767; SetValidValue adds no narrower check for
                // MasterStatus or any of the three mode columns.
                ReportPropertyChanging("MasterStatus");
                _MasterStatus = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MasterStatus");
            }
        }
        private global::System.Int16 _MasterStatus;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 XTManagementMode
        {
            get
            {
                return _XTManagementMode;
            }
            set
            {
                ReportPropertyChanging("XTManagementMode");
                _XTManagementMode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("XTManagementMode");
            }
        }
        private global::System.Int16 _XTManagementMode;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 CydaRiaManagementMode
        {
            get
            {
                return _CydaRiaManagementMode;
            }
            set
            {
                ReportPropertyChanging("CydaRiaManagementMode");
                _CydaRiaManagementMode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CydaRiaManagementMode");
            }
        }
        private global::System.Int16 _CydaRiaManagementMode;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 DirectoryManagementMode
        {
            get
            {
                return _DirectoryManagementMode;
            }
            set
            {
                ReportPropertyChanging("DirectoryManagementMode");
                _DirectoryManagementMode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DirectoryManagementMode");
            }
        }
        private global::System.Int16 _DirectoryManagementMode;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MachineName
        {
            get
            {
                return _MachineName;
            }
            set
            {
                ReportPropertyChanging("MachineName");
                // Passing true allows null, MachineName being the only nullable column of this
                // entity.
                _MachineName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MachineName");
            }
        }
        private global::System.String _MachineName;
    }
}

#pragma warning restore 1591

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    #region Entités
    
    /// <summary>
    /// Pas de documentation disponible dans les métadonnées.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="DC_AudioAssigment")]
    public partial class DC_AudioAssigment : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Méthode Usine
        
        /// <summary>
        /// Créer un nouvel objet DC_AudioAssigment.
        /// </summary>
        /// <param name="sourceID">Valeur initiale de la propriété SourceID.</param>
        /// <param name="dCSettingsID">Valeur initiale de la propriété DCSettingsID.</param>
        /// <param name="index">Valeur initiale de la propriété Index.</param>
        public static DC_AudioAssigment CreateDC_AudioAssigment(int sourceID, int dCSettingsID, byte index)
        {
            DC_AudioAssigment dC_AudioAssigment = new DC_AudioAssigment();
            dC_AudioAssigment.SourceID = sourceID;
            dC_AudioAssigment.DCSettingsID = dCSettingsID;
            dC_AudioAssigment.Index = index;
            return dC_AudioAssigment;
        }
        #endregion
        #region Propriétés primitives
        
        /// <summary>
        /// Pas de documentation disponible dans les métadonnées.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int SourceID
        {
            get
            {
                return _SourceID;
            }
            set
            {
                if (_SourceID != value)
                {
                    OnSourceIDChanging(value);
                    ReportPropertyChanging("SourceID");
                    _SourceID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("SourceID");
                    OnSourceIDChanged();
                }
            }
        }
        private int _SourceID;
        partial void OnSourceIDChanging(int value);
        partial void OnSourceIDChanged();
        
        /// <summary>
        /// Pas de documentation disponible dans les métadonnées.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int DCSettingsID
        {
            get
            {
                return _DCSettingsID;
            }
            set
            {
                if (_DCSettingsID != value)
                {
                    OnDCSettingsIDChanging(value);
                    ReportPropertyChanging("DCSettingsID");
                    _DCSettingsID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("DCSettingsID");
                    OnDCSettingsIDChanged();
                }
            }
        }
        private int _DCSettingsID;
        partial void OnDCSettingsIDChanging(int value);
        partial void OnDCSettingsIDChanged();
        
        /// <summary>
        /// Pas de documentation disponible dans les métadonnées.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public byte Index
        {
            get
            {
                return _Index;
            }
            set
            {
                if (_Index != value)
                {
                    OnIndexChanging(value);
                    ReportPropertyChanging("Index");
                    _Index = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Index");
                    OnIndexChanged();
                }
            }
        }
        private byte _Index;
        partial void OnIndexChanging(byte value);
        partial void OnIndexChanged();
        
        /// <summary>
        /// Pas de documentation disponible dans les métadonnées.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private string _Name;
        partial void OnNameChanging(string value);
        partial void OnNameChanged();
        #endregion
        #region Propriétés de navigation
        
        /// <summary>
        /// Pas de documentation disponible dans les métadonnées.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_DC_AudioAssigment_DC_Settings", "DC_Settings")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public DC_Settings DC_Settings
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DC_Settings>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_AudioAssigment_DC_Settings", "DC_Settings").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DC_Settings>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_AudioAssigment_DC_Settings", "DC_Settings").Value = value;
            }
        }
        /// <summary>
        /// Pas de documentation disponible dans les métadonnées.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<DC_Settings> DC_SettingsReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DC_Settings>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_AudioAssigment_DC_Settings", "DC_Settings");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DC_Settings>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_AudioAssigment_DC_Settings", "DC_Settings", value);
                }
            }
        }
        /// <summary>
        /// Pas de documentation disponible dans les métadonnées.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_DC_AudioAssigment_Source", "Source")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Source Source
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Source>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_AudioAssigment_Source", "Source").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Source>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_AudioAssigment_Source", "Source").Value = value;
            }
        }
        /// <summary>
        /// Pas de documentation disponible dans les métadonnées.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Source> SourceReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Source>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_AudioAssigment_Source", "Source");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Source>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_AudioAssigment_Source", "Source", value);
                }
            }
        }
        #endregion
    }
    
    /// <summary>
    /// Pas de documentation disponible dans les métadonnées.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="DC_Cut")]
    public partial class DC_Cut : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Méthode Usine
        
        /// <summary>
        /// Créer un nouvel objet DC_Cut.
        /// </summary>
        /// <param name="id">Valeur initiale de la propriété ID.</param>
        /// <param name="tCIn">Valeur initiale de la propriété TCIn.</param>
        public static DC_Cut CreateDC_Cut(int id, long tCIn)
        {
            DC_Cut dC_Cut = new DC_Cut();
            dC_Cut.ID = id;
            dC_Cut.TCIn = tCIn;
            return dC_Cut;
        }
        #endregion
        #region Propriétés primitives

        /// <summary>
        /// Pas de documentation disponible dans les métadonnées.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                if (_ID != value)
                {
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private int _ID;
        partial void OnIDChanging(int value);
        partial void OnIDChanged();
        
        /// <summary>
        /// Pas de documentation disponible dans les métadonnées.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public long TCIn
        {
            get
            {
                return _TCIn;
            }
            set
            {
                OnTCInChanging(value);
                ReportPropertyChanging("TCIn");
                _TCIn = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TCIn");
                OnTCInChanged();
            }
        }
        private long _TCIn;
        partial void OnTCInChanging(long value);
        partial void OnTCInChanged();
        
        /// <summary>
        /// Pas de documentation disponible dans les métadonnées.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<long> TCOut
        {
            get
            {
                return _TCOut;
            }
            set
            {
                OnTCOutChanging(value);
                ReportPropertyChanging("TCOut");
                _TCOut = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TCOut");
                OnTCOutChanged();
            }
        }
        private global::System.Nullable<long> _TCOut;
        partial void OnTCOutChanging(global::System.Nullable<long> value);
        partial void OnTCOutChanged();
        
        /// <summary>
        /// Pas de documentation disponible dans les métadonnées.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<int> SourceByTakeID
        {
            get
            {
                return _SourceByTakeID;
            }
            set
            {
                OnSourceByTakeIDChanging(value);
                ReportPropertyChanging("SourceByTakeID");
                _SourceByTakeID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SourceByTakeID");
                OnSourceByTakeIDChanged();
            }
        }
        private global::System.Nullable<int> _SourceByTakeID;
        partial void OnSourceByTakeIDChanging(global::System.Nullable<int> value);
        partial void OnSourceByTakeIDChanged();
        #endregion
        #region Propriétés de navigation
        
        /// <summary>
        /// Pas de documentation disponible dans les métadonnées.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_DC_Cut_DC_SourceByTake", "DC_SourceByTake")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public DC_SourceByTake DC_SourceByTake
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DC_SourceByTake>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_Cut_DC_SourceByTake", "DC_SourceByTake").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DC_SourceByTake>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_Cut_DC_SourceByTake", "DC_SourceByTake").Value = value;
            }
        }
        /// <summary>
        /// Pas de documentation disponible dans les métadonnées.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<DC_SourceByTake> DC_SourceByTakeReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DC_SourceByTake>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_Cut_DC_SourceByTake", "DC_SourceByTake");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DC_SourceByTake>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_Cut_DC_SourceByTake", "DC_SourceByTake", value);
                }
            }
        }
        #endregion
    }
    
    /// <summary>
    /// Pas de documentation disponible dans les métadonnées.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="DC_Gateway")]
    public partial class DC_Gateway : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Primitive Factory
        
        /// <summary>
        /// Créer un nouvel objet DC_Gateway.
        /// </summary>
        /// <param name="id">Valeur initiale de la propriété ID.</param>
        /// <param name="name">Valeur initiale de la propriété Name.</param>
        /// <param name="status">Valeur initiale de la propriété Status.</param>
        public static DC_Gateway CreateDC_Gateway(int id, string name, byte status)
        {
            DC_Gateway dC_Gateway = new DC_Gateway();
            dC_Gateway.ID = id;
            dC_Gateway.Name = name;
            dC_Gateway.Status = status;
            return dC_Gateway;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// Pas de documentation disponible dans les métadonnées.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                if (_ID != value)
                {
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private int _ID;
        partial void OnIDChanging(int value);
        partial void OnIDChanged();
        
        /// <summary>
        /// Pas de documentation disponible dans les métadonnées.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private string _Name;
        partial void OnNameChanging(string value);
        partial void OnNameChanged();
        
        /// <summary>
        /// Pas de documentation disponible dans les métadonnées.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string IPAddress
        {
            get
            {
                return _IPAddress;
            }
            set
            {
                OnIPAddressChanging(value);
                ReportPropertyChanging("IPAddress");
                _IPAddress = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("IPAddress");
                OnIPAddressChanged();
            }
        }
        private string _IPAddress;
        partial void OnIPAddressChanging(string value);
        partial void OnIPAddressChanged();
        
        /// <summary>
        /// Pas de documentation disponible dans les métadonnées.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<int> Port
        {
            get
            {
                return _Port;
            }
            set
            {
                OnPortChanging(value);
                ReportPropertyChanging("Port");
                _Port = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Port");
                OnPortChanged();
            }
        }
        private global::System.Nullable<int> _Port;
        partial void OnPortChanging(global::System.Nullable<int> value);
        partial void OnPortChanged();
        
        /// <summary>
        /// Pas de documentation disponible dans les métadonnées.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public byte Status
        {
            get
            {
                return _Status;
            }
            set
            {
                OnStatusChanging(value);
                ReportPropertyChanging("Status");
                _Status = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Status");
                OnStatusChanged();
            }
        }
        private byte _Status;
        partial void OnStatusChanging(byte value);
        partial void OnStatusChanged();
        
        /// <summary>
        /// Pas de documentation disponible dans les métadonnées.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<long> LastCut
        {
            get
            {
                return _LastCut;
            }
            set
            {
                OnLastCutChanging(value);
                ReportPropertyChanging("LastCut");
                _LastCut = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LastCut");
                OnLastCutChanged();
            }
        }
        private global::System.Nullable<long> _LastCut;
        partial void OnLastCutChanging(global::System.Nullable<long> value);
        partial void OnLastCutChanged();
        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// Pas de documentation disponible dans les métadonnées.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_DC_Settings_DC_Gateway", "DC_Settings")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<DC_Settings> DC_Settings
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DC_Settings>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_Settings_DC_Gateway", "DC_Settings");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DC_Settings>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_Settings_DC_Gateway", "DC_Settings", value);
                }
            }
        }
        #endregion
    }
    
    /// <summary>
    /// Pas de documentation disponible dans les métadonnées.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="DC_GatewayInput")]
    public partial class DC_GatewayInput : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Méthode Usine
        
        /// <summary>
        /// Créer un nouvel objet DC_GatewayInput.
        /// </summary>
        /// <param name="id">Valeur initiale de la propriété ID.</param>
        /// <param name="index">Valeur initiale de la propriété Index.</param>
        /// <param name="gatewayID">Valeur initiale de la propriété GatewayID.</param>
        public static DC_GatewayInput CreateDC_GatewayInput(int id, byte index, int gatewayID)
        {
            DC_GatewayInput dC_GatewayInput = new DC_GatewayInput();
            dC_GatewayInput.ID = id;
            dC_GatewayInput.Index = index;
            dC_GatewayInput.GatewayID = gatewayID;
            return dC_GatewayInput;
        }
        #endregion
        #region Propriétés primitives
        
        /// <summary>
        /// Pas de documentation disponible dans les métadonnées.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                if (_ID != value)
                {
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private int _ID;
        partial void OnIDChanging(int value);
        partial void OnIDChanged();
        
        /// <summary>
        /// Pas de documentation disponible dans les métadonnées.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private string _Name;
        partial void OnNameChanging(string value);
        partial void OnNameChanged();
        
        /// <summary>
        /// Pas de documentation disponible dans les métadonnées.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public byte Index
        {
            get
            {
                return _Index;
            }
            set
            {
                if (_Index != value)
                {
                    OnIndexChanging(value);
                    ReportPropertyChanging("Index");
                    _Index = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Index");
                    OnIndexChanged();
                }
            }
        }
        private byte _Index;
        partial void OnIndexChanging(byte value);
        partial void OnIndexChanged();
        
        /// <summary>
        /// Pas de documentation disponible dans les métadonnées.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int GatewayID
        {
            get
            {
                return _GatewayID;
            }
            set
            {
                if (_GatewayID != value)
                {
                    OnGatewayIDChanging(value);
                    ReportPropertyChanging("GatewayID");
                    _GatewayID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("GatewayID");
                    OnGatewayIDChanged();
                }
            }
        }
        private int _GatewayID;
        partial void OnGatewayIDChanging(int value);
        partial void OnGatewayIDChanged();
        #endregion
    }
    
    /// <summary>
    /// Pas de documentation disponible dans les métadonnées.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="DC_GatewayNotif")]
    public partial class DC_GatewayNotif : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Méthode Usine
        
        /// <summary>
        /// Créer un nouvel objet DC_GatewayNotif.
        /// </summary>
        /// <param name="id">Valeur initiale de la propriété ID.</param>
        /// <param name="timeCode">Valeur initiale de la propriété TimeCode.</param>
        /// <param name="sourceIndex">Valeur initiale de la propriété SourceIndex.</param>
        /// <param name="gatewayID">Valeur initiale de la propriété GatewayID.</param>
        public static DC_GatewayNotif CreateDC_GatewayNotif(int id, long timeCode, byte sourceIndex, int gatewayID)
        {
            DC_GatewayNotif dC_GatewayNotif = new DC_GatewayNotif();
            dC_GatewayNotif.ID = id;
            dC_GatewayNotif.TimeCode = timeCode;
            dC_GatewayNotif.SourceIndex = sourceIndex;
            dC_GatewayNotif.GatewayID = gatewayID;
            return dC_GatewayNotif;
        }
        #endregion
        #region Propriétés primitives
        
        /// <summary>
        /// Pas de documentation disponible dans les métadonnées.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                if (_ID != value)
                {
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private int _ID;
        partial void OnIDChanging(int value);
        partial void OnIDChanged();
        
        /// <summary>
        /// Pas de documentation disponible dans les métadonnées.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public long TimeCode
        {
            get
            {
                return _TimeCode;
            }
            set
            {
                OnTimeCodeChanging(value);
                ReportPropertyChanging("TimeCode");
                _TimeCode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TimeCode");
                OnTimeCodeChanged();
            }
        }
        private long _TimeCode;
        partial void OnTimeCodeChanging(long value);
        partial void OnTimeCodeChanged();
        
        /// <summary>
        /// Pas de documentation disponible dans les métadonnées.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public byte SourceIndex
        {
            get
            {
                return _SourceIndex;
            }
            set
            {
                OnSourceIndexChanging(value);
                ReportPropertyChanging("SourceIndex");
                _SourceIndex = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SourceIndex");
                OnSourceIndexChanged();
            }
        }
        private byte _SourceIndex;
        partial void OnSourceIndexChanging(byte value);
        partial void OnSourceIndexChanged();
        
        /// <summary>
        /// Pas de documentation disponible dans les métadonnées.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public int GatewayID
        {
            get
            {
                return _GatewayID;
            }
            set
            {
                OnGatewayIDChanging(value);
                ReportPropertyChanging("GatewayID");
                _GatewayID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("GatewayID");
                OnGatewayIDChanged();
            }
        }
        private int _GatewayID;
        partial void OnGatewayIDChanging(int value);
        partial void OnGatewayIDChanged();
        #endregion
    }
    
    #endregion
    
}

/*
 * Holds a controller-side copy of a database synchronisation configuration and converts it to and
 * from the logic-layer ILogicSynchroDBConfig. From clones a logic object, keeps the clone as
 * SourceSynchroDBConfig and copies its values into the bindable properties. To writes the
 * properties it maps back into that same stored object, creating one through LogicFactory when
 * none exists yet, and returns it. SetInternal copies the scalar properties from another
 * controller object without touching the stored source. Each setter notifies only on a real
 * change, and every method here logs exceptions instead of letting them escape.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicRemoteProtocol;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Classe des informations de synchronisation des bases de données
    /// </summary>
    internal class SynchroDBConfig : DataBase<ICtrlSynchroDBConfigInternal, ILogicSynchroDBConfig>, ICtrlSynchroDBConfigInternal
    {
        #region ICtrlSynchroDBConfigInternal Members

        /// <summary>
        /// Objet logic source
        /// </summary>
        public ILogicSynchroDBConfig SourceSynchroDBConfig { get; private set; }

        /// <summary>
        /// Collection des CDM à gérer
        /// </summary>
        private ICtrlObservableCollection<string> m_CdmToManage;
        public ICtrlObservableCollection<string> CdmToManage
        {
            get
            {
                return m_CdmToManage;
            }
        }

        /// <summary>
        /// Collection des répertoires à gérer
        /// </summary>
        private ICtrlObservableCollection<string> m_DirectoriesToManage;
        public ICtrlObservableCollection<string> DirectoriesToManage
        {
            get
            {
                return m_DirectoriesToManage;
            }
        }

        /// <summary>
        /// Champ IsInstalled
        /// </summary>
        private bool m_IsInstalled;
        public bool IsInstalled
        {
            get
            {
                return m_IsInstalled;
            }
            set
            {
                // Comparing before assigning means that writing the current value again makes no
                // OnPropertyChanged call; setting true twice in a row notifies once.
                if (m_IsInstalled != value)
                {
                    m_IsInstalled = value;
                    OnPropertyChanged("IsInstalled");
                }
            }
        }

        /// <summary>
        /// Champ MasterCandidate
        /// </summary>
        private bool m_MasterCandidate;
        public bool MasterCandidate
        {
            get
            {
                return m_MasterCandidate;
            }
            set
            {
                if (m_MasterCandidate != value)
                {
                    m_MasterCandidate = value;
                    OnPropertyChanged("MasterCandidate");
                }
            }
        }

        /// <summary>
        /// Champ ShareCDMConfig
        /// </summary>
        private CIPRemoteConstants.RessourceShareConfig m_ShareCDMConfig;
        /// <summary>
        /// This uses CIPRemoteConstants.RessourceShareConfig, the same type the logic object
        /// exposes, so From and To copy it directly with no enum conversion, unlike Status.
        /// </summary>
        public CIPRemoteConstants.RessourceShareConfig ShareCDMConfig
        {
            get
            {
                return m_ShareCDMConfig;
            }
            set
            {
                if (m_ShareCDMConfig != value)
                {
                    m_ShareCDMConfig = value;
                    OnPropertyChanged("ShareCDMConfig");
                }
            }
        }

        /// <summary>
        /// Champ ShareDirectoryConfig
        /// </summary>
        private CIPRemoteConstants.RessourceShareConfig m_ShareDirectoryConfig;
        public CIPRemoteConstants.RessourceShareConfig ShareDirectoryConfig
        {
            get
            {
                return m_ShareDirectoryConfig;
            }
            set
            {
                if (m_ShareDirectoryConfig != value)
                {
                    m_ShareDirectoryConfig = value;
                    OnPropertyChanged("ShareDirectoryConfig");
                }
            }
        }

        /// <summary>
        /// Champ ShareLsmConfig
        /// </summary>
        private CIPRemoteConstants.RessourceShareConfig m_ShareLsmConfig;
        public CIPRemoteConstants.RessourceShareConfig ShareLsmConfig
        {
            get
            {
                return m_ShareLsmConfig;
            }
            set
            {
                if (m_ShareLsmConfig != value)
                {
                    m_ShareLsmConfig = value;
                    OnPropertyChanged("ShareLsmConfig");
                }
            }
        }

        /// <summary>
        /// Champ Status
        /// </summary>
        private CtrlEnumStatus m_Status;
        /// <summary>
        /// Status is kept as the controller enum CtrlEnumStatus; From and To pass it through
        /// RemoteEnumConversionInternalStatic, one conversion for each direction.
        /// </summary>
        public CtrlEnumStatus Status
        {
            get
            {
                return m_Status;
            }
            set
            {
                if (m_Status != value)
                {
                    m_Status = value;
                    OnPropertyChanged("Status");
                }
            }
        }

        /// <summary>
        /// Champ Version
        /// </summary>
        private string m_Version;
        public string Version
        {
            get
            {
                return m_Version;
            }
            set
            {
                // The string != operator compares content, so assigning an equal string that is a
                // different instance raises no notification.
                if (m_Version != value)
                {
                    m_Version = value;
                    OnPropertyChanged("Version");
                }
            }
        }

        /// <summary>
        /// Méthode permettant d'initialiser à partir d'une interface interne Controler
        /// </summary>
        /// <param name="_obj">L'objet</param>
        public override void SetInternal(ICtrlSynchroDBConfigInternal _obj)
        {
            // Copies from another controller object only; SourceSynchroDBConfig stays as it was,
            // so a later To still writes into the previously stored logic object or creates a new
            // one. A null _obj throws on the first read and changes nothing; an exception part way
            // leaves the earlier properties already updated.
            try
            {
                this.IsInstalled = _obj.IsInstalled;
                this.MasterCandidate = _obj.MasterCandidate;
                this.ShareCDMConfig = _obj.ShareCDMConfig;
                this.ShareDirectoryConfig = _obj.ShareDirectoryConfig;
                this.ShareLsmConfig = _obj.ShareLsmConfig;
                this.Status = _obj.Status;
                this.Version = _obj.Version;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this, ex);
            }
        }

        /// <summary>
        /// Méthode permettant d'initialiser à partir d'une interface logic
        /// </summary>
        /// <param name="_obj">L'objet</param>
        public override void From(ILogicSynchroDBConfig _obj)
        {
            // The clone is stored before any property is read, so these reads and any later To
            // work on the object Clone returned, not on _obj. A null _obj throws at Clone and
            // leaves both the source and the properties unchanged.
            try
            {
                //Initialisation de l'objet source
                this.SourceSynchroDBConfig = _obj.Clone();

                this.IsInstalled = this.SourceSynchroDBConfig.IsInstalled;
                this.MasterCandidate = this.SourceSynchroDBConfig.MasterCandidate;
                this.ShareCDMConfig = this.SourceSynchroDBConfig.ShareCDMConfig;
                this.ShareDirectoryConfig = this.SourceSynchroDBConfig.ShareDirectoryConfig;
                this.ShareLsmConfig = this.SourceSynchroDBConfig.ShareLsmConfig;
                // The logic status is mapped to CtrlEnumStatus here; To maps it back with
                // ConvertCtrlEnumStatus.
                this.Status = CtrlStaticInternal.Instance.RemoteEnumConversionInternalStatic.ConvertLogicEnumStatus(this.SourceSynchroDBConfig.Status);
                this.Version = this.SourceSynchroDBConfig.Version;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this, ex);
            }
        }

        /// <summary>
        /// Méthode permettant de convertir vers une interface logic
        /// </summary>
        /// <returns>L'objet</returns>
        public override ILogicSynchroDBConfig To()
        {
            // Returns the stored source, the same instance on each call, so repeated To calls
            // update and hand out one object. If the factory or a setter throws, the exception is
            // logged and whatever is stored is returned, which is null when creation itself
            // failed.
            try
            {
                //Initialisation de l'objet source
                if (this.SourceSynchroDBConfig == null)
                {
                    // The new object is kept in SourceSynchroDBConfig, so later calls to To reuse
                    // it instead of creating another.
                    this.SourceSynchroDBConfig = LogicFactory.Instance.CreateILogicSynchroDBConfig("CtrlData");
                }

                this.SourceSynchroDBConfig.MasterCandidate = this.MasterCandidate;
                this.SourceSynchroDBConfig.ShareCDMConfig = this.ShareCDMConfig;
                this.SourceSynchroDBConfig.ShareDirectoryConfig = this.ShareDirectoryConfig;
                this.SourceSynchroDBConfig.ShareLsmConfig = this.ShareLsmConfig;
                this.SourceSynchroDBConfig.Status = CtrlStaticInternal.Instance.RemoteEnumConversionInternalStatic.ConvertCtrlEnumStatus(this.Status);
                this.SourceSynchroDBConfig.Version = this.Version;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this, ex);
            }
            return this.SourceSynchroDBConfig;
        }

        /// <summary>
        /// Méthode permettant de comparer deux objets de type ILogicSynchroDBConfig
        /// </summary>
        /// <param name="other">L'objet à comparer</param>
        /// <returns>Retourne true si les objets sont égaux sinon false</returns>
        public bool Equals(ILogicSynchroDBConfig other)
        {
            // Delegates to the stored logic object's Equals, so the result reflects that object
            // and not controller changes made since the last To. With no source stored yet the
            // call throws, the exception is logged and false is returned.
            try
            {
                return this.SourceSynchroDBConfig.Equals(other);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this, ex);
            }
            return false;
        }
        #endregion
    }
}

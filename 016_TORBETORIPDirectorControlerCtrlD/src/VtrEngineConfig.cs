/*
 * Holds a controller-side copy of a Vtr engine configuration, including a collection of entry
 * configurations, and converts it to and from ILogicVtrEngineConfig. The constructor creates the
 * entry collection; SetInternal, From and To handle the scalar properties first and then delegate
 * to that collection's Set, From or To. From stores a clone of the logic object as
 * SourceVtrEngineConfig, and To writes values into that stored object, creating one through
 * LogicFactory if needed, and returns it. Exceptions in each method are logged rather than
 * rethrown, which can leave an update partly applied.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicRemoteProtocol;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Classe de configuration du moteur de lecteur
    /// </summary>
    internal class VtrEngineConfig : DataBase<ICtrlVtrEngineConfigInternal, ILogicVtrEngineConfig>, ICtrlVtrEngineConfigInternal
    {
        #region ICtrlVtrEngineConfigInternal Members

        /// <summary>
        /// Objet logic source
        /// </summary>
        public ILogicVtrEngineConfig SourceVtrEngineConfig { get; private set; }

        /// <summary>
        /// Collection des VTR à gérer
        /// </summary>
        private ICtrlObservableCollectionInternal<ICtrlVtrEntryConfig, ICtrlVtrEntryConfigInternal, ILogicVtrEntryConfig> m_VtrEntries;
        /// <summary>
        /// Returns the internal collection typed as the public interface, so callers see the very
        /// instance that SetInternal, From and To fill; with no setter, it stays the one assigned
        /// in the constructor.
        /// </summary>
        public ICtrlObservableCollection<ICtrlVtrEntryConfig> VtrEntries
        {
            get
            {
                return m_VtrEntries;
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
                if (m_Version != value)
                {
                    m_Version = value;
                    OnPropertyChanged("Version");
                }
            }
        }

        /// <summary>
        /// Champ Status
        /// </summary>
        private CtrlEnumStatus m_Status;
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
        /// Champ MatricePhysicalToLogical
        /// </summary>
        private byte[] m_MatricePhysicalToLogical;
        public byte[] MatricePhysicalToLogical
        {
            get
            {
                return m_MatricePhysicalToLogical;
            }
            set
            {
                // Arrays are compared by reference: a new array with the same bytes still
                // notifies, while changing elements of the current array in place raises no
                // notification.
                if (m_MatricePhysicalToLogical != value)
                {
                    m_MatricePhysicalToLogical = value;
                    OnPropertyChanged("MatricePhysicalToLogical");
                }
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
                if (m_IsInstalled != value)
                {
                    m_IsInstalled = value;
                    OnPropertyChanged("IsInstalled");
                }
            }
        }

        /// <summary>
        /// Champ IsAvhPresent
        /// </summary>
        private bool m_IsAvhPresent;
        public bool IsAvhPresent
        {
            get
            {
                return m_IsAvhPresent;
            }
            set
            {
                if (m_IsAvhPresent != value)
                {
                    m_IsAvhPresent = value;
                    OnPropertyChanged("IsAvhPresent");
                }
            }
        }

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public VtrEngineConfig()
            : base()
        {
            // Assigned here so the collection exists before SetInternal, From or To delegate to
            // it; the "VtrEngineConfig" argument goes to the factory unchanged.
            this.m_VtrEntries = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlVtrEntryConfig, ICtrlVtrEntryConfigInternal, ILogicVtrEntryConfig>("VtrEngineConfig");
        }

        /// <summary>
        /// Méthode permettant d'initialiser à partir d'une interface interne Controler
        /// </summary>
        /// <param name="_obj">L'objet</param>
        public override void SetInternal(ICtrlVtrEngineConfigInternal _obj)
        {
            try
            {
                // Scalars are copied before the entries; if any of these assignments throws, the
                // exception is logged and the entry collection is not updated at all.
                this.IsAvhPresent = _obj.IsAvhPresent;
                this.IsInstalled = _obj.IsInstalled;
                this.MatricePhysicalToLogical = _obj.MatricePhysicalToLogical;
                this.Status = _obj.Status;
                this.Version = _obj.Version;
                //Set des VtrEntries
                this.m_VtrEntries.Set(_obj.VtrEntries);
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
        public override void From(ILogicVtrEngineConfig _obj)
        {
            // The clone is stored first, and both the scalars and the entry collection are then
            // read from it, so _obj itself is never written by a later To.
            try
            {
                //Initialisation de l'objet source
                this.SourceVtrEngineConfig = _obj.Clone();

                this.IsAvhPresent = this.SourceVtrEngineConfig.IsAvhPresent;
                this.IsInstalled = this.SourceVtrEngineConfig.IsInstalled;
                // The array reference from the stored clone is assigned directly; this method
                // makes no copy of it.
                this.MatricePhysicalToLogical = this.SourceVtrEngineConfig.MatricePhysicalToLogical;
                // Converts the logic status to CtrlEnumStatus; To applies the reverse conversion.
                this.Status = CtrlStaticInternal.Instance.RemoteEnumConversionInternalStatic.ConvertLogicEnumStatus(this.SourceVtrEngineConfig.Status);
                this.Version = this.SourceVtrEngineConfig.Version;
                //From des VtrEntries
                this.m_VtrEntries.From(this.SourceVtrEngineConfig.VtrEntries);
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
        public override ILogicVtrEngineConfig To()
        {
            // Returns the same stored object on each call. If creation fails the exception is
            // logged and null is returned.
            try
            {
                //Initialisation de l'objet source
                if (this.SourceVtrEngineConfig == null)
                {
                    this.SourceVtrEngineConfig = LogicFactory.Instance.CreateILogicVtrEngineConfig("CtrlData");
                }

                this.SourceVtrEngineConfig.IsAvhPresent = this.IsAvhPresent;
                // The current array reference is written back as-is, with no copy made here.
                this.SourceVtrEngineConfig.MatricePhysicalToLogical = this.MatricePhysicalToLogical;
                this.SourceVtrEngineConfig.Status = CtrlStaticInternal.Instance.RemoteEnumConversionInternalStatic.ConvertCtrlEnumStatus(this.Status);
                // Next the entry collection's To result is cast to List<ILogicVtrEntryConfig>; if
                // it is another type the cast throws and is logged, and the scalar values already
                // written stay in the stored object.
                this.SourceVtrEngineConfig.Version = this.Version;
                //Méthode permettant de convertir vers une liste (tableau en Logic)
                this.SourceVtrEngineConfig.VtrEntries = (List<ILogicVtrEntryConfig>)this.m_VtrEntries.To();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this, ex);
            }
            return this.SourceVtrEngineConfig;
        }

        /// <summary>
        /// Méthode permettant de comparer deux objets de type ILogicVtrEngineConfig
        /// </summary>
        /// <param name="other">L'objet à comparer</param>
        /// <returns>Retourne true si les objets sont égaux sinon false</returns>
        public bool Equals(ILogicVtrEngineConfig other)
        {
            try
            {
                // Compares through the stored logic object, not the controller properties; with no
                // source stored yet, the resulting exception is logged and false is returned.
                return this.SourceVtrEngineConfig.Equals(other);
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

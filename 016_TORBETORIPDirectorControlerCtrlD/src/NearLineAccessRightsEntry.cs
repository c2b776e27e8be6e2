using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicRemoteProtocol;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Classe des NearLineAccessRightsEntry
    /// </summary>
    internal class NearLineAccessRightsEntry : DataBase<ICtrlNearLineAccessRightsEntryInternal, ILogicNearLineAccessRightsEntry>, ICtrlNearLineAccessRightsEntryInternal
    {
        #region ICtrlNearLineAccessRightsEntryInternal Members

        /// <summary>
        /// Objet logic source
        /// </summary>
        public ILogicNearLineAccessRightsEntry SourceNearLineAccessRightsEntry { get; private set; }

        /// <summary>
        /// Champ Write
        /// </summary>
        private bool m_Write;
        public bool Write
        {
            get
            {
                return m_Write;
            }
            set
            {
                // Write and Read are independent flags; nothing here stops Write being set without
                // Read.
                if (m_Write != value)
                {
                    m_Write = value;
                    OnPropertyChanged("Write");
                }
            }
        }

        /// <summary>
        /// Champ Read
        /// </summary>
        private bool m_Read;
        public bool Read
        {
            get
            {
                return m_Read;
            }
            set
            {
                if (m_Read != value)
                {
                    m_Read = value;
                    OnPropertyChanged("Read");
                }
            }
        }

        /// <summary>
        /// Champ GroupName
        /// </summary>
        private string m_GroupName;
        public string GroupName
        {
            get
            {
                return m_GroupName;
            }
            set
            {
                if (m_GroupName != value)
                {
                    m_GroupName = value;
                    OnPropertyChanged("GroupName");
                }
            }
        }
        
        /// <summary>
        /// Méthode permettant d'initialiser à partir d'une interface interne Controler
        /// </summary>
        /// <param name="_obj">L'objet</param>
        public override void SetInternal(ICtrlNearLineAccessRightsEntryInternal _obj)
        {
            try
            {
                // Fields are assigned in order; a failure is logged, not propagated, and may leave
                // the entry partially updated.
                this.Write = _obj.Write;
                this.Read = _obj.Read;
                this.GroupName = _obj.GroupName;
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
        public override void From(ILogicNearLineAccessRightsEntry _obj)
        {
            try
            {
                //Initialisation de l'objet source
                this.SourceNearLineAccessRightsEntry = _obj.Clone();

                this.Write = this.SourceNearLineAccessRightsEntry.Write;
                this.Read = this.SourceNearLineAccessRightsEntry.Read;
                // GroupName is taken from the logic object here, and To writes it back.
                this.GroupName = this.SourceNearLineAccessRightsEntry.GroupName;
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
        public override ILogicNearLineAccessRightsEntry To()
        {
            try
            {
                //Initialisation de l'objet source
                if (this.SourceNearLineAccessRightsEntry == null)
                {
                    // A newly created logic entry receives Write, Read and GroupName from To.
                    this.SourceNearLineAccessRightsEntry = LogicFactory.Instance.CreateILogicNearLineAccessRightsEntry("CtrlData");
                }

                this.SourceNearLineAccessRightsEntry.Write = this.Write;
                this.SourceNearLineAccessRightsEntry.Read = this.Read;
                this.SourceNearLineAccessRightsEntry.GroupName = this.GroupName;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this, ex);
            }
            return this.SourceNearLineAccessRightsEntry;
        }

        /// <summary>
        /// Méthode permettant de comparer deux objets de type ILogicNearLineAccessRightsEntry
        /// </summary>
        /// <param name="other">L'objet à comparer</param>
        /// <returns>Retourne true si les objets sont égaux sinon false</returns>
        public bool Equals(ILogicNearLineAccessRightsEntry other)
        {
            try
            {
                // The comparison uses the stored source, which may be the unrenamed clone, not the
                // current GroupName; with no source, the result is false.
                return this.SourceNearLineAccessRightsEntry.Equals(other);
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

using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicRemoteProtocol;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Classe de la connexion série
    /// </summary>
    internal class Connection : DataBase<ICtrlConnectionInternal, ILogicConnection>, ICtrlConnectionInternal
    {
        #region ICtrlConnectionInternal Members

        /// <summary>
        /// Objet logic source
        /// </summary>
        public ILogicConnection SourceConnection { get; private set; }

        /// <summary>
        /// Champ Type
        /// </summary>
        private CtrlConnectionType m_Type;
        /// <summary>
        /// The enum differs from the logic layer's connection type and must go through the
        /// conversion helper in From and To.
        /// </summary>
        public CtrlConnectionType Type
        {
            get
            {
                return m_Type;
            }
            set
            {
                if (m_Type != value)
                {
                    m_Type = value;
                    OnPropertyChanged("Type");
                }
            }
        }

        /// <summary>
        /// Champ NumCom
        /// </summary>
        private byte m_NumCom;
        public byte NumCom
        {
            get
            {
                return m_NumCom;
            }
            set
            {
                if (m_NumCom != value)
                {
                    m_NumCom = value;
                    OnPropertyChanged("NumCom");
                }
            }
        }

        /// <summary>
        /// Méthode permettant d'obtenir le type (Ethernet, Série ou les Deux)
        /// </summary>
        /// <returns>Retourne le type de connexion</returns>
        public string GetConnectionType()
        {
            // Returns the enum member's name, or the numeric value as text if Type holds an
            // undefined value.
            return this.Type.ToString();
        }

        /// <summary>
        /// Méthode permettant d'initialiser à partir d'une interface interne Controler
        /// </summary>
        /// <param name="_obj">L'objet</param>
        public override void SetInternal(ICtrlConnectionInternal _obj)
        {
            try
            {
                // NumCom is copied before Type; if reading Type throws, NumCom is already updated.
                // The exception is only logged.
                this.NumCom = _obj.NumCom;
                this.Type = _obj.Type;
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
        public override void From(ILogicConnection _obj)
        {
            try
            {
                //Initialisation de l'objet source
                this.SourceConnection = _obj.Clone();

                this.NumCom = this.SourceConnection.NumCom;
                // A Type the helper cannot convert makes the helper throw or return its own
                // fallback; a throw is caught and logged, leaving NumCom already set.
                this.Type = CtrlStaticInternal.Instance.RemoteEnumConversionInternalStatic.ConvertLogicConnectionType(this.SourceConnection.Type);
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
        public override ILogicConnection To()
        {
            try
            {
                //Initialisation de l'objet source
                if (this.SourceConnection == null)
                {
                    // This is created on first use only; subsequent To calls mutate and return
                    // this same instance.
                    this.SourceConnection = LogicFactory.Instance.CreateILogicConnection("CtrlData");
                }

                this.SourceConnection.NumCom = this.NumCom;
                this.SourceConnection.Type = CtrlStaticInternal.Instance.RemoteEnumConversionInternalStatic.ConvertCtrlConnectionType(this.Type);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this, ex);
            }
            return this.SourceConnection;
        }

        /// <summary>
        /// Méthode permettant de comparer deux objets de type ILogicConnection
        /// </summary>
        /// <param name="other">L'objet à comparer</param>
        /// <returns>Retourne true si les objets sont égaux sinon false</returns>
        public bool Equals(ILogicConnection other)
        {
            try
            {
                // This fails and returns false when no From or To has yet created the source
                // object.
                return this.SourceConnection.Equals(other);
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

using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicRemoteProtocol;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Classe des VideoDisplayInformation
    /// </summary>
    internal class VideoDisplayInformation : DataBase<ICtrlVideoDisplayInformationInternal, ILogicVideoDisplayInformation>, ICtrlVideoDisplayInformationInternal
    {
        #region ICtrlVideoDisplayInformationInternal Members

        /// <summary>
        /// Objet logic source
        /// </summary>
        public ILogicVideoDisplayInformation SourceVideoDisplayInformation { get; private set; }

        /// <summary>
        /// Champ Name
        /// </summary>
        private string m_Name;
        public string Name
        {
            get
            {
                return m_Name;
            }
            set
            {
                // This is an ordinary string comparison: changing only the case of the name still
                // counts as a change and raises a notification.
                if (m_Name != value)
                {
                    m_Name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Méthode permettant d'initialiser à partir d'une interface interne Controler
        /// </summary>
        /// <param name="_obj">L'objet</param>
        public override void SetInternal(ICtrlVideoDisplayInformationInternal _obj)
        {
            try
            {
                this.Name = _obj.Name;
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
        public override void From(ILogicVideoDisplayInformation _obj)
        {
            try
            {
                //Initialisation de l'objet source
                this.SourceVideoDisplayInformation = _obj.Clone();

                this.Name = this.SourceVideoDisplayInformation.Name;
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
        public override ILogicVideoDisplayInformation To()
        {
            try
            {
                //Initialisation de l'objet source
                if (this.SourceVideoDisplayInformation == null)
                {
                    this.SourceVideoDisplayInformation = LogicFactory.Instance.CreateILogicVideoDisplayInformation("CtrlData");
                }

                // Name is the only field, so a round trip through From and To changes nothing else
                // on the cloned logic object.
                this.SourceVideoDisplayInformation.Name = this.Name;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this, ex);
            }
            // The internal instance is returned by reference, so later edits to Name followed by
            // To are visible to anyone holding it.
            return this.SourceVideoDisplayInformation;
        }

        /// <summary>
        /// Méthode permettant de comparer deux objets de type ILogicVideoDisplayInformation
        /// </summary>
        /// <param name="other">L'objet à comparer</param>
        /// <returns>Retourne true si les objets sont égaux sinon false</returns>
        public bool Equals(ILogicVideoDisplayInformation other)
        {
            try
            {
                // This reflects the last From or To state. Before either has run, the call fails,
                // the error is logged, and the result is false.
                return this.SourceVideoDisplayInformation.Equals(other);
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

namespace TORBETOR.IPDirector.Infrastructure
{
	using System;
	using System.Drawing;

	using TORBETOR.IPDirector.Infrastructure.InfraLog;
	using TORBETOR.IPDirector.Infrastructure.InfraAutomation;
	using TORBETOR.IPDirector.Infrastructure.InfraMonitoring;

    /// <summary>
    /// Singleton Broker pour la création des objets de la librarie InfraLibrary
    /// </summary>
    public sealed class InfraFactoryPublic : FactoryBase
    {
		/// <summary>
		/// Objet statique
		/// </summary>
		private static InfraFactoryPublic s_Instance = new InfraFactoryPublic();

		/// <summary>
		/// Propriété retournant l'objet singleton
		/// </summary>
		public static InfraFactoryPublic Instance
		{
			get
			{
				// The instance is built by the static field initializer, so every caller shares
				// the one factory with the Infrastructure framework and log type.
				return s_Instance;
			}
		}

        /// <summary>
        /// Constructeur par default
        /// </summary>
        private InfraFactoryPublic()
            : base(FrameworkList.Infrastructure, "InfraFactoryPublic")
        {
        }
        
		/// <summary>
		/// Crée un remote opération
		/// </summary>
		/// <param name="_creator"></param>
		/// <returns></returns>
        public IInfraRemoteOperation CreateIInfraRemoteOperation(string _creator)
        {
            // Each creator method delegates to the shared instance manager with the same
            // arguments, so failures follow its logging and return rules.
            return m_InstanceManagement.CreateInstance<IInfraRemoteOperation>(_creator);
        }

		/// <summary>
		/// Crée un control info
		/// </summary>
		/// <param name="_creator"></param>
		/// <returns></returns>
        public IInfraCtrlInfo CreateIInfraCtrlInfo(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IInfraCtrlInfo>(_creator);
        }

        /// <summary>
        /// Crée un control info
        /// </summary>
        /// <param name="_creator"></param>
        /// <param name="_copyElem"></param>
        /// <returns></returns>
        public IInfraCtrlInfo CreateIInfraCtrlInfo(string _creator, IInfraCtrlInfo _copyElem)
        {
            // The element to copy is passed as the only constructor argument, so the target class
            // needs a constructor that accepts an IInfraCtrlInfo.
            return m_InstanceManagement.CreateInstance<IInfraCtrlInfo>(_creator, _copyElem);
        }

		/// <summary>
		/// Crée un elément d'une liste
		/// </summary>
		/// <param name="_creator"></param>
		/// <param name="_id"></param>
		/// <param name="_name"></param>
		/// <returns></returns>
		public IInfraList CreateIInfraList(string _creator, int _id, string _name)
		{
			// The id and name go to the constructor in this order; a constructor taking (int,
			// string) must exist.
			return m_InstanceManagement.CreateInstance<IInfraList>(_creator, _id, _name);
		}

		/// <summary>
		/// Crée une liste des éléments de la liste
		/// </summary>
		/// <param name="_creator"></param>
		/// <returns></returns>
		public IInfraLists CreateIInfraLists(string _creator)
		{
			return m_InstanceManagement.CreateInstance<IInfraLists>(_creator);
		}

		/// <summary>
		/// Crée une grid
		/// </summary>
		/// <param name="_creator"></param>
		/// <returns></returns>
		public IInfraGrid CreateIInfraGrid(string _creator)
		{
			return m_InstanceManagement.CreateInstance<IInfraGrid>(_creator);
		}

		/// <summary>
		/// Crée une Item
		/// </summary>
		/// <param name="_creator"></param>
		/// <returns></returns>
		public IInfraListItem CreateIInfraListItem(string _creator)
		{
			return m_InstanceManagement.CreateInstance<IInfraListItem>(_creator);
		}

		/// <summary>
		/// Crée une commande
		/// </summary>
		/// <param name="_creator"></param>
		/// <param name="_type"></param>
		/// <param name="_id"></param>
		/// <param name="_numCommand"></param>
		/// <param name="_description"></param>
		/// <returns></returns>
		public IInfraCommand CreateIInfraCommand(string _creator, InfraValueType _type, int _id, int _numCommand, string _description)
		{
			// Arguments are passed positionally as (type, id, numCommand, description); the
			// implementing constructor must match that order.
			return m_InstanceManagement.CreateInstance<IInfraCommand>(_creator, _type, _id, _numCommand, _description);
		}

		/// <summary>
        /// Crée un message
		/// </summary>
		/// <param name="_creator"></param>
		/// <param name="_id"></param>
		/// <param name="_message"></param>
		/// <returns></returns>
        public IInfraMessage CreateIInfraMessage(string _creator, int _id, string _message)
        {
            // Several message overloads differ only in trailing arguments; the argument count and
            // types pick which constructor of the message class runs.
            return m_InstanceManagement.CreateInstance<IInfraMessage>(_creator, _id, _message);
        }

		/// <summary>
		/// Crée un message
		/// </summary>
		/// <param name="_creator"></param>
		/// <param name="_id"></param>
		/// <param name="_message"></param>
		/// <param name="_type"></param>
		/// <returns></returns>
		public IInfraMessage CreateIInfraMessage(string _creator, int _id, string _message, InfraMonitoringType _type)
		{
			return m_InstanceManagement.CreateInstance<IInfraMessage>(_creator, _id, _message, _type);
		}

		/// <summary>
		/// Crée un message
		/// </summary>
		/// <param name="_creator"></param>
		/// <param name="_id"></param>
		/// <param name="_time"></param>
		/// <param name="_message"></param>
		/// <param name="_color"></param>
		/// <returns></returns>
		public IInfraMessage CreateIInfraMessage(string _creator, int _id, DateTime _time, string _message, Color _color)
		{
			// The time and color are passed before and after the text respectively, matching the
			// constructor order (id, time, message, color).
			return m_InstanceManagement.CreateInstance<IInfraMessage>(_creator, _id, _time, _message, _color);
		}

		/// <summary>
		/// Crée un message
		/// </summary>
		/// <param name="_creator"></param>
		/// <param name="_id"></param>
		/// <param name="_time"></param>
		/// <param name="_message"></param>
		/// <param name="_color"></param>
		/// <param name="_type"></param>
		/// <returns></returns>
		public IInfraMessage CreateIInfraMessage(string _creator, int _id, DateTime _time, string _message, Color _color, InfraMonitoringType _type)
		{
			// This overload adds the monitoring type last, after the color.
			return m_InstanceManagement.CreateInstance<IInfraMessage>(_creator, _id, _time, _message, _color, _type);
		}
	}
}

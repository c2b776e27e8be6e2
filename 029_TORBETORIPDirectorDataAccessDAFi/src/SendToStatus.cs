namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
	//*************************************************************************
	/// <summary>
	/// Classe contenant le resulat des actions de SendToClipboard et SendToQueue
	/// </summary>
	//*************************************************************************
	class SendToStatus : IDASendToStatus
	{
		// --------------------------------------------------------------------
		/// <summary>
		/// Identifiant de la cible
		/// </summary>
		// --------------------------------------------------------------------
		public int TargetId { get; set; }

		// --------------------------------------------------------------------
		/// <summary>
		/// Identifiant de la cible pour StorageBuilder V2
		/// </summary>
		// --------------------------------------------------------------------
		public int StorageID { get; set; }

		// --------------------------------------------------------------------
		/// <summary>
		/// Status envoyé
		/// </summary>
		// --------------------------------------------------------------------
		public DASendToStatus ESendToStatus { get; set; }

		// --------------------------------------------------------------------
		/// <summary>
		/// ID du Gigabit Networking utilisé pour le transfert
		/// </summary>
		// --------------------------------------------------------------------
		public int GigabitID { get; set; }

		// --------------------------------------------------------------------
		/// <summary>
		/// Constructeur
		/// </summary>
		// --------------------------------------------------------------------
		public SendToStatus()
		{
			TargetId = -1;
			StorageID = -1;
			ESendToStatus = DASendToStatus.IPD_SLOT_NOT_EXIST;
		}
		
		// --------------------------------------------------------------------
		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="_targetId">TargetId</param>
		/// <param name="_eSendToStatus"> état du RIR3(étape 2 de la demande de ressource)</param>
		// --------------------------------------------------------------------
		public SendToStatus(int _targetId, DASendToStatus _eSendToStatus)
		{
			TargetId = _targetId;
			StorageID = -1;
			ESendToStatus = _eSendToStatus;
		}

		// --------------------------------------------------------------------
		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="_targetId">TargetId</param>
		/// <param name="_eSendToStatus"> état du RIR3(étape 2 de la demande de ressource)</param>
		/// <param name="_DirectoryId">TargetId pour StorageBuilder V2</param>
		/// <param name="_gigabitTargetId">ID du Gigabit Networking utilisé pour le transfert</param>
		// --------------------------------------------------------------------
		public SendToStatus(int _targetId, DASendToStatus _eSendToStatus, int _DirectoryId, int _gigabitTargetId)
		{
			TargetId = _targetId;
			StorageID = _DirectoryId;
			ESendToStatus = _eSendToStatus;
			GigabitID = _gigabitTargetId;
		}
	}
}

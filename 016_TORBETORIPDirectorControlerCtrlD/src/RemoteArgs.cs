using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
	/// <summary>
	/// Base data for an event sent by a remote device; IsHandled starts false and is set by
	/// whichever handler processes the event.
	/// </summary>
	internal class RemoteArgs : ICtrlRemoteArgs
	{
		#region Propriétés

		private DeviceType m_DeviceType;

		private bool m_IsHandled;

		/// <summary>
		/// Donne la nature du composant qui a envoyé l'événement
		/// </summary>
		public DeviceType DeviceType
		{
			get { return m_DeviceType; }
		}

		/// <summary>
		/// Récupère ou affecte la traitement réel de l'événement
		/// </summary>
		public bool IsHandled
		{
			get { return m_IsHandled; }
			set { m_IsHandled = value; }
		}

		#endregion

		#region Constructeurs

		/// <summary>
		/// Constructeur d'origine
		/// </summary>
		/// <param name="_deviceType">Nature du composant</param>
		public RemoteArgs(DeviceType _deviceType)
		{
			m_DeviceType = _deviceType;
			m_IsHandled = false;
		}
		#endregion
	}
}

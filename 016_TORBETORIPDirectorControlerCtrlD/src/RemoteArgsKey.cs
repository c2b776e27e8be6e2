using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
	/// <summary>
	/// Key event from a remote device; the key is fixed at construction, while IsClearActif and
	/// CustomArg can be set later by handlers.
	/// </summary>
	internal class RemoteArgsKey : RemoteArgs, ICtrlRemoteArgsKey
	{
		#region Propriétés

		private DeviceKey m_DeviceKey;

		private bool m_IsClearActif;

		/// <summary>
		/// Relaie la propriété pour le PlaylistController
		/// </summary>
		public DeviceKey DeviceKey
		{
			get { return m_DeviceKey; }
		}

		/// <summary>
		/// Relaie la propriété pour le PlaylistController
		/// </summary>
		public bool IsClearActif
		{
			get { return m_IsClearActif; }
			set { m_IsClearActif = value; }
		}

		/// <summary>
		/// Custom object linked to device event (to support policies for specific ourposes)
		/// </summary>
		public object CustomArg { get; set; }

		#endregion

		#region Constructeurs

		/// <summary>
		/// Constructeur d'origine
		/// </summary>
		/// <param name="_deviceType">Nature du composant</param>
		/// <param name="_deviceKey">Touche sur laquelle l'action est jouée</param>
		public RemoteArgsKey(DeviceType _deviceType,DeviceKey _deviceKey) :
			base(_deviceType)
		{
			// IsClearActif is left false and CustomArg null until set.
			m_DeviceKey = _deviceKey;
		}
		#endregion
	}
}

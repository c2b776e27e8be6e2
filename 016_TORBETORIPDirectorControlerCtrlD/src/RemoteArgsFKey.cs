using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
	/// <summary>
	/// Function-key event; the shift state and timeline origin are fixed at construction.
	/// </summary>
	internal class RemoteArgsFKey : RemoteArgs, ICtrlRemoteArgsFKey
	{
		#region Propriétés

		private DeviceFKey m_DeviceFKey;

		private bool m_Shift;			// la touche shift a-t-elle été enfoncée

		private bool m_FromTimeline;	// vrai s'il s'agit d'une touche F de la timeline (pour supporter les differences DVP et timeline)

		/// <summary>
		/// Donne la nature de la touche fonction enfoncée
		/// </summary>
		public DeviceFKey DeviceFKey
		{
			get { return m_DeviceFKey; }
		}

		/// <summary>
		/// Indique si la touche shift a été enfoncée
		/// </summary>
		public bool Shift
		{
			get { return m_Shift; }
		}

		/// <summary>
		/// Indique s'il s'agit d'une touche fonction de la timeline
		/// </summary>
		public bool FromTimeline
		{
			get { return m_FromTimeline; }
		}

		#endregion

		#region Constructeurs

		/// <summary>
		/// Constructeur d'origine
		/// </summary>
		/// <param name="_deviceType">Nature du composant</param>
		/// <param name="_deviceFKey">Touche fonction sur laquelle l'action est jouée</param>
		/// <param name="_shift">Flag Shift</param>
		public RemoteArgsFKey(DeviceType _deviceType, DeviceFKey _deviceFKey, bool _shift) :
			base(_deviceType)
		{
			m_DeviceFKey = _deviceFKey;
			m_Shift = _shift;
			// The three-argument form always marks the key as not coming from the timeline.
			m_FromTimeline = false;
		}
		public RemoteArgsFKey(DeviceType _deviceType, DeviceFKey _deviceFKey, bool _shift, bool _fromTimeLine) :
			base(_deviceType)
		{
			m_DeviceFKey = _deviceFKey;
			m_Shift = _shift;
			m_FromTimeline = _fromTimeLine;
		}

		#endregion
	}
}

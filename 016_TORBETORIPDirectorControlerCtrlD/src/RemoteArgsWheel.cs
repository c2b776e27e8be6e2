using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
	/// <summary>
	/// Supporte un ensemble de paramètres pour les différentes actions de retour
	/// sur les roulettes (position, tour, vitesse)
	/// </summary>
	internal class RemoteArgsWheel : RemoteArgs, ICtrlRemoteArgsWheel
	{
		#region Propriétés

		/// <summary>
		/// Position and turn are set only by the first constructor, and the speed pair only by the
		/// second; the other fields stay zero.
		/// </summary>
		private DeviceWheelType m_DeviceWheelType;

		private bool m_Shift;

		private byte m_Pos;

		private byte m_Turn;

		private short m_SpeedN;

		private ushort m_SpeedD;

		/// <summary>
		/// Relaie la propriété du revcontrolitem
		/// </summary>
		public DeviceWheelType DeviceWheelType
		{
			get { return m_DeviceWheelType; }
		}

		/// <summary>
		/// Relaie la propriété du revcontrolitem
		/// </summary>
		public bool Shift
		{
			get { return m_Shift; }
		}
		public byte Pos
		{
			get { return m_Pos; }
		}
		public byte Turn
		{
			get { return m_Turn; }
		}
		public short SpeedN
		{
			get { return m_SpeedN; }
		}
		public ushort SpeedD
		{
			get { return m_SpeedD; }
		}

		#endregion

		#region Constructeurs

		/// <summary>
		/// Constructeur d'origine
		/// </summary>
		/// <param name="_deviceType">Nature du composant</param>
		/// <param name="_deviceWheelType">Nature d'action sur la roulette</param>
		public RemoteArgsWheel(DeviceType _deviceType, DeviceWheelType _deviceWheelType, bool _shift, byte _pos, byte _turn) :
			base(_deviceType)
		{
			m_DeviceWheelType = _deviceWheelType;
			m_Shift = _shift;
			m_Pos = _pos;
			m_Turn = _turn;
		}

		/// <summary>
		/// Speed events always get the Speed wheel type, with Shift false and Pos and Turn zero;
		/// SpeedN is signed and SpeedD unsigned.
		/// </summary>
		public RemoteArgsWheel(DeviceType _deviceType, short _speedN, ushort _speedD) :
			base(_deviceType)
		{
			m_DeviceWheelType = DeviceWheelType.Speed;
			m_SpeedN = _speedN;
			m_SpeedD = _speedD;
		}
		#endregion
	}
}

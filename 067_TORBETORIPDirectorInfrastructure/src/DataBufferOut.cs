using System;
using TORBETOR.IPDirector.Infrastructure.InfraRoutingProtocol;

namespace TORBETOR.IPDirector.Infrastructure.InfraRemoteCom
{
	/// <summary>
	/// Description résumée de DataBufferOut.
	/// </summary>
	[Serializable] internal class DataBufferOut : IInfraDataBufferOut
	{
		#region << member >>

		private UInt32			m_MachineID;

        private InfraSocketStaticType	m_ApplicationID;

        private byte[]			m_AByteData;
		private bool			m_IsBroadcast;
        /// <summary>
        /// Starts at 1; only the constructors taking _Level change it.
        /// </summary>
        private byte		m_DebugLevel = 1;
		private bool		m_IsPing;
        private InfraProtocolCmdType m_ProtocolCmdType;

		#endregion

		#region << Properties >>

        /// <summary>
        /// Obtient l'ID de la machine.
        /// </summary>
        public UInt32 MachineID
		{
			get{return m_MachineID;}
		}

        /// <summary>
        /// Gets the application ID.
        /// </summary>
        /// <value>The application ID.</value>
        public InfraSocketStaticType ApplicationID
		{
			get{return m_ApplicationID;}
		}

        /// <summary>
        /// Gets a value indicating whether this instance is broadcast.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is broadcast; otherwise, <c>false</c>.
        /// </value>
		public bool IsBroadcast
		{
			get{return m_IsBroadcast;}
		}

		/// <summary>
		/// Obtient les donnée
		/// </summary>
		public byte[]		aByteData		
		{
			get{return m_AByteData;}
		}

        /// <summary>
        /// Debug level value (1-2-3)
        /// </summary>
        public byte			    DebugLevel
		{
			get
			{
				return m_DebugLevel;
			}
		}

        /// <summary>
        /// Gets a value indicating whether this instance is ping.
        /// </summary>
        /// <value><c>true</c> if this instance is ping; otherwise, <c>false</c>.</value>
        public bool			    IsPing			{get{return m_IsPing;}}
        
        /// <summary>
        /// Gets the type of the protocol command.
        /// </summary>
        /// <value>The type of the protocol command.</value>
        public InfraProtocolCmdType	ProtocolCommandType	{get{return m_ProtocolCmdType;}}

		#endregion

		#region << methodes >>

			#region << public >>

			/// <summary>
			/// Constructeur
			/// </summary>
			/// <param name="MachineID">Machine ID of the remote host</param>
			/// <param name="ApplicationID">Application ID of the remote host</param>
			/// <param name="_TimeStamp">Timestamp of the command</param>
			/// <param name="aByteData">Data to send</param>
            public DataBufferOut(UInt32 MachineID, InfraSocketStaticType ApplicationID, IInfraTimeStamp _TimeStamp, byte[] aByteData)
			{
				m_IsBroadcast = false;
				m_MachineID = MachineID;
				m_ApplicationID = ApplicationID;
				m_AByteData = aByteData;

				// A non-null timestamp only sets the command type to eTimeCode; the timestamp
				// itself is not stored or added to the data.
				if(_TimeStamp != null)
                    m_ProtocolCmdType = InfraProtocolCmdType.eTimeCode;
			}

			/// <summary>
			/// Initializes a new instance of the <see cref="DataBufferOut"/> class.
			/// </summary>
			/// <param name="MachineID">The machine ID.</param>
			/// <param name="ApplicationID">The application ID.</param>
			/// <param name="aByteData">The a byte data.</param>
			/// <param name="_IsPing">if set to <c>true</c> [_ is ping].</param>
            public DataBufferOut(UInt32 MachineID, InfraSocketStaticType ApplicationID, byte[] aByteData, bool _IsPing)
			{
				m_IsBroadcast = false;
				m_MachineID		= MachineID;
				m_ApplicationID	= ApplicationID;
				m_AByteData		= aByteData;
				m_IsPing		= _IsPing;
			}

			/// <summary>
			/// Initializes a new instance of the <see cref="DataBufferOut"/> class.
			/// </summary>
			/// <param name="MachineID">The machine ID.</param>
			/// <param name="ApplicationID">The application ID.</param>
			/// <param name="aByteData">The a byte data.</param>
			/// <param name="_IsPing">if set to <c>true</c> [_ is ping].</param>
			/// <param name="_ProtocolCmdType">Type of the _ protocol CMD.</param>
            public DataBufferOut(UInt32 MachineID, InfraSocketStaticType ApplicationID, byte[] aByteData, bool _IsPing, InfraProtocolCmdType _ProtocolCmdType)
			{
				m_IsBroadcast = false;
				m_MachineID = MachineID;
				m_ApplicationID = ApplicationID;
				m_AByteData = aByteData;
				m_IsPing = _IsPing;
				m_ProtocolCmdType = _ProtocolCmdType;
			}

			/// <summary>
			/// Constructeur
			/// </summary>
			/// <param name="MachineID">Machine ID of the remote host</param>
			/// <param name="ApplicationID">Application ID of the remote host</param>
			/// <param name="aByteData">Data to send</param>
            public DataBufferOut(UInt32 MachineID, InfraSocketStaticType ApplicationID, byte[] aByteData)
			{
				// Leaves IsPing false and ProtocolCommandType at the enum's default value.
				m_IsBroadcast = false;
				m_MachineID = MachineID;
				m_ApplicationID = ApplicationID;
				m_AByteData = aByteData;
			}

			/// <summary>
			/// Initializes a new instance of the <see cref="DataBufferOut"/> class.
			/// </summary>
			/// <param name="MachineID">The machine ID.</param>
			/// <param name="ApplicationID">The application ID.</param>
			/// <param name="aByteData">The a byte data.</param>
			/// <param name="_ProtocolCmdType">Type of the _ protocol CMD.</param>
            public DataBufferOut(UInt32 MachineID, InfraSocketStaticType ApplicationID, byte[] aByteData, InfraProtocolCmdType _ProtocolCmdType)
			{
				m_IsBroadcast = false;
				m_MachineID = MachineID;
				m_ApplicationID = ApplicationID;
				m_AByteData = aByteData;
				m_ProtocolCmdType = _ProtocolCmdType;
			}

			/// <summary>
			/// Constructeur
			/// </summary>
			/// <param name="MachineID">Machine ID of the remote host</param>
			/// <param name="ApplicationID">Application ID of the remote host</param>
			/// <param name="aByteData">Data to send</param>
			/// <param name="_Level">Niveau du debug</param>
			public DataBufferOut(byte _Level, UInt32 MachineID, InfraSocketStaticType ApplicationID, byte[] aByteData)
			{
				m_DebugLevel = _Level;
				m_IsBroadcast = false;
				m_MachineID = MachineID;
				m_ApplicationID = ApplicationID;
				m_AByteData = aByteData;
			}

			/// <summary>
			/// Constructeur
			/// </summary>
			/// <param name="MachineID">Machine ID of the remote host</param>
			/// <param name="ApplicationID">Application ID of the remote host</param>
			/// <param name="_TimeStamp">Timestamp of the command</param>
			/// <param name="aByteData">Data to send</param>
			/// <param name="_Level">Niveau du debug</param>
			public DataBufferOut(byte _Level, UInt32 MachineID, InfraSocketStaticType ApplicationID, byte[] aByteData, IInfraTimeStamp _TimeStamp)
			{
				// Same as the timestamp constructor above, but also sets the debug level.
				m_DebugLevel = _Level;
				m_IsBroadcast = false;
				m_MachineID = MachineID;
				m_ApplicationID = ApplicationID;
				m_AByteData = aByteData;

				if(_TimeStamp != null)
                    m_ProtocolCmdType = InfraProtocolCmdType.eTimeCode;
			}
			
			/// <summary>
			/// Constructeur pour les paquets en broadcast
			/// </summary>
			/// <param name="aByteData">Data to send</param>
			public DataBufferOut(byte[] aByteData)
			{
				m_IsBroadcast = true;
				// Broadcast frames use machine 255 and application 0, so 255 should not be given
				// to a single machine.
				m_MachineID = 255; //--> broadcast !!! 
                m_ApplicationID = 0x00;
				m_AByteData = aByteData;
			}

			#endregion

		#endregion
	}
}

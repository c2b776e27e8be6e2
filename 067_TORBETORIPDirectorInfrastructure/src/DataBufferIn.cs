using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Infrastructure.InfraRemoteCom
{
	/// <summary>
	/// Description résumée de DataBufferIn.
	/// </summary>
	[Serializable] internal class DataBufferIn : IInfraDataBufferIn
	{
		#region << member >>

		private int m_OffsetForDecode = 0;

        private UInt32 m_MachineID;
        private InfraSocketStaticType m_ApplicationID;

        private byte m_Famille;
		private byte m_Commande;
        private IInfraTimeStamp m_TimeStampValue = null;
        private bool m_HasTimeStamp = false;

		private UInt32 m_Ticket;

		private byte[] m_ByteData = null;

		#endregion

		#region << properties >>

		/// <summary>
		/// Gets the machine ID.
		/// </summary>
		/// <value>The machine ID.</value>
        public UInt32				MachineID		{get{return m_MachineID;}}

        /// <summary>
        /// Gets the application ID.
        /// </summary>
        /// <value>The application ID.</value>
        public InfraSocketStaticType	ApplicationID	{get{return m_ApplicationID;}}

        /// <summary>
        /// Gets the family.
        /// </summary>
        /// <value>The family.</value>
		public byte			Famille			{get{return m_Famille;}}

		/// <summary>
		/// Command in the frame
		/// </summary>
		public byte			Commande		{get{return m_Commande;}}

        /// <summary>
        /// Gets the time stamp value.
        /// </summary>
        public IInfraTimeStamp	TimeStampValue	{get{return m_TimeStampValue;}}

        /// <summary>
        /// Gets a value indicating whether [has time stamp].
        /// </summary>
        /// <value><c>true</c> if [has time stamp]; otherwise, <c>false</c>.</value>
        public bool				HasTimeStamp	{get{return m_HasTimeStamp;}}

        /// <summary>
        /// Gets the ticket.
        /// </summary>
		public UInt32		Ticket			{get{return m_Ticket;}}

        /// <summary>
		/// Gets the byte data.
		/// </summary>
		public byte[]		ByteData		{get{return m_ByteData;}}

        /// <summary>
        /// Gets the offset for decode.
        /// </summary>
        public int OffsetForDecode
		{
			get
			{
				return m_OffsetForDecode;
			}
		}

		#endregion

		#region << method >>

			#region << public >>

			/// <summary>
			/// Initializes a new instance of the <see cref="DataBufferIn"/> class.
			/// </summary>
			/// <param name="dataTrame">The data trame.</param>
			/// <param name="_FromLoop">if set to <c>true</c> [_ from loop].</param>
			public	DataBufferIn (byte[] dataTrame, bool _FromLoop):
				this(dataTrame, _FromLoop, 0, 0)
			{}

			/// <summary>
			/// Initializes a new instance of the <see cref="DataBufferIn"/> class.
			/// </summary>
			/// <param name="dataTrame">The data trame.</param>
			/// <param name="_FromLoop">if set to <c>true</c> [_ from loop].</param>
			/// <param name="_machineID">The _machine ID.</param>
			/// <param name="_applicationID">The _application ID.</param>
            public DataBufferIn(byte[] dataTrame, bool _FromLoop, UInt32 _machineID, InfraSocketStaticType _applicationID)
			{
				m_ByteData = dataTrame;

				// A frame off the wire carries its own header: 4 bytes of machine ID, 1 byte of
				// application ID, then 5 more bytes skipped, so the family byte sits at offset 10.
				// A looped frame has no header and starts at offset 0.
				if(_FromLoop == false)
				{
                    // Any frame shorter than the layout throws from this constructor; nothing here
                    // catches it.
                    m_MachineID = dataTrame.IPD_ToUInt32(m_OffsetForDecode);
					m_OffsetForDecode += 4;
                    m_ApplicationID = (InfraSocketStaticType)dataTrame[m_OffsetForDecode++];
                    m_OffsetForDecode += 5;
				}
				else
				{
					m_MachineID = _machineID;
					m_ApplicationID = _applicationID;
				}

				m_Famille = dataTrame[m_OffsetForDecode++];
				
				// Family bit 7 clear: ticket (4 bytes), command, then a timestamp only if the
				// command's bit 7 is set.
				if((m_Famille & 0x80) == 0)
				{
					m_Ticket = (UInt32)(new byte[4] {dataTrame[m_OffsetForDecode++],dataTrame[m_OffsetForDecode++],dataTrame[m_OffsetForDecode++],dataTrame[m_OffsetForDecode++]}).IPD_ToUInt32();
					m_Commande = dataTrame[m_OffsetForDecode++];

					if((m_Commande & 0x80) == 0)
					{
						m_HasTimeStamp = false;
						m_TimeStampValue = null;
					}
					else
					{
						// The top bit only flags the timestamp, so it is removed; the command
						// keeps values 0 to 127.
						m_Commande -= 0x80;
						m_HasTimeStamp = true;
						m_TimeStampValue = new TimeStamp();
						// Consumes 3 more bytes, so a timestamped frame of this kind is 9 bytes
						// past the family start.
						m_TimeStampValue.FromByte(new byte[3] {dataTrame[m_OffsetForDecode++],dataTrame[m_OffsetForDecode++],dataTrame[m_OffsetForDecode++]});
					}
				}
				else if((m_Famille & 0x40) != 0)		
				{
					if(m_Famille == 255) m_Ticket = (UInt32)(new byte[4] {dataTrame[m_OffsetForDecode++],dataTrame[m_OffsetForDecode++],dataTrame[m_OffsetForDecode++],dataTrame[m_OffsetForDecode++]}).IPD_ToUInt32();
					else if (m_Famille == 254) m_Ticket = (UInt32)(new byte[4] {dataTrame[m_OffsetForDecode++],dataTrame[m_OffsetForDecode++],dataTrame[m_OffsetForDecode++],dataTrame[m_OffsetForDecode++]}).IPD_ToUInt32();
					else if (m_Famille == 253) m_Ticket = (UInt32)(new byte[4] {dataTrame[m_OffsetForDecode++],dataTrame[m_OffsetForDecode++],dataTrame[m_OffsetForDecode++],dataTrame[m_OffsetForDecode++]}).IPD_ToUInt32();
					else if (m_Famille == 252) m_Ticket = (UInt32)(new byte[4] {dataTrame[m_OffsetForDecode++],dataTrame[m_OffsetForDecode++],dataTrame[m_OffsetForDecode++],dataTrame[m_OffsetForDecode++]}).IPD_ToUInt32();
					else
					{
						m_Ticket = (UInt32)(new byte[4] {dataTrame[m_OffsetForDecode++],dataTrame[m_OffsetForDecode++],dataTrame[m_OffsetForDecode++],dataTrame[m_OffsetForDecode++]}).IPD_ToUInt32();
						m_Commande = dataTrame[m_OffsetForDecode++];
						m_HasTimeStamp = false;
						m_TimeStampValue = null;
					}
				}
				else
				{
					// Family bit 7 set and bit 6 clear: only a command byte follows, and no
					// ticket.
					m_Commande = dataTrame[m_OffsetForDecode++];
					m_HasTimeStamp = false;
					m_TimeStampValue = null;
				}
			}

			#endregion

		#endregion
	}
}

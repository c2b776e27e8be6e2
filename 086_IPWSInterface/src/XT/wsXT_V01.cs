/*
 * Describes one machine for the web service: identity, clip mode, name and serial number, user and
 * routing numbers, and machine type. It also holds two network addresses with ports, login
 * credentials, creation and update dates, SDTI settings, video and audio formats, and recorder and
 * player numbers. Every value sits in a private field behind a plain get/set property marked
 * DataMember, with no validation or logic. Unset values use sentinels: Guid.Empty, string.Empty,
 * Int32.MinValue and DateTime.MinValue. XTCorrespondence converts the machine type and SDTI type
 * enums to and from their LSM forms.
 */
using System;
using System.Runtime.Serialization;
using IPWSInterface.Clip;

namespace IPWSInterface.XT
{
	#region Class "wsXT_V01"

	[DataContract]
	[Serializable]
	public class wsXT_V01 : wsObject
	{


        #region Properties

        #region ID

		private System.Guid	m_ID = System.Guid.Empty;

		#region Lecture
		[DataMember]
		public System.Guid ID
		{
			get {return m_ID;}
			set {this.m_ID = value;}
		}

		#endregion

		#endregion

		#region Mode

		private wsClipMode_V01	m_Mode = wsClipMode_V01.Mixed;

		#region Lecture
		[DataMember]
		public wsClipMode_V01 Mode
		{
			get {return m_Mode;}
			set {this.m_Mode = value;}
		}

		#endregion

		#endregion

		#region Name

		private string	m_Name = string.Empty;

		#region Lecture
		[DataMember]
		public string Name
		{
			get {return m_Name;}
			set {this.m_Name = value;}
		}

		#endregion

		#endregion

		#region SerialNumber

		private int	m_SerialNumber = Int32.MinValue;

		#region Lecture
		[DataMember]
		public int SerialNumber
		{
			get {return m_SerialNumber;}
			set {this.m_SerialNumber = value;}
		}

		#endregion

        #endregion

        #region NumUser

        /// <summary>
        /// NumUser and RoutageMachine follow the same Int32.MinValue convention for unset numbers.
        /// DataContractSerializer does not run field initializers, so members missing from incoming
        /// data read 0, not the sentinel.
        /// </summary>
        private int m_NumUser = Int32.MinValue;

        [DataMember]
        public int NumUser
        {
            get { return m_NumUser; }
            set { this.m_NumUser = value; }
        }

        #endregion

        #region RoutageMachine

        private int m_RoutageMachine = Int32.MinValue;

        [DataMember]
        public int RoutageMachine
        {
            get { return m_RoutageMachine; }
            set { this.m_RoutageMachine = value; }
        }

        #endregion

        #region TypeMachine

        /// <summary>
        /// This defaults to Lsm, which is also what XTCorrespondence.GetCorrespondenceTypeMachine
        /// returns for an LSM type that has no pair. An unmapped type and an unset one therefore
        /// look the same.
        /// </summary>
        private wsTypeMachine_V01 m_TypeMachine = wsTypeMachine_V01.Lsm;

        #region Lecture
        [DataMember]
        public wsTypeMachine_V01 TypeMachine
        {
            get { return m_TypeMachine; }
            set { this.m_TypeMachine = value; }
        }

        #endregion

        #endregion

        #region IPAddress

        /// <summary>
        /// IPAddress with Port and IPAddress2 with Port2 are two address and port pairs. A port of
        /// Int32.MinValue means no port was set and is not a usable port number.
        /// </summary>
        private string	m_IPAddress = string.Empty;

		#region Lecture
		[DataMember]
		public string IPAddress
		{
			get {return m_IPAddress;}
			set {this.m_IPAddress = value;}
		}

		#endregion

		#endregion

		#region IPAddress2

		private string	m_IPAddress2 = string.Empty;

		#region Lecture
		[DataMember]
		public string IPAddress2
		{
			get {return m_IPAddress2;}
			set {this.m_IPAddress2 = value;}
		}

		#endregion

		#endregion

		#region Port

		private int	m_Port = Int32.MinValue;

		#region Lecture
		[DataMember]
		public int Port
		{
			get {return m_Port;}
			set {this.m_Port = value;}
		}

		#endregion

		#endregion

		#region Port2

		private int	m_Port2 = Int32.MinValue;

		#region Lecture
		[DataMember]
		public int Port2
		{
			get {return m_Port2;}
			set {this.m_Port2 = value;}
		}

		#endregion

		#endregion

		#region User

		private string	m_User = string.Empty;

		#region Lecture
		[DataMember]
		public string User
		{
			get {return m_User;}
			set {this.m_User = value;}
		}

		#endregion

		#endregion

		#region Password

		/// <summary>
		/// Password is a DataMember like the other fields, so it is written out as given in every
		/// serialized copy of this object.
		/// </summary>
		private string	m_Password = string.Empty;

		#region Lecture
		[DataMember]
		public string Password
		{
			get {return m_Password;}
			set {this.m_Password = value;}
		}

		#endregion

		#endregion

		#region CreationDate

		/// <summary>
		/// DateTime.MinValue marks a date not yet known, for both CreationDate and DateLastUpdate.
		/// </summary>
		private System.DateTime	m_CreationDate = System.DateTime.MinValue;

		#region Lecture
		[DataMember]
		public System.DateTime CreationDate
		{
			get {return m_CreationDate;}
			set {this.m_CreationDate = value;}
		}

		#endregion

		#endregion

		#region DateLastUpdate

		private System.DateTime	m_DateLastUpdate = System.DateTime.MinValue;

		#region Lecture
		[DataMember]
		public System.DateTime DateLastUpdate
		{
			get {return m_DateLastUpdate;}
			set {this.m_DateLastUpdate = value;}
		}

		#endregion

		#endregion

		#region Default

		private bool	m_Default = false;

		#region Lecture
		[DataMember]
		public bool Default
		{
			get {return m_Default;}
			set {this.m_Default = value;}
		}

		#endregion

		#endregion

		#region NetworkName

		private string	m_NetworkName = string.Empty;

		#region Lecture
		[DataMember]
		public string NetworkName
		{
			get {return m_NetworkName;}
			set {this.m_NetworkName = value;}
		}

		#endregion

		#endregion

		#region TypeSDTI

		/// <summary>
		/// This defaults to Server, whereas XTCorrespondence.GetCorrespondenceTypeSDTI turns an LSM
		/// SDTI type without a pair into None.
		/// </summary>
		private wsTypeSDTI_V01	m_TypeSDTI = wsTypeSDTI_V01.Server;

		#region Lecture
		[DataMember]
		public wsTypeSDTI_V01 TypeSDTI
		{
			get {return m_TypeSDTI;}
			set {this.m_TypeSDTI = value;}
		}

		#endregion

		#endregion

        #region SpeedSDTI

        /// <summary>
        /// SpeedSDTI has no initializer and starts at the enum's zero value, as does VideoCodec
        /// below.
        /// </summary>
        private wsSpeedSDTI_V01 m_SpeedSDTI;

        #region Lecture
        [DataMember]
        public wsSpeedSDTI_V01 SpeedSDTI
        {
            get { return m_SpeedSDTI; }
            set { this.m_SpeedSDTI = value; }
        }

        #endregion

        #endregion

        #region AccessOnlyViaSDTI

        private bool m_AccessOnlyViaSDTI = false;

		#region Lecture
		[DataMember]
		public bool AccessOnlyViaSDTI
		{
			get {return m_AccessOnlyViaSDTI;}
			set {this.m_AccessOnlyViaSDTI = value;}
		}

		#endregion

		#endregion

		#region NumMachineSDTI

		private int	m_NumMachineSDTI = Int32.MinValue;

		#region Lecture
		[DataMember]
		public int NumMachineSDTI
		{
			get {return m_NumMachineSDTI;}
			set {this.m_NumMachineSDTI = value;}
		}

		#endregion

		#endregion

		#region SDTINetworkID

		private int	m_SDTINetworkID = Int32.MinValue;

		#region Lecture
		[DataMember]
		public int SDTINetworkID
		{
			get {return m_SDTINetworkID;}
			set {this.m_SDTINetworkID = value;}
		}

		#endregion

		#endregion

		#region VideoFormat

		private wsClipVideoFormat_V01	m_VideoFormat = wsClipVideoFormat_V01.N_A;

		#region Lecture
		[DataMember]
		public wsClipVideoFormat_V01 VideoFormat
		{
			get {return m_VideoFormat;}
			set {this.m_VideoFormat = value;}
		}

		#endregion

		#endregion

        #region VideoCodec

		private wsClipVideoCodec_V01	m_VideoCodec;
        
		#region Lecture
		[DataMember]
		public wsClipVideoCodec_V01 VideoCodec
		{
			get {return m_VideoCodec;}
			set {this.m_VideoCodec = value;}
		}

		#endregion

		#endregion

        #region VideoBitrate
        /// <summary>
        /// The video bitrate is kept as free text, not a number, so no unit or range is enforced
        /// here.
        /// </summary>
        private string m_VideoBitrate = string.Empty;

        [DataMember]
        public string VideoBitrate
        {
            get { return m_VideoBitrate; }
            set { this.m_VideoBitrate = value; }
        }

        #endregion

        #region AudioType

        private wsClipAudioType_V01 m_AudioType = wsClipAudioType_V01.N_A;

        [DataMember]
        public wsClipAudioType_V01 AudioType
        {
            get { return m_AudioType; }
            set { this.m_AudioType = value; }
        }

        #endregion

        #region RecNumber
        
        /// <summary>
        /// RecNumber and PlayerNumber start at 0 rather than Int32.MinValue, so a zero here cannot
        /// be told apart from a value that was never set.
        /// </summary>
        private int m_RecNumber;

        /// <summary>
        /// renvoie ou initialise le numéro d'enregistreur.
        /// </summary>
        [DataMember]
        public int RecNumber
        {
            get { return m_RecNumber; }
            set { this.m_RecNumber = value; }
        }

        #endregion

        #region PlayerNumber
        private int m_PlayerNumber;

        /// <summary>
        /// renvoie ou initialise le numéro de player.
        /// </summary>
        [DataMember]
        public int PlayerNumber
        {
            get { return m_PlayerNumber; }
            set { this.m_PlayerNumber = value; }
        }

        #endregion

        #endregion
	}

	#endregion
}

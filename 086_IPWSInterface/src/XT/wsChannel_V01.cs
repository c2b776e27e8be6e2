/*
 * Describes one channel of a machine for the web service: its identity, channel type, clip mode,
 * name, serial and channel numbers, a live-train LSM serial number and camera, and its list and
 * position for multistream and fill key. Each value is a private field behind a plain get/set
 * property marked DataMember. Numbers default to Int32.MinValue, strings to string.Empty and the
 * ID to Guid.Empty to mean unset. XTCorrespondence.GetCorrespondenceChannelType converts
 * ChannelType to and from the LSM channel type.
 */
using System;
using System.Runtime.Serialization;
using IPWSInterface.Clip;

namespace IPWSInterface.XT
{
	#region Class "wsChannel_V01"

	[DataContract]
	[Serializable]
	public class wsChannel_V01 : wsObject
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

		#region ChannelType

		/// <summary>
		/// This field has no initializer, so it holds the enum's zero value until it is set.
		/// Mapping from LSM gives N_A for unpaired types, and the reverse mapping gives CH_UNKOWN.
		/// </summary>
		private wsChannelType_V01	m_ChannelType;

		#region Lecture
		[DataMember]
		public wsChannelType_V01 ChannelType
		{
			get {return m_ChannelType;}
			set {this.m_ChannelType = value;}
		}

		#endregion

		#endregion

		#region Mode

		/// <summary>
		/// Mixed is the default clip mode, the same default that wsXT_V01 uses.
		/// </summary>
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

		/// <summary>
		/// Int32.MinValue here and in the other int fields means the value was not filled in.
		/// DataContractSerializer does not run these initializers on deserialization, so a member
		/// missing from the data reads 0 instead.
		/// </summary>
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

		#region Num

		private int m_Num = Int32.MinValue;
		#region Lecture

		[DataMember]
		public int Num
		{
			get { return m_Num; }
			set { m_Num = value; }
		}

		#endregion

		#endregion

		#region PlayerLiveTrainLsmSN

		/// <summary>
		/// The live-train pair is an int LSM serial number plus a camera string, and both start
		/// unset.
		/// </summary>
		private int m_PlayerLiveTrainLsmSN = Int32.MinValue;
		#region Lecture

		[DataMember]
		public int PlayerLiveTrainLsmSN
		{
			get { return m_PlayerLiveTrainLsmSN; }
			set { m_PlayerLiveTrainLsmSN = value; }
		}

		#endregion

		#endregion

		#region PlayerLiveTrainCamera

		private string m_PlayerLiveTrainCamera = string.Empty;
		#region Lecture

		[DataMember]
		public string PlayerLiveTrainCamera
		{
			get { return m_PlayerLiveTrainCamera; }
			set { m_PlayerLiveTrainCamera = value; }
		}

		#endregion

		#endregion

        #region MSListID

        /// <summary>
        /// Numéro de la liste multistream
        /// </summary>
        private int m_MSListID = Int32.MinValue;

        /// <summary>
        /// Numéro de la liste multistream
        /// </summary>
        [DataMember]
        public int MSListID
        {
            get { return m_MSListID; }
            set { m_MSListID = value; }
        }

        #endregion

        #region MSListPos

        /// <summary>
        /// Position dans la liste multistream
        /// </summary>
        private int m_MSListPos = Int32.MinValue;

        /// <summary>
        /// Position dans la liste multistream
        /// </summary>
        [DataMember]
        public int MSListPos
        {
            get { return m_MSListPos; }
            set { m_MSListPos = value; }
        }

        #endregion

        #region FillKeyID

        /// <summary>
        /// Numéro de la foreground
        /// </summary>
        private int m_FillKeyID = Int32.MinValue;

        /// <summary>
        /// Numéro de la foreground
        /// </summary>
        [DataMember]
        public int FillKeyID
        {
            get { return m_FillKeyID; }
            set { m_FillKeyID = value; }
        }

        #endregion

        #region FillKeyPos

        /// <summary>
        /// Position dans la foreground
        /// </summary>
        private int m_FillKeyPos = Int32.MinValue;

        /// <summary>
        /// Position dans la foreground
        /// </summary>
        [DataMember]
        public int FillKeyPos
        {
            get { return m_FillKeyPos; }
            set { m_FillKeyPos = value; }
        }

		#endregion

		#endregion
	}

	#endregion
}

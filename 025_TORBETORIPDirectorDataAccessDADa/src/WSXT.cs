/*
 * Holds one XT storage record as a property bag behind IDAWSXT, with no logic of its own.
 * WSXTStatic fills it in two steps: first from the columns of the Storage query, then with player
 * and recorder counts and video details from further queries keyed by SerialNumber. Each field
 * starts at a sentinel: int.MinValue, string.Empty, DateTime.MinValue, false, or a NONE, NO_ or
 * ORIGINAL value. A field whose column is NULL or absent keeps that sentinel, so readers should
 * test for the sentinel rather than for zero.
 */
using System;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class WSXT : IDAWSXT
    {

        #region Properties

        /// <summary>
        /// int.MinValue marks an ID not yet read. LoadFromDataReader overwrites it only when the ID
        /// column is non-NULL.
        /// </summary>
        private int m_ID = int.MinValue;
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        private Guid m_Guid = Guid.Empty;
        public Guid Guid
        {
            get { return m_Guid; }
            set { m_Guid = value; }
        }

        /// <summary>
        /// Loaded by casting the stored byte to Mode, so a byte with no matching member still
        /// yields that numeric value rather than AUTO.
        /// </summary>
        private CIPRemoteConstants.Mode m_Mode = CIPRemoteConstants.Mode.AUTO; 
        public CIPRemoteConstants.Mode Mode
        {
            get { return m_Mode; }
            set { m_Mode = value; }
        }

        private string m_Name = string.Empty;
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        private int m_SerialNumber = int.MinValue;
        public int SerialNumber
        {
            get { return m_SerialNumber; }
            set { m_SerialNumber = value; }
        }

        /// <summary>
        /// Read from a byte column, so a loaded value lies in 0..255. int.MinValue remains when the
        /// column is NULL.
        /// </summary>
        private int m_NumUser = int.MinValue;
        public int NumUser
        {
            get { return m_NumUser; }
            set { m_NumUser = value; }
        }

        /// <summary>
        /// Filled from the column named RoutageMachineNum, not RoutageMachine.
        /// </summary>
        private int m_RoutageMachine = int.MinValue;
        public int RoutageMachine
        {
            get { return m_RoutageMachine; }
            set { m_RoutageMachine = value; }
        }

        private CIPRemoteConstants.TypeMachine m_TypeMachine = CIPRemoteConstants.TypeMachine.ORIGINAL;
        public CIPRemoteConstants.TypeMachine TypeMachine
        {
            get { return m_TypeMachine; }
            set { m_TypeMachine = value; }
        }

        private string m_IPAddress = string.Empty;
        public string IPAddress
        {
            get { return m_IPAddress; }
            set { m_IPAddress = value; }
        }

        private string m_IPAddress2 = string.Empty;
        public string IPAddress2
        {
            get { return m_IPAddress2; }
            set { m_IPAddress2 = value; }
        }

        private int m_Port = int.MinValue;
        public int Port
        {
            get { return m_Port; }
            set { m_Port = value; }
        }

        private int m_Port2 = int.MinValue;
        public int Port2
        {
            get { return m_Port2; }
            set { m_Port2 = value; }
        }

        private string m_User = string.Empty;
        public string User
        {
            get { return m_User; }
            set { m_User = value; }
        }

        /// <summary>
        /// Filled from the column named Pass.
        /// </summary>
        private string m_Password = string.Empty;
        public string Password
        {
            get { return m_Password; }
            set { m_Password = value; }
        }

        private DateTime m_CreationDate = DateTime.MinValue; 
        public DateTime CreationDate
        {
            get { return m_CreationDate; }
            set { m_CreationDate = value; }
        }

        private DateTime m_DateLastUpdate = DateTime.MinValue; 
        public DateTime DateLastUpdate
        {
            get { return m_DateLastUpdate; }
            set { m_DateLastUpdate = value; }
        }

        private bool m_Default = false; 
        public bool Default
        {
            get { return m_Default; }
            set { m_Default = value; }
        }
       
        /// <summary>
        /// Comes from NetworkStorage.Name, joined on Storage.NetworkID. It stays empty when no
        /// network row matches, because the left join then yields NULL.
        /// </summary>
        private string m_NetworkName = string.Empty;
        public string NetworkName
        {
            get { return m_NetworkName; }
            set { m_NetworkName = value; }
        }

        private CIPRemoteConstants.TypeSDTI m_TypeSDTI = CIPRemoteConstants.TypeSDTI.NONE;        
        public CIPRemoteConstants.TypeSDTI TypeSDTI
        {
            get { return m_TypeSDTI; }
            set { m_TypeSDTI = value; }
        }

        /// <summary>
        /// Read as a 16-bit value and cast to SpeedSDTI, whereas TypeSDTI is read as a byte.
        /// </summary>
        private CIPRemoteConstants.SpeedSDTI m_SpeedSDTI = CIPRemoteConstants.SpeedSDTI.NONE;
        public CIPRemoteConstants.SpeedSDTI SpeedSDTI
        {
            get { return m_SpeedSDTI; }
            set { m_SpeedSDTI = value; }
        }

        /// <summary>
        /// Set true only when the stored byte equals 1. A value of 0, 2 or any other gives false,
        /// and NULL leaves it false.
        /// </summary>
        private bool m_AccessOnlyViaSDTI = false;
        public bool AccessOnlyViaSDTI
        {
            get { return m_AccessOnlyViaSDTI; }
            set { m_AccessOnlyViaSDTI = value; }
        }

        private int m_NumMachineSDTI = int.MinValue;
        public int NumMachineSDTI
        {
            get { return m_NumMachineSDTI; }
            set { m_NumMachineSDTI = value; }
        }

        /// <summary>
        /// Filled from the SdtiNetworkId column, read as a 16-bit integer.
        /// </summary>
        private int m_SDTINetworkID = int.MinValue;
        public int SDTINetworkID
        {
            get { return m_SDTINetworkID; }
            set { m_SDTINetworkID = value; }
        }

        /// <summary>
        /// Filled from IpdVideoFormat in assetItem rows. It stays NO_VIDEO when no matching
        /// assetItem row exists for the serial number.
        /// </summary>
        private DACodecManager.DAIpDirectorVideoFormat m_VideoFormat = DACodecManager.DAIpDirectorVideoFormat.NO_VIDEO;
        public DACodecManager.DAIpDirectorVideoFormat VideoFormat
        {
            get { return m_VideoFormat; }
            set { m_VideoFormat = value; }
        }

        /// <summary>
        /// Has no initializer, so it holds the enum's zero value until an assetItem row supplies
        /// VideoCompressionType.
        /// </summary>
        private DACodecManager.DAIpDirectorVideoCodec m_VideoCodec;
        public DACodecManager.DAIpDirectorVideoCodec VideoCodec
        {
            get { return m_VideoCodec; }
            set { m_VideoCodec = value; }
        }

        /// <summary>
        /// Display text, not a number: the rate followed by a localized unit, or a localized
        /// not-available text when the rate is 0.
        /// </summary>
        private string m_VideoBitrate = string.Empty;
        public string VideoBitrate
        {
            get { return m_VideoBitrate; }
            set { m_VideoBitrate = value; }
        }

        private DACodecManager.DAIpDirectorAudioType m_AudioType = DACodecManager.DAIpDirectorAudioType.NO_AUDIO;
        public DACodecManager.DAIpDirectorAudioType AudioType
        {
            get { return m_AudioType; }
            set { m_AudioType = value; }
        }

        /// <summary>
        /// Starts at 0, not int.MinValue, and is set only when SerialNumber is positive. It then
        /// holds a count of online VIDEO SourceItem rows with Status 1.
        /// </summary>
        private int m_RecNumber;
        public int RecNumber
        {
            get { return m_RecNumber; }
            set { m_RecNumber = value; }
        }

        /// <summary>
        /// Starts at 0, not int.MinValue, and is set only when SerialNumber is positive. It then
        /// holds a count of online PlayerItem rows for that serial number.
        /// </summary>
        private int m_PlayerNumber;
        public int PlayerNumber
        {
            get { return m_PlayerNumber; }
            set { m_PlayerNumber = value; }
        }

        #endregion

    }
}

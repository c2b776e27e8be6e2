/*
 * Holds one machine's network settings: machine ID, network and user numbers, two address and port
 * pairs, login, name, machine and SDTI types, and an SDTI number. The class maps to no table, and
 * every FieldDBName here carries an empty column name. Only three fields travel in binary form.
 * ToByte writes MachineID, NetworkId and NumUser in that order, and FromByte reads those same six
 * bytes back from a given offset. All other fields are set only by the full constructor, so they
 * are lost in a round trip through bytes. SdtiNetworkDatas chains these records into one buffer.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [TableDBName("NO_TABLE")]
    [Serializable]
    class SdtiNetworkData : DataObjectBase<IDASdtiNetworkData, SdtiNetworkData>, IDASdtiNetworkData
    {
        #region PropertiesBinding
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
        static private Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        #endregion

        #region DBPropertiesBinding
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
        static private Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        #endregion

        #region TableName
        public override string TableName { get { return s_TableName; } set { s_TableName = value; } }
        static private string s_TableName = string.Empty;
        #endregion
        
        #region Properties
        #region MachineID
        /// <summary>
        /// MachineID, NumUser and NetworkId differ from the other fields only in the fourth
        /// attribute argument, which is false here and true for the rest.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<UInt32> MachineID { get { return m_MachineID; } }
        protected DataPrimitif<UInt32> m_MachineID = new DataPrimitif<UInt32>();
        #endregion

        #region NumUser
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> NumUser { get { return m_NumUser; } }
        protected DataPrimitif<byte> m_NumUser = new DataPrimitif<byte>();
        #endregion

        #region NetworkId
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> NetworkId { get { return m_NetworkId; } }
        protected DataPrimitif<byte> m_NetworkId = new DataPrimitif<byte>();
        #endregion
        
        #region IpAddress
        [FieldDBName(false, "", false, true, false, false, false)]
        public DataPrimitif<string> IpAddress { get { return m_IpAddress; } }
        protected DataPrimitif<string> m_IpAddress = new DataPrimitif<string>();
        #endregion
       
        #region IpAddress2
        [FieldDBName(false, "", false, true, false, false, false)]
        public DataPrimitif<string> IpAddress2 { get { return m_IpAddress2; } }
        protected DataPrimitif<string> m_IpAddress2 = new DataPrimitif<string>();
        #endregion
       
        #region Port
        [FieldDBName(false, "", false, true, false, false, false)]
        public DataPrimitif<int> Port { get { return m_Port; } }
        protected DataPrimitif<int> m_Port = new DataPrimitif<int>();
        #endregion
        
        #region Port2
        [FieldDBName(false, "", false, true, false, false, false)]
        public DataPrimitif<int> Port2 { get { return m_Port2; } }
        protected DataPrimitif<int> m_Port2 = new DataPrimitif<int>();
        #endregion
        
        #region User
        [FieldDBName(false, "", false, true, false, false, false)]
        public DataPrimitif<string> User { get { return m_User; } }
        protected DataPrimitif<string> m_User = new DataPrimitif<string>();
        #endregion
        
        #region Pass
        [FieldDBName(false, "", false, true, false, false, false)]
        public DataPrimitif<string> Pass { get { return m_Pass; } }
        protected DataPrimitif<string> m_Pass = new DataPrimitif<string>();
        #endregion
        
        #region Name
        [FieldDBName(false, "", false, true, false, false, false)]
        public DataPrimitif<string> Name { get { return m_Name; } }
        protected DataPrimitif<string> m_Name = new DataPrimitif<string>();
        #endregion
        
        #region TypeMachine
        [FieldDBName(false, "", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.TypeMachine, byte> TypeMachine { get { return m_TypeMachine; } }
        protected DataEnum<CIPRemoteConstants.TypeMachine, byte> m_TypeMachine = new DataEnum<CIPRemoteConstants.TypeMachine, byte>();
        #endregion
        
        #region TypeSDTI
        [FieldDBName(false, "", false, true , false, false, false)]
        public DataEnum<CIPRemoteConstants.TypeSDTI, byte> TypeSDTI { get { return m_TypeSDTI; } }
        protected DataEnum<CIPRemoteConstants.TypeSDTI, byte> m_TypeSDTI = new DataEnum<CIPRemoteConstants.TypeSDTI, byte>();
        #endregion
        
        #region NumSDTI
        [FieldDBName(false, "", false, true, false, false, false)]
        public DataPrimitif<int> NumSDTI { get { return m_NumSDTI; } }
        protected DataPrimitif<int> m_NumSDTI = new DataPrimitif<int>();
        #endregion
        
        #endregion

        #region Constructor
        /// <summary>
        /// Parameter order is not field order: _NetworkId comes before _NumUser, _login fills User
        /// and _password fills Pass. For example, SdtiNetworkData(7, 2, 1, ...) gives MachineID 7,
        /// NetworkId 2 and NumUser 1.
        /// </summary>
        public SdtiNetworkData(uint _MachineID,byte _NetworkId,byte _NumUser, string _ipAddress1, int _port1, string _ipAddress2, int _port2, string _login, string _password, string _Name, CIPRemoteConstants.TypeMachine _TypeMachine, CIPRemoteConstants.TypeSDTI _TypeSDTI,int _NumSDTI)
            : base("SdtiNetworkData", 0, 0) 
        {
          m_MachineID.Value    = _MachineID;
          m_NetworkId.Value    = _NetworkId;
          m_NumUser.Value      = _NumUser;
          m_IpAddress.Value    = _ipAddress1;
          m_IpAddress2.Value   = _ipAddress2;
          m_Port.Value         = _port1;
          m_Port2.Value        = _port2;
          m_User.Value         = _login;
          m_Pass.Value         = _password;
          m_Name.Value         = _Name;
          m_TypeMachine.Value  = _TypeMachine;
          m_TypeSDTI.Value     = _TypeSDTI;
          m_NumSDTI.Value      = _NumSDTI;
        }
        /// <summary>
        /// SdtiNetworkDatas.FromByte uses this constructor for an empty record before filling its
        /// three binary fields from the buffer.
        /// </summary>
        public SdtiNetworkData()
            : base("SdtiNetworkData", 0, 0)
        {  }
        #endregion

        #region SpecialConvert

        /// <summary>
        /// If a conversion throws, the error is logged and the bytes added so far are returned. The
        /// result can then be shorter than a full record, and nothing signals the gap to the
        /// caller.
        /// </summary>
        public override byte[] ToByte()
        {
           List<byte> ByteList = new List<byte>();
           try
           {
             // MachineID goes first, so FromByte must read its four bytes before the two
             // single-byte fields.
             ByteList.AddRange(m_MachineID.Value.IPD_ToByteArray());
             ByteList.Add(m_NetworkId.Value);
             ByteList.Add(m_NumUser.Value);
           }
           catch (Exception ex)
           {
               InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
           }
            return  ByteList.ToArray();
        }

        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }

        /// <summary>
        /// Reads six bytes starting at _StartCounterSource and returns the offset just after them.
        /// For example, a start of 10 reads indexes 10 to 13 for MachineID, 14 for NetworkId and 15
        /// for NumUser, then returns 16.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int StartCounter = _StartCounterSource;
          
            try
            {
              // C# evaluates arguments left to right, so the four post-increments pass the bytes
              // at StartCounter through StartCounter+3 in order. The result is assigned back
              // through ForceValue.
              m_MachineID.ForceValue = m_MachineID.ForceValue.IPD_FromByteArray(_ByteData[StartCounter++], _ByteData[StartCounter++], _ByteData[StartCounter++], _ByteData[StartCounter++]);
              m_NetworkId.ForceValue = _ByteData[StartCounter++];
              m_NumUser.ForceValue = _ByteData[StartCounter++];
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                // A short buffer throws here, and the record then reports the whole buffer as
                // consumed so any loop reading records stops. Fields read before the failure keep
                // their new values.
                StartCounter = _ByteData.Length;
            }

            return StartCounter;
        }
        #endregion
    }
}

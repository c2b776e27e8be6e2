/*
 * SdtiNetworkData describes a network endpoint, and SdtiNetworkDatas packs a list of them into a
 * flat byte buffer. Each record holds addresses, ports, login details, a name and machine and SDTI
 * types. Only MachineID, NetworkId and NumUser go into the binary form, as a fixed 6-byte entry: 4
 * bytes from the UInt32 converter, then one byte each. The list's ToByte joins entries in order,
 * and its FromByte clears the list and reads entries back while 6 bytes remain. The write order
 * and read order must stay in step, because nothing in the buffer marks field or entry boundaries.
 */
using System;
namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

    #region Class SdtiNetworkData
    /// <summary>
    /// Unlike the table classes in this namespace, it has no TableDBName attribute, and every
    /// FieldDBName attribute on it carries an empty column name.
    /// </summary>
    [Serializable()]
    public class SdtiNetworkData : DataObjectBase, IEquatable<SdtiNetworkData>
    {
        #region Variables

        #endregion
        #region Properties
        /// <summary>
        /// Same static per-type binding storage as the other records, so all SdtiNetworkData
        /// instances share these dictionaries.
        /// </summary>
        internal override System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return m_PropertiesBinding; }
            set { m_PropertiesBinding = value; }
        }
        internal override System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return m_DBPropertiesBinding; }
            set { m_DBPropertiesBinding = value; }
        }
        public override string TableName
        {
            get { return m_TableName; }
            set { m_TableName = value; }
        }
 
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<UInt32> MachineID
        {
            get { return m_MachineID; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<Byte> NetworkId
        {
            get { return m_NetworkId; }
        }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<Byte> NumUser
        {
            get { return m_NumUser; }
        }
        /// <summary>
        /// From here down, the properties are filled only by the full constructor. ToByte leaves
        /// them out, so after a trip through bytes they keep the defaults of a new object.
        /// </summary>
        [FieldDBName(false, "", false, true, false, false, false)]
        public DataPrimitif<String> IpAddress
        {
            get { return m_IpAddress; }
        }
        [FieldDBName(false, "", false, true, false, false, false)]
        public DataPrimitif<String> IpAddress2
        {
            get { return m_IpAddress2; }
        }
        [FieldDBName(false, "", false, true, false, false, false)]
        public DataPrimitif<Int32> Port
        {
            get { return m_Port; }
        }
        [FieldDBName(false, "", false, true, false, false, false)]
        public DataPrimitif<Int32> Port2
        {
            get { return m_Port2; }
        }
        [FieldDBName(false, "", false, true, false, false, false)]
        public DataPrimitif<String> User
        {
            get { return m_User; }
        }
        [FieldDBName(false, "", false, true, false, false, false)]
        public DataPrimitif<String> Pass
        {
            get { return m_Pass; }
        }
        [FieldDBName(false, "", false, true, false, false, false)]
        public DataPrimitif<String> Name
        {
            get { return m_Name; }
        }

        [FieldDBName(false, "", false, true, false, false, false)]
        public DataEnum<RenlaNix.CIPRemoteConstants.TypeMachine, Byte> TypeMachine
        {
            get { return m_TypeMachine; }
        }

        [FieldDBName(false, "", false, true, false, false, false)]
        public DataEnum<RenlaNix.CIPRemoteConstants.TypeSDTI, Byte> TypeSDTI
        {
            get { return m_TypeSDTI; }
        }

        [FieldDBName(false, "", false, true, false, false, false)]
        public DataPrimitif<Int32> NumSDTI
        {
            get { return m_NumSDTI; }
        }

        #endregion
        #region Internal data

        protected DataPrimitif<UInt32> m_MachineID = new DataPrimitif<UInt32>();
        protected DataPrimitif<Byte> m_NumUser = new DataPrimitif<Byte>();
        protected DataPrimitif<Byte> m_NetworkId = new DataPrimitif<Byte>();
        protected DataPrimitif<String> m_IpAddress = new DataPrimitif<String>();
        protected DataPrimitif<String> m_IpAddress2 = new DataPrimitif<String>();
        protected DataPrimitif<Int32> m_Port = new DataPrimitif<Int32>();
        protected DataPrimitif<Int32> m_Port2 = new DataPrimitif<Int32>();
        protected DataPrimitif<String> m_User = new DataPrimitif<String>();
        protected DataPrimitif<String> m_Pass = new DataPrimitif<String>();
        protected DataPrimitif<String> m_Name = new DataPrimitif<String>();

        protected DataEnum<RenlaNix.CIPRemoteConstants.TypeMachine, Byte> m_TypeMachine = new DataEnum<RenlaNix.CIPRemoteConstants.TypeMachine, byte>();

        protected DataEnum<RenlaNix.CIPRemoteConstants.TypeSDTI, Byte> m_TypeSDTI = new DataEnum<RenlaNix.CIPRemoteConstants.TypeSDTI, byte>();

        protected DataPrimitif<Int32> m_NumSDTI = new DataPrimitif<Int32>();
        #endregion
        #region Constructors
        /// <summary>
        /// Constructor of class
        /// </summary>
        public SdtiNetworkData(UInt32 _MachineID, Byte _NetworkId, Byte _NumUser, String _ipAddress1, Int32 _port1, String _ipAddress2, Int32 _port2, String _login, String _password, String _Name, RenlaNix.CIPRemoteConstants.TypeMachine _TypeMachine, RenlaNix.CIPRemoteConstants.TypeSDTI _TypeSDTI, Int32 _NumSDTI):base("SdtiNetworkData")
		{
            // Copies each argument into its field's Value. _ipAddress1 and _port1 go to IpAddress
            // and Port, _ipAddress2 and _port2 to IpAddress2 and Port2, and _login and _password
            // to User and Pass.
            m_MachineID.Value = _MachineID;
            m_NetworkId.Value = _NetworkId;
            m_NumUser.Value = _NumUser;
            m_IpAddress.Value = _ipAddress1;
            m_IpAddress2.Value = _ipAddress2;
            m_Port.Value = _port1;
            m_Port2.Value = _port2;
            m_User.Value = _login;
            m_Pass.Value = _password;
            m_Name.Value = _Name;
            m_TypeMachine.Value = _TypeMachine;
            m_TypeSDTI.Value = _TypeSDTI;
            m_NumSDTI.Value = _NumSDTI;
		}
        /// <summary>
        /// Constructor of class
        /// </summary>
        public SdtiNetworkData()
            : base("SdtiNetworkData")
        {
			
		}
        /// <summary>
        /// return the value of all Variable in a ByteArray usable for copy In XFile
        /// </summary>
        public override byte[] ToByte()
        {
            // Bytes are collected in a list, so if an exception is logged part-way, the bytes
            // added before it are still returned.
            System.Collections.Generic.List<byte> rByte = new System.Collections.Generic.List<byte>();
            try
            {
                // MachineID comes first, as the 4 bytes the converter produces. FromByte expects
                // exactly this position and length.
                foreach (byte bData in RenlaNix.CConvert.Converter.UInt32ToByteArray(m_MachineID.Value)) rByte.Add(bData);
                // Each of the two byte fields takes one byte, so the entry is 6 bytes long in
                // total.
                rByte.Add(m_NetworkId.Value);
                rByte.Add(m_NumUser.Value);
            }
            catch (Exception _ex)
            {
                global::Log.CLog.Log.AddException(m_LogType, _ex);
            }
            return rByte.ToArray();
        }

        /// <summary>
        /// Restaure toutes les variables d'une classe à partir d'un flux binaire lu dans un fichier
        /// </summary>
        public override int FromByte(params byte[] _ByteData)
        {
            // Reads from offset 0 of the buffer.
            return FromByte(0, _ByteData);
        }
        public override int FromByte(int _StartCounterSource,byte[] _ByteData)
        {
            // Returns the offset just past this entry so that a caller can chain reads: starting
            // at 6, it returns 12.
            int iCounter = _StartCounterSource;
            try
            {
                // Copies the 4 bytes at the offset into a new array for the converter. An index
                // past the end of the buffer throws, and the catch takes over.
                m_MachineID.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt32(new byte[]{ _ByteData[iCounter+0],_ByteData[iCounter+1],_ByteData[iCounter+2],_ByteData[iCounter+3]});
                iCounter += 4;
                m_NetworkId.ForceValue = _ByteData[iCounter];
                iCounter++;
                m_NumUser.ForceValue = _ByteData[iCounter];
                iCounter++;
            }
            catch (Exception _ex)
            {
                global::Log.CLog.Log.AddException(m_LogType, _ex);
                // Moving the counter to the buffer's end tells a caller reading in a loop that
                // nothing more can be read. Fields set before the failure keep their new values.
                iCounter = _ByteData.Length;
            }
            return iCounter;
        }

        /// <summary>
        /// Indices the current instance is equatable with the other.
        /// </summary>
        /// <returns><c>true</c>, if current instance is equatable with the other, <c>false</c> otherwise.</returns>
        /// <param name="other">Other.</param>
        public bool Equals(SdtiNetworkData other)
        {
            // Defers to DataObjectBase's Equals; no field is compared here.
            return base.Equals(other);
        }
        #endregion
        #region Binding
        private static System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> m_PropertiesBinding = null;
        private static System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> m_DBPropertiesBinding = null;
        private static string m_TableName = "";
        #endregion
	}
    #endregion
    #region Class SdtiNetworkDatas
    /// <summary>
    /// Ordered list of endpoints, turned into bytes as one buffer and read back the same way.
    /// </summary>
    [Serializable()]
    public class SdtiNetworkDatas : DataObjectBase
    {
        #region Variables

        #endregion
        #region Properties
        internal override System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return m_PropertiesBinding; }
            set { m_PropertiesBinding = value; }
        }
        internal override System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return m_DBPropertiesBinding; }
            set { m_DBPropertiesBinding = value; }
        }
        public override string TableName
        {
            get { return m_TableName; }
            set { m_TableName = value; }
        }
 
        /// <summary>
        /// Get-only, and the field is never reassigned. FromByte clears and refills this same list,
        /// so a reference to it stays valid across reads.
        /// </summary>
        public ClonableList<SdtiNetworkData> SdtiNetworkDataList
        {
            get { return m_SdtiNetworkDataList; }
        }
        private ClonableList<SdtiNetworkData> m_SdtiNetworkDataList = new ClonableList<SdtiNetworkData>();
        #endregion
        #region Internal data

        #endregion
        #region Constructors
        /// <summary>
        /// Constructor of class
        /// </summary>
        public SdtiNetworkDatas()
            : base("SdtiNetworkDatas")
        {
		}
        /// <summary>
        /// return the value of all Variable in a ByteArray usable for copy In XFile
        /// </summary>
        public override byte[] ToByte()
        {
            System.Collections.Generic.List<byte> rByte = new System.Collections.Generic.List<byte>();
            try
            {
                // Entries are written back to back with no count or separator, so the buffer
                // length alone gives the number of entries: 3 entries make 18 bytes.
                foreach (SdtiNetworkData oData in m_SdtiNetworkDataList)
                {
                    foreach (byte bData in oData.ToByte()) rByte.Add(bData);
                }
            }
            catch (Exception _ex)
            {
                global::Log.CLog.Log.AddException(m_LogType, _ex);
            }
            return rByte.ToArray();
        }

        /// <summary>
        /// Restaure toutes les variables d'une classe à partir d'un flux binaire lu dans un fichier
        /// </summary>
        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }
        public override int FromByte(int _StartCounterSource,byte[] _ByteData)
        {
            int iCounter = _StartCounterSource;
            try
            {
                // Cleared first, so after the read the list holds only what this buffer contains.
                m_SdtiNetworkDataList.Clear();
                // The loop tests for the 6 bytes an entry needs, so a shorter tail is not read
                // as an entry.
                while (_ByteData.Length - iCounter >= 6)
                {
                    SdtiNetworkData oData = new SdtiNetworkData();
                    // Each entry returns the offset after itself, which becomes the start of the
                    // next. For example, 14 bytes read from 0 give entries at 0 and 6 and return
                    // 12.
                    iCounter = oData.FromByte(iCounter, _ByteData);
                    m_SdtiNetworkDataList.Add(oData);
                }
            }
            catch (Exception _ex)
            {
                global::Log.CLog.Log.AddException(m_LogType, _ex);
                // On failure the counter moves to the end of the buffer, and the entries parsed
                // before the error stay in the list.
                iCounter = _ByteData.Length;
            }
            return iCounter;
        }

        #endregion
        #region Binding
        private static System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> m_PropertiesBinding = null;
        private static System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> m_DBPropertiesBinding = null;
        private static string m_TableName = "";
        #endregion
	}
    #endregion
}

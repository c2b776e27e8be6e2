/*
 * Holds a network-status record made of single-byte fields and converts it to and from a compact
 * byte stream. The base class's m_FieldSelector bitmap decides which fields are present. ToByte
 * appends only the selected fields, and FromByte reads them back in the same order from the same
 * selector, so both sides need the selector set identically before a call. The three fatal-error
 * flags share one byte and sit in its top three bits. Both conversions log exceptions rather than
 * throwing them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using static RenlaNix.CConvert;
using static RenlaNix.CManageBitmap;

using CLog = global::Log.CLog;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable()]
    /// <summary>
    /// Classe contenant les informations relatives à Info Net.
    /// </summary>
    public class InfoNet : DataObjectBase
    {
        /// <summary>
        /// Static, so one PropertiesBinding dictionary serves every InfoNet instance, and a set
        /// through any instance replaces it for all of them; it stays null until something assigns
        /// it.
        /// </summary>
        static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
        static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
        /// <summary>
        /// Static and initially empty, so the table name is shared by all instances.
        /// </summary>
        static string s_TableName = "";
        public override string TableName { get { return s_TableName; } set { s_TableName = value; } }

        #region Declaration des champs de l'objet.
        /// <summary>
        /// Structure de la position booléenne de chaque champs.
        /// </summary>
        public class FIELD_SELECTOR_POS_V1
        {
            /// <summary>
            /// Bit positions tested by ManageBitmap.isBitRised in ToByte and FromByte; positions 7
            /// down to 1 match the order in which fields are written, and no field uses position 0.
            /// </summary>
            public const int NetworkMode = 7;
            public const int ServerMode = 6;
            public const int ConnectionState = 5;
            public const int NumMachineSDTI = 4;
            public const int NetworkState = 3;
            public const int aVersionSDTI = 2;
            /// <summary>
            /// This one selector bit covers all three SDTIConnectFatalErrorOn* flags, which always
            /// travel together in a single byte.
            /// </summary>
            public const int SDTIConnectFatalError = 1;
        }
        [FieldDBName]
        public DataPrimitif<byte> NetworkMode { get { return m_NetworkMode; } }
        protected DataPrimitif<byte> m_NetworkMode = new DataPrimitif<byte>();
        [FieldDBName]
        public DataPrimitif<byte> ServerMode { get { return m_ServerMode; } }
        protected DataPrimitif<byte> m_ServerMode = new DataPrimitif<byte>();
        /// <summary>
        /// 0 = Non connecté, 1 connecté.
        /// </summary>
        [FieldDBName]
        public DataPrimitif<byte> ConnectionState { get { return m_ConnectionState; } }
        protected DataPrimitif<byte> m_ConnectionState = new DataPrimitif<byte>();
        [FieldDBName]
        public DataPrimitif<byte> NumMachineSDTI { get { return m_NumMachineSDTI; } }
        protected DataPrimitif<byte> m_NumMachineSDTI = new DataPrimitif<byte>();
        /// <summary>
        /// 0 = Network up
        /// 1 = Network stopped
        /// 2 = SDTI disconneted due to connexion failure
        /// 3 = SDTI découpled due to fatal error (different software version for example)
        /// </summary>
        [FieldDBName]
        public DataPrimitif<byte> NetworkState { get { return m_NetworkState; } }
        protected DataPrimitif<byte> m_NetworkState = new DataPrimitif<byte>();
        [FieldDBName]
        public DataPrimitif<byte>[] aVersionSDTI { get { return m_aVersionSDTI; } }
        /// <summary>
        /// Three version bytes, written and read as a fixed block of three; the array starts with
        /// null slots that the constructor fills.
        /// </summary>
        protected DataPrimitif<byte>[] m_aVersionSDTI = new DataPrimitif<byte>[3];

        [FieldDBName]
        public DataPrimitif<byte> SDTIConnectFatalErrorOnBadSerialNumber { get { return m_SDTIConnectFatalErrorOnBadSerialNumber; } }
        protected DataPrimitif<byte> m_SDTIConnectFatalErrorOnBadSerialNumber = new DataPrimitif<byte>();
        [FieldDBName]
        public DataPrimitif<byte> SDTIConnectFatalErrorOnBadNumUser { get { return m_SDTIConnectFatalErrorOnBadNumUser; } }
        protected DataPrimitif<byte> m_SDTIConnectFatalErrorOnBadNumUser = new DataPrimitif<byte>();
        [FieldDBName]
        public DataPrimitif<byte> SDTIConnectFatalErrorOnBadVersion { get { return m_SDTIConnectFatalErrorOnBadVersion; } }
        protected DataPrimitif<byte> m_SDTIConnectFatalErrorOnBadVersion = new DataPrimitif<byte>();
        #endregion

        /// <summary>
        /// Constructeur. Une structure de la classe InfoNet.
        /// </summary>
        public InfoNet()
            : base("InfoNet", 1, 0)
        {
            try
            {
                // new DataPrimitif<byte>[3] only allocates null slots; without this loop the
                // foreach in ToByte and the loop in FromByte would hit null references.
                for (int iFor = 0; iFor < m_aVersionSDTI.Length; iFor++) { m_aVersionSDTI[iFor] = new DataPrimitif<byte>(); }
            }
            catch (Exception __Exception)
            {
                // The failure is logged, not rethrown, so construction still returns an object.
                CLog.Log.AddException(m_LogType, __Exception);
            }
        }

        /// <summary>
        /// Transforme ce représentant de la classe dans un tableau de byte.
        /// Attribut toujours le type d'objet concerné en premier octet.
        /// </summary>
        /// <returns></returns>
        public override byte[] ToByte()
        {
            byte[] __SDTIConnectFatalErro;
            List<byte> __bBuffer = new List<byte>();
            try
            {
                // Fields are appended in descending bit order, and FromByte reads them in exactly
                // this order, so moving a field here means moving it there too. With bits 7 to 1
                // all raised the output is 1+1+1+1+1+3+1 = 9 bytes.
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.NetworkMode, m_FieldSelector)) { __bBuffer.Add(m_NetworkMode.Value); }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.ServerMode, m_FieldSelector)) { __bBuffer.Add(m_ServerMode.Value); }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.ConnectionState, m_FieldSelector)) { __bBuffer.Add(m_ConnectionState.Value); }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.NumMachineSDTI, m_FieldSelector)) { __bBuffer.Add(m_NumMachineSDTI.Value); }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.NetworkState, m_FieldSelector)) { __bBuffer.Add((byte)m_NetworkState); }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.aVersionSDTI, m_FieldSelector)) { foreach (DataPrimitif<byte> dpByteTmp in m_aVersionSDTI) { __bBuffer.Add(dpByteTmp.Value); } }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.SDTIConnectFatalError, m_FieldSelector))
                {
                    __SDTIConnectFatalErro = new byte[1];
                    // Packs the flags into the top three bits: serial number into bit 7, user
                    // number into bit 6, version into bit 5. Flags 1, 0, 1 give 128 + 32 = 160
                    // (0xA0). The flags are expected to be 0 or 1; a sum above 255 makes
                    // Convert.ToByte throw OverflowException, and the catch below then leaves this
                    // byte out.
                    __SDTIConnectFatalErro[0] = Convert.ToByte(((m_SDTIConnectFatalErrorOnBadSerialNumber.Value) << 7) + ((m_SDTIConnectFatalErrorOnBadNumUser.Value) << 6) + ((m_SDTIConnectFatalErrorOnBadVersion.Value) << 5));
                    __bBuffer.Add(__SDTIConnectFatalErro[0]);
                }
            }
            catch (Exception __Exception)
            {
                // The bytes gathered before the exception are still returned, so the result can be
                // shorter than the selector implies.
                CLog.Log.AddException(m_LogType, __Exception);
            }
            
            return __bBuffer.ToArray();
        }

        public override int FromByte(params byte[] _ByteData)
        {
            // Reads from index 0 of the buffer.
            return FromByte(0, _ByteData);
        }

        /// <summary>
        /// Transforme un tableau de byte en un objet du type courant.
        /// le type d'objet en premier octet est enlevé car cette information est juste utilisée pour savoir comment transformer un tableau de byte en object.
        /// Il n'est d'aucune utilité plus haut.
        /// </summary>
        /// <param name="_ByteData"></param>
        /// <returns></returns>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            // Advances by one for each single-byte field and by three for the version block; the
            // returned value is the index just past the last byte consumed, so a caller can
            // continue with the next object.
            int __ReadIndexSource = _StartCounterSource;
            try
            {
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.NetworkMode, m_FieldSelector)) { m_NetworkMode.ForceValue = _ByteData[__ReadIndexSource]; ++__ReadIndexSource;}
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.ServerMode, m_FieldSelector)) { m_ServerMode.ForceValue = _ByteData[__ReadIndexSource]; ++__ReadIndexSource; }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.ConnectionState, m_FieldSelector)) { m_ConnectionState.ForceValue = _ByteData[__ReadIndexSource]; ++__ReadIndexSource; }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.NumMachineSDTI, m_FieldSelector)) { m_NumMachineSDTI.ForceValue = _ByteData[__ReadIndexSource]; ++__ReadIndexSource; }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.NetworkState, m_FieldSelector)) { m_NetworkState.ForceValue = _ByteData[__ReadIndexSource]; ++__ReadIndexSource; }
                // Copies the three version bytes starting at the current index, then moves the
                // index by the array length in one step.
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.aVersionSDTI, m_FieldSelector)) { for (int iFor = 0; iFor < m_aVersionSDTI.Length; iFor++) { m_aVersionSDTI[iFor].ForceValue = _ByteData[__ReadIndexSource + iFor]; } __ReadIndexSource += m_aVersionSDTI.Length; }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.SDTIConnectFatalError, m_FieldSelector))
                {
                    byte byteData = _ByteData[__ReadIndexSource];
                    ++__ReadIndexSource;
                    // Mask and shift recover each flag as 0 or 1, and the low five bits are
                    // ignored; for 0xA0 the serial-number flag becomes 1, the user-number flag 0
                    // and the version flag 1.
                    m_SDTIConnectFatalErrorOnBadSerialNumber.ForceValue = Convert.ToByte((byteData & 0x80)>>7);
                    m_SDTIConnectFatalErrorOnBadNumUser.ForceValue = Convert.ToByte((byteData & 0x40)>>6);
                    m_SDTIConnectFatalErrorOnBadVersion.ForceValue = Convert.ToByte((byteData & 0x20)>>5);
                }
            }
            catch (Exception __Exception)
            {
                CLog.Log.AddException(m_LogType, __Exception);
                // A short or bad buffer, for example one raising IndexOutOfRangeException, moves
                // the index to the end of the data so a caller stops reading; fields decoded
                // before the failure keep their new values.
                __ReadIndexSource = _ByteData.Length;
            }
            return __ReadIndexSource;
        }
    }
}

/*
 * Holds network and SDTI connection status as byte fields and serializes only the groups whose bit
 * is raised in m_FieldSelector. FIELD_SELECTOR_POS_V1 maps each group to a bit from 7 down to 1.
 * ToByte and FromByte both visit the groups in that descending order, so the stream is the
 * selected groups packed back to back. The three SDTIConnectFatalError flags share one selector
 * bit and one packed byte. The constructor must fill the aVersionSDTI array before either
 * conversion runs, and the binding maps and table name are static and shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// InfoNetObject
    /// </summary>
    [Serializable()]
    [TableDBNameAttribute("NO_TABLE")]
    class InfoNet :
        DataObjectBase<IDAInfoNet, InfoNet>,
        IDAInfoNet
    {
        #region Properties
        /// <summary>
        /// Static, so it is shared by every InfoNet instance. It stays null until it is assigned
        /// through PropertiesBinding.
        /// </summary>
        static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        /// <summary>
        /// Lier les propriétes privee aux propriétes public
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        /// <summary>
        /// Lier les propriétes privee aux propriétes public
        /// </summary>
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        static string s_TableName = string.Empty;
        public override string TableName
        {
            get
            {
                return s_TableName;
            }
            set
            {
                s_TableName = value;
            }
        }
        #endregion Properties

        #region Attributes

        /// <summary>
        /// Each of these single-byte fields maps to its own selector bit and takes one byte when
        /// selected.
        /// </summary>
        protected DataPrimitif<byte> m_NetworkMode = new DataPrimitif<byte>();

        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> NetworkMode
        {
            get { return m_NetworkMode; }
        }

        protected DataPrimitif<byte> m_ServerMode = new DataPrimitif<byte>();

        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> ServerMode
        {
            get { return m_ServerMode; }
        }

        protected DataPrimitif<byte> m_ConnectionState = new DataPrimitif<byte>();

        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> ConnectionState
        {
            get { return m_ConnectionState; }
        }

        protected DataPrimitif<byte> m_NumMachineSDTI = new DataPrimitif<byte>();

        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> NumMachineSDTI
        {
            get { return m_NumMachineSDTI; }
        }

        protected DataPrimitif<byte> m_NetworkState = new DataPrimitif<byte>();

        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> NetworkState
        {
            get { return m_NetworkState; }
        }

        /// <summary>
        /// The array slots start null. The constructor fills all three, because both conversions
        /// dereference every element.
        /// </summary>
        protected DataPrimitif<byte>[] m_aVersionSDTI = new DataPrimitif<byte>[3];

        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<byte>[] aVersionSDTI
        {
            get { return m_aVersionSDTI; }
        }

        /// <summary>
        /// This flag and the two below are treated as 0 or 1. They travel together as the top three
        /// bits of one byte under selector bit 1.
        /// </summary>
        protected DataPrimitif<byte> m_SDTIConnectFatalErrorOnBadSerialNumber = new DataPrimitif<byte>();

        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> SDTIConnectFatalErrorOnBadSerialNumber
        {
            get { return m_SDTIConnectFatalErrorOnBadSerialNumber; }
        }

        protected DataPrimitif<byte> m_SDTIConnectFatalErrorOnBadNumUser = new DataPrimitif<byte>();

        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> SDTIConnectFatalErrorOnBadNumUser
        {
            get { return m_SDTIConnectFatalErrorOnBadNumUser; }
        }

        protected DataPrimitif<byte> m_SDTIConnectFatalErrorOnBadVersion = new DataPrimitif<byte>();

        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> SDTIConnectFatalErrorOnBadVersion
        {
            get { return m_SDTIConnectFatalErrorOnBadVersion; }
        }
        #endregion Attributes

        #region CTor
        /// <summary>
        /// Constructeur
        /// </summary>
        public InfoNet()
            : base("InfoNet", 1, 0)
        {
            try
            {
                // Without this loop every element would be null, and ToByte or FromByte would
                // throw as soon as the aVersionSDTI bit is raised.
                for (int i = 0; i < m_aVersionSDTI.Length; i++)
                    m_aVersionSDTI[i] = new DataPrimitif<byte>();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Gives the bit position in m_FieldSelector for each field group. Bit 0 has no entry, so
        /// it never selects anything here. With every listed bit raised, a record is 5 + 3 + 1 = 9
        /// bytes.
        /// </summary>
        internal class FIELD_SELECTOR_POS_V1
        {
            public const int NetworkMode = 7;
            public const int ServerMode = 6;
            public const int ConnectionState = 5;
            public const int NumMachineSDTI = 4;
            public const int NetworkState = 3;
            public const int aVersionSDTI = 2;
            public const int SDTIConnectFatalError = 1;
        }
        #endregion CTor

        #region Methods

        #region ByteSerialisable
        /// <summary>
        /// Convertion des propriétés en tableau d'octet.  
        /// </summary>
        /// <returns>Tableau d'octets des propriétés Byte serialisable.</returns>
        public override byte[] ToByte()
        {
            // An exception is logged and the bytes collected up to that point are returned.
            List<byte> l_ListByte = new List<byte>();
            try
            {
                // Groups are appended from bit 7 down to bit 1, and FromByte must follow exactly
                // this order. For a selector with only bits 7 and 2 raised, the output is
                // NetworkMode followed by the three version bytes, four bytes in all.
                if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.NetworkMode))
                    l_ListByte.Add(m_NetworkMode.Value);
                if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.ServerMode))
                    l_ListByte.Add(m_ServerMode.Value);
                if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.ConnectionState))
                    l_ListByte.Add(m_ConnectionState.Value);
                if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.NumMachineSDTI))
                    l_ListByte.Add(m_NumMachineSDTI.Value);
                if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.NetworkState))
                    l_ListByte.Add((byte)m_NetworkState);
                // The three version bytes are written in index order, 0 to 2.
                if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.aVersionSDTI))
                    foreach (var item in m_aVersionSDTI)
                        l_ListByte.Add(item.Value);
                // The flags are shifted to bits 7, 6 and 5 and summed, so serial 1, user 0 and
                // version 1 give 128 + 32 = 160 (0xA0). A flag above 1 either spills into a higher
                // bit, as user 3 giving 192 does, or makes Convert.ToByte throw OverflowException,
                // as serial 2 giving 256 does; the catch logs that exception.
                if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.SDTIConnectFatalError))   
                {
                    // Faire un champs de bit rassemblant les erreurs
                    byte l_Erreur = Convert.ToByte(  ((m_SDTIConnectFatalErrorOnBadSerialNumber.Value) << 7)
                                                   + ((m_SDTIConnectFatalErrorOnBadNumUser.Value) << 6)
                                                   + ((m_SDTIConnectFatalErrorOnBadVersion.Value) << 5));

                    l_ListByte.Add(l_Erreur);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return l_ListByte.ToArray();
        }

        /// <summary>
        /// Starts at offset 0 of the buffer.
        /// </summary>
        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }

        /// <summary>
        /// Convertion d'un une suite d'octet en propriétes : a faire juste pour les variables
        /// </summary>
        /// <param name="_StartCounterSource">Position de le premier octet dans la suite d'octet</param>
        /// <param name="_ByteData">Tableau d'octet contenant la suite d'octets</param>
        /// <returns>Retourne la nouvelle position du counter</returns>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            // Returns the offset just past the last selected group, so the caller can keep reading
            // the same buffer.
            int l_Counter = _StartCounterSource;
            try
            {
                // Follows the same bit order as ToByte. A group whose bit is clear consumes no
                // bytes and keeps its previous value.
                if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.NetworkMode))
                {
                    m_NetworkMode.ForceValue = _ByteData[l_Counter];
                    l_Counter++;
                }
                if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.ServerMode))
                {
                    m_ServerMode.ForceValue = _ByteData[l_Counter];
                    l_Counter++;
                }
                if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.ConnectionState))
                {
                    m_ConnectionState.ForceValue = _ByteData[l_Counter];
                    l_Counter++;
                }
                if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.NumMachineSDTI))
                {
                    m_NumMachineSDTI.ForceValue = _ByteData[l_Counter];
                    l_Counter++;
                }
                if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.NetworkState))
                {
                    m_NetworkState.ForceValue = _ByteData[l_Counter];
                    l_Counter++;
                }
                if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.aVersionSDTI))
                {
                    // The counter advances together with i, so three consecutive bytes land in
                    // elements 0, 1 and 2.
                    for (int i = 0; i < m_aVersionSDTI.Length; i++, l_Counter++)
                        m_aVersionSDTI[i].ForceValue = _ByteData[l_Counter];
                }
                if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.SDTIConnectFatalError))    
                {
                    // Faire un champs de bit rassemblant les erreurs
                    byte l_Erreur = _ByteData[l_Counter];
                    l_Counter++;
                    
                    // Each flag is masked out and shifted down to 0 or 1. For example, 0xA0
                    // decodes to serial 1, user 0 and version 1, and bits 4 to 0 are ignored.
                    m_SDTIConnectFatalErrorOnBadSerialNumber.ForceValue = Convert.ToByte((l_Erreur & 0x80) >> 7);
                    m_SDTIConnectFatalErrorOnBadNumUser.ForceValue = Convert.ToByte((l_Erreur & 0x40) >> 6);
                    m_SDTIConnectFatalErrorOnBadVersion.ForceValue = Convert.ToByte((l_Erreur & 0x20) >> 5);
                }   
            }
            catch (Exception ex)
            {
                // Running past the end of the buffer lands here. Groups read before the failure
                // keep their new values, and the counter is moved to the end of the array so
                // chained reads stop.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);

                // Force la position du counter a la fin du tableau
                l_Counter = _ByteData.Length;
            }
            return l_Counter;
        }

        #endregion ByteSerialisable

        #endregion Methods

    }
}

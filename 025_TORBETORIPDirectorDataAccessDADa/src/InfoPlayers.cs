/*
 * Holds six player records, each created through DAFactory, and serializes the ones chosen by the
 * low six bits of the first selector byte. Both conversions test bit i of m_FieldSelector[0] for
 * player i. Each selected player's own ToByte or FromByte handles its record, with FromByte passed
 * the running byte offset. The records therefore sit back to back in ascending index order. The
 * binding maps and the table name are static and shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// InfoPlayersObject
    /// </summary>
    [Serializable()]
    [TableDBNameAttribute("NO_TABLE")]
    class InfoPlayers :
        DataObjectBase<IDAInfoPlayers, InfoPlayers>,
        IDAInfoPlayers
    {
        #region Properties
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
        /// Six slots, matched to selector bits 0 to 5. Bits 6 and 7 of the selector byte are never
        /// tested.
        /// </summary>
        protected DataObject<IDAInfoPlayer>[] m_InfoPlayerList = new DataObject<IDAInfoPlayer>[6];

        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataObject<IDAInfoPlayer>[] InfoPlayerList
        {
            get { return m_InfoPlayerList; }
        }
        #endregion Attributes

        #region CTor
        /// <summary>
        /// Constructeur
        /// </summary>
        public InfoPlayers()
            : base("InfoPlayers", 9, 0)
        {
            try
            {
                // If the factory throws part way through, the exception is logged and the later
                // slots stay null. A later conversion that reaches a selected null slot then
                // fails.
                for (int i = 0; i < m_InfoPlayerList.Length; i++)
                {
                    m_InfoPlayerList[i] = new DataObject<IDAInfoPlayer>();
                    m_InfoPlayerList[i].Value = DAFactory.Instance.CreateIDAInfoPlayer("InfoPlayers");
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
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
            List<byte> l_ListByte = new List<byte>();
            try
            {
                int i;
                byte l_Bit;
                // Only selector byte 0 is consulted. With 0x05 (binary 101), players 0 and 2 are
                // written, in that order.
                byte l_Field = m_FieldSelector[0];
                for (i = 0; i < m_InfoPlayerList.Length; i++)
                {
                    l_Bit = 0x01;
                    // Shifting 1 left by i gives 1, 2, 4, 8, 16 and 32 for i = 0 to 5, which
                    // always fits in a byte.
                    l_Bit = Convert.ToByte((l_Bit) << i);
                    // test si le bit i est a 1
                    if ((l_Bit & l_Field) != 0)
                    {
                        l_ListByte.AddRange(m_InfoPlayerList[i].Value.ToByte());
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike InfoGPIOut and InfoNet, a failure here discards everything collected and
                // returns an empty array.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                l_ListByte.Clear();
            }
            return l_ListByte.ToArray();
        }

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
            // Returns the offset after the last selected player. For selector 0x05 that is the
            // start plus the lengths of players 0 and 2.
            int l_Counter = _StartCounterSource;
            try
            {
                int i;
                byte l_Bit;
                byte l_Field = m_FieldSelector[0];
                for (i = 0; i < m_InfoPlayerList.Length; i++)
                {
                    l_Bit = 0x01;
                    l_Bit = Convert.ToByte((l_Bit) << i);
                    // test si le bit i est a 1
                    if ((l_Bit & l_Field) != 0)
                    {
                        // Each player continues from where the previous one stopped, so the buffer
                        // must hold the selected records in ascending index order.
                        l_Counter = m_InfoPlayerList[i].Value.FromByte(l_Counter, _ByteData);
                    }
                }
            }
            catch (Exception ex)
            {
                // The counter is not moved to the end of the array here. It keeps the offset
                // returned by the last player call that completed.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return l_Counter;
        }

        #endregion ByteSerialisable

        #endregion Methods
    }
}

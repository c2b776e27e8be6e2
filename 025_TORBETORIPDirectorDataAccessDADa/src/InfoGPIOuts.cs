using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// InfoGPIOutsObject
    /// </summary>
    [Serializable()]
    [TableDBNameAttribute("NO_TABLE")]
    class InfoGPIOuts :
        DataObjectBase<IDAInfoGPIOuts, InfoGPIOuts>,
        IDAInfoGPIOuts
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
        /// Fixed at 8 outputs, one per bit of the field selector byte, bit i selecting entry i.
        /// </summary>
        protected DataObject<IDAInfoGPIOut>[] m_InfoGPIOutList = new DataObject<IDAInfoGPIOut>[8];

        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataObject<IDAInfoGPIOut>[] InfoGPIOutList
        {
            get { return m_InfoGPIOutList; }
        }
        #endregion Attributes

        #region CTor
        /// <summary>
        /// Constructeur
        /// </summary>
        public InfoGPIOuts()
            : base("InfoGPIOuts", 1, 0)
        {
            // Every slot is filled at construction, so ToByte and FromByte can dereference any
            // entry without a null check.
            for (int i = 0; i < m_InfoGPIOutList.Length; i++)
            {
                m_InfoGPIOutList[i] = new DataObject<IDAInfoGPIOut>();
                m_InfoGPIOutList[i].Value = DAFactory.Instance.CreateIDAInfoGPIOut("InfoGPIOuts");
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
                for (int i = 0; i < m_InfoGPIOutList.Length; i++)
                {
                    // Only outputs whose selector bit is set are written, so the message length is
                    // 8 bytes times the number of set bits; for example bits 0 and 3 give 16
                    // bytes.
                    if (m_FieldSelector.IPD_IsBitRised(i))
                    {
                        l_ListByte.AddRange(m_InfoGPIOutList[i].Value.ToByte());
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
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
            int l_Counter = _StartCounterSource;
            try
            {
                for (int i = 0; i < m_InfoGPIOutList.Length; i++)
                {
                    if (m_FieldSelector.IPD_IsBitRised(i))
                    {
                        // Each child returns the position after its own bytes, which becomes the
                        // start of the next selected child; the reader must use the same selector
                        // as the writer, or the offsets slip.
                        l_Counter = m_InfoGPIOutList[i].Value.FromByte(l_Counter, _ByteData);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failing child already moves the counter to the array end itself, so later
                // selected children would read out of range; this catch also ends the whole read
                // at the array end.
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

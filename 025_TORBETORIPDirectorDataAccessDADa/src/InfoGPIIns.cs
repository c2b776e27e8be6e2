/*
 * Groups eight GPI input entries and serializes them as one byte stream. The constructor fills
 * every slot with a new wrapper holding an entry obtained from the factory. ToByte and FromByte
 * walk the slots in index order and include slot i only when bit i of the inherited
 * m_FieldSelector is set. Each selected entry's bytes are handled by that entry's own ToByte and
 * FromByte.
 */
#define INFO

#region Using Directives
using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable]
    [TableDBName("NO_TABLE")]
    internal class InfoGPIIns : DataObjectBase<IDAInfoGPIIns, InfoGPIIns>, IDAInfoGPIIns
    {
        // Attributs
        #region Attributs

        // Version Description (suite à la mise en place de Object Factory)
        //------------------
        // src :     [ InfoGPIIn ]
        //
        // TOT [6] * [nbr de GPIIn] 

        protected DataObject<IDAInfoGPIIn>[] m_InfoGPIInList = new DataObject<IDAInfoGPIIn>[8];

        #endregion

        // Attributs static
        #region Attributs Static

        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = string.Empty;

        #endregion

        // Properties
        #region Properties

        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataObject<IDAInfoGPIIn>[] InfoGPIInList
        {
            get { return m_InfoGPIInList; }
        }

        #endregion

        // Constructors
        #region Constructor

        public InfoGPIIns()
            : base("InfoGPIIns", 1, 0)
        {
            // The loop covers the array's fixed length of eight, so ToByte and FromByte can read
            // each slot's Value without first checking the wrapper.
            for (int i = 0; i < m_InfoGPIInList.Length; ++i)
            {
                m_InfoGPIInList[i] = new DataObject<IDAInfoGPIIn>();
                m_InfoGPIInList[i].Value = DAFactory.Instance.CreateIDAInfoGPIIn("InfoGPIIns");
            }
        }

        #endregion

        // Methods
        #region Methods

        public override byte[] ToByte()
        {
            List<byte> byteList = new List<byte>();
            try
            {
                for (int i = 0; i < InfoGPIInList.Length; i++)
                {
                    // The slot index doubles as the selector bit position. For example, with bits
                    // 0 and 3 set, entries 0 and 3 are written back to back, twelve bytes in all,
                    // since each entry writes six.
                    if (ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, i))
                    {
                        byteList.AddRange(InfoGPIInList[i].Value.ToByte());
                    }
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
            return byteList.ToArray();
        }

        public override int FromByte(params byte[] _ByteData)
        {
            // Starts reading at offset 0.
            return FromByte(0, _ByteData);
        }

        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int iCounter = _StartCounterSource;
            try
            {
                for (int i = 0; i < InfoGPIInList.Length; i++)
                {
                    if (ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, i))
                    {
                        // The cursor returned by one entry becomes the start of the next. Entries
                        // must therefore be read in the same slot order, and with the same
                        // selector, that was used when writing. An entry that fails internally
                        // returns the buffer length, and later entries then start from there.
                        iCounter = InfoGPIInList[i].Value.FromByte(iCounter, _ByteData);
                    }
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                // An exception escaping the loop is logged and the cursor is set to the buffer
                // length.
                iCounter = _ByteData.Length;
            }
            return iCounter;
        }

        #endregion
    }
}

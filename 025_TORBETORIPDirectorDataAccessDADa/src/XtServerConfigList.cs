/*
 * Holds a fixed set of sixteen server configuration entries and serializes them as one byte
 * stream. The constructor fills each slot with an entry from the factory. ToByte concatenates
 * every entry's bytes in slot order, and FromByte passes a moving cursor from one entry to the
 * next. No field selector is consulted, so all sixteen entries are always written and read.
 */
#define INFO

#region Using Directives
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable]
    [TableDBName("NO_TABLE")]
    internal class XtServerConfigList : DataObjectBase<IDAXtServerConfigList, XtServerConfigList>, IDAXtServerConfigList
    {
        // Attributs
        #region Attributs

        protected DataObject<IDAXtServerConfigInfo>[] m_XtServerConfigList = new DataObject<IDAXtServerConfigInfo>[ConfigNumber];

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
        public DataObject<IDAXtServerConfigInfo>[] XtServerConfigLst
        {
            get { return m_XtServerConfigList; }
        }

        #endregion

        // Constructors
        #region Constructor

        // Server Config Global Handling
        protected const int ConfigNumber = 16;

        /// <summary>
        /// ConfigNumber also sizes the array field, so changing it changes how many entries every
        /// serialized list holds. If creating an entry throws, the error is logged and the loop
        /// stops, leaving the remaining slots unfilled.
        /// </summary>
        public XtServerConfigList() : base("XtServerConfigList", 0, 0)
        {
            int iTmp = int.MinValue;
            try
            {
                for (iTmp = 0; iTmp < ConfigNumber; iTmp++)
                {
                    m_XtServerConfigList[iTmp] = new DataObject<IDAXtServerConfigInfo>();
                    m_XtServerConfigList[iTmp].Value = DAFactory.Instance.CreateIDAXtServerConfigInfo("XtServerConfigList");
                }
            }
            catch(Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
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
                for (int i = 0; i < m_XtServerConfigList.Length; i++)
                {
                    // Entries are appended in slot order. A reader must consume them in the same
                    // order.
                    byteList.AddRange(m_XtServerConfigList[i].Value.ToByte());
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                // On an exception the partial output is discarded and an empty array is returned,
                // so a failed call yields nothing rather than a truncated list.
                byteList.Clear();
            }
            return byteList.ToArray();
        }

        public override int FromByte(params byte[] _byteData)
        {
            // Starts reading at offset 0.
            return FromByte(0, _byteData);
        }

        public override int FromByte(int _StartCounterSource, byte[] _byteData)
        {
            int iCounter = _StartCounterSource;
            try
            {
                for (int i = 0; i < m_XtServerConfigList.Length; i++)
                {
                    // Each entry starts reading where the previous one stopped. For example, if
                    // every entry consumed n bytes from offset 0, the result would be 16 × n.
                    iCounter = m_XtServerConfigList[i].Value.FromByte(iCounter, _byteData);
                }
            }
            catch (Exception exc)
            {
                // The cursor is not moved to the buffer length here. The value returned is the
                // offset where the last completed entry stopped.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
            return iCounter;
        }

        #endregion
    }
}

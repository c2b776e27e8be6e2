/*
 * Holds twelve InfoRecorder records and serializes only those that a three-byte field selector
 * picks. Selector bytes 0 and 1 form a 16-bit mask in which bit n selects recorder n. Byte 2 is
 * handed to every selected recorder as its own one-byte selector, so all selected recorders carry
 * the same choice of fields. ToByte and FromByte both walk the recorders in ascending index order
 * and must keep that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using static TORBETOR.IPDirector.Infrastructure.InfraStaticPublic;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable()]
    [TableDBName("NO_TABLE")]
    class InfoRecorders : DataObjectBase<IDAInfoRecorders, InfoRecorders>, IDAInfoRecorders
    {
        #region Field(s)

        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;

        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;

        public override string TableName { get { return s_TableName; } set { s_TableName = value; } }
        private static string s_TableName = string.Empty;

        /// <summary>
        /// The array length, 12, sets how many mask bits are examined, so bits 12 to 15 of the mask
        /// are ignored.
        /// </summary>
        protected DataObject<IDAInfoRecorder>[] m_InfoRecorderList = new DataObject<IDAInfoRecorder>[12];

        #endregion 

        #region Properties(s)

        [FieldDBName(false, "", false, false, false, false, false)]
	public DataObject<IDAInfoRecorder>[] InfoRecorderList{ get { return m_InfoRecorderList; } }

        #endregion

        #region METHODS

        /// <summary>
        /// InfoRecorders constructor.
        /// </summary>
        public InfoRecorders() : base("InfoRecorders",3, 0)
        {
            // Every slot gets a wrapper holding a recorder made by the factory, so ToByte and
            // FromByte can reach .Value at any index the mask selects.
            for (int lCounter = 0; lCounter < m_InfoRecorderList.Length; lCounter++)
            {
                m_InfoRecorderList[lCounter] = new DataObject<IDAInfoRecorder>();
                m_InfoRecorderList[lCounter].Value = DAFactory.Instance.CreateIDAInfoRecorder("InfoRecorders");
             }
        }
        /// <summary>
        /// ToByte Method
        /// </summary>
        public override byte[] ToByte()
        {
            List<byte> lRetval = new List<byte>();
            try
            {
                byte[] lFieldSelectorTmp = new byte[1];
                lFieldSelectorTmp[0] = m_FieldSelector[2];
                // Example: a mask value of 5 (binary 101) selects recorders 0 and 2, and their
                // payloads are joined in that order.
                Int16 lFieldSelectorValue = new byte[2] { m_FieldSelector[0], m_FieldSelector[1] }.IPD_ToInt16();
                int lCounterMask = 1;

                int lNbrRecorder = m_InfoRecorderList.Length;
                for (int lCounter = 0; lCounter < lNbrRecorder; lCounter++)
                {
                    lCounterMask = 1;
                    lCounterMask = Convert.ToInt16(lCounterMask << lCounter);
                    if ((lCounterMask & lFieldSelectorValue) != 0)
                    {
                        // The same one-element array instance is assigned to each selected
                        // recorder.
                        m_InfoRecorderList[lCounter].Value.FieldSelector = lFieldSelectorTmp;
                        lRetval.AddRange(m_InfoRecorderList[lCounter].Value.ToByte());
                    }
                }
            }
            catch (Exception ex)
            {
                Instance.Log.AddException(m_LogType, ex);
            }
            return lRetval.ToArray();
        }

        public override int FromByte(params byte[] _ByteData)
        { 
            return this.FromByte(0, _ByteData);
        }

        /// <summary>
        /// Decodes the selected recorders one after another, each starting at the index the
        /// previous one returned, so the buffer must hold them in ascending index order. On an
        /// exception it logs the error and returns the buffer length.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int lCounterMask = 1;
            Int16 lFieldSelectorValue = 0;
            byte[] lFieldSelectorTmp = new byte[1];
            int lRetval = _StartCounterSource;
            try
            {
                lFieldSelectorTmp[0] = m_FieldSelector[2];
                lFieldSelectorValue = lFieldSelectorValue.IPD_FromByteArray(m_FieldSelector[0], m_FieldSelector[1]);

                for (int lCounter = 0; lCounter < m_InfoRecorderList.Length; lCounter++)
                {
                    lCounterMask = 1;
                    // The largest shift is 1 << 11 = 2048, which fits in an Int16.
                    lCounterMask = Convert.ToInt16(lCounterMask << lCounter);
                    if ((lCounterMask & lFieldSelectorValue) != 0)
                    {
                        m_InfoRecorderList[lCounter].Value.FieldSelector = lFieldSelectorTmp;
                        lRetval = m_InfoRecorderList[lCounter].Value.FromByte(lRetval, _ByteData);
                    }
                }
            }
            catch (Exception ex)
            {
                Instance.Log.AddException(m_LogType, ex);
                lRetval = _ByteData.Length;
            }
            return lRetval;
        }

        #endregion
    }
}

/*
 * Serializes a timeline status block built from variable-length parts. The block holds a count
 * byte followed by that many instance records, then a count byte followed by that many program
 * records, then a 4-byte CommitIrq and two single bytes, GenLockOK and AnalogLtc. No field
 * selector is involved, so every part is written and read each time. FromByte rebuilds both lists
 * from the counts it reads.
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
    class InfoTimeLine : DataObjectBase<IDAInfoTimeLine, InfoTimeLine>, IDAInfoTimeLine
    {
        #region Field(s)

        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;

        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;

        public override string TableName { get { return s_TableName; } set { s_TableName = value; } }
        private static string s_TableName = string.Empty;

        /// <summary>
        /// Each count is kept apart from its list. ToByte writes these counts, not the list sizes,
        /// so each must equal its list's Count for the output to decode back correctly, and because
        /// the count is a byte each list is limited to 255 entries.
        /// </summary>
        byte m_NbrInstance;
        private List<IDAInfoInstance> m_Instances = new List<IDAInfoInstance>();

        byte m_NbrPgm;
        private List<IDAInfoPgm> m_Pgms = new List<IDAInfoPgm>();

        protected DataPrimitif<uint> m_CommitIrq = new DataPrimitif<uint>();
        protected DataPrimitif<byte> m_GenLockOK = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_AnalogLtc = new DataPrimitif<byte>();

        #endregion 

        #region Properties(s)

        public byte NbrInstance { get { return m_NbrInstance; } set { m_NbrInstance=value; } }
	    public List<IDAInfoInstance> Instances { get { return m_Instances; } set { m_Instances=value; } }
        public byte NbrPgm { get { return m_NbrPgm; } set { m_NbrPgm=value; } }
	    public List<IDAInfoPgm> Pgms { get { return m_Pgms; } set { m_Pgms=value; } }

        public DataPrimitif<uint> CommitIrq { get { return m_CommitIrq; } set { m_CommitIrq = value; } }
        public DataPrimitif<byte> GenLockOK { get { return m_GenLockOK; } set { m_GenLockOK = value; } }
        public DataPrimitif<byte> AnalogLtc { get { return m_AnalogLtc; } set { m_AnalogLtc = value; } }
        #endregion

        #region METHODS

        public InfoTimeLine() : base("InfoTimeLine", 0, 0) { }

        public override byte[] ToByte()
        {
            List<byte> lRetval = new List<byte>();
            try
            {
                // The loops cast items to the concrete InfoInstance and InfoPgm types. Any other
                // implementation of the interfaces throws, the exception is logged, and the bytes
                // gathered so far are returned.
                lRetval.Add(m_NbrInstance);
                if (m_Instances.Count > 0)
                {
                    foreach (InfoInstance item in m_Instances)
                    {
                        lRetval.AddRange(item.ToByte());
                    }
                }
                lRetval.Add(m_NbrPgm);
                if (m_Pgms.Count > 0)
                {
                    foreach (InfoPgm item in m_Pgms)
                    {
                        lRetval.AddRange(item.ToByte());
                    }
                }
                // FromByte reads CommitIrq back as exactly sizeof(uint), 4, bytes.
                lRetval.AddRange(m_CommitIrq.Value.IPD_ToByteArray());
                // Here GenLockOK and AnalogLtc are written as one byte each, as FromByte
                // reads them.
                lRetval.Add(m_GenLockOK.Value);
                lRetval.Add(m_AnalogLtc.Value);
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
        /// Returns the index just past the block. Example: with both counts at 0 the block is 1 + 1
        /// + 4 + 1 + 1 = 8 bytes, so a start of 20 returns 28.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int lRetval = _StartCounterSource;
            try
            {
                m_NbrInstance = _ByteData[lRetval];
                lRetval++;
                // New lists replace the old ones on every call, so earlier entries are dropped
                // rather than added to.
                m_Instances = new List<IDAInfoInstance>();
                if (m_NbrInstance > 0)
                {
                    for (int i = 0; i < m_NbrInstance; i++)
                    {
                        InfoInstance instance = new InfoInstance();
                        // Each child record decodes from the running index and returns where the
                        // next one starts.
                        lRetval = instance.FromByte(lRetval, _ByteData);
                        m_Instances.Add(instance);
                    }
                }
                m_NbrPgm = _ByteData[lRetval];
                lRetval++;
                m_Pgms = new List<IDAInfoPgm>();
                if (m_NbrPgm > 0)
                {
                    for (int i = 0; i < m_NbrPgm; i++)
                    {
                        InfoPgm pgm = new InfoPgm();
                        lRetval = pgm.FromByte(lRetval, _ByteData);
                        m_Pgms.Add(pgm);
                    }
                }
                m_CommitIrq.Value = m_CommitIrq.Value.IPD_FromByteArray(_ByteData[lRetval], _ByteData[lRetval + 1],_ByteData[lRetval + 2],_ByteData[lRetval + 3]);
                lRetval += sizeof(uint);
                m_GenLockOK.Value = _ByteData[lRetval];
                lRetval ++;
                m_AnalogLtc.Value = _ByteData[lRetval];
                lRetval++;
            }
            catch (Exception ex)
            {
                Instance.Log.AddException(m_LogType, ex);
                // On failure the index is set to the buffer length. Any list already rebuilt keeps
                // the items decoded before the error.
                lRetval = _ByteData.Length;
            }
            return lRetval;
        }
        #endregion
    }
}

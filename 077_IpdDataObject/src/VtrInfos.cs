/*
 * Holds a count byte and an array of VtrInfo wrappers and turns them into a flat byte layout and
 * back. The layout is one count byte followed by each VtrInfo's own bytes in array order. Every
 * property attribute has an empty column name, so this object is used for byte encoding rather
 * than a table row. FromByte reads from a given offset and returns the offset just past what it
 * consumed, so a caller can decode several objects from one buffer in sequence.
 */
using System;
using System.Collections.Generic;

using CLog = global::Log.CLog;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable()]
    public class VtrInfos : DataObjectBase
    {
        /// <summary>
        /// Stays null after the parameterless constructor. The count constructor and FromByte
        /// create it with exactly m_VtrNum entries.
        /// </summary>
        protected DataObject<VtrInfo>[] m_ListVtrInfo;

        #region Internal

        /// <summary>
        /// Returns the class-level dictionary, so bindings set by the base class are shared by all
        /// VtrInfos instances.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get
            {
                return VtrInfos.s_PropertiesBinding;
            }
            set { VtrInfos.s_PropertiesBinding = value; }
        }

        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get
            {
                return VtrInfos.s_DBPropertiesBinding;
            }
            set { VtrInfos.s_DBPropertiesBinding = value; }
        }
        #endregion

        #region Public

        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = "";



        public override string TableName
        {
            get
            {
                return VtrInfos.s_TableName;
            }
            set
            {
                VtrInfos.s_TableName = value;
            }
        }

        /// <summary>
        /// ListVtrInfo and VtrNum are carried only through ToByte and FromByte; their attributes
        /// give no database column.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataObject<VtrInfo>[] ListVtrInfo
        {
            get { return m_ListVtrInfo; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> VtrNum
        {
            get { return m_VtrNum; }
        }
        #endregion

        #region Properties

        protected DataPrimitif<byte> m_VtrNum = new DataPrimitif<byte>();

        #endregion

        #region Constructor

        public VtrInfos()
            : base("VtrInfos", 0, 0)
        {
        }

        /// <summary>
        /// The count is a byte, so at most 255 entries can be created. Each slot gets a new
        /// DataObject wrapper, but no VtrInfo is placed in it here.
        /// </summary>
        public VtrInfos(byte vtrNum) : 
            base("VtrInfos", 0, 0)
        {
            m_VtrNum.Value = vtrNum;
            m_ListVtrInfo = new DataObject<VtrInfo>[vtrNum];
            for (byte Counter = 0; Counter < m_VtrNum.Value; Counter++)
            {
                m_ListVtrInfo[Counter] = new DataObject<VtrInfo>();
            }
        }
        #endregion

        #region Method

        #region Internal

        /// <summary>
        /// Writes the count byte, then appends each entry's own ToByte output in order. For
        /// example, two entries of three bytes each give [2, a1, a2, a3, b1, b2, b3], seven bytes
        /// in all.
        /// </summary>
        public override byte[] ToByte()
        {
            List<Byte> _ByteData = new List<byte>();
            
            try
            {
                // Adding the DataPrimitif<byte> to a List<byte> relies on the wrapper converting
                // implicitly to its byte value.
                _ByteData.Add(m_VtrNum);

                for (byte Counter = 0; Counter < m_VtrNum.Value; Counter++)
                {
                    foreach (byte subbyte in m_ListVtrInfo[Counter].Value.ToByte())
                        _ByteData.Add(subbyte);
                }
            }
            catch (Exception Exp)
            {
                // On an exception the bytes collected so far are still returned, so the output can
                // be shorter than the full layout.
                CLog.Log.AddException(DataObjectBase.m_LogType, Exp);
            }
            return _ByteData.ToArray();
        }

        public override Int32 FromByte(params byte[] _ByteData)
        {
            // Decodes from the start of the buffer.
            return FromByte(0, _ByteData);
        }

        /// <summary>
        /// Returns the offset after the last byte read. For example, starting at offset 10 with a
        /// count byte of 2, it reads the count at 10 and decodes the first entry from 11. The
        /// second entry starts wherever the first entry's FromByte says it ended.
        /// </summary>
        public override Int32 FromByte(Int32 _StartCounterSource, byte[] _ByteData)
        {
            int _StartCounter = _StartCounterSource;

            try
            {
                // The base state is reset before any field is overwritten from the buffer.
                base.Reset(false);

                // ForceValue is used to set the count taken from the current offset, which is then
                // advanced past it.
                m_VtrNum.ForceValue = _ByteData[_StartCounter];
                _StartCounter++;

                // The array is rebuilt to the decoded count, so entries from any earlier decode
                // are dropped.
                m_ListVtrInfo = new DataObject<VtrInfo>[m_VtrNum.Value];
                for (int Counter = 0; Counter < m_VtrNum.Value; Counter++)
                {
                    m_ListVtrInfo[Counter] = new DataObject<VtrInfo>();
                    m_ListVtrInfo[Counter].ForceValue = new VtrInfo();
                    // Each entry decodes itself from the running offset and returns where the next
                    // entry starts, chaining the entries through the buffer.
                    _StartCounter = m_ListVtrInfo[Counter].Value.FromByte(_StartCounter, _ByteData);
                }
            }
            catch (Exception Exp)
            {
                CLog.Log.AddException(DataObjectBase.m_LogType, Exp);
                // On any failure, such as reading past the end of the buffer, the returned offset
                // is set to the buffer length, so a caller reading further from this buffer stops
                // there.
                _StartCounter = _ByteData.Length;
            }
            return _StartCounter;
        }
        #endregion
        #region Public


        #endregion

        #endregion
    }
}

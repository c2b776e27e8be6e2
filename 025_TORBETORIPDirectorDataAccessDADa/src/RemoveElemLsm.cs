/*
 * Defines four data objects that are not tied to a table and are exchanged as byte arrays. Two are
 * records of a playlist ID with a first and last element ID, and two are sixteen-slot containers
 * of those records. A container writes a two-byte selector, with bit i raised when slot i is sent,
 * followed by the bytes of each sent slot in index order. Reading walks the same bits and passes
 * one running offset through each record's FromByte, which returns the offset just past what it
 * consumed. ToByte and FromByte must keep the same layout, and errors are logged instead of
 * thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// A record holding a 16-bit playlist ID and 32-bit first and last element IDs, packed in that
    /// order.
    /// </summary>
    [Serializable]
    [TableDBNameAttribute("NO_TABLE")]
    class RemoveElemLsm : DataObjectBase<IDARemoveElemLsm, RemoveElemLsm>, IDARemoveElemLsm
    {
        #region Properties

        /// <summary>
        /// Each class in this file keeps its own private static bindings and table name behind
        /// these overrides, so the instances of one class share them.
        /// </summary>
        internal override Dictionary<String, DataObjectBaseBinding> PropertiesBinding 
        { 
            get { return s_PropertiesBinding; } 
            set { s_PropertiesBinding = value; } 
        }
        public override Dictionary<String, DataObjectBaseBinding> DBPropertiesBinding
        { 
            get { return s_DBPropertiesBinding; } 
            set { s_DBPropertiesBinding = value; } 
        }
        public override String TableName 
        { 
            get { return s_TableName; } 
            set { s_TableName = value; } 
        }

        #endregion

        #region Properties interface and fields


        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<UInt16> playlistID
        {
            get { return m_playlistID; }
        }
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<UInt32> elemPLIDFirst
        {
            get { return m_elemPLIDFirst; }
        }
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<UInt32> elemPLIDLast
        {
            get { return m_elemPLIDLast; }
        }

        /// <summary>
        /// True when any of the three fields reports WasChanged. RemoveElemsLsm uses this, rather
        /// than the slot wrapper's state, to decide which slots to send.
        /// </summary>
        public Boolean HasChange
        {
            get
            {
                return (m_playlistID.WasChanged || m_elemPLIDFirst.WasChanged || m_elemPLIDLast.WasChanged);
            }
        }


        #endregion

        #region Protected variable

        private DataPrimitif<UInt16> m_playlistID = new DataPrimitif<UInt16>();
        private DataPrimitif<UInt32> m_elemPLIDFirst = new DataPrimitif<UInt32>();
        private DataPrimitif<UInt32> m_elemPLIDLast = new DataPrimitif<UInt32>();

        #endregion

        #region Static variable

        private static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<String, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static String s_TableName = String.Empty;

        #endregion

        #region Constructor and initialization

        public RemoveElemLsm() : base("RemoveElemLsm") { }

        #endregion

        #region From byte

        /// <summary>
        /// Parses from the start of the array and returns the offset just past the consumed bytes.
        /// </summary>
        public override int FromByte(params Byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }

        public override int FromByte(int _counterSource, byte[] byteData)
        {
            int _counter = _counterSource;
            try
            {
                m_playlistID.Value = m_playlistID.Value.IPD_FromByteArray(byteData[_counter], byteData[_counter + 1], byteData[_counter + 2], byteData[_counter + 3]);
                _counter += 2;
                // Each 32-bit element ID is read from four consecutive bytes, and the
                // post-increments move the offset forward by four per field.
                m_elemPLIDFirst.Value = m_elemPLIDFirst.Value.IPD_FromByteArray(byteData[_counter++], byteData[_counter++], byteData[_counter++], byteData[_counter++]);
                m_elemPLIDLast.Value = m_elemPLIDLast.Value.IPD_FromByteArray(byteData[_counter++], byteData[_counter++], byteData[_counter++], byteData[_counter++]);

            }
            catch (Exception _exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _exp);
            }
            // The returned offset is where the next reader starts, and the container passes it on
            // to the following slot.
            return _counter;
        }

        #endregion

        #region To byte

        /// <summary>
        /// Concatenates the byte forms of the playlist ID, the first element ID and the last
        /// element ID, in the order FromByte reads them. If a conversion throws, the exception is
        /// logged and null is returned.
        /// </summary>
        public override Byte[] ToByte()
        {
            Byte[] _byteArray = null;
            try
            {
                List<Byte> _byteList = new List<Byte>(m_playlistID.Value.IPD_ToByteArray());
                _byteList.AddRange(m_elemPLIDFirst.Value.IPD_ToByteArray());
                _byteList.AddRange(m_elemPLIDLast.Value.IPD_ToByteArray());

                _byteArray = new Byte[_byteList.Count];
                _byteList.CopyTo(0, _byteArray, 0, _byteList.Count);
            }
            catch (Exception _exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _exp);
            }
            return _byteArray;
        }

        #endregion

    }

    /// <summary>
    /// A container of 16 RemoveElem slots, each filled by the constructor, serialized as a two-byte
    /// selector followed by the changed slots.
    /// </summary>
    [Serializable]
    [TableDBNameAttribute("NO_TABLE")]
    class RemoveElems : DataObjectBase<IDARemoveElems, RemoveElems>, IDARemoveElems
    {
        #region Properties

        internal override Dictionary<String, DataObjectBaseBinding> PropertiesBinding 
        { 
            get { return s_PropertiesBinding; } 
            set { s_PropertiesBinding = value; } 
        }
        public override Dictionary<String, DataObjectBaseBinding> DBPropertiesBinding
        { 
            get { return s_DBPropertiesBinding; } 
            set { s_DBPropertiesBinding = value; } 
        }
        public override String TableName 
        { 
            get { return s_TableName; } 
            set { s_TableName = value; } 
        }

        #endregion

        #region Properties interface and fields

        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataObject<IDARemoveElem>[] RemoveElemList
        {
            get { return m_RemoveElemList; }
        }

        #endregion

        #region Protected variable
        /// <summary>
        /// Sixteen slots, one for each of the 16 bits in the two-byte selector that ToByte writes,
        /// so the length must not exceed 16.
        /// </summary>
        protected DataObject<IDARemoveElem>[] m_RemoveElemList = new DataObject<IDARemoveElem>[16];
        #endregion

        #region Static variable

        private static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<String, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static String s_TableName = String.Empty;

        #endregion

        #region Constructor and initialization

        public RemoveElems() : 
            base("RemoveElems", 2, 0)
        {
            // Every slot gets both a wrapper and a factory-made record, so ToByte and FromByte can
            // reach Value of any slot directly.
            for (int i = 0; i < m_RemoveElemList.Length; i++)
            {
                m_RemoveElemList[i] = new DataObject<IDARemoveElem>();
                m_RemoveElemList[i].Value = DAFactory.Instance.CreateIDARemoveElem("RemoveElems");
            }
        }

        #endregion

        #region To byte

        public override Byte[] ToByte()
        {
            List<Byte> _byteList = new List<byte>();
            try 
            {
                // A fresh selector is built on each call, so bits from an earlier serialization
                // never carry over. Bit i is raised when slot i's wrapper reports WasChanged.
                m_FieldSelector = new Byte[2];
                for (int i = 0; i < m_RemoveElemList.Length; i++)
                {
                    if (m_RemoveElemList[i].WasChanged == true)
                    {
                        m_FieldSelector.IPD_RiseBit(i);
                    }
                }
                // m_FieldSelector[1] is written first and [0] second, and FromByte reads them back
                // into the same positions.
                _byteList.Add(m_FieldSelector[1]);
                _byteList.Add(m_FieldSelector[0]);
                // The second pass writes only the flagged slots, in index order, so a reader can
                // match each block to the next raised bit.
                for (int i = 0; i < m_RemoveElemList.Length; i++)
                {
                    if (m_RemoveElemList[i].WasChanged == true)
                    {
                        foreach(Byte _byte in m_RemoveElemList[i].Value.ToByte())
                        {
                            _byteList.Add(_byte);
                        }
                    }
                }
            }
            catch (Exception _exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _exp);
            }
            // If a slot throws partway through, the exception is logged and the bytes gathered so
            // far are returned.
            return _byteList.ToArray();
        }

        #endregion

        #region From byte

        public override int FromByte(params Byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }

        /// <summary>
        /// For example, starting at 0 with bits 0 and 3 raised: the selector takes bytes 0 and 1,
        /// slot 0 reads bytes 2 to 13 and returns 14, slot 3 reads bytes 14 to 25, and the method
        /// returns 26.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int _counter = _StartCounterSource;

            try
            {
                m_FieldSelector = new byte[2];
                m_FieldSelector[1] = _ByteData[_counter];
                m_FieldSelector[0] = _ByteData[_counter + 1];
                _counter += 2;

                for (int i = 0; i < m_RemoveElemList.Length; i++)
                {
                    if (m_FieldSelector.IPD_IsBitRised(i))
                    {
                        // Each slot starts at the offset the previous slot returned, so slots must
                        // be read in the same index order they were written.
                        _counter = m_RemoveElemList[i].Value.FromByte(_counter, _ByteData);
                    }
                }
            }
            catch (Exception _exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _exp);
                // On any failure the offset jumps to the end of the array, which tells a caller
                // there is nothing further to parse.
                _counter = _ByteData.Length;
            }
            return _counter;
        }

        #endregion
    }

    /// <summary>
    /// A record of a playlist ID and a first and last element ID, all 32-bit ints, read from twelve
    /// consecutive bytes.
    /// </summary>
    [Serializable]
    [TableDBNameAttribute("NO_TABLE")]
    class RemoveElem : DataObjectBase<IDARemoveElem, RemoveElem>, IDARemoveElem
    {
        #region Properties

        internal override Dictionary<String, DataObjectBaseBinding> PropertiesBinding 
        { 
            get { return s_PropertiesBinding; } 
            set { s_PropertiesBinding = value; } 
        }
        public override Dictionary<String, DataObjectBaseBinding> DBPropertiesBinding
        { 
            get { return s_DBPropertiesBinding; } 
            set { s_DBPropertiesBinding = value; } 
        }
        public override String TableName 
        { 
            get { return s_TableName; } 
            set { s_TableName = value; } 
        }

        #endregion

        #region Properties interface and fields

        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<int> playlistID
        {
            get { return m_playlistID; }
        }
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<int> elemPLIDFirst
        {
            get { return m_elemPLIDFirst; }
        }
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<int> elemPLIDLast
        {
            get { return m_elemPLIDLast; }
        }

        #endregion

        #region Protected variable

        protected DataPrimitif<int> m_playlistID = new DataPrimitif<int>();
        protected DataPrimitif<int> m_elemPLIDFirst = new DataPrimitif<int>();
        protected DataPrimitif<int> m_elemPLIDLast = new DataPrimitif<int>();

        #endregion

        #region Static variable

        private static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<String, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static String s_TableName = String.Empty;

        #endregion

        #region Constructor and initialization

        public RemoveElem() : base("RemoveElem") { }

        #endregion

        #region To byte

        /// <summary>
        /// Fields are appended in the order FromByte reads them. On an exception the bytes gathered
        /// so far are returned after logging.
        /// </summary>
        public override Byte[] ToByte()
        {
            List<Byte> _byteList = new List<byte>();
            try
            {
                _byteList.AddRange(m_playlistID.Value.IPD_ToByteArray());
                _byteList.AddRange(m_elemPLIDFirst.Value.IPD_ToByteArray());
                _byteList.AddRange(m_elemPLIDLast.Value.IPD_ToByteArray());
            }
            catch (Exception _exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _exp);
            }
            return _byteList.ToArray();
        }

        #endregion

        #region From byte

        public override int FromByte(params Byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }

        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int _counter = _StartCounterSource;

            try
            {
                // Each field takes four bytes through the post-increments and is stored through
                // ForceValue.
                m_playlistID.ForceValue = m_playlistID.ForceValue.IPD_FromByteArray(_ByteData[_counter++], _ByteData[_counter++], _ByteData[_counter++], _ByteData[_counter++]);
                m_elemPLIDFirst.ForceValue = m_elemPLIDFirst.ForceValue.IPD_FromByteArray(_ByteData[_counter++], _ByteData[_counter++], _ByteData[_counter++], _ByteData[_counter++]);
                m_elemPLIDLast.ForceValue = m_elemPLIDLast.ForceValue.IPD_FromByteArray(_ByteData[_counter++], _ByteData[_counter++], _ByteData[_counter++], _ByteData[_counter++]);
            }
            catch (Exception _exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _exp);
                // On failure the offset moves to the end of the array, as in RemoveElems, so an
                // enclosing parse stops.
                _counter = _ByteData.Length;
            }
            return _counter;
        }

        #endregion
    }

    /// <summary>
    /// A container of REMOVE_ELEM_COUNT RemoveElemLsm slots, using the same selector-then-slots
    /// layout as RemoveElems.
    /// </summary>
    [Serializable]
    [TableDBNameAttribute("NO_TABLE")]
    class RemoveElemsLsm : DataObjectBase<IDARemoveElemsLsm, RemoveElemsLsm>, IDARemoveElemsLsm
    {
        #region Properties

        internal override Dictionary<String, DataObjectBaseBinding> PropertiesBinding 
        { 
            get { return s_PropertiesBinding; } 
            set { s_PropertiesBinding = value; } 
        }
        public override Dictionary<String, DataObjectBaseBinding> DBPropertiesBinding
        { 
            get { return s_DBPropertiesBinding; } 
            set { s_DBPropertiesBinding = value; } 
        }
        public override String TableName 
        { 
            get { return s_TableName; } 
            set { s_TableName = value; } 
        }

        #endregion

        #region Properties interface and fields

        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataObject<IDARemoveElemLsm>[] RemoveElemsLsmList
        {
            get { return m_RemoveElemsLsm; }
        }
        #endregion

        #region Protected variable

        /// <summary>
        /// The two-byte selector has 16 bits, one per slot, so this count must stay at or below 16.
        /// </summary>
        public const Int32 REMOVE_ELEM_COUNT = 16;

        protected DataObject<IDARemoveElemLsm>[] m_RemoveElemsLsm = new DataObject<IDARemoveElemLsm>[REMOVE_ELEM_COUNT];
        #endregion

        #region Static variable

        private static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<String, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static String s_TableName = String.Empty;

        #endregion

        #region Constructor and initialization

        public RemoveElemsLsm() : 
            base("RemoveElemsLsm", 2, 0)
        {
            for (int i = 0; i < m_RemoveElemsLsm.Length; i++)
            {
                m_RemoveElemsLsm[i] = new DataObject<IDARemoveElemLsm>();
                m_RemoveElemsLsm[i].Value = DAFactory.Instance.CreateIDARemoveElemLsm("RemoveElemsLsm");
            }
        }

        #endregion

        #region To byte

        public override Byte[] ToByte()
        {
            Byte[] _byteArray = null;
            try
            {
                List<Byte> _byteList = new List<byte>();
                m_FieldSelector = new Byte[2];
                for (int i = 0; i < m_RemoveElemsLsm.Length; i++)
                {
                    // A slot is included when its record's HasChange is true, which checks the
                    // record's own fields rather than the slot wrapper as RemoveElems does.
                    if (m_RemoveElemsLsm[i].Value.HasChange == true)
                    {
                        m_FieldSelector.IPD_RiseBit(i);
                    }
                }
                _byteList.Add(m_FieldSelector[1]);
                _byteList.Add(m_FieldSelector[0]);
                for (int i = 0; i < m_RemoveElemsLsm.Length; i++)
                {
                    if (m_RemoveElemsLsm[i].Value.HasChange == true)
                    {
                        foreach (Byte _byte in m_RemoveElemsLsm[i].Value.ToByte())
                        {
                            _byteList.Add(_byte);
                        }
                    }
                }
                // The list is copied into a fixed-size array. If anything above throws, the
                // exception is logged and null is returned instead.
                _byteArray = new Byte[_byteList.Count];
                _byteList.CopyTo(0, _byteArray, 0, _byteList.Count);
            }
            catch (Exception _exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _exp);
            }
            return _byteArray;
        }

        #endregion

        #region From byte

        public override int FromByte(params Byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }

        /// <summary>
        /// Reads the two selector bytes into the existing m_FieldSelector, position 1 first as
        /// ToByte wrote them, then parses each flagged slot in index order and passes the running
        /// offset along.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int _counter = _StartCounterSource;

            try
            {
                m_FieldSelector[1] = _ByteData[_counter++];
                m_FieldSelector[0] = _ByteData[_counter++];

                for (int i = 0; i < m_RemoveElemsLsm.Length; i++)
                {
                    if (m_FieldSelector.IPD_IsBitRised(i))
                    {
                        _counter = m_RemoveElemsLsm[i].Value.FromByte(_counter, _ByteData);
                    }
                }
            }
            catch (Exception _exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _exp);
                // A parse failure moves the offset to the end of the array, so a caller stops
                // reading.
                _counter = _ByteData.Length;
            }
            return _counter;
        }
        #endregion
    }
}

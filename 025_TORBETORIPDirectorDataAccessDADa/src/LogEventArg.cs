/*
 * Carries a list of log event entries and turns it into a flat byte stream and back. Before
 * encoding, ToByte fills in the Left and Right bounds of any entry with a -1 bound. It reads ID,
 * Left and Right from the LogSheet table in one query, so the stream carries the stored bounds.
 * The layout is a two-byte entry count followed by each entry's fields in a fixed order, and
 * FromByte reads back that same order, so the two methods must change together. The binding maps
 * and the table name live in statics shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [TableDBName("NO_TABLE")]
    [Serializable]
    class LogEventArg : DataObjectBase<IDALogEventArg, LogEventArg>, IDALogEventArg
    {
        /// <summary>
        /// The only per-instance state: ToByte may write Left and Right into these entries, and
        /// FromByte replaces the whole contents.
        /// </summary>
        private ClonableList<IDALogEventArgEntry> m_LogEventArgEntries = new ClonableList<IDALogEventArgEntry>();
        /// <summary>
        /// Static, so one binding map serves every LogEventArg, and assigning it through the
        /// property changes it for all instances; the DB binding map below is shared the same way.
        /// </summary>
        private static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<String, DataObjectBaseBinding> PropertiesBinding
        {
            get
            {
                return s_PropertiesBinding;
            }
            set
            {
                s_PropertiesBinding = value;
            }
        }
        private static Dictionary<String, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        public override Dictionary<String, DataObjectBaseBinding> DBPropertiesBinding
        {
            get
            {
                return s_DBPropertiesBinding;
            }
            set
            {
                s_DBPropertiesBinding = value;
            }
        }


        /// <summary>
        /// Also static; it starts empty and only changes through the setter, independently of the
        /// TableDBName attribute value.
        /// </summary>
        private static String s_TableName = String.Empty;
        public override String TableName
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
        

        #region LogEventArgEntries
        /// <summary>
        /// Returns the live list, not a copy, so entries added or removed by callers are what
        /// ToByte encodes.
        /// </summary>
        [FieldDBName(false, "ID")]
        public ClonableList<IDALogEventArgEntry> LogEventArgEntries
        {
            get
            {
                return m_LogEventArgEntries;
            }
        }
        #endregion

        public LogEventArg()
            : base("LogEventArg")
        {
        }

		/// <summary>
		/// Any exception is logged and the bytes gathered so far are returned, so a failure yields
		/// a shorter stream instead of an error.
		/// </summary>
		public override byte[] ToByte()
		{
            List<byte> TempByte = new List<byte>();

            IInfraRemoteDb DB = null;
            System.Data.SqlClient.SqlDataReader Reader = null;
            String Request = String.Empty;
            Boolean DBLookupRequired = false;
            Int32 Left = 0;
            Int32 Right = 0;
            Int32 LogID = 0;
                        
            try
            {            
                // The IN list gets each LogSheetID that needs a lookup, followed by a comma; with
                // IDs 5 and 9 it reads "ID IN(5,9," until the last comma is swapped for the
                // closing parenthesis.
                Request = "SELECT ID, [Left], [Right] FROM LogSheet WHERE ID IN(";
                // The connection is created even when no entry needs a lookup; the finally block
                // releases it in every case.
                DB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("ToByte", m_LogType);
                for (Int32 Counter = 0; Counter < m_LogEventArgEntries.Count; Counter++)
                {
                    // we have found them on the client side, we don't have to go find them on server side
                    if (m_LogEventArgEntries[Counter].Left == -1 || m_LogEventArgEntries[Counter].Right == -1)
                    {
                        DBLookupRequired = true;
                        Request = Request + m_LogEventArgEntries[Counter].LogSheetID + ",";
                    }                    
                }
                // The query is sent only when at least one ID was appended; without this guard,
                // removing the last character would cut the opening parenthesis instead of a
                // comma.
                if (DBLookupRequired)
                {
                    Request = Request.Remove(Request.Length - 1, 1) + ")";
                    // If the select does not return OK, the entries keep their -1 bounds and are
                    // encoded as they are.
                    if (DB.Select(ref Reader, Request) == ReturnCode.OK)
                    {
                        while (Reader.Read())
                        {
                            LogID = Reader.GetInt32(0);
                            Left = Reader.GetInt32(1);
                            Right = Reader.GetInt32(2);
                            // Every entry with a matching LogSheetID is updated, so duplicates of
                            // one ID all receive the same bounds, including entries that already
                            // had both bounds.
                            for (Int32 Counter = 0; Counter < m_LogEventArgEntries.Count; Counter++)
                            {
                                if (m_LogEventArgEntries[Counter].LogSheetID == LogID)
                                {
                                    m_LogEventArgEntries[Counter].Left = Left;
                                    m_LogEventArgEntries[Counter].Right = Right;
                                }
                            }
                        }
                        // Closed and nulled here so the finally block does not close it a second
                        // time.
                        Reader.Close();
                        Reader = null;
                    }
                }

                // The count goes first, as two bytes; FromByte reads exactly two bytes for it.
                TempByte.AddRange(((Int16)m_LogEventArgEntries.Count).IPD_ToByteArray());
                for (Int32 Counter = 0; Counter < m_LogEventArgEntries.Count; Counter++)
                {
                    // This field order is what FromByte expects: four Int32 values, Description,
                    // TapeID, two 16-byte Guids, the time code, one type byte, then ThirdPartyID,
                    // with each string read back as a 4-byte length followed by its bytes.
                    TempByte.AddRange(m_LogEventArgEntries[Counter].LogSheetID.IPD_ToByteArray());
                    TempByte.AddRange(m_LogEventArgEntries[Counter].LogID.IPD_ToByteArray());
                    TempByte.AddRange(m_LogEventArgEntries[Counter].Left.IPD_ToByteArray());
                    TempByte.AddRange(m_LogEventArgEntries[Counter].Right.IPD_ToByteArray());
                    TempByte.AddRange(m_LogEventArgEntries[Counter].Description.IPD_ToByteArray());
                    TempByte.AddRange(m_LogEventArgEntries[Counter].TapeID.IPD_ToByteArray());
                    TempByte.AddRange(m_LogEventArgEntries[Counter].Guid.ToByteArray());
                    TempByte.AddRange(m_LogEventArgEntries[Counter].LogSheetGuid.ToByteArray());
                    Byte[] TmpTC = m_LogEventArgEntries[Counter].PrimaryTimeCode.ToByte();
                    TempByte.AddRange(TmpTC);
                    TempByte.Add(m_LogEventArgEntries[Counter].PrimaryTCType);
                    TempByte.AddRange(m_LogEventArgEntries[Counter].ThirdPartyID.IPD_ToByteArray());
                }    
            }
            catch(Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    // The reader is still open here only if an exception interrupted the read
                    // loop.
                    if(Reader != null)
                    {
                        Reader.Close();
                        Reader = null;
                    }

                    if(DB != null)
                    {
                        // The connection goes back through the same factory that created it.
                        InfraFactoryDataAccess.Instance.Destroy(DB);
                        DB = null;
                    }
                }
                catch(Exception e)
                {
                    // Cleanup failures are only logged, so the bytes already built are still
                    // returned.
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return TempByte.ToArray();
		}

		public override int FromByte(params Byte[] _ByteData)
		{
			return this.FromByte(0, _ByteData);
        }
        
        /// <summary>
        /// Returns the index just past the last byte consumed, so a caller can go on decoding data
        /// that follows in the same buffer. On any exception, such as reading past the end of a
        /// short buffer, the error is logged and the buffer length is returned, and the entries
        /// decoded so far stay in the list.
        /// </summary>
        public override Int32 FromByte(Int32 _StartCounterSource, Byte[] _ByteData)
        {
            Int32 LogSheetID = 0;
            Int32 LogID = 0;
            Int32 Left = 0;
            Int32 Right = 0;
            Int16 LogEventArgEntriesCount = 0;
            Int32 StringByteArraySize = 0;
            String TmpString1 = String.Empty;
            String TmpString2 = String.Empty;
            Int32 Counter = _StartCounterSource;
            Guid LogEventGuid = Guid.Empty;
            // One 16-byte buffer is refilled for each Guid, and each Guid is built from it before
            // the next refill overwrites it.
            Byte[] TmpBytes = new Byte[16];
            Guid LogSheetGuid = Guid.Empty;
            TimeCode PrimaryTimeCode = new TimeCode();
            String TmpString3 = String.Empty;
            byte PrimaryType = 0;

            try
            {
                LogEventArgEntriesCount = Int16Extend.IPD_FromByteArray(LogEventArgEntriesCount, _ByteData[Counter], _ByteData[Counter + 1]);
                Counter += 2;
                // Clearing first means that decoding replaces, rather than appends to, any
                // existing entries.
                m_LogEventArgEntries.Clear();
                for (Int32 CounterLogEventArgEntries = 0; CounterLogEventArgEntries < LogEventArgEntriesCount; ++CounterLogEventArgEntries)
                {
                    // Starting at offset 0 with a count of 1, the count takes bytes 0-1, these
                    // four Int32 fields take bytes 2-17, and the first string length sits at byte
                    // 18.
                    LogSheetID = Int32Extend.IPD_FromByteArray(LogSheetID, _ByteData[Counter], _ByteData[Counter + 1], _ByteData[Counter + 2], _ByteData[Counter + 3]);
                    Counter += 4;
                    LogID = Int32Extend.IPD_FromByteArray(LogID, _ByteData[Counter], _ByteData[Counter + 1], _ByteData[Counter + 2], _ByteData[Counter + 3]);
                    Counter += 4;
                    Left = Int32Extend.IPD_FromByteArray(Left, _ByteData[Counter], _ByteData[Counter + 1], _ByteData[Counter + 2], _ByteData[Counter + 3]);
                    Counter += 4;
                    Right = Int32Extend.IPD_FromByteArray(Right, _ByteData[Counter], _ByteData[Counter + 1], _ByteData[Counter + 2], _ByteData[Counter + 3]);
                    Counter += 4;

                        StringByteArraySize = Int32Extend.IPD_FromByteArray(StringByteArraySize, _ByteData[Counter], _ByteData[Counter + 1], _ByteData[Counter + 2], _ByteData[Counter + 3]);
                    Counter += 4;
                    // Counter advances by the decoded length, so the next length prefix lines up
                    // right after the string bytes.
                    TmpString1 = StringExtend.IPD_FromByteArray(TmpString1, _ByteData, Counter, StringByteArraySize, true);
                    Counter += StringByteArraySize;
                    StringByteArraySize = Int32Extend.IPD_FromByteArray(StringByteArraySize, _ByteData[Counter], _ByteData[Counter + 1], _ByteData[Counter + 2], _ByteData[Counter + 3]);
                    Counter += 4;
                    TmpString2 = StringExtend.IPD_FromByteArray(TmpString2, _ByteData, Counter, StringByteArraySize, true);
                    Counter += StringByteArraySize;
                    for (int LoopCounter = 0; LoopCounter < 16; LoopCounter++)
                        TmpBytes[LoopCounter] = _ByteData[Counter + LoopCounter];
                    LogEventGuid = new System.Guid(TmpBytes);
                    Counter += 16;
                    for (int LoopCounter = 0; LoopCounter < 16; LoopCounter++)
                        TmpBytes[LoopCounter] = _ByteData[Counter + LoopCounter];
                    LogSheetGuid = new System.Guid(TmpBytes);
                    Counter += 16;

                    // The time code decodes itself and returns the offset after its bytes, so this
                    // method does not need to know its length.
                    Counter = PrimaryTimeCode.FromByte(Counter, _ByteData);

                    // One type byte follows the time code, matching the single byte ToByte adds.
                    PrimaryType = _ByteData[Counter];

                    Counter++;

                    StringByteArraySize = Int32Extend.IPD_FromByteArray(StringByteArraySize, _ByteData[Counter], _ByteData[Counter + 1], _ByteData[Counter + 2], _ByteData[Counter + 3]);
                    Counter += 4;
                    TmpString3 = StringExtend.IPD_FromByteArray(TmpString3, _ByteData, Counter, StringByteArraySize, true);
                    Counter += StringByteArraySize;
                    
                    // Each pass builds a new entry from the locals, which the next pass
                    // overwrites.
                    m_LogEventArgEntries.Add(new LogEventArgEntry(LogSheetID, LogID, Left, Right, TmpString1, TmpString2, LogEventGuid, LogSheetGuid, PrimaryTimeCode, PrimaryType, TmpString3));
                }
            }
            catch(Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                // Moving Counter to the buffer end tells the caller that nothing usable remains
                // after a failed decode.
                Counter = _ByteData.Length;
            }
            return Counter;
        }
	}
}

/*
 * Serializes a list of log event entries to a flat byte message and rebuilds the list from one.
 * ToByte first finds entries whose Left or Right is -1 and reloads those values from the LogSheet
 * table through a CIpRemoteDb query. It then writes a 16-bit entry count, followed by each entry's
 * fields in a fixed order. FromByte walks the same layout from a given offset, clears and refills
 * the entry list, and returns the offset just past the data so a caller can keep reading. The
 * table name and both binding dictionaries are static, so every LogEventArg instance shares them.
 */
namespace IpdDataObject.Classes
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    #region usings

    using TorvoLinReturnCode.TorvoLinReturnDefinition;
    using static RenlaNix.CConvert;
    using CIpRemoteDb;
    using CLog = global::Log.CLog;
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;

    #endregion usings

    /// <summary>
    /// <para>Classe: <c>LogEventArg</c></para>
    /// </summary>
    [Serializable]
    public class LogEventArg : DataObjectBase
    {
        /// <summary>
        /// Static, so one binding dictionary is shared by every LogEventArg; the override below
        /// reads and writes this same field.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return LogEventArg.s_PropertiesBinding; }
            set { LogEventArg.s_PropertiesBinding = value; }
        }

        /// <summary>
        /// Kept apart from s_PropertiesBinding but shared across instances in the same way.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return LogEventArg.s_DBPropertiesBinding; }
            set { LogEventArg.s_DBPropertiesBinding = value; }
        }

        /// <summary>
        /// Starts empty and is shared by all instances; setting TableName on one instance changes
        /// it for all of them.
        /// </summary>
        private static String s_TableName = "";
        public override String TableName
        {
            get { return LogEventArg.s_TableName; }
            set { LogEventArg.s_TableName = value; }
        }

        /// <summary>
        /// Created once per instance and never replaced: the property exposes only a getter, so
        /// callers change its contents, and FromByte clears and refills it in place.
        /// </summary>
        private ClonableList<LogEventArgEntry> m_LogEventArgEntries = new ClonableList<LogEventArgEntry>();

        [FieldDBName(false, "ID", false, false, false, false, false)]
        public ClonableList<LogEventArgEntry> LogEventArgEntries
        {
            get { return m_LogEventArgEntries; }
        }

        public LogEventArg()
            : base("LogEventArg", 0, 0)
        { }

        /// <summary>
        /// <para>Méthode: <c>ToByte</c></para>
        /// 
        /// <returns>Une Succession de byte</returns>
        /// </summary>
        public override Byte[] ToByte()
        {
            // Bytes accumulate here; whatever was appended before an exception is still returned.
            List<Byte> l_ListByteData = new List<Byte>();
            CIpRemoteDb l_IpRemoteDb = null;
            SqlDataReader l_SqlData = null;
            // Opening of an IN list; IDs are appended below, each followed by a comma.
            string m_SqlReq = "";
            bool m_IsNeedToRecovery = false;

            try
            {

                m_SqlReq = @"SELECT ID, [Left], [Right] FROM LogSheet WHERE ID IN(";
                // Opened before it is known whether any entry needs recovery; the finally block
                // destroys it in every case.
                l_IpRemoteDb = new global::CIpRemoteDb.CIpRemoteDb("ToByte", m_LogType);

                for (int m_LogSheetEntryCounter = 0; m_LogSheetEntryCounter < m_LogEventArgEntries.Count; m_LogSheetEntryCounter++)
                {
                    // -1 in either bound marks an entry whose bounds must be reloaded; the two-ID
                    // constructor of LogEventArgEntry sets both bounds to -1.
                    if (m_LogEventArgEntries[m_LogSheetEntryCounter].Left == -1 || m_LogEventArgEntries[m_LogSheetEntryCounter].Right == -1)
                    {
                        m_IsNeedToRecovery = true;
                        m_SqlReq += m_LogEventArgEntries[m_LogSheetEntryCounter].LogSheetID + ",";
                    }
                }

                // Skipped when every entry already has bounds, so no query runs for a fully known
                // list.
                if (m_IsNeedToRecovery)
                {
                    // Drops the last comma and closes the list, e.g. "...WHERE ID IN(12,40,"
                    // becomes "...WHERE ID IN(12,40)".
                    m_SqlReq = m_SqlReq.Remove(m_SqlReq.Length - 1, 1) + ")";
                    // Rows are read only when Select reports OK; otherwise the entries keep their
                    // -1 bounds and are serialized as they are.
                    if ((TorvoLinCode)l_IpRemoteDb.Select(ref l_SqlData, m_SqlReq) == (TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        int m_RecoveredLogSheetID;
                        int m_RecoveredLeft;
                        int m_RecoveredRight;

                        while (l_SqlData.Read())
                        {
                            m_RecoveredLogSheetID = l_SqlData.GetInt32(0);
                            m_RecoveredLeft = l_SqlData.GetInt32(1);
                            m_RecoveredRight = l_SqlData.GetInt32(2);

                            // Every entry with that LogSheetID is updated, including entries that
                            // already had bounds, so entries sharing a sheet end up with the same
                            // Left and Right.
                            for (int i = 0; i < m_LogEventArgEntries.Count; i++)
                            {
                                if (m_LogEventArgEntries[i].LogSheetID == m_RecoveredLogSheetID)
                                {
                                    m_LogEventArgEntries[i].Left = m_RecoveredLeft;
                                    m_LogEventArgEntries[i].Right = m_RecoveredRight;
                                }
                            }
                        }
                        // Closed and nulled here so the finally block does not close it a second
                        // time.
                        l_SqlData.Close();
                        l_SqlData = null;
                    }
                }

                // Header: the entry count as a 16-bit value; FromByte reads it back from the first
                // two bytes at its start offset.
                l_ListByteData.AddRange(Converter.Int16ToByteArray((Int16)m_LogEventArgEntries.Count));

                // The per-entry field order must match FromByte exactly: four 32-bit integers, the
                // Description and TapeID strings, two 16-byte GUIDs, the time code, one type byte,
                // then ThirdPartyID.
                for (int m_EntryCounter = 0; m_EntryCounter < m_LogEventArgEntries.Count; m_EntryCounter++)
                {
                    l_ListByteData.AddRange(Converter.Int32ToByteArray(m_LogEventArgEntries[m_EntryCounter].LogSheetID));
                    l_ListByteData.AddRange(Converter.Int32ToByteArray(m_LogEventArgEntries[m_EntryCounter].LogID));
                    l_ListByteData.AddRange(Converter.Int32ToByteArray(m_LogEventArgEntries[m_EntryCounter].Left));
                    l_ListByteData.AddRange(Converter.Int32ToByteArray(m_LogEventArgEntries[m_EntryCounter].Right));
                    l_ListByteData.AddRange(Converter.StringToByteArray(m_LogEventArgEntries[m_EntryCounter].Description));
                    l_ListByteData.AddRange(Converter.StringToByteArray(m_LogEventArgEntries[m_EntryCounter].TapeID));
                    l_ListByteData.AddRange(m_LogEventArgEntries[m_EntryCounter].Guid.ToByteArray());
                    l_ListByteData.AddRange(m_LogEventArgEntries[m_EntryCounter].LogSheetGuid.ToByteArray());
                    // The time code writes its own bytes; FromByte hands the matching span back to
                    // TimeCode.FromByte, which returns the offset after it.
                    Byte[] l_tteArr = m_LogEventArgEntries[m_EntryCounter].PrimaryTimeCode.ToByte();
                    l_ListByteData.AddRange(l_tteArr);
                    l_ListByteData.Add(m_LogEventArgEntries[m_EntryCounter].PrimaryTCType);
                    l_ListByteData.AddRange(Converter.StringToByteArray(m_LogEventArgEntries[m_EntryCounter].ThirdPartyID));
                }
            }
            catch (Exception e)
            {
                // Errors are logged, not thrown, so a failed query or conversion yields a shorter
                // array rather than an exception.
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Cleanup has its own try, so a failure while closing the reader or destroying the
                // connection is logged instead of propagating after the result is built.
                try
                {
                    if (l_SqlData != null)
                    {
                        l_SqlData.Close();
                        l_SqlData = null;
                    }

                    if (l_IpRemoteDb != null)
                    {
                        l_IpRemoteDb.Destroy();
                        l_IpRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }

            return l_ListByteData.ToArray();
        }

        public override int FromByte(params Byte[] _ByteData)
        {
            // Parses from the start of the array.
            return FromByte(0, _ByteData);
        }

        /// <summary>
        /// <para>Méthode: <c>FromByte</c></para>
        /// 
        /// <param name="_StartCounterSource">représente le offset dans le _ByteData</param>
        /// <param name="_ByteData">la succession de byte qui représente le message</param>
        /// <returns>offset ( Cumulatif )</returns>
        /// </summary>
        public override int FromByte(int _StartCounterSource, Byte[] _ByteData)
        {
            Int32 m_LogSheetID, m_LogID, m_Left, m_Right;
            Int16 m_ItemCount;
            Int32 m_EntryLength;
            String m_EntryDescription = String.Empty, m_TapeID = String.Empty;
            // Read cursor; each field advances it by that field's width.
            int m_StartCounter = _StartCounterSource;
            Guid m_EntryGuid = Guid.Empty;
            Byte[] m_GuidByte = new Byte[16];
            Guid m_LogSheetGuid = Guid.Empty;
            TimeCode m_PrimaryTimeCode = new TimeCode();
            String m_ThirdPartyID = string.Empty;
            byte m_PrimaryTCType = 0xFF;

            try
            {
                // Reads the 16-bit entry count written by ToByte.
                m_ItemCount = Converter.ByteArrayToInt16(_ByteData[m_StartCounter], _ByteData[m_StartCounter + 1]);
                m_StartCounter = m_StartCounter + 2;

                // Existing entries are discarded before parsing; if parsing fails midway, the list
                // keeps only the entries read so far.
                m_LogEventArgEntries.Clear();

                for (Int16 m_EntryCounter = 0; m_EntryCounter < m_ItemCount; m_EntryCounter++)
                {
                    m_LogSheetID = Converter.ByteArrayToInt32(_ByteData[m_StartCounter], _ByteData[m_StartCounter + 1], _ByteData[m_StartCounter + 2], _ByteData[m_StartCounter + 3]);
                    m_StartCounter = m_StartCounter + 4;
                    m_LogID = Converter.ByteArrayToInt32(_ByteData[m_StartCounter], _ByteData[m_StartCounter + 1], _ByteData[m_StartCounter + 2], _ByteData[m_StartCounter + 3]);
                    m_StartCounter = m_StartCounter + 4;
                    m_Left = Converter.ByteArrayToInt32(_ByteData[m_StartCounter], _ByteData[m_StartCounter + 1], _ByteData[m_StartCounter + 2], _ByteData[m_StartCounter + 3]);
                    m_StartCounter = m_StartCounter + 4;
                    m_Right = Converter.ByteArrayToInt32(_ByteData[m_StartCounter], _ByteData[m_StartCounter + 1], _ByteData[m_StartCounter + 2], _ByteData[m_StartCounter + 3]);
                    m_StartCounter = m_StartCounter + 4;

                    // Strings are a 4-byte length followed by that many bytes; the length is
                    // checked against the bytes left before decoding.
                    m_EntryLength = Converter.ByteArrayToInt32(_ByteData[m_StartCounter], _ByteData[m_StartCounter + 1], _ByteData[m_StartCounter + 2], _ByteData[m_StartCounter + 3]);
                    m_StartCounter = m_StartCounter + 4;
                    if (m_EntryLength > _ByteData.Length - m_StartCounter)
                        throw new ArgumentOutOfRangeException("_ByteData");
                    m_EntryDescription = Converter.ByteArrayToString(_ByteData, m_StartCounter, m_EntryLength, true);
                    m_StartCounter = m_StartCounter + m_EntryLength;

                    m_EntryLength = Converter.ByteArrayToInt32(_ByteData[m_StartCounter], _ByteData[m_StartCounter + 1], _ByteData[m_StartCounter + 2], _ByteData[m_StartCounter + 3]);
                    m_StartCounter = m_StartCounter + 4;
                    if (m_EntryLength > _ByteData.Length - m_StartCounter)
                        throw new ArgumentOutOfRangeException("_ByteData");
                    m_TapeID = Converter.ByteArrayToString(_ByteData, m_StartCounter, m_EntryLength, true);

                    m_StartCounter = m_StartCounter + m_EntryLength;
                    int j;
                    // The 16-byte buffer is reused for both GUIDs; new Guid(byte[]) copies the
                    // bytes, so overwriting the buffer later does not alter the first GUID.
                    for (j = 0; j < 16; j++)
                        m_GuidByte[j] = _ByteData[m_StartCounter + j];

                    m_EntryGuid = new Guid(m_GuidByte);

                    m_StartCounter = m_StartCounter + 16;
                    for (j = 0; j < 16; j++)
                        m_GuidByte[j] = _ByteData[m_StartCounter + j];

                    m_LogSheetGuid = new Guid(m_GuidByte);
                    m_StartCounter = m_StartCounter + 16;

                    // TimeCode.FromByte consumes its own span and returns the next offset.
                    m_StartCounter = m_PrimaryTimeCode.FromByte(m_StartCounter, _ByteData);

                    m_PrimaryTCType = _ByteData[m_StartCounter];
                    m_StartCounter = m_StartCounter + 1;


                    // Each argument post-increments the cursor, and C# evaluates arguments left to
                    // right, so this reads four consecutive bytes and leaves the cursor 4 further
                    // on, e.g. moving it from 100 to 104.
                    Int32 l_StringSize = Converter.ByteArrayToInt32(_ByteData[m_StartCounter++], _ByteData[m_StartCounter++], _ByteData[m_StartCounter++], _ByteData[m_StartCounter++]);
                    // Rejects a negative size or one larger than the bytes left.
                    if (l_StringSize < 0 || l_StringSize > _ByteData.Length - m_StartCounter)
                        throw new ArgumentOutOfRangeException("_ByteData");
                    Byte[] l_ByteAuxilData = new Byte[l_StringSize];
                    System.Array.Copy(_ByteData, m_StartCounter, l_ByteAuxilData, 0, l_StringSize);

                    String l_StrId = "";
                    l_StrId = Converter.ByteArrayToString(true, l_ByteAuxilData);

                    // An empty ID skips the NUL search.
                    if (l_StringSize > 0)
                    {
                        // Text is cut at the first NUL character, so a NUL in the very first
                        // position leaves an empty string.
                        Int32 l_StPos = l_StrId.IndexOf('\0');
                        if (l_StPos >= 0)
                        {
                            l_StrId = l_StrId.Substring(0, l_StPos);
                        }
                    }

                    // The cursor moves by the full declared size even when the text was cut at a
                    // NUL, so any bytes after the NUL are still consumed.
                    m_StartCounter += l_StringSize;
                    m_ThirdPartyID = l_StrId;

                    m_LogEventArgEntries.Add(new LogEventArgEntry(m_LogSheetID, m_LogID, m_Left, m_Right, m_EntryDescription, m_TapeID, m_EntryGuid, m_LogSheetGuid, m_PrimaryTimeCode, m_PrimaryTCType, m_ThirdPartyID));
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                // On any error the returned offset is the array length, so a caller chaining
                // offsets sees the data as fully consumed.
                m_StartCounter = _ByteData.Length;
            }

            // Offset just past the last entry, e.g. a start of 10 with zero entries returns 12.
            return m_StartCounter;
        }
    }
}

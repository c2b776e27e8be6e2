/*
 * Builds and parses binary messages about playlists. PlaylistList writes and reads a two-byte
 * count followed by that many two-byte playlist IDs. Playlists reads a run of elements, each
 * tagged with a one-byte type, until a 0xFF marker, and hands each body to the matching XTBased
 * parser. PlaylistTagList reads IpdBasedPlaylistTag entries back to back. Each FromByte returns
 * the index just past what it consumed so calls can be chained; on an exception it logs and
 * returns the buffer length, which stops any caller loop. RecorderInfos only holds values.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{

    #region PlaylistList
    //----------------------------------------
    // Set :
    ///<summary>
    ///Set of Playlist ID to send
    ///</summary>
    //
    //
    [Serializable]
    [TableDBNameAttribute("NO_TABLE")]
    internal class PlaylistList : DataObjectBase<IDAPlaylistList, PlaylistList>, IDAPlaylistList
    {
        #region Bindings
        /// <summary>
        /// These statics are shared by every PlaylistList instance, and the overridden properties
        /// below read and write them, so a binding set through one object is seen by all others.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = string.Empty;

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
        #endregion

        #region DataPrimitif properties
        /// <summary>
        /// Starts null, but the constructor replaces it with an empty array; FromByte swaps in a
        /// whole new array rather than editing this one.
        /// </summary>
        protected DataPrimitif<UInt16>[] m_aPlaylistID = null;
        /// <summary>
        /// ToByte overwrites this from the array length, so a count set by hand is not kept on
        /// serialization.
        /// </summary>
        protected DataPrimitif<UInt16> m_NbrPlayList = new DataPrimitif<UInt16>();
        public DataPrimitif<UInt16> NbrPlayList
        {
            get { return m_NbrPlayList; }
        }
        public DataPrimitif<UInt16>[] aPlaylistID
        {
            get { return m_aPlaylistID; }
        }
        #endregion

        #region Construction
        public PlaylistList()
            : base("PlaylistList", 0, 0)
        {
            // An empty array makes ToByte take the non-null branch and write a count of 0 followed
            // by no IDs.
            m_aPlaylistID = new DataPrimitif<UInt16>[0];
        }
        #endregion

        #region Methodes
        /// <summary>
        /// Layout is count then each ID, two bytes apiece, in the byte order chosen by
        /// IPD_ToByteArray; with IDs 5 and 7 the result is 6 bytes: count 2, then 5, then 7.
        /// Returns null if anything throws.
        /// </summary>
        public override byte[] ToByte()
        {
            byte[] lb_Result = null;
            try
            {
                ArrayList lays_Result = new ArrayList();
                if (m_aPlaylistID == null)
                {
                    // Have no playlist
                    m_NbrPlayList.Reset();
                    // With no array, only the count is written, taken from m_NbrPlayList after
                    // Reset.
                    foreach (byte lbyte_Item in UInt16Extend.IPD_ToByteArray(m_NbrPlayList.Value))
                    {
                        lays_Result.Add(lbyte_Item);
                    }
                }
                else
                {
                    // Convert.ToUInt16 throws OverflowException above 65535 entries; the catch
                    // then leaves the result null.
                    m_NbrPlayList.Value = Convert.ToUInt16(m_aPlaylistID.Length);
                    lays_Result.AddRange(UInt16Extend.IPD_ToByteArray(m_NbrPlayList.Value));
                    foreach (DataPrimitif<UInt16> udatum_Item in m_aPlaylistID)
                    {
                        lays_Result.AddRange(UInt16Extend.IPD_ToByteArray(udatum_Item.Value));
                    }
                }
                lb_Result = new byte[lays_Result.Count];
                // The ArrayList holds boxed bytes, so it is copied into a real byte array for the
                // caller.
                lays_Result.CopyTo(0, lb_Result, 0, lays_Result.Count);
            }
            catch (Exception ex_Dbg)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex_Dbg);
            }

            return lb_Result;
        }

        public override int FromByte(params byte[] _ByteData)
        {
            // The params form parses from index 0.
            return FromByte(0, _ByteData);
        }

        /// <summary>
        /// Example: a call from index 10 on a buffer holding a count of 2 and two IDs reads 6 bytes
        /// and returns 16. A buffer too short for the declared count throws; m_aPlaylistID keeps
        /// its old array, but m_NbrPlayList already holds the new count.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int li_SourceCounter = _StartCounterSource;
            try
            {
                m_NbrPlayList.ForceValue = UInt16Extend.IPD_FromByteArray(m_NbrPlayList.ForceValue, new byte[] { _ByteData[li_SourceCounter], _ByteData[li_SourceCounter + 1] });
                li_SourceCounter += 2;
                // The count read just above sizes the array and bounds the loop, so each ID
                // consumes exactly two more bytes.
                DataPrimitif<UInt16>[] la_PlaylistID = new DataPrimitif<UInt16>[(UInt16)m_NbrPlayList];
                for (int i = 0; i < (UInt16)m_NbrPlayList; ++i)
                {
                    la_PlaylistID[i] = new DataPrimitif<UInt16>();
                    la_PlaylistID[i].ForceValue = UInt16Extend.IPD_FromByteArray(la_PlaylistID[i].ForceValue, new byte[] { _ByteData[li_SourceCounter], _ByteData[li_SourceCounter + 1] });
                    li_SourceCounter += 2;
                }
                // Assigned only after every ID is read, so a failed parse never leaves a
                // half-filled array in place.
                m_aPlaylistID = la_PlaylistID;

            }
            catch (Exception ex_Dbg)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex_Dbg);
                // Jumping to the end makes any caller that loops until the buffer is used up stop
                // here.
                li_SourceCounter = _ByteData.Length;
            }
            return li_SourceCounter;
        }

        #endregion
    }
    #endregion

    #region Playlists

    [Serializable]
    [TableDBNameAttribute("NO_TABLE")]
    internal class Playlists : DataObjectBase<IDAPlaylists, Playlists>, IDAPlaylists
    {
        #region Bindings
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = string.Empty;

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
        #endregion

        /// <summary>
        /// Null until FromByte runs; each parse replaces it with a new list.
        /// </summary>
        List<IDAPlaylistElemTransfert> m_PLElems = null;
        public List<IDAPlaylistElemTransfert> PLElems
        {
            get { return m_PLElems; }
            set { m_PLElems = value; }
        }

        #region Construction
        public Playlists()
            : base("Playlists", 0, 0)
        {

        }
        #endregion

        #region Methodes
        public override byte[] ToByte()
        {
            // Always returns null; this class only parses.
            return null;
        }

        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }

        /// <summary>
        /// Each element is one type byte followed by a body read by the parser for that type, which
        /// returns the next index. The 0xFF marker is itself added to the list, with no PLObject.
        /// Example: type 32, a playlist body, then 0xFF gives two entries. If no 0xFF arrives,
        /// reading past the end throws and the catch returns the buffer length.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int li_SourceCounter = _StartCounterSource;

            bool lb_Loop = true;

            try
            {
                // Resets the inherited m_UnicodeFlag to a single zero byte before parsing.
                m_UnicodeFlag = new byte[1];

                m_PLElems = new List<IDAPlaylistElemTransfert>();

                while (lb_Loop)
                {
                    PlaylistElemTransfert lap_PL = new PlaylistElemTransfert();
                    lap_PL.Type = _ByteData[li_SourceCounter];
                    li_SourceCounter++;
                    if (lap_PL.Type == 0xFF)
                    {
                        m_PLElems.Add(lap_PL);
                        lb_Loop = false;
                    }
                    else
                    {
                        if (lap_PL.Type == 32)
                        {
                            lap_PL.PLObject = new XTBasedPlaylist();
                            li_SourceCounter = ((XTBasedPlaylist)lap_PL.PLObject).FromByte(li_SourceCounter, _ByteData);
                        }
                        else if (lap_PL.Type == 33)
                        {
                            lap_PL.PLObject = new XTBasedPlaylistElem();
                            li_SourceCounter = ((XTBasedPlaylistElem)lap_PL.PLObject).FromByte(li_SourceCounter, _ByteData);
                        }
                        else if (lap_PL.Type == 34)
                        {
                            lap_PL.PLObject = new XTBasedPlaylistTag();
                            li_SourceCounter = ((XTBasedPlaylistTag)lap_PL.PLObject).FromByte(li_SourceCounter, _ByteData);
                        }
                        else
                        {
                            // After an unknown type the counter jumps to the end; the next loop
                            // pass then reads past the buffer, and that exception ends parsing
                            // through the catch.
                            InfraStaticPublic.Instance.Log.AddCritical(m_LogType, "Playlist>Invalid header found at index " + li_SourceCounter + " and has a value of " + _ByteData[li_SourceCounter]);
                            li_SourceCounter = _ByteData.Length;
                        }

                        // Added even for an unknown type, in which case PLObject stays unset.
                        m_PLElems.Add(lap_PL);
                    }
                }
            }
            catch (Exception ex_Dbg)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex_Dbg);
                li_SourceCounter = _ByteData.Length;
            }
            return li_SourceCounter;
        }

        #endregion
    }

    #endregion

    #region Playlist Tags

    [Serializable]
    [TableDBNameAttribute("NO_TABLE")]
    internal class PlaylistTagList : DataObjectBase<IDAPlaylistTagList, PlaylistTagList>, IDAPlaylistTagList
    {
        #region Bindings
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = string.Empty;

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
        #endregion

        /// <summary>
        /// Null until FromByte runs; each parse replaces it.
        /// </summary>
        List<IDAIpdBasedPlaylistTag> m_PlaylistTags = null;
        public List<IDAIpdBasedPlaylistTag> PlaylistTags
        {
            get { return m_PlaylistTags; }
            set { m_PlaylistTags = value; }
        }
        #region Construction
        public PlaylistTagList()
            : base("PlaylistTagList", 0, 0)
        {

        }
        #endregion

        #region Methodes
        public override byte[] ToByte()
        {
            // Always returns null; this class only parses.
            return null;
        }

        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }

        /// <summary>
        /// Keeps reading tags while at least two bytes remain from the counter, so one trailing
        /// byte is left unread. An empty buffer skips the loop and returns the start index with an
        /// empty list.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int li_SourceCounter = _StartCounterSource;

            try
            {
                m_PlaylistTags = new List<IDAIpdBasedPlaylistTag>();

                while (li_SourceCounter < _ByteData.Length - 1)
                {
                    IpdBasedPlaylistTag pt = new IpdBasedPlaylistTag();
                    // Each tag parses with the container's CodageStyle, so it must be set on the
                    // container before FromByte is called.
                    pt.CodageStyle = CodageStyle;
                    // Each tag returns the index after its own bytes, which is where the next tag
                    // starts.
                    li_SourceCounter = pt.FromByte(li_SourceCounter, _ByteData);
                    m_PlaylistTags.Add(pt);
                }
            }
            catch (Exception ex_Dbg)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex_Dbg);
                li_SourceCounter = _ByteData.Length;
            }
            return li_SourceCounter;
        }

        #endregion
    }

    #endregion

    /// <summary>
    /// Holds recorder values as plain auto-properties, with no byte or database mapping in this
    /// class.
    /// </summary>
    internal class RecorderInfos : IDARecorderInfos
    {
        #region IDARecorderInfos Membres

        public uint LsmSerialNum { get; set; }
        public byte SourceItemType { get; set; }
        public byte Num { get; set; }
        public String Name { get; set; }
        public bool AccessOnlyViaSDTI { get; set; }
        public byte NumUser { get; set; }
        public string StorageName { get; set; }
        public int SourceItemID { get; set; }
        public byte StorageNumUser { get; set; }
        public int SourceID { get; set; }
        public byte Mode { get; set; }
        #endregion
    }

}

/*
 * Holds the fields of an XT-based playlist and turns them into, and back from, a flat byte layout
 * whose shape depends on CodageStyle. ToByte writes the fields in a fixed order and then puts one
 * byte of Unicode flags in front of them. FromByte walks the same order with a running offset and
 * uses those flags to choose string widths, so any change to one order must be made in the other.
 * Both methods keep the flag byte in the shared m_UnicodeFlag field. Clone deep-copies the values
 * and the element list, and the two state-machine methods compare and merge selected fields with
 * another playlist.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// XT based Playlist, not a real Playlist but a object used as Clipboard expression
    /// DLE06.13.00-028, find original definition in TORBETOR.IPDirector.Infrastructure.InfraInterface.IDAXTBasedPlaylist
    /// </summary>
    [Serializable]
    [TableDBNameAttribute("NO_TABLE")]
    class XTBasedPlaylist : DataObjectBase<IDAXTBasedPlaylist, XTBasedPlaylist>, IDAXTBasedPlaylist
    {
        // Infra elements.
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            // Reads and writes a static, so a binding set once is seen by every XTBasedPlaylist
            // instance; it stays null until something assigns it.
            get { return XTBasedPlaylist.s_PropertiesBinding; }
            set { XTBasedPlaylist.s_PropertiesBinding = value; }
        }
        // Specifies mapping for fields with database.
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            // Shares one static across all instances in the same way as PropertiesBinding, here
            // for the database mapping.
            get { return XTBasedPlaylist.s_DBPropertiesBinding; }
            set { XTBasedPlaylist.s_DBPropertiesBinding = value; }
        }
        // Defines the table name (must be define here!!!)
        public override string TableName
        {
            // Backed by a static that starts as an empty string, while the class attribute names
            // NO_TABLE.
            get { return XTBasedPlaylist.s_TableName; }
            set { XTBasedPlaylist.s_TableName = value; }
        }

        // This class is based on IPlaylist so...
        [FieldDBNameAttribute(false, "Name", false, false, false, false, true)]
        public DataPrimitif<string> Name { get { return m_Name; } }
        /// <summary>
        /// The Description getter hands back the m_Name object itself, so writing through
        /// Description changes Name, and Clone's copy of Description fills the clone's name.
        /// </summary>
        [FieldDBNameAttribute(false, "Description", false, false, false, false, true)]
        // description can be long or short, but will always be name.
        public DataPrimitif<string> Description { get { return m_Name; } }
        /// <summary>
        /// LsmSerialNum takes part in Clone and in both state-machine methods, but ToByte never
        /// writes it and FromByte never reads it.
        /// </summary>
        [FieldDBNameAttribute(false, "LsmSerialNum", false, true, false, true, true)]
        public DataPrimitif<UInt32> LsmSerialNum { get { return m_LsmSerialNum; } }
        /// <summary>
        /// Serialized as the two bytes right after the flag byte; the state-machine comparison and
        /// merge both leave it out.
        /// </summary>
        [FieldDBNameAttribute(false, "LsmPlaylistNum", false, true, false, true, true)]
        public DataPrimitif<Int16> LsmPlaylistNum { get { return m_LsmPlaylistNum; } }
        [FieldDBNameAttribute(false, "ClipCount", false, false, false, false, false)]
        // Number of input elements in Clips or Sub Playlist or Marker Block...
        public DataPrimitif<Int16> ClipCount { get { return m_ClipCount; } }
        /// <summary>
        /// When it was never changed, ToByte writes 1 for it, unlike the other numeric fields,
        /// which fall back to 0.
        /// </summary>
        [FieldDBNameAttribute(false, "ElemPlsIDType", false, true, false, false, false)]
        public DataPrimitif<byte> ElemPlsIDType { get { return m_ElemPlsIDType; } }
        /// <summary>
        /// The state-machine comparison ignores it, but SetDataforXTPlayListStateMachine merges it.
        /// </summary>
        [FieldDBNameAttribute(false, "AuxTrackID", false, true, false, false, false)]
        public DataPrimitif<string> AuxTrackID { get { return m_AuxTrackID; } }
        [FieldDBNameAttribute(false, "IsTimeLine", false, true, false, false, false)]
        public DataPrimitif<bool> IsTimeLine { get { return m_IsTimeLine; } }
        /// <summary>
        /// Present in the byte layout only when CodageStyle is V2Name.
        /// </summary>
        [FieldDBNameAttribute(false, "UmID", false, true, false, false, true)]
        public DataPrimitif<string> UmID { get { return m_UmID; } }
        [FieldDBNameAttribute(false, "VarID", false, true, false, false, true)]
        public DataPrimitif<string> VarID { get { return m_VarID; } }
        /// <summary>
        /// ToByte writes its current value even when it was never changed.
        /// </summary>
        [FieldDBNameAttribute(false, "RegenMode", false, true, false, false, true)]
        public DataPrimitif<byte> RegenMode { get { return m_RegenMode; } }
        [FieldDBNameAttribute(false, "RegenTC", false, true, false, false, true)]
        public DataPrimitif<UInt32> RegenTC { get { return m_RegenTC; } }
        [FieldDBNameAttribute(false, "HasSplitAudio", false, true, false, false, false)]
        // flag to specified that the clip has split audio 0 no, 1 yes.
        public DataPrimitif<bool> HasSplitAudio { get { return m_HasSplitAudio; } }

        // It's guid for "private" use and it's always new (beware of that soon :))
        public DataPrimitif<Guid> Guid { get { return m_Guid; } }
        /// <summary>
        /// Returned as the live list, so callers add or remove elements directly; Clone deep-copies
        /// each element, while ToByte and FromByte never touch the list.
        /// </summary>
        public List<IDAXTBasedPlaylistElem> XTBasedPlaylistElems { get { return m_XTBasedPlaylistElems; } }
        /// <summary>
        /// Clone copies it, but it is neither serialized nor compared.
        /// </summary>
        public DataPrimitif<bool> IsDeleted { get { return m_IsDeleted; } }
        #region Private Members

        // This class is based on IPlaylist so...
        protected DataPrimitif<string> m_Name = new DataPrimitif<string>();
        protected DataPrimitif<UInt32> m_LsmSerialNum = new DataPrimitif<UInt32>();
        protected DataPrimitif<Int16> m_LsmPlaylistNum = new DataPrimitif<Int16>();
        protected DataPrimitif<Int16> m_ClipCount = new DataPrimitif<Int16>();
        protected DataPrimitif<byte> m_ElemPlsIDType = new DataPrimitif<byte>();
        protected DataPrimitif<string> m_AuxTrackID = new DataPrimitif<string>();
        protected DataPrimitif<bool> m_IsTimeLine = new DataPrimitif<bool>();
        protected DataPrimitif<string> m_UmID = new DataPrimitif<string>();
        protected DataPrimitif<string> m_VarID = new DataPrimitif<string>();
        protected DataPrimitif<byte> m_RegenMode = new DataPrimitif<byte>();
        protected DataPrimitif<UInt32> m_RegenTC = new DataPrimitif<UInt32>();
        protected DataPrimitif<bool> m_HasSplitAudio = new DataPrimitif<bool>();

        // It's guid for "private" use and it's always new (beware of that soon :))
        private DataPrimitif<System.Guid> m_Guid = new DataPrimitif<System.Guid>();
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = string.Empty;

        private List<IDAXTBasedPlaylistElem> m_XTBasedPlaylistElems = new List<IDAXTBasedPlaylistElem>();
        private DataPrimitif<bool> m_IsDeleted = new DataPrimitif<bool>();

        #endregion

        /// <summary>
        /// Bit positions of the Unicode flags.
        /// </summary>
        internal class UNICODE_FLAGS_POS_V1
        {
            /// <summary>
            /// ToByte raises these indices in the single flag byte and FromByte tests the same
            /// indices; bit 2 is left unassigned.
            /// </summary>
            public const int name = 0;
            public const int auxTrackId = 1;
            public const int varID = 3;
            public const int umID = 4;
        }

        public XTBasedPlaylist()
            : base("XTBasedPlaylist", 0, 1)
        { }

        /// <summary>
        /// Serialize object in byte stream, base on CodageStyle.
        /// Style                      UInt16         String
        /// V1ShortName                2              CIPRemoteConstants.PlaylistNameSize          
        /// V1ShortName_V2Name         2              CIPRemoteConstants.PlaylistNameSize          
        /// V2Name                     2              CIPRemoteConstants.PlaylistLongNameSize 
        /// First byte is reserved for FlagsValue, which are Unicode flags:
        /// Location in first byte:
        /// 0: name
        /// 1: auxTrackId
        /// 3: varId
        /// 4: umId
        /// </summary>
        /// <returns></returns>
        public override byte[] ToByte()
        {
            // Collects the output. The flag byte is inserted at the front only after every field
            // is written, because the flags are known only once each string has been encoded.
            List<Byte> BytesList = new List<byte>();
            try
            {
                bool _IsUnicode = false;
                UInt32 UI32Val = 0;
                Int16 I16Val = 0;
                Byte ByteVal;
                string StrVal;

                // A fresh one-byte flag set on each call, so bits from an earlier ToByte or
                // FromByte don't carry over.
                m_UnicodeFlag = new byte[1];

                // A field that was never changed is written as zero or empty, so each slot keeps
                // its full width and the reader's offsets stay aligned.
                if (m_LsmPlaylistNum.WasChanged)
                    I16Val = m_LsmPlaylistNum;
                else
                    I16Val = 0;
                BytesList.AddRange(I16Val.IPD_ToByteArray());

                if (m_Name.WasChanged)
                    StrVal = m_Name;
                else
                    StrVal = string.Empty;

                // Outside V2Name the name slot is PlaylistNameSize bytes. In V2Name it is
                // PlaylistLongNameSize, doubled when the name holds a Unicode character, and
                // FromByte likewise doubles it when the name flag bit is set.
                int _stringSize = CIPRemoteConstants.PlaylistNameSize;
                if (CodageStyle == DACodageStyle.V2Name)
                {
                    if (StrVal.IPD_ContainsUnicodeChar())
                        _stringSize = CIPRemoteConstants.PlaylistLongNameSize * 2;
                    else
                        _stringSize = CIPRemoteConstants.PlaylistLongNameSize;
                }

                // IPD_ToByteArray reports through _IsUnicode whether it encoded wide characters;
                // that result, not the earlier test, raises the flag bit that FromByte reads.
                BytesList.AddRange(StrVal.IPD_ToByteArray(_stringSize, out _IsUnicode));
                if (_IsUnicode)
                    m_UnicodeFlag.IPD_RiseBit((int)UNICODE_FLAGS_POS_V1.name);

                // UmID takes ClipLouthIdSize bytes and exists only in V2Name, matching the
                // conditional read in FromByte.
                if (CodageStyle == DACodageStyle.V2Name)
                {
                    BytesList.AddRange(m_UmID.Value.IPD_ToByteArray(CIPRemoteConstants.ClipLouthIdSize, out _IsUnicode));
                    if (_IsUnicode)
                        m_UnicodeFlag.IPD_RiseBit((int)UNICODE_FLAGS_POS_V1.umID);
                }

                // Not available in V1 but in ToByte because used in automation
                if (!m_VarID.IsNull && m_VarID.Value != null && m_VarID.WasChanged)
                    StrVal = m_VarID.Value.Trim();
                else
                    StrVal = string.Empty;

                // One length byte leads the VarID. A field size above 255 makes Convert.ToByte
                // throw, and the catch then turns the whole result into an empty array.
                int _varIdSize = StrVal.IPD_ContainsUnicodeChar() ? StrVal.Length * 2 : StrVal.Length;
                // Example: a VarID of " AB12 " trims to "AB12", giving a length byte of 4 followed
                // by four bytes; a two-character string judged Unicode also gives a length byte of
                // 4 and four bytes.
                BytesList.Add(Convert.ToByte(_varIdSize));
                BytesList.AddRange(StrVal.IPD_ToByteArray(_varIdSize, out _IsUnicode));
                if (_IsUnicode)
                    m_UnicodeFlag.IPD_RiseBit((int)UNICODE_FLAGS_POS_V1.varID);

                // Not available in V1 but in ToByte because used in automation
                ByteVal = m_RegenMode.Value;
                // RegenMode is written as it is, with no WasChanged check.
                BytesList.Add(ByteVal);

                // Not available in V1 but in ToByte because used in automation
                if (m_RegenTC.WasChanged)
                    UI32Val = m_RegenTC;
                else
                    UI32Val = 0;
                // Four bytes for RegenTC, followed by two for ClipCount.
                BytesList.AddRange(UI32Val.IPD_ToByteArray());

                if (m_ClipCount.WasChanged)
                    I16Val = m_ClipCount;
                else
                    I16Val = 0;
                BytesList.AddRange(I16Val.IPD_ToByteArray());

                // An AuxTrackID that is blank after trimming is sent as empty, but a non-blank one
                // is sent untrimmed in ClipLouthIdSize bytes.
                if (m_AuxTrackID.WasChanged && !String.IsNullOrEmpty(m_AuxTrackID.Value.Trim()))
                    StrVal = m_AuxTrackID.Value;
                else
                    StrVal = string.Empty;

                BytesList.AddRange(StrVal.IPD_ToByteArray(CIPRemoteConstants.ClipLouthIdSize, out _IsUnicode));
                if (_IsUnicode)
                    m_UnicodeFlag.IPD_RiseBit((int)UNICODE_FLAGS_POS_V1.auxTrackId);

                if (m_ElemPlsIDType.WasChanged)
                    ByteVal = m_ElemPlsIDType.Value;
                else
                    ByteVal = 1;
                BytesList.Add(ByteVal);

                // Each boolean goes out as one byte: 1 for true, 0 for false or never changed.
                // FromByte reads only 1 as true.
                if (m_IsTimeLine.WasChanged)
                {
                    if (m_IsTimeLine.Value)
                        ByteVal = 1;
                    else
                        ByteVal = 0;
                }
                else
                    ByteVal = 0;
                BytesList.Add(ByteVal);

                if (m_HasSplitAudio.WasChanged)
                {
                    if (m_HasSplitAudio.Value)
                        ByteVal = 1;
                    else
                        ByteVal = 0;
                }
                else
                    ByteVal = 0;
                BytesList.Add(ByteVal);

                // Insert the UnicodeBit values at the start
                if (BytesList.Count > 0)
                {
                    // With a one-byte flag array this puts the flags at index 0 and shifts every
                    // field by one, which FromByte expects because it reads the flags first.
                    for (int i = 0; i < m_UnicodeFlag.Length; i++)
                        BytesList.Insert(i, m_UnicodeFlag[i]);
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and the list is emptied, so callers get a zero-length
                // array instead of a partial layout.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                BytesList.Clear();
            }

            return BytesList.ToArray();
        }

        #region IDataObject Members

        /// <summary>
        /// Deserializes the Byte Stream to provide Object.
        /// </summary>
        /// <param name="_ByteData">Set of Byte.</param>
        /// <returns>return Total readed bytes.</returns>
        public override int FromByte(params Byte[] _ByteData)
        {
            // Reads from offset 0, so here the return value is also the number of bytes consumed.
            return FromByte(0, _ByteData);
        }
        /// <summary>
        /// Deserialize object from byte stream, base on CodageStyle.
        /// Style                      UInt16         String
        /// V1ShortName                2              CIPRemoteConstants.PlaylistNameSize          
        /// V1ShortName_V2Name         2              CIPRemoteConstants.PlaylistNameSize          
        /// V2Name                     2              CIPRemoteConstants.PlaylistLongNameSize 
        /// First byte is reserved for FlagsValue, which are Unicode flags:
        /// Location in first byte:
        /// 0: name
        /// 1: auxTrackId
        /// 3: varId
        /// 4: umId
        /// </summary>
        /// <returns></returns>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            // The return value is the offset after the last byte read, not a count: starting at 10
            // and reading 40 bytes returns 50.
            int StartCounter = _StartCounterSource;
            try
            {
                m_UnicodeFlag = new byte[1];
                // The flags come first, because every string width below depends on them.
                Array.Copy(_ByteData, StartCounter, m_UnicodeFlag, 0, 1);
                StartCounter += 1;

                // Two bytes for LsmPlaylistNum, mirroring the first field ToByte writes after the
                // flags.
                m_LsmPlaylistNum.ForceValue = m_LsmPlaylistNum.ForceValue.IPD_FromByteArray(_ByteData[StartCounter + 0], _ByteData[StartCounter + 1]);
                StartCounter += 2;
                int stringLength;

                if (CodageStyle == DACodageStyle.V2Name)
                {
                    // The width comes from the flag bit: a set name bit doubles
                    // PlaylistLongNameSize, matching the wider slot ToByte writes.
                    stringLength = CIPRemoteConstants.PlaylistLongNameSize;
                    if (m_UnicodeFlag.IPD_IsBitRised((int)UNICODE_FLAGS_POS_V1.name))
                        stringLength *= 2;
                    m_Name.ForceValue = _ByteData.IPD_ToString(
                    									StartCounter, 
                    									stringLength, 
                    									m_UnicodeFlag.IPD_IsBitRised((int)UNICODE_FLAGS_POS_V1.name));
                    StartCounter += stringLength;
                }
                else
                {
                    // Outside V2Name the name is decoded from 24 fixed bytes, and the offset then
                    // moves by PlaylistNameSize.
                    m_Name.ForceValue = string.Empty;
                    m_Name.ForceValue = m_Name.ForceValue.IPD_FromByteArray(
                                                                m_UnicodeFlag.IPD_IsBitRised((int)UNICODE_FLAGS_POS_V1.name),
                                                                _ByteData[StartCounter + 0],
                                                                _ByteData[StartCounter + 1],
                                                                _ByteData[StartCounter + 2],
                                                                _ByteData[StartCounter + 3],
                                                                _ByteData[StartCounter + 4],
                                                                _ByteData[StartCounter + 5],
                                                                _ByteData[StartCounter + 6],
                                                                _ByteData[StartCounter + 7],
                                                                _ByteData[StartCounter + 8],
                                                                _ByteData[StartCounter + 9],
                                                                _ByteData[StartCounter + 10],
                                                                _ByteData[StartCounter + 11],
                                                                _ByteData[StartCounter + 12],
                                                                _ByteData[StartCounter + 13],
                                                                _ByteData[StartCounter + 14],
                                                                _ByteData[StartCounter + 15],
                                                                _ByteData[StartCounter + 16],
                                                                _ByteData[StartCounter + 17],
                                                                _ByteData[StartCounter + 18],
                                                                _ByteData[StartCounter + 19],
                                                                _ByteData[StartCounter + 20],
                                                                _ByteData[StartCounter + 21],
                                                                _ByteData[StartCounter + 22],
                                                                _ByteData[StartCounter + 23]);
                    StartCounter += CIPRemoteConstants.PlaylistNameSize;
                }

                // In V2Name the UmID is taken from a fixed run of eight bytes, and the counter then
                // moves by ClipLouthIdSize.
                m_UmID.ForceValue = string.Empty;
                if (CodageStyle == DACodageStyle.V2Name)
                {
                m_UmID.ForceValue = m_UmID.ForceValue.IPD_FromByteArray(
                                                                m_UnicodeFlag.IPD_IsBitRised((int)UNICODE_FLAGS_POS_V1.umID),
                                                                _ByteData[StartCounter + 0],
                                                                _ByteData[StartCounter + 1],
                                                                _ByteData[StartCounter + 2],
                                                                _ByteData[StartCounter + 3],
                                                                _ByteData[StartCounter + 4],
                                                                _ByteData[StartCounter + 5],
                                                                _ByteData[StartCounter + 6],
                                                                _ByteData[StartCounter + 7]);
                StartCounter += CIPRemoteConstants.ClipLouthIdSize;
                }

                // Not available in V1 but in ToByte because used in automation
                var _nChar = Convert.ToInt32(_ByteData[StartCounter]);
                StartCounter++;
                var _cBuffVarId = new byte[_nChar];
                Array.Copy(_ByteData, StartCounter, _cBuffVarId, 0, _nChar);
                m_VarID.ForceValue = m_VarID.ForceValue.IPD_FromByteArray(m_UnicodeFlag.IPD_IsBitRised((int)UNICODE_FLAGS_POS_V1.varID), _cBuffVarId);
                StartCounter += _nChar;

                // Next come one byte of RegenMode, four of RegenTC and two of ClipCount, in the
                // order ToByte wrote them.
                m_RegenMode.ForceValue = _ByteData[StartCounter];
                StartCounter++;
                m_RegenTC.ForceValue = m_RegenTC.ForceValue.IPD_FromByteArray(_ByteData[StartCounter + 0], _ByteData[StartCounter + 1],
                                                                        _ByteData[StartCounter + 2], _ByteData[StartCounter + 3]);
                StartCounter += 4;

                m_ClipCount.ForceValue = m_ClipCount.ForceValue.IPD_FromByteArray(_ByteData[StartCounter + 0], _ByteData[StartCounter + 1]);
                StartCounter += 2;

                // AuxTrackID is decoded from eight bytes at the offset, after which the offset
                // moves by ClipLouthIdSize.
                m_AuxTrackID.ForceValue = string.Empty;
                m_AuxTrackID.ForceValue = m_AuxTrackID.ForceValue.IPD_FromByteArray(
                                                                m_UnicodeFlag.IPD_IsBitRised((int)UNICODE_FLAGS_POS_V1.auxTrackId),
                                                                _ByteData[StartCounter + 0], _ByteData[StartCounter + 1],
                                                                _ByteData[StartCounter + 2], _ByteData[StartCounter + 3],
                                                                _ByteData[StartCounter + 4], _ByteData[StartCounter + 5],
                                                                _ByteData[StartCounter + 6], _ByteData[StartCounter + 7]);
                StartCounter += CIPRemoteConstants.ClipLouthIdSize;

                // The ElemPlsIDType byte is stored as read, with no range check.
                m_ElemPlsIDType.ForceValue = _ByteData[StartCounter];
                StartCounter++;

                // Only the byte value 1 reads as true; any other value, 2 included, reads as
                // false.
                m_IsTimeLine.ForceValue = (_ByteData[StartCounter] == 1 ? true : false);
                StartCounter++;

                m_HasSplitAudio.ForceValue = (_ByteData[StartCounter] == 1 ? true : false);
                StartCounter++;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                // On any failure, such as an index running past the end of a short array, the
                // exception is logged and the returned offset jumps to the array length, so a
                // caller reading a sequence stops; fields already read keep their new values.
                StartCounter = _ByteData.Length;
            }
            return StartCounter;
        }

        /// <summary>
        /// Clone current Object
        /// </summary>
        /// <returns>a copy of current Object (Note: Microsoft method overloaded).</returns>
        /// <remarks>Override because of DistantId sherring.</remarks>
        public override object Clone()
        {
            XTBasedPlaylist _Obj = null;
            try
            {
                // Built before any copying, so a failure during the copy still returns the partly
                // filled clone rather than null.
                _Obj = new XTBasedPlaylist();
                // Description hands back the name object, so this line copies the name. Guid is
                // not copied, so the clone keeps its own.
                _Obj.Description.CopyFrom(this.Description);
                _Obj.LsmSerialNum.CopyFrom(this.LsmSerialNum);
                _Obj.LsmPlaylistNum.CopyFrom(this.LsmPlaylistNum);
                _Obj.ClipCount.CopyFrom(this.ClipCount);
                _Obj.ElemPlsIDType.CopyFrom(this.ElemPlsIDType);
                _Obj.AuxTrackID.CopyFrom(this.AuxTrackID);
                _Obj.IsTimeLine.CopyFrom(this.IsTimeLine);
                _Obj.UmID.CopyFrom(this.UmID);
                _Obj.VarID.CopyFrom(this.VarID);
                _Obj.RegenMode.CopyFrom(this.RegenMode);
                _Obj.RegenTC.CopyFrom(this.RegenTC);
                _Obj.HasSplitAudio.CopyFrom(this.HasSplitAudio);
                _Obj.IsDeleted.CopyFrom(this.IsDeleted);

                // Each element is cloned through ICloneable, so the copy shares no element
                // objects; an element that isn't ICloneable throws into the catch and leaves the
                // rest of the list uncopied.
                for (int nBouclePltItem = 0; nBouclePltItem < this.XTBasedPlaylistElems.Count; nBouclePltItem++)
                    _Obj.XTBasedPlaylistElems.Add((IDAXTBasedPlaylistElem)((ICloneable)this.XTBasedPlaylistElems[nBouclePltItem]).Clone());
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, and the caller gets whatever was built so
                // far.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return _Obj;
        }
        #endregion

        #region XTPlayListStateMachine

        public bool CompareforXTPlayListStateMachine(IDAXTBasedPlaylist _Obj)
        {
            // Returns true only when all eight listed fields match, with the three strings
            // compared through CompareStringWithTrim. ClipCount, LsmPlaylistNum, AuxTrackID and
            // ElemPlsIDType are not looked at, so playlists that differ only there count as equal.
            if ( HasSplitAudio.Value == _Obj.HasSplitAudio.Value &&
                 IsTimeLine.Value == _Obj.IsTimeLine.Value &&
                 LsmSerialNum.Value == _Obj.LsmSerialNum.Value &&
                 RegenMode.Value == _Obj.RegenMode.Value &&
                 RegenTC.Value == _Obj.RegenTC.Value &&
                 DataPrimitif<string>.CompareStringWithTrim(this.Name, _Obj.Name) &&
                 DataPrimitif<string>.CompareStringWithTrim(this.UmID, _Obj.UmID) &&
                 DataPrimitif<string>.CompareStringWithTrim(this.VarID, _Obj.VarID))
                return true;

            return false;
        }


        public void SetDataforXTPlayListStateMachine(IDAXTBasedPlaylist _Obj)
        {
            // Copies only the fields the source marked as changed and leaves the rest of this
            // object as it was. AuxTrackID is merged here although the comparison ignores it, and
            // ClipCount, LsmPlaylistNum and ElemPlsIDType are never merged.
            if(_Obj.AuxTrackID.WasChanged) this.AuxTrackID.Value = _Obj.AuxTrackID.Value;
            if(_Obj.HasSplitAudio.WasChanged) this.HasSplitAudio.Value = _Obj.HasSplitAudio.Value;
            if(_Obj.IsTimeLine.WasChanged) this.IsTimeLine.Value = _Obj.IsTimeLine.Value;
            if (_Obj.LsmSerialNum.WasChanged) this.LsmSerialNum.Value = _Obj.LsmSerialNum.Value;
            if (_Obj.Name.WasChanged) this.Name.Value = _Obj.Name.Value;
            if (_Obj.RegenMode.WasChanged) this.RegenMode.Value = _Obj.RegenMode.Value;
            if (_Obj.RegenTC.WasChanged) this.RegenTC.Value = _Obj.RegenTC.Value;
            if (_Obj.UmID.WasChanged) this.UmID.Value = _Obj.UmID.Value;
            if (_Obj.VarID.WasChanged) this.VarID.Value = _Obj.VarID.Value;
       }
        #endregion
    }
}

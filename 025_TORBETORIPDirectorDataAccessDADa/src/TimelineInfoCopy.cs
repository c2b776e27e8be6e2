/*
 * Holds one timeline-copy record as a set of tracked fields and converts it to and from a byte
 * layout. ToByte writes the fields in a set order. It writes zero for most numeric fields that
 * were never changed, sizes the timeline name from the coding style and the name's content, and
 * raises bit 0 of m_UnicodeFlag when the name is encoded as Unicode. FromByte reads the same order
 * back from a start offset, sizes the name from that same flag bit and coding style, and returns
 * the offset just past what it consumed. The two methods must keep identical field order and
 * widths, and the binding maps and table name are static, so every instance shares them.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    #region using
    using System;
    using System.Collections.Generic;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using TORBETOR.IPDirector.Infrastructure;
    #endregion

    /// <summary>
    /// Tagged with the table name NO_TABLE. With no access modifier the class is internal, and it
    /// gets its IDATimelineInfoCopy plumbing from DataObjectBase, which is given both the interface
    /// and this concrete type.
    /// </summary>
    [TableDBNameAttribute("NO_TABLE")]
    class TimelineInfoCopy : DataObjectBase<IDATimelineInfoCopy, TimelineInfoCopy>, IDATimelineInfoCopy
    {
        #region static declaration protected
        /// <summary>
        /// Static, so one binding map is shared by every TimelineInfoCopy. It starts null and is
        /// assigned only through the PropertiesBinding setter.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        /// <summary>
        /// Follows the same sharing rule as s_PropertiesBinding and is exposed publicly through
        /// DBPropertiesBinding.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        /// <summary>
        /// Starts empty, and whatever TableName is set to applies to all instances at once.
        /// </summary>
        private static string s_TableName = string.Empty;
        #endregion

        #region override property

        #region IDataObject

        /// <summary>
        /// Routes the base class's per-object binding property to the static field, so a set made
        /// through any instance replaces the map every instance sees.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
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

        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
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

        public override string TableName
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

        #endregion
        #endregion

        #region Property

        //#region 1) SOURCE timeline id
        protected DataPrimitif<Int16> m_NumTLSource = new DataPrimitif<Int16>();
        /// <summary>
        /// Like most numeric fields below, ToByte encodes this as zero unless WasChanged is true.
        /// </summary>
        [FieldDBNameAttribute(false, "NumTLSource", false, false, false, false, true)]
        public DataPrimitif<Int16> NumTLSource
        {
            get { return m_NumTLSource; }
        }
        //#endregion

        //#region 2) Source Machine Num
        protected DataPrimitif<byte> m_NumMachineSource = new DataPrimitif<byte>();
        /// <summary>
        /// Byte-sized fields such as this one are written by ToByte from Value whether or not
        /// WasChanged is set.
        /// </summary>
        [FieldDBNameAttribute(false, "NumMachineSource", false, false, false, false, true)]
        public DataPrimitif<byte> NumMachineSource
        {
            get { return m_NumMachineSource; }
        }
        //#endregion

        //#region 3) DESTINATION timeline id
        protected DataPrimitif<Int16> m_NumTLDest = new DataPrimitif<Int16>();
        [FieldDBNameAttribute(false, "NumTLDest", false, false, false, true, true)]
        public DataPrimitif<Int16> NumTLDest
        {
            get { return m_NumTLDest; }
        }
        //#endregion

        //#region 4) Destination Machine Num
        protected DataPrimitif<byte> m_NumMachineDest = new DataPrimitif<byte>();
        [FieldDBNameAttribute(false, "NumMachineDest", false, false, false, true, true)]
        public DataPrimitif<byte> NumMachineDest
        {
            get { return m_NumMachineDest; }
        }
        //#endregion

        //#region 5)  Flag used to request clip copy from Timelinkcopy (CIPRemote internal flag)
        protected DataPrimitif<byte> m_CopyWithClip = new DataPrimitif<byte>();
        [FieldDBNameAttribute(false, "CopyWithClip", false, false, false, true, true)]
        public DataPrimitif<byte> CopyWithClip
        {
            get { return m_CopyWithClip; }
        }
        //#endregion

        //#region 6)  
        protected DataPrimitif<byte> m_ShortCopy = new DataPrimitif<byte>();
        [FieldDBNameAttribute(false, "ShortCopy", false, false, false, true, true)]
        public DataPrimitif<byte> ShortCopy
        {
            get { return m_ShortCopy; }
        }
        //#endregion

        //#region 7)  
        protected DataPrimitif<UInt32> m_Guardband = new DataPrimitif<UInt32>();
        [FieldDBNameAttribute(false, "Guardband", false, false, false, true, true)]
        public DataPrimitif<UInt32> Guardband
        {
            get { return m_Guardband; }
        }
        //#endregion

        //#region 8)  
        protected DataPrimitif<Int16> m_NumPage = new DataPrimitif<Int16>();
        [FieldDBNameAttribute(false, "NumPage", false, false, false, true, true)]
        public DataPrimitif<Int16> NumPage
        {
            get { return m_NumPage; }
        }
        //#endregion

        //#region 9)  
        protected DataPrimitif<Int16> m_NumUser = new DataPrimitif<Int16>();
        [FieldDBNameAttribute(false, "NumUser", false, false, false, true, true)]
        public DataPrimitif<Int16> NumUser
        {
            get { return m_NumUser; }
        }
        //#endregion

        //#region 10) Name of the source timeline 
        protected DataPrimitif<string> m_TLName = new DataPrimitif<string>();
        /// <summary>
        /// Its width in the byte layout depends on the coding style and on whether the text holds
        /// Unicode characters; see the name blocks in ToByte and FromByte.
        /// </summary>
        [FieldDBNameAttribute(false, "m_TLName", false, false, false, false, true)]
        public DataPrimitif<string> TLName
        {
            get { return m_TLName; }
        }
        //#endregion

        //#region 11)  Number of clips copied. For console display
        protected DataPrimitif<Int16> m_ClipInTrack_Copied = new DataPrimitif<Int16>();
        [FieldDBNameAttribute(false, "ClipInTrack_Copied", false, false, false, true, true)]
        public DataPrimitif<Int16> ClipInTrack_Copied
        {
            get { return m_ClipInTrack_Copied; }
        }
        //#endregion

        //#region 12)  Number of clips to copy. For console display
        protected DataPrimitif<Int16> m_NbClipInTrackToBeCopied = new DataPrimitif<Int16>();
        [FieldDBNameAttribute(false, "NbClipInTrackToBeCopied", false, false, false, true, true)]
        public DataPrimitif<Int16> NbClipInTrackToBeCopied
        {
            get { return m_NbClipInTrackToBeCopied; }
        }
        //#endregion

        //#region 13)  Used to remember Cause of failure 
        protected DataPrimitif<Int16> m_Processing_Error = new DataPrimitif<Int16>();
        [FieldDBNameAttribute(false, "Processing_Error", false, false, false, true, true)]
        public DataPrimitif<Int16> Processing_Error
        {
            get { return m_Processing_Error; }
        }
        //#endregion

        //#region 14)  Used to distinguish Main Channel from other channels 
        protected DataPrimitif<byte> m_CopyRequestedByTLine = new DataPrimitif<byte>();
        [FieldDBNameAttribute(false, "CopyRequestedByTLine", false, false, false, true, true)]
        public DataPrimitif<byte> CopyRequestedByTLine
        {
            get { return m_CopyRequestedByTLine; }
        }
        //#endregion

        //#region 15)  
        private char[] m_IdClipOnAir;
        /// <summary>
        /// A plain char array with no FieldDBNameAttribute and no change tracking. The byte layout
        /// gives it exactly 8 bytes.
        /// </summary>
        public char[] IdClipOnAir
        {
            get { return m_IdClipOnAir; }
            // Stores the caller's array reference as is, so later edits to that array by the
            // caller show up here and in the next ToByte.
            set { m_IdClipOnAir = value; }
        }
        //#endregion

        //#region 16)  
        protected DataPrimitif<byte> m_ChannelOnAir = new DataPrimitif<byte>();
        [FieldDBNameAttribute(false, "ChannelOnAir", false, false, false, true, true)]
        public DataPrimitif<byte> ChannelOnAir
        {
            get { return m_ChannelOnAir; }
        }
        //#endregion

        //#region 17)  This field is used to control timecode of AirPA and RemoteTimeline.
        protected DataPrimitif<UInt32> m_Ticket = new DataPrimitif<UInt32>();
        [FieldDBNameAttribute(false, "Ticket", false, false, false, true, true)]
        public DataPrimitif<UInt32> Ticket
        {
            get { return m_Ticket; }
        }
        //#endregion

        //#region 18)  
        private char[] m_IdClipCopyingSource;
        public char[] IdClipCopyingSource
        {
            get { return m_IdClipCopyingSource; }
            set { m_IdClipCopyingSource = value; }
        }
        //#endregion

        //#region 19)  
        private char[] m_IdClipCopyingDest;
        public char[] IdClipCopyingDest
        {
            get { return m_IdClipCopyingDest; }
            set { m_IdClipCopyingDest = value; }
        }
        //#endregion

        //#region 20)  
        protected DataPrimitif<UInt16> m_PercentClipCopying = new DataPrimitif<UInt16>();
        [FieldDBNameAttribute(false, "PercentClipCopying", false, false, false, true, true)]
        public DataPrimitif<UInt16> PercentClipCopying
        {
            get { return m_PercentClipCopying; }
        }
        //#endregion

        //#region 21)  
        protected DataPrimitif<UInt32> m_Ownership = new DataPrimitif<UInt32>();
        [FieldDBNameAttribute(false, "Ownership", false, false, false, true, true)]
        public DataPrimitif<UInt32> Ownership
        {
            get { return m_Ownership; }
        }
        //#endregion

        //#region 22) DuplicateRec 
        protected DataPrimitif<byte> m_DuplicateRec = new DataPrimitif<byte>();
        [FieldDBNameAttribute(false, "DuplicateRec", false, false, false, true, true)]
        public DataPrimitif<byte> DuplicateRec
        {
            get { return m_DuplicateRec; }
        }
        //#endregion

        //#region 23) IRQElem -- IRQ Remote Element - used to detect a step in a IRQ background task
        protected DataPrimitif<UInt32> m_IRQElem = new DataPrimitif<UInt32>();
        [FieldDBNameAttribute(false, "IRQElem", false, false, false, true, true)]
        public DataPrimitif<UInt32> IRQElem
        {
            get { return m_IRQElem; }
        }
        //#endregion

        //#region 24) VarID --> Used to search clips by Field content
        protected DataPrimitif<string> m_VarID = new DataPrimitif<string>();
        /// <summary>
        /// Takes TimelineVarIDSize bytes right after IRQElem, and FromByte reads it only when that
        /// many bytes remain.
        /// </summary>
        [FieldDBNameAttribute(false, "VarID", false, false, false, false, true)]
        public DataPrimitif<string> VarID
        {
            get { return m_VarID; }
        }
        //#endregion

        //#region 25) PlaylistNum
        protected DataPrimitif<Int32> m_OriginalPlaylistNum = new DataPrimitif<Int32>();
        /// <summary>
        /// This and TimelineID are the last two fields of the layout, four bytes each, and FromByte
        /// reads them only while bytes remain after VarID.
        /// </summary>
        [FieldDBNameAttribute(false, "OriginalPlaylistNum", false, false, false, true, true)]
        public DataPrimitif<Int32> OriginalPlaylistNum
        {
            get { return m_OriginalPlaylistNum; }
        }
        //#endregion

        //#region 26) TimelineID
        protected DataPrimitif<Int32> m_TimelineID = new DataPrimitif<Int32>();
        [FieldDBNameAttribute(false, "TimelineID", false, false, false, true, true)]
        public DataPrimitif<Int32> TimelineID
        {
            get { return m_TimelineID; }
        }
        //#endregion

        #endregion

        #region constructor
        /// <summary>
        /// Generic Constructor
        /// </summary>
        public TimelineInfoCopy()
            : base("TimelineInfoCopy", 0, 0)
        {
        }
        #endregion

        #region overridemethod IDataObject

        /// <summary>
        /// Convertie la structure en byte
        /// </summary>
        /// <returns></returns>
        public override byte[] ToByte()
        {
            // Builds the payload field by field into a growable list. The order and widths here
            // are exactly what FromByte reads back, so any change must be made in both methods.
            Boolean IsUnicode = false;
            Int32 _tmpInt32 = 0;
            UInt32 _tmpUInt32 = 0;
            Int16 _tmpInt16 = 0;
            UInt16 _tmpUInt16 = 0;
            String _tmpString;
            List<byte> list = new List<byte>();
            try
            {
                // A fresh one-byte flag on every call, so bit 0 reflects only this encoding's
                // name. The flag is not added to the returned bytes, yet FromByte reads this same
                // field to size the name.
                m_UnicodeFlag = new byte[1];

                //#region m_NumTLSource                  
                if (m_NumTLSource.WasChanged)
                    _tmpInt16 = m_NumTLSource.Value;
                else
                    _tmpInt16 = 0;
                // Bytes 0-1 hold NumTLSource, and the source machine byte follows at offset 2.
                list.AddRange(_tmpInt16.IPD_ToByteArray());//m_NumTLSource
                //#endregion

                //#region m_NumMachineSource                  
                list.Add(Convert.ToByte(NumMachineSource.Value));                                      //m_NumMachineSource
                //#endregion

                //#region m_NumTLDest                  
                if (m_NumTLDest.WasChanged)
                    _tmpInt16 = m_NumTLDest.Value;
                else
                    _tmpInt16 = 0;
                // NumTLDest fills bytes 3-4.
                list.AddRange(_tmpInt16.IPD_ToByteArray());             //m_NumTLDest
                //#endregion
                
                //#region m_NumMachineDest                  
                list.Add(Convert.ToByte(m_NumMachineDest.Value));       //m_NumMachineDest
                //#endregion
                
                //#region m_CopyWithClip                  
                list.Add(Convert.ToByte(m_CopyWithClip.Value));         //m_CopyWithClip
                //#endregion
                
                //#region m_ShortCopy                  
                list.Add(Convert.ToByte(m_ShortCopy.Value));            //m_ShortCopy
                //#endregion
                
                //#region m_Guardband                 
                if (m_Guardband.WasChanged)
                    _tmpUInt32 = m_Guardband.Value;
                else
                    _tmpUInt32 = 0;
                // Guardband takes bytes 8-11, after the bytes at offsets 5, 6 and 7 for the
                // destination machine, CopyWithClip and ShortCopy.
                list.AddRange(_tmpUInt32.IPD_ToByteArray());            //m_Guardband
                //#endregion

                //#region NumPage                  
                if (m_NumPage.WasChanged)
                    _tmpInt16 = m_NumPage.Value;
                else
                    _tmpInt16 = 0;
                list.AddRange(_tmpInt16.IPD_ToByteArray());             //NumPage
                //#endregion
                
                //#region NumUser                  
                if (m_NumUser.WasChanged)
                    _tmpInt16 = m_NumUser.Value;
                else
                    _tmpInt16 = 0;
                // NumPage and NumUser end at byte 15, so the timeline name always starts at offset
                // 16.
                list.AddRange(_tmpInt16.IPD_ToByteArray());             //NumUser
                //#endregion
                
                //#region m_TLName
                Int32 _tmpSize = CIPRemoteConstants.TimelineNameSize;
                // Chooses the name width N. A changed name gets TimelineLongNameSize under InIPv6
                // and TimelineNameSize otherwise, and either width is doubled when
                // IPD_ContainsUnicodeChar is true. For example, a changed name that the check
                // flags as Unicode under InIPv6 takes TimelineLongNameSize * 2 bytes.
                if (m_TLName.WasChanged)
                {
                    if (m_CodageStyle == DACodageStyle.InIPv6)
                    {
                        if (m_TLName.Value.IPD_ContainsUnicodeChar())
                            _tmpSize = CIPRemoteConstants.TimelineLongNameSize * 2;
                        else
                            _tmpSize = CIPRemoteConstants.TimelineLongNameSize;
                    }
                    else if (m_TLName.Value.IPD_ContainsUnicodeChar())
                        _tmpSize = CIPRemoteConstants.TimelineNameSize * 2;
                    // Value is read only after WasChanged is true, so an unset name never reaches
                    // the string helpers.
                    _tmpString = m_TLName.Value;
                }
                else
                {
                    // An unchanged name still fills the full plain width as an empty string, so
                    // the offsets after it do not move.
                    if (m_CodageStyle == DACodageStyle.InIPv6)
                        _tmpSize = CIPRemoteConstants.TimelineLongNameSize;
                    _tmpString = string.Empty;
                }
                // FromByte advances by exactly this width, so this output must be _tmpSize bytes
                // long for later fields to line up. IsUnicode reports whether the helper chose a
                // Unicode encoding.
                list.AddRange(_tmpString.IPD_ToByteArray(_tmpSize, out IsUnicode));     //m_TLName
                if (IsUnicode)
                {
                    // This is the only place a flag bit is raised. FromByte uses bit 0 to double
                    // the name width and to decode both the name and VarID as Unicode.
                    m_UnicodeFlag.IPD_RiseBit(0);
                }
                //#endregion
                
                //#region m_ClipInTrack_Copied
                if (m_ClipInTrack_Copied.WasChanged)
                    _tmpInt16 = m_ClipInTrack_Copied.Value;
                else
                    _tmpInt16 = 0;
                // From here on, offsets are relative to 16 + N, where N is the name width. The two
                // clip counters and Processing_Error take bytes 0-5 of that range.
                list.AddRange(_tmpInt16.IPD_ToByteArray());
                //#endregion
                
                //#region m_NbClipInTrackToBeCopied
                if (m_NbClipInTrackToBeCopied.WasChanged)
                    _tmpInt16 = m_NbClipInTrackToBeCopied.Value;
                else
                    _tmpInt16 = 0;
                list.AddRange(_tmpInt16.IPD_ToByteArray());
                //#endregion
                
                //#region m_Processing_Error
                if (m_Processing_Error.WasChanged)
                    _tmpInt16 = m_Processing_Error.Value;
                else
                    _tmpInt16 = 0;
                // Processing_Error ends at 16 + N + 6, and CopyRequestedByTLine follows as a
                // single byte.
                list.AddRange(_tmpInt16.IPD_ToByteArray());
                //#endregion
                
                //#region m_CopyRequestedByTLine
                list.Add(Convert.ToByte(m_CopyRequestedByTLine.Value));
                //#endregion
                
                //#region idClipOnAir
                if (m_IdClipOnAir == null)
                    m_IdClipOnAir = new char[8];
                // Each element is narrowed to one byte, so this field is 8 bytes only when the
                // array holds 8 chars. A null array is replaced by 8 zero chars, and that
                // replacement stays on the object after the call.
                foreach (byte _bTmp in m_IdClipOnAir)
                {
                    list.Add(Convert.ToByte(_bTmp));
                }
                //#endregion
                
                //#region m_ChannelOnAir
                list.Add(Convert.ToByte(m_ChannelOnAir.Value));
                //#endregion
                
                //#region m_Ticket
                if (m_Ticket.WasChanged)
                    _tmpUInt32 = m_Ticket.Value;
                else
                    _tmpUInt32 = 0;
                // Ticket follows CopyRequestedByTLine, the 8-byte IdClipOnAir and ChannelOnAir, so
                // it occupies 16 + N + 16 through 16 + N + 19.
                list.AddRange(_tmpUInt32.IPD_ToByteArray());
                //#endregion
                
                //#region IdClipCopyingSource
                if (m_IdClipCopyingSource == null)
                    m_IdClipCopyingSource = new char[8];
                // Same 8-byte rule as IdClipOnAir. The source id begins at 16 + N + 20 and the
                // destination id directly after it, at 16 + N + 28.
                foreach (byte _bTmp in m_IdClipCopyingSource)
                {
                    list.Add(Convert.ToByte(_bTmp));
                }
                //#endregion
                
                //#region IdClipCopyingDest
                if (m_IdClipCopyingDest == null)
                    m_IdClipCopyingDest = new char[8];
                foreach (byte _bTmp in m_IdClipCopyingDest)
                {
                    list.Add(Convert.ToByte(_bTmp));
                }
                //#endregion
                
                //#region m_PercentClipCopying
                if (m_PercentClipCopying.WasChanged)
                    _tmpUInt16 = m_PercentClipCopying.Value;
                else
                    _tmpInt16 = 0;
                // PercentClipCopying takes two bytes at 16 + N + 36, right after the destination
                // clip id.
                list.AddRange(_tmpUInt16.IPD_ToByteArray());
                //#endregion
                
                //#region m_Ownership
                if (m_Ownership.WasChanged)
                    _tmpUInt32 = m_Ownership.Value;
                else
                    _tmpUInt32 = 0;
                // Ownership spans 16 + N + 38 to 16 + N + 41, and the DuplicateRec byte sits at 16
                // + N + 42.
                list.AddRange(_tmpUInt32.IPD_ToByteArray());
                //#endregion
                
                //#region m_DuplicateRec
                list.Add(Convert.ToByte(m_DuplicateRec.Value));
                //#endregion
                
                //#region m_IRQElem  
                if (m_IRQElem.WasChanged)
                    _tmpUInt32 = m_IRQElem.Value;
                else
                    _tmpUInt32 = 0;
                // IRQElem ends the part every payload has at 16 + N + 47, which is 63 + N bytes in
                // all. FromByte reads what follows only conditionally.
                list.AddRange(_tmpUInt32.IPD_ToByteArray());
                //#endregion
                
                //#region m_VarID  
                if (m_VarID.WasChanged)
                    _tmpString = m_VarID.Value;
                else
                    _tmpString = String.Empty;
                // VarID is written at the fixed width TimelineVarIDSize, not scaled by the name's
                // Unicode result, and its own IsUnicode result does not change m_UnicodeFlag.
                list.AddRange(_tmpString.IPD_ToByteArray(CIPRemoteConstants.TimelineVarIDSize, out IsUnicode));
                //#endregion
                
                //#region OriginalPlaylistNum                  
                if (m_OriginalPlaylistNum.WasChanged)
                    _tmpInt32 = m_OriginalPlaylistNum.Value;
                else
                    _tmpInt32 = 0;
                list.AddRange(_tmpInt32.IPD_ToByteArray());
                //#endregion
                
                 //#region TimelineID                                   
                if (m_TimelineID.WasChanged)
                    _tmpInt32 = m_TimelineID.Value;
                else
                    _tmpInt32 = 0;
                // With V as TimelineVarIDSize, a full payload is 63 + N + V + 8 = 71 + N + V
                // bytes.
                list.AddRange(_tmpInt32.IPD_ToByteArray());
                //#endregion
            }
            catch (Exception e)
            {
                // Any failure while encoding is logged and the partial list is emptied, so callers
                // get an empty array rather than a shortened layout.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                list.Clear();
            }
            return list.ToArray();
        }

        /// <summary>
        /// Obtien la structure depuis array de byte
        /// </summary>
        /// <param name="_byteData"></param>
        /// <returns></returns>
        public override int FromByte(params byte[] _byteData)
        {
            // Decodes from offset 0. Calling FromByte() with no arguments passes an empty array,
            // fails on the first read, and the catch then returns 0.
            return FromByte(0, _byteData);
        }
        /// <summary>
        /// Reads fields at _startCounterSource in ToByte's order and returns the offset just past
        /// the last byte read, so a caller can decode several records from one buffer by passing
        /// each result as the next start.
        /// </summary>
        public override int FromByte(int _startCounterSource, byte[] _byteData)
        {
            // Working cursor: each block reads at it and then advances by that field's width.
            int _startCounter = _startCounterSource;
            try
            {
                //#region m_NumTLSource 
                m_NumTLSource.ForceValue = Int16Extend.IPD_FromByteArray(m_NumTLSource.ForceValue, _byteData[_startCounter], _byteData[_startCounter + 1]);
                // Each Int16 read uses the bytes at the cursor and cursor + 1. A buffer too short
                // for the read throws, and decoding ends in the catch.
                _startCounter += 2;
                //#endregion
                
                //#region m_NumMachineSource 
                m_NumMachineSource.ForceValue = _byteData[_startCounter];
                _startCounter++;
                //#endregion
                
                //#region m_NumTLDest 
                m_NumTLDest.ForceValue = Int16Extend.IPD_FromByteArray(m_NumTLDest.ForceValue, _byteData[_startCounter], _byteData[_startCounter + 1]);
                _startCounter += 2;
                //#endregion
                
                //#region m_NumMachineDest 
                m_NumMachineDest.ForceValue = _byteData[_startCounter];
                _startCounter++;
                //#endregion
                
                //#region m_CopyWithClip
                m_CopyWithClip.ForceValue = _byteData[_startCounter];
                _startCounter++;
                //#endregion
                
                //#region m_ShortCopy
                m_ShortCopy.ForceValue = _byteData[_startCounter];
                _startCounter++;
                //#endregion
                
                //#region m_Guardband 
                m_Guardband.ForceValue = UInt32Extend.IPD_FromByteArray(m_Guardband.ForceValue, _byteData[_startCounter], _byteData[_startCounter + 1], _byteData[_startCounter + 2], _byteData[_startCounter + 3]);
                // Guardband is the four bytes at start + 8, matching ToByte.
                _startCounter += 4;
                //#endregion
                
                //#region m_NumPage 
                m_NumPage.ForceValue = Int16Extend.IPD_FromByteArray(m_NumPage.ForceValue, _byteData[_startCounter], _byteData[_startCounter + 1]);
                _startCounter += 2;
                //#endregion
                
                //#region m_NumUser 
                m_NumUser.ForceValue = Int16Extend.IPD_FromByteArray(m_NumUser.ForceValue, _byteData[_startCounter], _byteData[_startCounter + 1]);
                _startCounter += 2;
                //#endregion

                //#region m_TLName
                Int32 _tmpSize = CIPRemoteConstants.TimelineNameSize;
                // Mirrors ToByte's width choice from the coding style. Unlike ToByte, it does not
                // look at the text.
                if(m_CodageStyle == DACodageStyle.InIPv6)
                {
                    _tmpSize = CIPRemoteConstants.TimelineLongNameSize;
                }

                // Doubles the width only if bit 0 is already raised, so m_UnicodeFlag must hold
                // the sender's bit before this call, since the payload itself does not carry it.
                if (m_UnicodeFlag.IPD_IsBitRised(0))
                {
                    _tmpSize *= 2;
                }
                // Decodes exactly _tmpSize bytes from the cursor, as Unicode or not according to
                // the same bit.
                m_TLName.ForceValue = _byteData.IPD_ToString(_startCounter, _tmpSize, m_UnicodeFlag.IPD_IsBitRised(0));
                // Advances by the full width wherever the text ends, keeping the following offsets
                // in step with ToByte.
                _startCounter += _tmpSize;
                //#endregion
                
                //#region m_ClipInTrack_Copied
                m_ClipInTrack_Copied.ForceValue = Int16Extend.IPD_FromByteArray(m_ClipInTrack_Copied.ForceValue, _byteData[_startCounter], _byteData[_startCounter + 1]);
                // Fixed widths resume here at start + 16 + N, once the name has been skipped.
                _startCounter += 2;
                //#endregion
                
                //#region m_NbClipInTrackToBeCopied
                m_NbClipInTrackToBeCopied.ForceValue = Int16Extend.IPD_FromByteArray(m_NbClipInTrackToBeCopied.ForceValue, _byteData[_startCounter], _byteData[_startCounter + 1]);
                _startCounter += 2;
                //#endregion
                
                //#region m_Processing_Error
                m_Processing_Error.ForceValue = Int16Extend.IPD_FromByteArray(m_Processing_Error.ForceValue, _byteData[_startCounter], _byteData[_startCounter + 1]);
                _startCounter += 2;
                //#endregion
                
                //#region m_CopyRequestedByTLine
                m_CopyRequestedByTLine.ForceValue = _byteData[_startCounter];
                _startCounter++;
                //#endregion

                //#region idClipOnAir
                m_IdClipOnAir = new char[8]; 
                // Each byte becomes one char, the reverse of the narrowing in ToByte, and a new
                // array replaces any array the caller had set.
                for (int i = 0; i < 8; i++)
                {
                    m_IdClipOnAir[i] = (char)_byteData[_startCounter];
                    _startCounter++;
                }
                //#endregion
                
                //#region m_ChannelOnAir
                m_ChannelOnAir.ForceValue = _byteData[_startCounter];
                _startCounter++;
                //#endregion
                
                //#region m_Ticket
                m_Ticket.ForceValue = UInt32Extend.IPD_FromByteArray(m_Ticket.ForceValue, _byteData[_startCounter], _byteData[_startCounter + 1], _byteData[_startCounter + 2], _byteData[_startCounter + 3]);
                _startCounter += 4;
                //#endregion
                
                //#region IdClipCopyingSource
                m_IdClipCopyingSource = new char[8];
                // Same 8-byte read as IdClipOnAir, at start + 16 + N + 20.
                for (int i = 0; i < 8; i++)
                {
                    m_IdClipCopyingSource[i] = (char)_byteData[_startCounter];
                    _startCounter++;
                }
                //#endregion
                
                //#region IdClipCopyingDest
                m_IdClipCopyingDest = new char[8];
                for (int i = 0; i < 8; i++)
                {
                    m_IdClipCopyingDest[i] = (char)_byteData[_startCounter];
                    _startCounter++;
                }
                //#endregion

                //#region m_PercentClipCopying
                m_PercentClipCopying.ForceValue = UInt16Extend.IPD_FromByteArray(m_PercentClipCopying.ForceValue, _byteData[_startCounter], _byteData[_startCounter + 1]);
                // Two bytes for PercentClipCopying, read with the UInt16 helper to match the
                // UInt16 written by ToByte.
                _startCounter += 2;
                //#endregion
                
                //#region m_Ownership
                m_Ownership.ForceValue = UInt32Extend.IPD_FromByteArray(m_Ownership.ForceValue, _byteData[_startCounter], _byteData[_startCounter + 1], _byteData[_startCounter + 2], _byteData[_startCounter + 3]);
                _startCounter += 4;
                //#endregion
               
                //#region m_DuplicateRec
                m_DuplicateRec.ForceValue = _byteData[_startCounter];
                _startCounter++;
                //#endregion
                
                //#region m_IRQElem  
                m_IRQElem.ForceValue = UInt32Extend.IPD_FromByteArray(m_IRQElem.ForceValue, _byteData[_startCounter], _byteData[_startCounter + 1], _byteData[_startCounter + 2], _byteData[_startCounter + 3]);
                // After IRQElem the cursor sits at start + 63 + N, the end of the fields every
                // buffer must hold.
                _startCounter += 4;
                //#endregion
                
                //#region m_VarID  
                if (_startCounter + CIPRemoteConstants.TimelineVarIDSize <= _byteData.Length)
                {
                    // Runs only when all TimelineVarIDSize bytes remain. For example, a buffer of
                    // exactly 63 + N bytes read from offset 0 skips VarID and the two Int32
                    // fields, and returns 63 + N with those three fields untouched.
                    byte[] barray = new byte[CIPRemoteConstants.TimelineVarIDSize];
                    for (int i = 0, j = _startCounter; j < _startCounter + CIPRemoteConstants.TimelineVarIDSize; j++, i++)
                        barray[i] = _byteData[j];
                    // The slice is copied into its own array first because the string helper
                    // decodes a whole array. The name's Unicode bit also decides how this field is
                    // decoded.
                    m_VarID.ForceValue = StringExtend.IPD_FromByteArray(m_VarID.ForceValue, m_UnicodeFlag.IPD_IsBitRised(0), barray);
                    _startCounter += CIPRemoteConstants.TimelineVarIDSize;
                }
                //#endregion

                //#region OriginalPlaylistNum
                if (_startCounter < _byteData.Length)
                {
                    // The guard checks for at least one remaining byte while four are read. If
                    // fewer than four remain, the read throws and the catch ends decoding.
                    m_OriginalPlaylistNum.ForceValue = Int32Extend.IPD_FromByteArray(m_OriginalPlaylistNum.ForceValue, _byteData[_startCounter], _byteData[_startCounter + 1], _byteData[_startCounter + 2], _byteData[_startCounter + 3]);
                    _startCounter += 4;
                }
                //#endregion

                //#region TimelineID
                if (_startCounter < _byteData.Length)
                {
                    // Same rule as OriginalPlaylistNum. A buffer of 71 + N + V bytes read from
                    // offset 0 decodes every field and returns 71 + N + V.
                    m_TimelineID.ForceValue = Int32Extend.IPD_FromByteArray(m_TimelineID.ForceValue, _byteData[_startCounter], _byteData[_startCounter + 1], _byteData[_startCounter + 2], _byteData[_startCounter + 3]);
                    _startCounter += 4;
                }
                //#endregion
                }
            catch (Exception e)
            {
                // A failed read is logged, and fields read before the failure keep their newly
                // decoded values.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                // Jumps the cursor to the buffer end, so a caller chaining records treats the rest
                // of the buffer as consumed instead of retrying at a bad offset.
                _startCounter = _byteData.Length;
            }
            return _startCounter;
        }
        #endregion
    }
}

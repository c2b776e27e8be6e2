/*
 * Packs the state of one director object into a compact byte message and reads it back, sending
 * only the fields whose selector bit is raised. Each field sits in a DataPrimitif or DataObject
 * wrapper. BuildFieldSelectorWithChangedValues turns each wrapper's WasChanged flag into a bit of
 * the inherited m_FieldSelector. ToByte then appends the selected fields in ascending bit order,
 * with the boolean flags packed into one trailing four-byte block. FromByte walks the same order
 * against a selector that must already hold the sender's bits, advancing a byte counter and
 * returning where it stopped. The nested DefaultTrain and ReturnTrain objects serialize themselves
 * inline through their own ToByte and FromByte, so their length comes from that code.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{

    /// <summary>
    /// A DataObjectBase implementation for IDAIPDirectorZalneVel. Its binding dictionaries and
    /// table name live in static fields, so every instance shares them.
    /// </summary>
    [Serializable]
    [TableDBNameAttribute("NO_TABLE")]
    internal class IPDirectorZalneVel : DataObjectBase<IDAIPDirectorZalneVel, IPDirectorZalneVel>, IDAIPDirectorZalneVel
    {
        /// <summary>
        /// Bit positions in m_FieldSelector. Positions 0 to 11 each select one value, written and
        /// read in this order. Positions 12 to 21 all open the same four-byte flag block. With 22
        /// positions the selector needs at least 22 bits, that is three bytes.
        /// </summary>
        internal class FIELD_SELECTOR_POS_V1
        {

            public const int LockUserID = 0;
            public const int NumUser = 1;
            public const int DefaultTrain = 2;
            public const int ReturnTrain = 3;
            public const int ReturnTC = 4;

            /// <summary>
            /// Positions 5 to 11 select the playlist values; IsPlaying at 11 selects
            /// RollModeIsPlaying.
            /// </summary>
            public const int RollGroup = 5;
            public const int RollPlayerNum = 6;
            public const int RollPaylistNum = 7;
            public const int RollElemPlNum = 8;
            public const int RollNextElemPlNum = 9;
            public const int RollIrqDelay = 10;
            public const int IsPlaying = 11;

            /// <summary>
            /// These positions do not select bytes of their own: raising any one of them writes the
            /// whole flag block, and on read only the raised ones are assigned. MixOnOneChannel at
            /// 18 covers both IsMixAuthorized and IsUseNextPlayer.
            /// </summary>
            public const int Lock = 12;
            public const int OnAir = 13;
            public const int IsPGM = 14;
            public const int IsPRV = 15;
            public const int IsTimeLineLocked = 16;
            public const int IsConfigSetted = 17;
            public const int MixOnOneChannel = 18;
            public const int IsTLModeReplace = 19;
            public const int IsTLO_Locked = 20;
            public const int IsTLO_Channel = 21;
        }

        /// <summary>
        /// Backed by a static field, so a dictionary set through any instance is seen by all
        /// instances; it starts null.
        /// </summary>
        internal override System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
        public override System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
        public override string TableName { get { return s_TableName; } set { s_TableName = value; } }

        /// <summary>
        /// Sent as four bytes at selector position 0, the first value in the stream.
        /// </summary>
        protected DataPrimitif<Int32> m_LockUserID = new DataPrimitif<Int32>();
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<int> LockUserID { get { return m_LockUserID; } }

        protected DataPrimitif<byte> m_NumUser = new DataPrimitif<byte>();
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> NumUser { get { return m_NumUser; } }

        /// <summary>
        /// Filled by the constructor through DAFactory. ToByte and FromByte cast the wrapped value
        /// to IDADataObjectBase&lt;IDAIDLSM&gt; and let it write or read its own bytes, so the
        /// stream length depends on that object.
        /// </summary>
        protected DataObject<IDAIDLSMEx> m_DefaultTrain = new DataObject<IDAIDLSMEx>();
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataObject<IDAIDLSMEx> DefaultTrain { get { return m_DefaultTrain; } }

        protected DataObject<IDAIDLSMEx> m_ReturnTrain = new DataObject<IDAIDLSMEx>();
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataObject<IDAIDLSMEx> ReturnTrain { get { return m_ReturnTrain; } }

        /// <summary>
        /// Sent as four bytes and read back with UInt32Extend as an unsigned value.
        /// </summary>
        protected DataPrimitif<uint> m_ReturnTC = new DataPrimitif<uint>();
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<uint> ReturnTC { get { return m_ReturnTC; } }

        /// <summary>
        /// Lock is bit 0x01 of m_Data[1]. Like the other flags it travels only inside the flag
        /// block, never as a byte of its own.
        /// </summary>
        protected DataPrimitif<bool> m_Lock = new DataPrimitif<bool>();
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<bool> Lock { get { return m_Lock; } }

        protected DataPrimitif<bool> m_OnAir = new DataPrimitif<bool>();
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<bool> OnAir { get { return m_OnAir; } }

        protected DataPrimitif<bool> m_IsPGM = new DataPrimitif<bool>();
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<bool> IsPGM { get { return m_IsPGM; } }

        protected DataPrimitif<bool> m_IsPRV = new DataPrimitif<bool>();
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<bool> IsPRV { get { return m_IsPRV; } }

        protected DataPrimitif<bool> m_IsTimeLineLocked = new DataPrimitif<bool>();
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<bool> IsTimeLineLocked { get { return m_IsTimeLineLocked; } }

        protected DataPrimitif<bool> m_IsConfigSetted = new DataPrimitif<bool>();
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<bool> IsConfigSetted { get { return m_IsConfigSetted; } }

        /// <summary>
        /// Packed at 0x01 of m_Data[0], the second byte of the flag block. The two TLO flags below
        /// share that byte at 0x02 and 0x04.
        /// </summary>
        protected DataPrimitif<bool> m_IsTimeLineModeReplace = new DataPrimitif<bool>();
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<bool> IsTimeLineModeReplace { get { return m_IsTimeLineModeReplace; } }

        protected DataPrimitif<bool> m_IsTimeLineTLOLocked = new DataPrimitif<bool>();
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<bool> IsTimeLineTLOLocked { get { return m_IsTimeLineTLOLocked; } }

        protected DataPrimitif<bool> m_IsTimeLineTLOChannel = new DataPrimitif<bool>();
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<bool> IsTimeLineTLOChannel { get { return m_IsTimeLineTLOChannel; } }


        /*** Playlist Attributes ***/
        protected DataPrimitif<byte> m_RollGroup = new DataPrimitif<byte>();
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> RollGroup { get { return m_RollGroup; } }

        protected DataPrimitif<byte> m_RollPlayerNum = new DataPrimitif<byte>();
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> RollPlayerNum { get { return m_RollPlayerNum; } }

        protected DataPrimitif<Int32> m_RollPaylistNum = new DataPrimitif<Int32>();
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<Int32> RollPaylistNum { get { return m_RollPaylistNum; } }

        protected DataPrimitif<Int32> m_RollElemPlNum = new DataPrimitif<Int32>();
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<Int32> RollElemPlNum { get { return m_RollElemPlNum; } }

        protected DataPrimitif<Int32> m_RollNextElemPlNum = new DataPrimitif<Int32>();
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<Int32> RollNextElemPlNum { get { return m_RollNextElemPlNum; } }

        protected DataPrimitif<Int32> m_RollIrqDelay = new DataPrimitif<Int32>();
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<Int32> RollIrqDelay { get { return m_RollIrqDelay; } }

        /// <summary>
        /// A byte, not a bool, so it is sent whole at selector position IsPlaying rather than
        /// packed into the flag block.
        /// </summary>
        protected DataPrimitif<byte> m_RollModeIsPlaying = new DataPrimitif<byte>();
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> RollModeIsPlaying { get { return m_RollModeIsPlaying; } }

        /// <summary>
        /// A derived value with no field of its own and no bit of its own in ToByte; it only
        /// reflects the two stored wrappers below.
        /// </summary>
        public DataPrimitif<bool> IsMixOnOneChannel
        {
            get
            {
                // True only when both wrappers exist, neither holds a null value, mixing is
                // authorized and the next player is not used. For example, Authorized true with
                // UseNextPlayer false gives true, while UseNextPlayer true or either value unset
                // gives false. A new wrapper is returned on each read, so assigning to it stores
                // nothing.
                return new DataPrimitif<bool>(IsMixAuthorized != null && !IsMixAuthorized.IsNull && IsUseNextPlayer != null && !IsUseNextPlayer.IsNull && IsMixAuthorized.Value && !IsUseNextPlayer.Value);
            }
        }
        /// <summary>
        /// Packed at 0x40 of m_Data[1]. A change to it or to IsUseNextPlayer raises the single
        /// MixOnOneChannel bit, and FromByte restores both together.
        /// </summary>
        protected DataPrimitif<bool> m_IsMixAuthorized = new DataPrimitif<bool>();
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<bool> IsMixAuthorized { get { return m_IsMixAuthorized; } }

        /// <summary>
        /// Packed at 0x80 of m_Data[1], the top bit of that byte.
        /// </summary>
        protected DataPrimitif<bool> m_IsUseNextPlayer = new DataPrimitif<bool>();
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<bool> IsUseNextPlayer { get { return m_IsUseNextPlayer; } }

        /// <summary>
        /// The two flag bytes, kept between calls. ToByte sets or clears its eleven flag bits in
        /// place, so the five upper bits of m_Data[0] keep whatever FromByte last stored there.
        /// FromByte overwrites both bytes with the received ones.
        /// </summary>
        protected DataPrimitif<byte>[] m_Data = new DataPrimitif<byte>[2];

        /// <summary>
        /// Checks only nine wrappers: LockUserID, NumUser, both trains, ReturnTC, Lock, OnAir,
        /// IsPGM and IsPRV. A change limited to the timeline, playlist or mix values leaves it
        /// false, even though BuildFieldSelectorWithChangedValues still raises a bit for that
        /// change.
        /// </summary>
        public bool HasChange { get { return m_LockUserID.WasChanged || m_NumUser.WasChanged || ((DataPrimitif<IDAIDLSMEx>)m_DefaultTrain).WasChanged || ((DataPrimitif<IDAIDLSMEx>)m_ReturnTrain).WasChanged || m_ReturnTC.WasChanged || m_Lock.WasChanged || m_OnAir.WasChanged || m_IsPGM.WasChanged || m_IsPRV.WasChanged; } }

        /// <summary>
        /// Creates the two nested objects up front, because ToByte and FromByte dereference them
        /// whenever their selector bit is raised.
        /// </summary>
        public IPDirectorZalneVel()
            : base("IPDirectorZalneVel", 4, 0)
        {
            ((DataPrimitif<IDAIDLSMEx>)m_DefaultTrain).Value = DAFactory.Instance.CreateIDAIDLSMEx("IPDirectorZalneVel");
            ((DataPrimitif<IDAIDLSMEx>)m_ReturnTrain).Value = DAFactory.Instance.CreateIDAIDLSMEx("IPDirectorZalneVel");

            // Array elements start null, so each flag byte gets its own wrapper before ToByte or
            // FromByte applies bitwise operators to it.
            for (byte index = 0; index < m_Data.Length; index++)
                m_Data[index] = new DataPrimitif<byte>();
        }

        /// <summary>
        /// Turns WasChanged into selector bits. It only raises bits and never clears them, so bits
        /// raised by an earlier call or by the FieldSelector setter stay, and those fields are sent
        /// again. Each bit matches one wrapper except MixOnOneChannel, which covers two.
        /// </summary>
        private void BuildFieldSelectorWithChangedValues()
        {
            try
            {
                if (m_LockUserID.WasChanged)
                    ByteArray4Extend.IPD_RiseBit(m_FieldSelector, FIELD_SELECTOR_POS_V1.LockUserID);

                if (m_NumUser.WasChanged)
                    ByteArray4Extend.IPD_RiseBit(m_FieldSelector, FIELD_SELECTOR_POS_V1.NumUser);

                if (((DataPrimitif<IDAIDLSMEx>)m_DefaultTrain).WasChanged)
                    ByteArray4Extend.IPD_RiseBit(m_FieldSelector, FIELD_SELECTOR_POS_V1.DefaultTrain);

                if (((DataPrimitif<IDAIDLSMEx>)m_ReturnTrain).WasChanged)
                    ByteArray4Extend.IPD_RiseBit(m_FieldSelector, FIELD_SELECTOR_POS_V1.ReturnTrain);

                if (m_ReturnTC.WasChanged)
                    ByteArray4Extend.IPD_RiseBit(m_FieldSelector, FIELD_SELECTOR_POS_V1.ReturnTC);

                if (m_Lock.WasChanged)
                    ByteArray4Extend.IPD_RiseBit(m_FieldSelector, FIELD_SELECTOR_POS_V1.Lock);

                if (m_OnAir.WasChanged)
                    ByteArray4Extend.IPD_RiseBit(m_FieldSelector, FIELD_SELECTOR_POS_V1.OnAir);

                if (m_IsPGM.WasChanged)
                    ByteArray4Extend.IPD_RiseBit(m_FieldSelector, FIELD_SELECTOR_POS_V1.IsPGM);

                if (m_IsPRV.WasChanged)
                    ByteArray4Extend.IPD_RiseBit(m_FieldSelector, FIELD_SELECTOR_POS_V1.IsPRV);

                if (m_IsTimeLineLocked.WasChanged)
                    ByteArray4Extend.IPD_RiseBit(m_FieldSelector, FIELD_SELECTOR_POS_V1.IsTimeLineLocked);

                if (m_IsConfigSetted.WasChanged)
                    ByteArray4Extend.IPD_RiseBit(m_FieldSelector, FIELD_SELECTOR_POS_V1.IsConfigSetted);

                if (m_IsTimeLineModeReplace.WasChanged)
                    ByteArray4Extend.IPD_RiseBit(m_FieldSelector, FIELD_SELECTOR_POS_V1.IsTLModeReplace);

                if (m_IsTimeLineTLOLocked.WasChanged)
                    ByteArray4Extend.IPD_RiseBit(m_FieldSelector, FIELD_SELECTOR_POS_V1.IsTLO_Locked);

                if (m_IsTimeLineTLOChannel.WasChanged)
                    ByteArray4Extend.IPD_RiseBit(m_FieldSelector, FIELD_SELECTOR_POS_V1.IsTLO_Channel);


                // Playlist Attributes
                if (m_RollGroup.WasChanged)
                    ByteArray4Extend.IPD_RiseBit(m_FieldSelector, FIELD_SELECTOR_POS_V1.RollGroup);

                if (m_RollPlayerNum.WasChanged)
                    ByteArray4Extend.IPD_RiseBit(m_FieldSelector, FIELD_SELECTOR_POS_V1.RollPlayerNum);

                if (m_RollPaylistNum.WasChanged)
                    ByteArray4Extend.IPD_RiseBit(m_FieldSelector, FIELD_SELECTOR_POS_V1.RollPaylistNum);

                if (m_RollElemPlNum.WasChanged)
                    ByteArray4Extend.IPD_RiseBit(m_FieldSelector, FIELD_SELECTOR_POS_V1.RollElemPlNum);

                if (m_RollNextElemPlNum.WasChanged)
                    ByteArray4Extend.IPD_RiseBit(m_FieldSelector, FIELD_SELECTOR_POS_V1.RollNextElemPlNum);

                if (m_RollIrqDelay.WasChanged)
                    ByteArray4Extend.IPD_RiseBit(m_FieldSelector, FIELD_SELECTOR_POS_V1.RollIrqDelay);

                if (m_RollModeIsPlaying.WasChanged)
                    ByteArray4Extend.IPD_RiseBit(m_FieldSelector, FIELD_SELECTOR_POS_V1.IsPlaying);

                // Either half of the mix pair raises the shared bit, because FromByte restores
                // both from the same selector position.
                if (m_IsMixAuthorized.WasChanged || m_IsUseNextPlayer.WasChanged)
                    ByteArray4Extend.IPD_RiseBit(m_FieldSelector, FIELD_SELECTOR_POS_V1.MixOnOneChannel);
            }
            catch (Exception Ex)
            {
                // An exception stops the remaining checks and is only logged, so the selector may
                // be partly built without the caller being told.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Builds the message for the current selector. Example, with a cleared selector where only
        /// NumUser = 3 and OnAir changed: bits 1 and 13 are raised, so the output is 3, then
        /// m_Data[1], m_Data[0], 0, 0, which is five bytes in all. With no bit raised the result is
        /// an empty array.
        /// </summary>
        public override byte[] ToByte()
        {
            System.Collections.Generic.List<byte> lTmp = new System.Collections.Generic.List<byte>();

            try
            {
                // Must run first, so every changed value has its bit before the checks below read
                // the selector.
                BuildFieldSelectorWithChangedValues();

                // Values follow in ascending selector position, the same order FromByte reads
                // them. Moving a block here without moving it there shifts every later field.
                if (ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.LockUserID))
                    lTmp.AddRange(m_LockUserID.Value.IPD_ToByteArray());

                if (ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.NumUser))
                    lTmp.Add(m_NumUser.Value);

                // The nested object appends its own bytes, of whatever length its ToByte produces;
                // the casts reach that method through the wrapper.
                if (ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.DefaultTrain))
                    lTmp.AddRange(((IDADataObjectBase<IDAIDLSM>)((DataPrimitif<IDAIDLSMEx>)m_DefaultTrain).Value).ToByte());

                if (ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.ReturnTrain))
                    lTmp.AddRange(((IDADataObjectBase<IDAIDLSM>)((DataPrimitif<IDAIDLSMEx>)m_ReturnTrain).Value).ToByte());

                if (ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.ReturnTC))
                    lTmp.AddRange(m_ReturnTC.Value.IPD_ToByteArray());

                // Playlist Attributes
                if (ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.RollGroup))
                    lTmp.Add(m_RollGroup.Value);

                if (ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.RollPlayerNum))
                    lTmp.Add(m_RollPlayerNum.Value);

                if (ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.RollPaylistNum))
                    lTmp.AddRange(m_RollPaylistNum.Value.IPD_ToByteArray());

                if (ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.RollElemPlNum))
                    lTmp.AddRange(m_RollElemPlNum.Value.IPD_ToByteArray());

                if (ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.RollNextElemPlNum))
                    lTmp.AddRange(m_RollNextElemPlNum.Value.IPD_ToByteArray());

                if (ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.RollIrqDelay))
                    lTmp.AddRange(m_RollIrqDelay.Value.IPD_ToByteArray());

                if (ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.IsPlaying))
                    lTmp.Add(m_RollModeIsPlaying.Value);


                // Any one of the ten flag bits sends the full block with every flag's current
                // value, since all flags share the same two bytes.
                if (ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.Lock) ||
                    ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.OnAir) ||
                    ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.IsPGM) ||
                    ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.IsPRV) ||
                    ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.IsTimeLineLocked) ||
                    ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.IsConfigSetted) ||
                    ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.IsTLModeReplace) ||
                    ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.IsTLO_Locked) ||
                    ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.IsTLO_Channel) ||
                    ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.MixOnOneChannel))
                {
                    //Lock
                    if (m_Lock.Value)
                        m_Data[1].Value |= (byte)0x01;
                    else
                        m_Data[1].Value &= (byte)0xFE;

                    //OnAir
                    if (m_OnAir.Value)
                        m_Data[1].Value |= (byte)0x02;
                    else
                        m_Data[1].Value &= (byte)0xFD;

                    //IsPGM
                    if (m_IsPGM.Value)
                        m_Data[1].Value |= (byte)0x04;
                    else
                        m_Data[1].Value &= (byte)0xFB;

                    //IsPRV
                    if (m_IsPRV.Value)
                        m_Data[1].Value |= (byte)0x08;
                    else
                        m_Data[1].Value &= (byte)0xF7;

                    //IsTimeLineLocked
                    if (m_IsTimeLineLocked.Value)
                        m_Data[1].Value |= (byte)0x10;
                    else
                        m_Data[1].Value &= (byte)0xEF;

                    //IsConfigSetted
                    if (m_IsConfigSetted.Value)
                        m_Data[1].Value |= (byte)0x20;
                    else
                        m_Data[1].Value &= (byte)0xDF;

                    //MixAuthorized AND UseNextPlayer
                    if (m_IsMixAuthorized.Value)
                        m_Data[1].Value |= (byte)0x40;
                    else
                        m_Data[1].Value &= (byte)0xBF;

                    // UseNextPlayer takes 0x80, so together with the seven flags above, m_Data[1]
                    // is fully used. For example, Lock and IsPGM set with the rest clear give
                    // 0x05.
                    if (m_IsUseNextPlayer.Value)
                        m_Data[1].Value |= (byte)0x80;
                    else
                        m_Data[1].Value &= (byte)0x7F;

                    //IsTimeLineModeReplace
                    if (m_IsTimeLineModeReplace.Value)
                        m_Data[0].Value |= (byte)0x01;
                    else
                        m_Data[0].Value &= (byte)0xFE;

                    //IsTLO_Locked
                    if (m_IsTimeLineTLOLocked.Value)
                        m_Data[0].Value |= (byte)0x02;
                    else
                        m_Data[0].Value &= (byte)0xFD;

                    //IsTLO_Channel
                    if (m_IsTimeLineTLOChannel.Value)
                        m_Data[0].Value |= (byte)0x04;
                    else
                        m_Data[0].Value &= (byte)0xFB;

                    // m_Data[1] is written before m_Data[0], and the wrapper converts to byte
                    // implicitly for List<byte>.Add. FromByte reads the first block byte back into
                    // m_Data[1].
                    lTmp.Add(m_Data[1]);
                    lTmp.Add(m_Data[0]);
                    // Two zero bytes pad the block to four, which FromByte skips with its counter
                    // step of four.
                    lTmp.Add(0); //Dummy
                    lTmp.Add(0); //Dummy
                }
            }
            catch (Exception Ex)
            {
                // On error the bytes gathered so far are still returned, so the array may be cut
                // short.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }

            return lTmp.ToArray();
        }

        /// <summary>
        /// Reads from the start of the array.
        /// </summary>
        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }

        /// <summary>
        /// Reads only the fields whose bit is already raised in m_FieldSelector. This method does
        /// not build the selector, so the sender's bits must be stored first. Returns the index
        /// just past the last byte read, letting several objects be read from one buffer in
        /// sequence.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int lCounter = _StartCounterSource;

            try
            {
                if (ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.LockUserID))
                {
                    // Reads the four bytes from lCounter onward; the current value is passed as
                    // the first argument and the result replaces it. Example: starting at 0,
                    // LockUserID takes bytes 0 to 3 and the next field starts at 4.
                    m_LockUserID.ForceValue = Int32Extend.IPD_FromByteArray(m_LockUserID.ForceValue, _ByteData[lCounter], _ByteData[lCounter + 1], _ByteData[lCounter + 2], _ByteData[lCounter + 3]);
                    lCounter += 4;
                }

                if (ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.NumUser))
                {
                    // A single byte; the counter moves by one, matching the one byte ToByte adds.
                    m_NumUser.ForceValue = _ByteData[lCounter];
                    lCounter++;
                }

                if (ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.DefaultTrain))
                {
                    // The nested object reads its own bytes and returns its end index, which
                    // becomes the counter for the next field.
                    lCounter = ((IDADataObjectBase<IDAIDLSM>)((DataPrimitif<IDAIDLSMEx>)m_DefaultTrain).Value).FromByte(lCounter, _ByteData);
                }

                if (ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.ReturnTrain))
                {
                    lCounter = ((IDADataObjectBase<IDAIDLSM>)((DataPrimitif<IDAIDLSMEx>)m_ReturnTrain).Value).FromByte(lCounter, _ByteData);
                }

                if (ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.ReturnTC))
                {
                    // Same four-byte step as LockUserID, but read through UInt32Extend to match
                    // the unsigned value ToByte wrote.
                    m_ReturnTC.ForceValue = UInt32Extend.IPD_FromByteArray(m_ReturnTC.ForceValue, _ByteData[lCounter], _ByteData[lCounter + 1], _ByteData[lCounter + 2], _ByteData[lCounter + 3]);
                    lCounter += 4;
                }

                // Playlist Attributes
                if (ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.RollGroup))
                {
                    m_RollGroup.ForceValue = _ByteData[lCounter];
                    lCounter++;
                }

                if (ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.RollPlayerNum))
                {
                    m_RollPlayerNum.ForceValue = _ByteData[lCounter];
                    lCounter++;
                }

                if (ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.RollPaylistNum))
                {
                    m_RollPaylistNum.ForceValue = Int32Extend.IPD_FromByteArray(m_RollPaylistNum.ForceValue, _ByteData[lCounter], _ByteData[lCounter + 1], _ByteData[lCounter + 2], _ByteData[lCounter + 3]);
                    lCounter += 4;
                }

                if (ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.RollElemPlNum))
                {
                    m_RollElemPlNum.ForceValue = Int32Extend.IPD_FromByteArray(m_RollElemPlNum.ForceValue, _ByteData[lCounter], _ByteData[lCounter + 1], _ByteData[lCounter + 2], _ByteData[lCounter + 3]);
                    lCounter += 4;
                }

                if (ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.RollNextElemPlNum))
                {
                    m_RollNextElemPlNum.ForceValue = Int32Extend.IPD_FromByteArray(m_RollNextElemPlNum.ForceValue, _ByteData[lCounter], _ByteData[lCounter + 1], _ByteData[lCounter + 2], _ByteData[lCounter + 3]);
                    lCounter += 4;
                }

                if (ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.RollIrqDelay))
                {
                    m_RollIrqDelay.ForceValue = Int32Extend.IPD_FromByteArray(m_RollIrqDelay.ForceValue, _ByteData[lCounter], _ByteData[lCounter + 1], _ByteData[lCounter + 2], _ByteData[lCounter + 3]);
                    lCounter += 4;
                }

                if (ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.IsPlaying))
                {
                    // Read as one whole byte, the same width ToByte sends for it.
                    m_RollModeIsPlaying.ForceValue = _ByteData[lCounter];
                    lCounter++;
                }

                if (ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.Lock) ||
                    ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.OnAir) ||
                    ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.IsPGM) ||
                    ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.IsPRV) ||
                    ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.IsTimeLineLocked) ||
                    ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.IsConfigSetted) ||
                    ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.IsTLModeReplace) ||
                    ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.IsTLO_Locked) ||
                    ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.IsTLO_Channel) ||
                    ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.MixOnOneChannel))
                {
                    // The first block byte goes to m_Data[1] and the second to m_Data[0],
                    // mirroring ToByte's write order.
                    m_Data[0].ForceValue = _ByteData[lCounter + 1];
                    m_Data[1].ForceValue = _ByteData[lCounter + 0];

                    // Copied into a plain array for IPD_IsBitRised. Indexes 0 to 7 are used for
                    // the flags ToByte keeps in m_Data[1], and 8 to 10 for those in m_Data[0], so
                    // the pairing follows how that helper numbers bits across two bytes.
                    byte[] lyData = new byte[2];
                    lyData[0] = m_Data[0];
                    lyData[1] = m_Data[1];
                    // Moves past all four block bytes, padding included, before the flags are
                    // decoded; the decoding below reads only lyData.
                    lCounter += 4;

                    //Lock
                    if (ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.Lock))
                        m_Lock.ForceValue = lyData.IPD_IsBitRised(0);

                    //OnAir
                    if (ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.OnAir))
                        m_OnAir.ForceValue = lyData.IPD_IsBitRised(1);

                    //IsPGM
                    if (ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.IsPGM))
                        m_IsPGM.ForceValue = lyData.IPD_IsBitRised(2);

                    //IsPRV
                    if (ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.IsPRV))
                        m_IsPRV.ForceValue = lyData.IPD_IsBitRised(3);

                    //IsTimeLineLocked
                    if (ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.IsTimeLineLocked))
                        m_IsTimeLineLocked.ForceValue = lyData.IPD_IsBitRised(4);

                    //IsConfigSetted
                    if (ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.IsConfigSetted))
                        m_IsConfigSetted.ForceValue = lyData.IPD_IsBitRised(5);

                    //MixOnOneChannel AND UseNextPlayer
                    if (ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.MixOnOneChannel))
                    {
                        // Both halves of the mix pair are restored from the one shared selector
                        // bit, at indexes 6 and 7.
                        m_IsMixAuthorized.ForceValue = lyData.IPD_IsBitRised(6);
                        m_IsUseNextPlayer.ForceValue = lyData.IPD_IsBitRised(7);
                    }

                    //IsTimeLineModeReplace
                    if (ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.IsTLModeReplace))
                        m_IsTimeLineModeReplace.ForceValue = lyData.IPD_IsBitRised(8);

                    //IsTimeLineTLOLocked
                    if (ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.IsTLO_Locked))
                        m_IsTimeLineTLOLocked.ForceValue = lyData.IPD_IsBitRised(9);

                    //IsTimeLineTLOChannel
                    if (ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.IsTLO_Channel))
                        m_IsTimeLineTLOChannel.ForceValue = lyData.IPD_IsBitRised(10);
                }
            }
            catch (Exception Ex)
            {
                // The error is logged rather than thrown; fields assigned before it keep their new
                // values.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
                // Reports the whole buffer as consumed, so a caller continuing from the returned
                // index finds nothing left to read. Example: a block that needs four bytes when
                // two remain makes the indexing throw, and the buffer length is returned.
                lCounter = _ByteData.Length;
            }

            return lCounter;
        }

        /// <summary>
        /// Static and null until assigned through the PropertiesBinding property, so the value is
        /// shared by every instance.
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        /// <summary>
        /// Shared by every instance through TableName; it starts empty.
        /// </summary>
        private static string s_TableName = string.Empty;
        /// <summary>
        /// Reading the selector first raises the bits of any changed fields, so callers see the
        /// same selector ToByte will use. Writing passes the value straight to the base setter
        /// without merging in changed fields.
        /// </summary>
        public override byte[] FieldSelector { get { BuildFieldSelectorWithChangedValues(); return base.FieldSelector; } set { base.FieldSelector = value; } }
    }
}

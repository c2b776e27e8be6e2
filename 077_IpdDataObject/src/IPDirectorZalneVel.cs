/*
 * Holds one channel's state as wrapped values and converts it to and from a compact byte message.
 * Which fields the message carries is set by a bitmap, m_FieldSelector, with one bit per field at
 * the positions in FIELD_SELECTOR_POS_V1. Before writing, BuildFieldSelectorWithChangedValues
 * raises the bit of every field whose WasChanged is set. ToByte then appends the selected fields
 * in a fixed order, ending with a two-byte block that packs six booleans. FromByte walks the same
 * order and needs the same selector the sender used, so the caller sets FieldSelector first; it
 * returns the offset just past the bytes it consumed, so several objects can be read from one
 * buffer.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
namespace IpdDataObject
{
    using System;
    using System.Collections.Generic;
    using static RenlaNix.CConvert;
    using static RenlaNix.CManageBitmap;

    [Serializable]
    public class IPDirectorZalneVel : DataObjectBase, IEquatable<IPDirectorZalneVel>
    {
        #region Constantes

        /// <summary>
        /// Bit indexes into the field selector. For indexes 0 to 11, this order is also the order
        /// in which fields appear in the byte message. Indexes 12 to 17 all share one trailing
        /// two-byte flag block, so inside that block the order follows the bit layout of the packed
        /// byte rather than these numbers.
        /// </summary>
        public class FIELD_SELECTOR_POS_V1
        {
            public const int LockUserID = 0;
            public const int NumUser = 1;
            public const int DefaultTrain = 2;
            public const int ReturnTrain = 3;
            public const int ReturnTC = 4;
            public const int RollGroup = 5;
            public const int RollPlayerNum = 6;
            public const int RollPaylistNum = 7;
            public const int RollElemPlNum = 8;
            public const int RollNextElemPlNum = 9;
            public const int RollIrqDelay = 10;
            /// <summary>
            /// IsPlaying is the position used for RollModeIsPlaying, which is a raw byte rather
            /// than a boolean flag.
            /// </summary>
            public const int IsPlaying = 11;
            /// <summary>
            /// Positions 12 to 17 do not carry bytes of their own. If any one of them is raised,
            /// the whole flag block is sent.
            /// </summary>
            public const int Lock = 12;
            public const int OnAir = 13;
            public const int IsPGM = 14;
            public const int IsPRV = 15;
            public const int IsTimeLineLocked = 16;
            public const int IsConfigSetted = 17;
        }

        #endregion

        #region properties

        /// <summary>
        /// Backed by a static field, so the binding table is shared by every IPDirectorZalneVel,
        /// and setting it through one instance changes it for all of them.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        /// <summary>
        /// Also static, so every instance reports the same table name, which starts empty.
        /// </summary>
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }


        /// <summary>
        /// Each property returns the wrapper object itself and has no setter, so callers read and
        /// change the field through the returned wrapper.
        /// </summary>
        [FieldDBName(false)]
        public DataPrimitif<Int32> LockUserID
        {
            get { return m_LockUserID; }
        }

        [FieldDBName(false)]
        public DataPrimitif<byte> NumUser
        {
            get { return m_NumUser; }
        }

        [FieldDBName(false)]
        public DataObject<IDLSMEx> DefaultTrain
        {
            get { return m_DefaultTrain; }
        }

        [FieldDBName(false)]
        public DataObject<IDLSMEx> ReturnTrain
        {
            get { return m_ReturnTrain; }
        }

        [FieldDBName(false)]
        public DataPrimitif<UInt32> ReturnTC
        {
            get { return m_ReturnTC; }
        }

        [FieldDBName(false)]
        public DataPrimitif<bool> Lock
        {
            get { return m_Lock; }
        }

        [FieldDBName(false)]
        public DataPrimitif<bool> OnAir
        {
            get { return m_OnAir; }
        }

        [FieldDBName(false)]
        public DataPrimitif<bool> IsPGM
        {
            get { return m_IsPGM; }
        }

        [FieldDBName(false)]
        public DataPrimitif<bool> IsPRV
        {
            get { return m_IsPRV; }
        }

        [FieldDBName(false)]
        public DataPrimitif<bool> IsTimeLineLocked
        {
            get { return m_IsTimeLineLocked; }
        }

        [FieldDBName(false)]
        public DataPrimitif<bool> IsConfigSetted
        {
            get { return m_IsConfigSetted; }
        }

        [FieldDBName(false)]
        public DataPrimitif<byte> RollGroup
        {
            get { return m_RollGroup; }
        }

        [FieldDBName(false)]
        public DataPrimitif<byte> RollPlayerNum
        {
            get { return m_RollPlayerNum; }
        }

        [FieldDBName(false)]
        public DataPrimitif<Int32> RollPaylistNum
        {
            get { return m_RollPaylistNum; }
        }

        [FieldDBName(false)]
        public DataPrimitif<Int32> RollElemPlNum
        {
            get { return m_RollElemPlNum; }
        }

        [FieldDBName(false)]
        public DataPrimitif<Int32> RollNextElemPlNum
        {
            get { return m_RollNextElemPlNum; }
        }

        [FieldDBName(false)]
        public DataPrimitif<Int32> RollIrqDelay
        {
            get { return m_RollIrqDelay; }
        }

        [FieldDBName(false)]
        public DataPrimitif<byte> RollModeIsPlaying
        {
            get { return m_RollModeIsPlaying; }
        }

        /// <summary>
        /// True when any of nine wrappers reports WasChanged: LockUserID, NumUser, both trains,
        /// ReturnTC, Lock, OnAir, IsPGM and IsPRV. The roll fields, RollModeIsPlaying,
        /// IsTimeLineLocked and IsConfigSetted are not consulted here, though
        /// BuildFieldSelectorWithChangedValues does consult them.
        /// </summary>
        public bool HasChange
        {
            get
            {
                return ( m_LockUserID.WasChanged
                         || m_NumUser.WasChanged
                         || m_DefaultTrain.WasChanged
                         || m_ReturnTrain.WasChanged
                         || m_ReturnTC.WasChanged
                         || m_Lock.WasChanged
                         || m_OnAir.WasChanged
                         || m_IsPGM.WasChanged
                         || m_IsPRV.WasChanged );
            }
        }

        /// <summary>
        /// Reading this property changes state. The getter first raises the bits of changed fields,
        /// so the array it returns holds those bits as well as whatever was set before. Writing
        /// passes the array to the base class as it is.
        /// </summary>
        public override byte[] FieldSelector
        {
            set
            {
                base.FieldSelector = value;
            }
            get
            {
                // Running this before returning makes the returned selector match the bits ToByte
                // will use for the same state.
                BuildFieldSelectorWithChangedValues();
                return base.FieldSelector;
            }
        }

        #endregion

        #region members

        /// <summary>
        /// Champs portant les donnees
        /// </summary>

        protected DataPrimitif<Int32> m_LockUserID = new DataPrimitif<Int32>();
        protected DataPrimitif<byte> m_NumUser = new DataPrimitif<byte>();
        /// <summary>
        /// Nested objects: ToByte and FromByte hand these off to the IDLSMEx value's own ToByte and
        /// FromByte.
        /// </summary>
        protected DataObject<IDLSMEx> m_DefaultTrain = new DataObject<IDLSMEx>();
        protected DataObject<IDLSMEx> m_ReturnTrain = new DataObject<IDLSMEx>();
        /// <summary>
        /// Sent as four bytes, produced by UInt32ToByteArray and read back by ByteArrayToUInt32.
        /// </summary>
        protected DataPrimitif<UInt32> m_ReturnTC = new DataPrimitif<UInt32>();

        /// <summary>
        /// Six boolean flags that travel packed as bits 0 to 5 of m_Data[1], in the order Lock,
        /// OnAir, IsPGM, IsPRV, IsTimeLineLocked, IsConfigSetted.
        /// </summary>
        protected DataPrimitif<bool> m_Lock = new DataPrimitif<bool>();
        protected DataPrimitif<bool> m_OnAir = new DataPrimitif<bool>();
        protected DataPrimitif<bool> m_IsPGM = new DataPrimitif<bool>();
        protected DataPrimitif<bool> m_IsPRV = new DataPrimitif<bool>();
        protected DataPrimitif<bool>    m_IsTimeLineLocked = new DataPrimitif<bool> ();
        protected DataPrimitif<bool> m_IsConfigSetted = new DataPrimitif<bool>();
        /// <summary>
        /// RollGroup and RollPlayerNum are one byte each on the wire. The four Int32 roll fields
        /// that follow take four bytes each.
        /// </summary>
        protected DataPrimitif<byte>    m_RollGroup = new DataPrimitif<byte> ();
        protected DataPrimitif<byte>    m_RollPlayerNum = new DataPrimitif<byte>();
        protected DataPrimitif<Int32>   m_RollPaylistNum = new DataPrimitif<Int32> ();
        protected DataPrimitif<Int32>   m_RollElemPlNum = new DataPrimitif<Int32> ();
        protected DataPrimitif<Int32>   m_RollNextElemPlNum = new DataPrimitif<Int32> ();
        protected DataPrimitif<Int32>   m_RollIrqDelay = new DataPrimitif<Int32>();
        /// <summary>
        /// Sent as a single raw byte under selector position IsPlaying.
        /// </summary>
        protected DataPrimitif<byte> m_RollModeIsPlaying = new DataPrimitif<byte>();
        /// <summary>
        /// The two bytes of the flag block. Index 1 carries the packed flags and is written first.
        /// Index 0 is written second, and ToByte never alters it, so it goes out with whatever
        /// FromByte last read into it, or the value it has held since construction.
        /// </summary>
        protected DataPrimitif<byte>[] m_Data = new DataPrimitif<byte>[2];

        /// <summary>
        /// Static and shared by all instances; they start null and only the property setters above
        /// replace them.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = "";

        #endregion


        #region constructors

        /// <summary>
        /// Constructeur de l'objet destine a contenir les infos d'une voie
        /// </summary>
        public IPDirectorZalneVel()
            : base("IPDirectorZalneVel", 4, 0)
        {
            // Both flag-block wrappers must exist before ToByte or FromByte reach them. A null
            // slot would throw there, and that exception would only be logged.
            m_Data[0] = new DataPrimitif<byte>();
            m_Data[1] = new DataPrimitif<byte>();
        }
        #endregion

        #region private or protected methodes

        /// <summary>
        /// Only raises bits and never clears them, so the selector becomes the union of the bits
        /// already set and the bits of fields whose WasChanged is true. For example, if the caller
        /// selected only NumUser and m_OnAir has changed, bits 1 and 13 are raised afterwards.
        /// Every field is checked here, including the ones HasChange skips.
        /// </summary>
        private void BuildFieldSelectorWithChangedValues()
        {
            try
            {
                if (m_LockUserID.WasChanged)
                {
                    ManageBitmap.riseBit(IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.LockUserID, m_FieldSelector);
                }
                if (m_NumUser.WasChanged)
                {
                    ManageBitmap.riseBit(IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.NumUser, m_FieldSelector);
                }
                if (m_DefaultTrain.WasChanged)
                {
                    ManageBitmap.riseBit(IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.DefaultTrain, m_FieldSelector);
                }
                if (m_ReturnTrain.WasChanged)
                {
                    ManageBitmap.riseBit(IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.ReturnTrain, m_FieldSelector);
                }
                if (m_ReturnTC.WasChanged)
                {
                    ManageBitmap.riseBit(IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.ReturnTC, m_FieldSelector);
                }
                if (m_Lock.WasChanged)
                {
                    ManageBitmap.riseBit(IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.Lock, m_FieldSelector);
                }
                if (m_OnAir.WasChanged)
                {
                    ManageBitmap.riseBit(IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.OnAir, m_FieldSelector);
                }
                if (m_IsPGM.WasChanged)
                {
                    ManageBitmap.riseBit(IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.IsPGM, m_FieldSelector);
                }
                if (m_IsPRV.WasChanged)
                {
                    ManageBitmap.riseBit(IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.IsPRV, m_FieldSelector);
                }
                if (m_IsTimeLineLocked.WasChanged)
                {
                    ManageBitmap.riseBit (IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.IsTimeLineLocked, m_FieldSelector);
                }
                if (m_IsConfigSetted.WasChanged)
                {
                    ManageBitmap.riseBit(IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.IsConfigSetted, m_FieldSelector);
                }
                if (m_RollGroup.WasChanged)
                {
                    ManageBitmap.riseBit (IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.RollGroup, m_FieldSelector);
                }
                if (m_RollPlayerNum.WasChanged)
                {
                    ManageBitmap.riseBit (IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.RollPlayerNum, m_FieldSelector);
                }
                if (m_RollPaylistNum.WasChanged)
                {
                    ManageBitmap.riseBit (IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.RollPaylistNum, m_FieldSelector);
                }
                if (m_RollElemPlNum.WasChanged)
                {
                    ManageBitmap.riseBit (IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.RollElemPlNum, m_FieldSelector);
                }
                if (m_RollNextElemPlNum.WasChanged)
                {
                    ManageBitmap.riseBit (IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.RollNextElemPlNum, m_FieldSelector);
                }
                if (m_RollIrqDelay.WasChanged)
                {
                    ManageBitmap.riseBit (IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.RollIrqDelay, m_FieldSelector);
                }
                // RollModeIsPlaying maps to position IsPlaying (11).
                if (m_RollModeIsPlaying.WasChanged)
                {
                    ManageBitmap.riseBit(IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.IsPlaying, m_FieldSelector);
                }
            }
            catch (Exception ex)
            {
                // A failure part way through leaves the bits raised so far in place and is only
                // logged, so the caller sees no exception.
                global::Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Equality is decided by the base class; no field declared in this class is compared here.
        /// </summary>
        public bool Equals( IPDirectorZalneVel other )
        {
            return base.Equals (other);
        }

        #endregion

        /// <summary>
        /// Appends each selected field in the fixed order of the checks below, so the byte layout
        /// depends entirely on the selector. Nothing in the output marks which fields are present,
        /// so the reader must use the same selector. Example: with only NumUser (bit 1) and
        /// ReturnTC (bit 4) raised and nothing else changed, the output is one NumUser byte
        /// followed by the four ReturnTC bytes, five bytes in all.
        /// </summary>
        public override byte[] ToByte()
        {
            List<byte> listToReturn = new List<byte>();

            try
            {
                // Changed fields are folded into the selector first, so a changed value is written
                // even if the caller's selector did not ask for it. This also leaves those bits in
                // m_FieldSelector for any later FromByte or FieldSelector read.
                BuildFieldSelectorWithChangedValues();

                if (ManageBitmap.isBitRised(IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.LockUserID, m_FieldSelector))
                {
                    // Four bytes in the order Converter produces them; FromByte rebuilds the value
                    // with ByteArrayToInt32, taking the bytes in the same sequence.
                    foreach (byte byteToAdd in Converter.Int32ToByteArray(m_LockUserID.Value))
                    {
                        listToReturn.Add(byteToAdd);
                    }
                }
                if (ManageBitmap.isBitRised(IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.NumUser, m_FieldSelector))
                {
                    listToReturn.Add(m_NumUser.Value);
                }
                if (ManageBitmap.isBitRised(IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.DefaultTrain, m_FieldSelector))
                {
                    // The number of bytes added is whatever IDLSMEx.ToByte returns for the current
                    // value.
                    listToReturn.AddRange(m_DefaultTrain.Value.ToByte());
                }
                if (ManageBitmap.isBitRised(IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.ReturnTrain, m_FieldSelector))
                {
                    listToReturn.AddRange(m_ReturnTrain.Value.ToByte());
                }
                if (ManageBitmap.isBitRised(IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.ReturnTC, m_FieldSelector))
                {
                    foreach (byte byteToAdd in Converter.UInt32ToByteArray(m_ReturnTC.Value))
                    {
                        listToReturn.Add(byteToAdd);
                    }
                }
                if (ManageBitmap.isBitRised (IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.RollGroup, m_FieldSelector))
                {
                    listToReturn.Add (m_RollGroup.Value);
                }
                if (ManageBitmap.isBitRised(IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.RollPlayerNum, m_FieldSelector))
                {
                    listToReturn.Add (m_RollPlayerNum.Value);
                }
                if (ManageBitmap.isBitRised (IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.RollPaylistNum, m_FieldSelector))
                {
                    foreach (byte byteToAdd in Converter.Int32ToByteArray (m_RollPaylistNum.Value))
                    {
                        listToReturn.Add (byteToAdd);
                    }
                }
                if (ManageBitmap.isBitRised (IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.RollElemPlNum, m_FieldSelector))
                {
                    foreach (byte byteToAdd in Converter.Int32ToByteArray (m_RollElemPlNum.Value))
                    {
                        listToReturn.Add (byteToAdd);
                    }
                }
                if (ManageBitmap.isBitRised (IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.RollNextElemPlNum, m_FieldSelector))
                {
                    foreach (byte byteToAdd in Converter.Int32ToByteArray (m_RollNextElemPlNum.Value))
                    {
                        listToReturn.Add (byteToAdd);
                    }
                }
                if (ManageBitmap.isBitRised (IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.RollIrqDelay, m_FieldSelector))
                {
                    foreach (byte byteToAdd in Converter.Int32ToByteArray (m_RollIrqDelay.Value))
                    {
                        listToReturn.Add (byteToAdd);
                    }
                }
                // Sent as one raw byte, between RollIrqDelay and the flag block.
                if (ManageBitmap.isBitRised(IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.IsPlaying, m_FieldSelector))
                {
                    listToReturn.Add(m_RollModeIsPlaying.Value);
                }
                // Any one of the six flag bits sends the whole two-byte block, and every flag's
                // current value is packed into it, not only the flags that are selected.
                if (ManageBitmap.isBitRised(IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.Lock, m_FieldSelector)
                    || ManageBitmap.isBitRised(IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.OnAir, m_FieldSelector)
                    || ManageBitmap.isBitRised(IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.IsPGM, m_FieldSelector)
                    || ManageBitmap.isBitRised(IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.IsPRV, m_FieldSelector)
                    || ManageBitmap.isBitRised (IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.IsTimeLineLocked, m_FieldSelector)
                    || ManageBitmap.isBitRised(IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.IsConfigSetted, m_FieldSelector))
                {
                    // Each if/else below sets or clears one bit of m_Data[1] and leaves the other
                    // bits as they were. Example: starting from 0x05 with Lock false and OnAir
                    // true, 0x05 & 0xFE gives 0x04, then 0x04 | 0x02 gives 0x06.
                    if (m_Lock.Value)
                    {
                        // The bitwise operation yields an int, so Convert.ToByte turns it back
                        // into a byte. The result always fits, because one operand is already a
                        // byte and the mask only sets or clears a bit below 0x100.
                        m_Data[1].Value = Convert.ToByte(m_Data[1].Value | 0x00000001);
                    }
                    else
                    {
                        // Mask 0xFE keeps every bit except bit 0. The later masks 0xFD, 0xFB,
                        // 0xF7, 0xEF and 0xDF each clear one bit in the same way.
                        m_Data[1].Value = Convert.ToByte(m_Data[1].Value & 0xFE);
                    }

                    if (m_OnAir.Value)
                    {
                        m_Data[1].Value = Convert.ToByte(m_Data[1].Value | 0x00000002);
                    }
                    else
                    {
                        m_Data[1].Value = Convert.ToByte(m_Data[1].Value & 0xFD);
                    }

                    if (m_IsPGM.Value)
                    {
                        m_Data[1].Value = Convert.ToByte(m_Data[1].Value | 0x00000004);
                    }
                    else
                    {
                        m_Data[1].Value = Convert.ToByte(m_Data[1].Value & 0xFB);
                    }

                    if (m_IsPRV.Value)
                    {
                        m_Data[1].Value = Convert.ToByte(m_Data[1].Value | 0x00000008);
                    }
                    else
                    {
                        m_Data[1].Value = Convert.ToByte(m_Data[1].Value & 0xF7);
                    }

                    // Bits 4 and 5 hold IsTimeLineLocked and IsConfigSetted. Bits 6 and 7 are
                    // never touched here and pass through from m_Data[1]'s earlier value.
                    if (m_IsTimeLineLocked.Value)
                    {
                        m_Data[1].Value = Convert.ToByte(m_Data[1].Value | 0x00000010);
                    }
                    else
                    {
                        m_Data[1].Value = Convert.ToByte(m_Data[1].Value & 0xEF);
                    }

                    if (m_IsConfigSetted.Value)
                    {
                        m_Data[1].Value = Convert.ToByte(m_Data[1].Value | 0x00000020);
                    }
                    else
                    {
                        m_Data[1].Value = Convert.ToByte(m_Data[1].Value & 0xDF);
                    }

                    // Flags byte first, then m_Data[0]; FromByte reads them back in this same
                    // order.
                    listToReturn.Add((byte)m_Data[1]);
                    listToReturn.Add((byte)m_Data[0]);
                }

            }
            catch (Exception ex)
            {
                // On any exception the bytes gathered so far are still returned, so the result can
                // be shorter than the selector implies.
                global::Log.CLog.Log.AddException(m_LogType, ex);
            }

            return listToReturn.ToArray();
        }

        /// <summary>
        /// Reads from the start of the array.
        /// </summary>
        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }

        /// <summary>
        /// Consumes fields in the same order ToByte writes them, guided only by m_FieldSelector,
        /// which must already hold the sender's selector; this method does not call
        /// BuildFieldSelectorWithChangedValues. Each step reads at startCounterSource and then
        /// moves it forward by the field's size. Example: with only LockUserID and NumUser selected
        /// and a start of 10, bytes 10 to 13 become LockUserID, byte 14 becomes NumUser, and 15 is
        /// returned.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int startCounterSource = _StartCounterSource;
            try
            {
                if (ManageBitmap.isBitRised(IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.LockUserID, m_FieldSelector))
                {
                    m_LockUserID.ForceValue = Converter.ByteArrayToInt32(_ByteData[startCounterSource],
                                                                                       _ByteData[startCounterSource + 1],
                                                                                       _ByteData[startCounterSource + 2],
                                                                                       _ByteData[startCounterSource + 3]);
                    startCounterSource += 4;
                }
                if (ManageBitmap.isBitRised(IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.NumUser, m_FieldSelector))
                {
                    m_NumUser.ForceValue = _ByteData[startCounterSource];
                    startCounterSource += 1;
                }
                if (ManageBitmap.isBitRised(IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.DefaultTrain, m_FieldSelector))
                {
                    m_DefaultTrain.Value.FromByte(_ByteData[startCounterSource],
                        _ByteData[startCounterSource + 1],
                        _ByteData[startCounterSource + 2],
                        _ByteData[startCounterSource + 3],
                        _ByteData[startCounterSource + 4]);
                    startCounterSource += 4;
                }
                if (ManageBitmap.isBitRised(IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.ReturnTrain, m_FieldSelector))
                {
                    m_ReturnTrain.Value.FromByte(_ByteData[startCounterSource],
                        _ByteData[startCounterSource + 1],
                        _ByteData[startCounterSource + 2],
                        _ByteData[startCounterSource + 3],
                        _ByteData[startCounterSource + 4]);
                    startCounterSource += 4;
                }
                if (ManageBitmap.isBitRised(IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.ReturnTC, m_FieldSelector))
                {
                    // ReturnTC returns m_ReturnTC, so this sets the same wrapper that the other
                    // branches set directly.
                    ReturnTC.ForceValue = Converter.ByteArrayToUInt32(_ByteData[startCounterSource],
                        _ByteData[startCounterSource + 1],
                        _ByteData[startCounterSource + 2],
                        _ByteData[startCounterSource + 3]);
                    startCounterSource += 4;
                }
                if (ManageBitmap.isBitRised (IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.RollGroup, m_FieldSelector))
                {
                    m_RollGroup.ForceValue = _ByteData[startCounterSource];
                    startCounterSource += 1;
                }
                if (ManageBitmap.isBitRised (IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.RollPlayerNum, m_FieldSelector))
                {
                    m_RollPlayerNum.ForceValue = _ByteData[startCounterSource];
                    startCounterSource += 1;
                }
                if (ManageBitmap.isBitRised (IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.RollPaylistNum, m_FieldSelector))
                {
                    m_RollPaylistNum.ForceValue = Converter.ByteArrayToInt32 (_ByteData[startCounterSource],
                                                                                       _ByteData[startCounterSource + 1],
                                                                                       _ByteData[startCounterSource + 2],
                                                                                       _ByteData[startCounterSource + 3]);
                    startCounterSource += 4;
                }
                if (ManageBitmap.isBitRised (IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.RollElemPlNum, m_FieldSelector))
                {
                    m_RollElemPlNum.ForceValue = Converter.ByteArrayToInt32 (_ByteData[startCounterSource],
                                                                                       _ByteData[startCounterSource + 1],
                                                                                       _ByteData[startCounterSource + 2],
                                                                                       _ByteData[startCounterSource + 3]);
                    startCounterSource += 4;
                }
                if (ManageBitmap.isBitRised (IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.RollNextElemPlNum, m_FieldSelector))
                {
                    m_RollNextElemPlNum.ForceValue = Converter.ByteArrayToInt32 (_ByteData[startCounterSource],
                                                                                       _ByteData[startCounterSource + 1],
                                                                                       _ByteData[startCounterSource + 2],
                                                                                       _ByteData[startCounterSource + 3]);
                    startCounterSource += 4;
                }
                if (ManageBitmap.isBitRised (IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.RollIrqDelay, m_FieldSelector))
                {
                    m_RollIrqDelay.ForceValue = Converter.ByteArrayToInt32 (_ByteData[startCounterSource],
                                                                                       _ByteData[startCounterSource + 1],
                                                                                       _ByteData[startCounterSource + 2],
                                                                                       _ByteData[startCounterSource + 3]);
                    startCounterSource += 4;
                }

                if (ManageBitmap.isBitRised (IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.IsPlaying, m_FieldSelector))
                {
                    m_RollModeIsPlaying.ForceValue = _ByteData[startCounterSource];
                    startCounterSource += 1;
                }

                // The flag block is read as two bytes whenever any of the six flag bits is set,
                // matching ToByte.
                if (ManageBitmap.isBitRised(IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.Lock, m_FieldSelector) 
                    || ManageBitmap.isBitRised(IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.OnAir, m_FieldSelector)
                    || ManageBitmap.isBitRised(IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.IsPGM, m_FieldSelector)
                    || ManageBitmap.isBitRised(IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.IsPRV, m_FieldSelector)
                    || ManageBitmap.isBitRised (IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.IsTimeLineLocked, m_FieldSelector)
                    || ManageBitmap.isBitRised(IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.IsConfigSetted, m_FieldSelector))
                {
                    // The first byte is the packed flags and goes to m_Data[1]; the second goes to
                    // m_Data[0]. This mirrors the write order in ToByte.
                    m_Data[0].ForceValue = _ByteData[startCounterSource + 1];
                    m_Data[1].ForceValue = _ByteData[startCounterSource];
                    // Bit indexes 0 to 5 of this one-byte array are tested below in the order
                    // Lock, OnAir, IsPGM, IsPRV, IsTimeLineLocked, IsConfigSetted, the same order
                    // in which ToByte packed them.
                    byte[] DataToGetBits = { (byte)m_Data[1] };
                    startCounterSource += 2;

                    // Only flags whose own selector bit is set are updated, and the others keep
                    // their earlier values even though the byte carries a bit for them. For
                    // example, if only OnAir is selected, Lock stays as it was, whatever bit 0
                    // holds.
                    if (ManageBitmap.isBitRised(IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.Lock, m_FieldSelector))
                    {
                        m_Lock.ForceValue = ManageBitmap.isBitRised(0, DataToGetBits);
                    }
                    if (ManageBitmap.isBitRised(IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.OnAir, m_FieldSelector))
                    {
                        m_OnAir.ForceValue = ManageBitmap.isBitRised(1, DataToGetBits);
                    }
                    if (ManageBitmap.isBitRised(IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.IsPGM, m_FieldSelector))
                    {
                        m_IsPGM.ForceValue = ManageBitmap.isBitRised(2, DataToGetBits);
                    }
                    if (ManageBitmap.isBitRised(IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.IsPRV, m_FieldSelector))
                    {
                        m_IsPRV.ForceValue = ManageBitmap.isBitRised(3, DataToGetBits);
                    }
                    if (ManageBitmap.isBitRised(IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.IsTimeLineLocked, m_FieldSelector))
                    {
                        m_IsTimeLineLocked.ForceValue = ManageBitmap.isBitRised(4, DataToGetBits);
                    }
                    if (ManageBitmap.isBitRised(IPDirectorZalneVel.FIELD_SELECTOR_POS_V1.IsConfigSetted, m_FieldSelector))
                    {
                        m_IsConfigSetted.ForceValue = ManageBitmap.isBitRised(5, DataToGetBits);
                    }
                }
            }
            catch (Exception ex)
            {
                global::Log.CLog.Log.AddException(m_LogType, ex);
                // Setting the offset to the buffer length means a caller that chains offsets, as
                // IPDirectorZalneVels does, continues from the end of the buffer.
                startCounterSource = _ByteData.Length;
            }

            return startCounterSource;
        }
    }
}

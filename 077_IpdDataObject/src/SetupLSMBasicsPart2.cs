/*
 * Encodes a set of setup values into a byte stream and decodes them back, with a 32-bit field
 * selector deciding which values travel. ToByte tests the selector positions from 31 down to 1 and
 * appends each selected value in that fixed order. FromByte first reads a four-byte selector from
 * the buffer, then consumes values in the same order while moving a running offset, and returns
 * that offset to the caller. The four PGMCtrl entries are nested objects that encode and decode
 * themselves, after this class forces one byte of their own selector to all ones. The binding
 * tables and the table name are static, so every instance shares them.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using static RenlaNix.CConvert;
using static RenlaNix.CManageBitmap;
using CLog = global::Log.CLog;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    /// <summary>
    /// Each value sits in a DataPrimitif or DataObject wrapper created at construction, and the
    /// get-only properties hand those wrappers out, so callers change a value by writing into its
    /// wrapper. PushMode, PlstNumPage, PrtRcvPage, AllowedMappingCam, MappedCamera and GrabForXFile
    /// have no selector position, so neither ToByte nor FromByte ever carries them.
    /// </summary>
    [Serializable]
    public class SetupLSMBasicsPart2 : DataObjectBase, IEquatable<SetupLSMBasicsPart2>
    {
        /// <summary>
        /// Static, so one table serves every instance. It starts null, and the override below reads
        /// and writes this same field, so assigning through any one instance changes the table for
        /// all of them.
        /// </summary>
        static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        /// <summary>
        /// Follows the same sharing rule as s_PropertiesBinding but is a separate table, reached
        /// through DBPropertiesBinding. It also starts null until something assigns it.
        /// </summary>
        static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        /// <summary>
        /// Shared by all instances, like the binding tables. Setting TableName on one object
        /// changes the value every SetupLSMBasicsPart2 returns.
        /// </summary>
        static string s_TableName = "";

        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }       

        /// <summary>
        /// Holds 255, with all eight bits set. Before each nested PGMCtrl is encoded or decoded,
        /// this value is written into byte 1 of that object's selector, so every selector position
        /// held in that byte counts as raised. The change stays on the nested object afterwards.
        /// </summary>
        private byte MASKFULLBYTE = Convert.ToByte(255);

        /// <summary>
        /// Each getter returns the wrapper object itself rather than a copy of the value, so code
        /// that reads Mod and then sets a value on it updates this instance directly.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<Int16> Mod
        {
            get { return m_Mod; }
        }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<Int16> LastId
        {
            get { return m_LastId; }
        }
        /// <summary>
        /// Holds NB_PGM_LSM (4) slots, and the constructor fills each one. Indexes 0 to 3 pair with
        /// selector bits pgmCtrl1 to pgmCtrl4, which are positions 29 down to 26.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataObject<PGMCtrl>[] PGMCtrl
        {
            get { return m_PGMCtrl; }
        }
        /// <summary>
        /// Six slots (NB_PGM_SERVER), paired with selector bits lastGpiCmd1 to lastGpiCmd6 at
        /// positions 25 down to 20. Each selected entry takes two bytes in the stream.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<Int16>[] LastGpiCmd
        {
            get { return m_LastGpiCmd; }
        }

        /// <summary>
        /// Goes into the stream as a single byte. On decode, any nonzero byte reads back as true.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<Boolean> IsNtsc
        {
            get { return m_IsNtsc; }
        }        
         
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<Int16> GpiDelay
        {
            get { return m_GpiDelay; }
        }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<Int16> AutoNameClip
        {
            get { return m_AutoNameClip; }
        }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<Boolean> CallChnlVga
        {
            get { return m_CallChnlVga; }
        }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<Int16> Vga_DbLocked
        {
            get { return m_Vga_DbLocked; }
        }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<string> IndexFileName
        {
            get { return m_IndexFileName; }
        }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> LoggingMode
        {
            get { return m_LoggingMode; }
        }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> NumXFile
        {
            get { return m_NumXFile; }
        }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> PushNumLsm
        {
            get { return m_PushNumLsm; }
        }
        /// <summary>
        /// PushMode has no selector position, so it lies outside both the encoding and decoding
        /// paths, even though it is declared between PushNumLsm and PushNumPage, which do travel.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<Boolean> PushMode
        {
            get { return m_PushMode; }
        }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> PushNumPage
        {
            get { return m_PushNumPage; }
        }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<Int16> PlstNumPage
        {
            get { return m_PlstNumPage; }
        }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<Boolean> LoggingInfo
        {
            get { return m_LoggingInfo; }
        }
        /// <summary>
        /// Six strings paired with bits pgmName1 to pgmName6 (positions 8 down to 3). Each selected
        /// name occupies a fixed 12-byte slot in the stream, whatever its actual length.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<string>[] PgmName
        {
            get { return m_PgmName; }
        }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> ExtendSplitTransition
        {
            get { return m_ExtendSplitTransition; }
        }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<Int16> IdType
        {
            get { return m_IdType; }
        }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> PrtRcvPage
        {
            get { return m_PrtRcvPage; }
        }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<Boolean> AllowedMappingCam
        {
            get { return m_AllowedMappingCam; }
        }
        /// <summary>
        /// Four slots (NB_MAPPED_CAM), each filled by the constructor. No selector position covers
        /// them, so they keep whatever values callers set and are not part of the byte stream.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<Int16>[] MappedCamera
        {
            get { return m_MappedCamera; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<Boolean> GrabForXFile
        {
            get { return m_GrabForXFile; }
        }

        /// <summary>
        /// Sizes the PGMCtrl array. ToByte and FromByte address indexes 0 to 3 one by one, so
        /// changing this constant alone neither adds nor removes encoded entries.
        /// </summary>
        public const Int32 NB_PGM_LSM = 4;

        /// <summary>
        /// Sizes both LastGpiCmd and PgmName. As with NB_PGM_LSM, the encoder and decoder spell out
        /// each index, so the selector bits decide what is sent, not this count.
        /// </summary>
        public const Int32 NB_PGM_SERVER = 6;

        /// <summary>
        /// Sizes MappedCamera only, and those entries are never encoded.
        /// </summary>
        public const Int32 NB_MAPPED_CAM = 4;
        
        /// <summary>
        /// Maps each transmitted value to one bit position in the 32-bit FieldSelector: 31
        /// positions, from 31 for mod down to 1 for idType, with position 0 unused. Both ToByte and
        /// FromByte walk these constants in descending order. The byte layout is therefore defined
        /// by this ordering, and moving a constant would move a field's place in the stream for
        /// both sides at once.
        /// </summary>
        public class FIELD_SELECTOR_POS_V1
        {
            /// <summary>
            /// As the highest position, this is checked first in both directions, so Mod is the
            /// first value after the selector whenever its bit is raised.
            /// </summary>
            public const Int32 mod = 31;
            public const Int32 lastId = 30;
            public const Int32 pgmCtrl1 = 29;
            public const Int32 pgmCtrl2 = 28;
            public const Int32 pgmCtrl3 = 27;
            public const Int32 pgmCtrl4 = 26;
            public const Int32 lastGpiCmd1 = 25;
            public const Int32 lastGpiCmd2 = 24;
            public const Int32 lastGpiCmd3 = 23;
            public const Int32 lastGpiCmd4 = 22;
            public const Int32 lastGpiCmd5 = 21;
            public const Int32 lastGpiCmd6 = 20;
            public const Int32 isNtsc = 19;
            public const Int32 gpiDelay = 18;
            public const Int32 autoNameClip = 17;
            public const Int32 callChnlVga = 16;
            public const Int32 vga_DbLocked = 15;
            public const Int32 indexFileName = 14;
            public const Int32 loggingMode = 13;
            public const Int32 numXFile = 12;
            public const Int32 pushNumLsm = 11;
            public const Int32 pushNumPage = 10;
            public const Int32 loggingInfo = 9;
            public const Int32 pgmName1 = 8;
            public const Int32 pgmName2 = 7;
            public const Int32 pgmName3 = 6;
            public const Int32 pgmName4 = 5;
            public const Int32 pgmName5 = 4;
            public const Int32 pgmName6 = 3;
            public const Int32 extendSplitTransition = 2;
            /// <summary>
            /// The last value read and written. Nothing is assigned to position 0.
            /// </summary>
            public const Int32 idType = 1;
        }

        /// <summary>
        /// Single-value wrappers are created inline here. The array fields below start with null
        /// elements until the constructor fills them.
        /// </summary>
        protected DataPrimitif<Int16> m_Mod = new DataPrimitif<Int16>();
        protected DataPrimitif<Int16> m_LastId = new DataPrimitif<Int16>();
        /// <summary>
        /// Creating the array leaves every element null. The constructor loop must run before
        /// ToByte or FromByte dereference PGMCtrl[i].Value, or those calls would fail inside their
        /// try blocks.
        /// </summary>
        protected DataObject<PGMCtrl>[] m_PGMCtrl = new DataObject<PGMCtrl>[NB_PGM_LSM];
        protected DataPrimitif<Int16>[] m_LastGpiCmd = new DataPrimitif<Int16>[NB_PGM_SERVER];
        protected DataPrimitif<Boolean> m_IsNtsc = new DataPrimitif<Boolean>();
        protected DataPrimitif<Int16> m_GpiDelay = new DataPrimitif<Int16>();
        protected DataPrimitif<Int16> m_AutoNameClip = new DataPrimitif<Int16>();
        protected DataPrimitif<Boolean> m_CallChnlVga = new DataPrimitif<Boolean>();
        protected DataPrimitif<Int16> m_Vga_DbLocked = new DataPrimitif<Int16>();
        protected DataPrimitif<string> m_IndexFileName = new DataPrimitif<string>();
        protected DataPrimitif<byte> m_LoggingMode = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_NumXFile = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_PushNumLsm = new DataPrimitif<byte>();
        protected DataPrimitif<Boolean> m_PushMode = new DataPrimitif<Boolean>();
        protected DataPrimitif<byte> m_PushNumPage = new DataPrimitif<byte>();
        protected DataPrimitif<Int16> m_PlstNumPage = new DataPrimitif<Int16>();
        protected DataPrimitif<Boolean> m_LoggingInfo = new DataPrimitif<Boolean>();
        protected DataPrimitif<string>[] m_PgmName = new DataPrimitif<string>[NB_PGM_SERVER];
        protected DataPrimitif<byte> m_ExtendSplitTransition = new DataPrimitif<byte>();
        protected DataPrimitif<Int16> m_IdType = new DataPrimitif<Int16>();
        protected DataPrimitif<byte> m_PrtRcvPage = new DataPrimitif<byte>();
        protected DataPrimitif<Boolean> m_AllowedMappingCam = new DataPrimitif<Boolean>();
        protected DataPrimitif<Int16>[] m_MappedCamera = new DataPrimitif<Int16>[NB_MAPPED_CAM];
        protected DataPrimitif<Boolean> m_GrabForXFile = new DataPrimitif<Boolean>();

        /// <summary>
        /// Fills each wrapper array with fresh instances. Without these loops, the indexed access
        /// in ToByte and FromByte would reach null slots. The three arguments go to the
        /// DataObjectBase constructor, which interprets them.
        /// </summary>
        public SetupLSMBasicsPart2() : base("SetupLSMBasicsPart2", 4, 0)
        {
            for (int i = 0; i < m_PGMCtrl.Length; i++)
            {
                m_PGMCtrl[i] = new DataObject<PGMCtrl>();
            }

            for (int i = 0; i < m_LastGpiCmd.Length; i++)
            {
                m_LastGpiCmd[i] = new DataPrimitif<Int16>();
            }

            for (int i = 0; i < m_PgmName.Length; i++)
            {
                m_PgmName[i] = new DataPrimitif<string>();
            }

            for (int i = 0; i < m_MappedCamera.Length; i++)
            {
                m_MappedCamera[i] = new DataPrimitif<Int16>();
            }
        }

        /// <summary>
        /// Builds the field bytes for every raised selector bit, in descending bit order. No
        /// selector bytes are written, only the values. FromByte, by contrast, expects the four
        /// selector bytes ahead of the values. With every bit raised, the fixed-size values add up
        /// to 112 bytes: 2+2, then 12 for the six GPI commands, then 1+2+2+1+2, then 8 for the
        /// index file name, then five single bytes, then 72 for the six names, then 1+2. The four
        /// PGMCtrl blocks come on top, at whatever length PGMCtrl produces.
        /// </summary>
        public override byte[] ToByte()
        {
            // Grows as each selected field is appended. Its final contents become the returned
            // array, even if encoding stops early.
            List<byte> tempByteList = new List<byte>();

            try
            {
                byte[] currentBytes = null;

                // Each isBitRised call tests one selector position against the current
                // FieldSelector. FromByte reads values in exactly this order, so reordering any
                // block on one side without the other shifts every later field.
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.mod, FieldSelector))
                {
                    // Each Int16 value becomes two bytes through Converter. FromByte reads exactly
                    // two bytes back with the matching ByteArrayToInt16.
                    foreach (byte b in Converter.Int16ToByteArray(Mod))
                    {
                        tempByteList.Add(b);
                    }
                }

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.lastId, FieldSelector))
                {
                    foreach (byte b in Converter.Int16ToByteArray(LastId))
                    {
                        tempByteList.Add(b);
                    }
                }

                // The nested object's selector byte 1 is forced to all ones before encoding, so
                // the bytes PGMCtrl emits depend on that forced byte plus whatever its other
                // selector bytes already hold.
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.pgmCtrl1, FieldSelector))
                {
                    PGMCtrl[0].Value.FieldSelector[1] = MASKFULLBYTE;
                    // The nested ToByte output is appended as one block. Its length is whatever
                    // PGMCtrl produces, which is why FromByte lets the nested decoder report where
                    // it stopped.
                    currentBytes = PGMCtrl[0].Value.ToByte();

                    tempByteList.AddRange(currentBytes);
                }

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.pgmCtrl2, FieldSelector))
                {
                    PGMCtrl[1].Value.FieldSelector[1] = MASKFULLBYTE;
                    currentBytes = PGMCtrl[1].Value.ToByte();

                    tempByteList.AddRange(currentBytes);
                }

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.pgmCtrl3, FieldSelector))
                {
                    PGMCtrl[2].Value.FieldSelector[1] = MASKFULLBYTE;
                    currentBytes = PGMCtrl[2].Value.ToByte();

                    tempByteList.AddRange(currentBytes);
                }

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.pgmCtrl4, FieldSelector))
                {
                    PGMCtrl[3].Value.FieldSelector[1] = MASKFULLBYTE;
                    currentBytes = PGMCtrl[3].Value.ToByte();

                    tempByteList.AddRange(currentBytes);
                }

                // LastGpiCmd entries go out in index order 0 to 5, two bytes each, matching bits
                // 25 through 20.
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.lastGpiCmd1, FieldSelector))
                {
                    foreach (byte b in Converter.Int16ToByteArray(LastGpiCmd[0]))
                    {
                        tempByteList.Add(b);
                    }
                }

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.lastGpiCmd2, FieldSelector))
                {
                    foreach (byte b in Converter.Int16ToByteArray(LastGpiCmd[1]))
                    {
                        tempByteList.Add(b);
                    }
                }

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.lastGpiCmd3, FieldSelector))
                {
                    foreach (byte b in Converter.Int16ToByteArray(LastGpiCmd[2]))
                    {
                        tempByteList.Add(b);
                    }
                }

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.lastGpiCmd4, FieldSelector))
                {
                    foreach (byte b in Converter.Int16ToByteArray(LastGpiCmd[3]))
                    {
                        tempByteList.Add(b);
                    }
                }
                          
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.lastGpiCmd5, FieldSelector))
                {
                    foreach (byte b in Converter.Int16ToByteArray(LastGpiCmd[4]))
                    {
                        tempByteList.Add(b);
                    }
                }

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.lastGpiCmd6, FieldSelector))
                {
                    foreach (byte b in Converter.Int16ToByteArray(LastGpiCmd[5]))
                    {
                        tempByteList.Add(b);
                    }
                }

                // A Boolean becomes a single byte here. IsNtsc, CallChnlVga and LoggingInfo are
                // the only one-byte Booleans in the stream.
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.isNtsc, FieldSelector))
                {                    
                    tempByteList.Add(Convert.ToByte(IsNtsc));
                }

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.gpiDelay, FieldSelector))
                {
                    foreach (byte b in Converter.Int16ToByteArray(GpiDelay))
                    {
                        tempByteList.Add(b);
                    }
                }

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.autoNameClip, FieldSelector))
                {
                    foreach (byte b in Converter.Int16ToByteArray(AutoNameClip))
                    {
                        tempByteList.Add(b);
                    }
                }

                // CallChnlVga takes one byte and sits between the two-byte AutoNameClip and
                // Vga_DbLocked values. FromByte advances by one at the same point.
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.callChnlVga, FieldSelector))
                {
                    tempByteList.Add(Convert.ToByte(CallChnlVga));
                }

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.vga_DbLocked, FieldSelector))
                {
                    foreach (byte b in Converter.Int16ToByteArray(Vga_DbLocked))
                    {
                        tempByteList.Add(b);
                    }
                }

                // The length requested here is 8, which matches the 8 bytes read in FromByte.
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.indexFileName, FieldSelector))
                {
                    bool truncated;
                    foreach (byte b in Converter.StringToByteArray(IndexFileName, 8, out truncated))
                    {
                        tempByteList.Add(b);
                    }
                }

                // LoggingMode, NumXFile, PushNumLsm, PushNumPage and ExtendSplitTransition hold
                // bytes, so each is added as one byte without conversion.
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.loggingMode, FieldSelector))
                {
                    tempByteList.Add(LoggingMode);
                }

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.numXFile, FieldSelector))
                {
                    tempByteList.Add(NumXFile);
                }

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.pushNumLsm, FieldSelector))
                {
                    tempByteList.Add(PushNumLsm);
                }

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.pushNumPage, FieldSelector))
                {
                    tempByteList.Add(PushNumPage);
                }

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.loggingInfo, FieldSelector))
                {
                    tempByteList.Add(Convert.ToByte(LoggingInfo));
                }

                // Each program name is converted to a 12-byte slot. FromByte always consumes 12
                // bytes for a raised name bit, so the two sides stay aligned only while this width
                // stays 12.
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.pgmName1, FieldSelector))
                {
                    bool truncated;
                    foreach (byte b in Converter.StringToByteArray(PgmName[0], 12, out truncated))
                    {
                        tempByteList.Add(b);
                    }
                }

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.pgmName2, FieldSelector))
                {
                    bool truncated;
                    foreach (byte b in Converter.StringToByteArray(PgmName[1], 12, out truncated))
                    {
                        tempByteList.Add(b);
                    }
                }

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.pgmName3, FieldSelector))
                {
                    bool truncated;
                    foreach (byte b in Converter.StringToByteArray(PgmName[2], 12, out truncated))
                    {
                        tempByteList.Add(b);
                    }
                }

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.pgmName4, FieldSelector))
                {
                    bool truncated;
                    foreach (byte b in Converter.StringToByteArray(PgmName[3], 12, out truncated))
                    {
                        tempByteList.Add(b);
                    }
                }

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.pgmName5, FieldSelector))
                {
                    bool truncated;
                    foreach (byte b in Converter.StringToByteArray(PgmName[4], 12, out truncated))
                    {
                        tempByteList.Add(b);
                    }
                }

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.pgmName6, FieldSelector))
                {
                    bool truncated;
                    foreach (byte b in Converter.StringToByteArray(PgmName[5], 12, out truncated))
                    {
                        tempByteList.Add(b);
                    }
                }

                // A single byte, placed between the sixth program name and the closing IdType
                // value.
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.extendSplitTransition, FieldSelector))
                {
                    tempByteList.Add(ExtendSplitTransition);
                }

                // The last value in the stream. After it, the returned array ends, with no
                // trailer.
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.idType, FieldSelector))
                {
                    foreach (byte b in Converter.Int16ToByteArray(IdType))
                    {
                        tempByteList.Add(b);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception stops encoding at the field that failed. It is logged under
                // m_LogType rather than rethrown, and the bytes gathered so far are still
                // returned, so a caller gets a shorter array instead of an exception.
                CLog.Log.AddException(m_LogType, ex);
            }

            // Copies the gathered bytes into a new array. With no bits raised in FieldSelector,
            // the list stays empty and an empty array is returned.
            return tempByteList.ToArray();
        }

        /// <summary>
        /// Decodes from the start of the buffer by delegating to the offset overload with 0. The
        /// result is the offset just past the last byte consumed.
        /// </summary>
        public override int FromByte(params byte[] _ByteData)
        {
            return this.FromByte(0, _ByteData);
        }

        /// <summary>
        /// Reads a four-byte selector at _StartCounterSource, then decodes each selected value in
        /// the same order ToByte writes them, and returns the offset just past the consumed data so
        /// a caller can decode the next object from the same buffer. For example, with only the mod
        /// and isNtsc bits raised and a start of 10, it reads the selector at 10 to 13, Mod at 14
        /// and 15, and IsNtsc at 16, then returns 17. Values whose bits are clear keep whatever
        /// they held before.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            // This working cursor moves forward as each field is consumed. The parameter keeps the
            // original start.
            int startCounterSource = _StartCounterSource;

            try
            {
                // The four selector bytes are stored in reverse: the byte at offset +0 lands in
                // FieldSelector[3], and the byte at +3 lands in FieldSelector[0]. A buffer
                // starting 0x01 0x02 0x03 0x04 gives FieldSelector {0x04, 0x03, 0x02, 0x01}.
                // Because this overwrites the instance's own selector, a later ToByte emits
                // exactly the fields just received.
                FieldSelector[0] = _ByteData[startCounterSource + 3];
                FieldSelector[1] = _ByteData[startCounterSource + 2];
                FieldSelector[2] = _ByteData[startCounterSource + 1];
                FieldSelector[3] = _ByteData[startCounterSource + 0];

                // Moves past the selector, so the first value is read at start + 4.
                startCounterSource = startCounterSource + 4;

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.mod, FieldSelector))
                {
                    // Two bytes are taken at the cursor and turned into an Int16 with the
                    // Converter counterpart of Int16ToByteArray. The cursor then advances by two.
                    Mod.ForceValue = Converter.ByteArrayToInt16(new byte[] {
                                                                                _ByteData[startCounterSource],
                                                                                _ByteData[startCounterSource + 1]
                                                                           });
                    startCounterSource += 2;
                }

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.lastId, FieldSelector))
                {
                    LastId.ForceValue = Converter.ByteArrayToInt16(new byte[] {
                                                                                _ByteData[startCounterSource],
                                                                                _ByteData[startCounterSource + 1]
                                                                           });
                    startCounterSource += 2;
                }

                // Forces the nested object's selector byte 1 to all ones before decoding, just as
                // ToByte does before encoding that entry.
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.pgmCtrl1, FieldSelector))
                {
                    PGMCtrl[0].Value.FieldSelector[1] = MASKFULLBYTE;
                    // The nested decoder's return value becomes the new cursor. The length of each
                    // PGMCtrl block is therefore decided by PGMCtrl itself, and this method never
                    // computes it.
                    startCounterSource = PGMCtrl[0].Value.FromByte(startCounterSource, _ByteData);
                }

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.pgmCtrl2, FieldSelector))
                {
                    PGMCtrl[1].Value.FieldSelector[1] = MASKFULLBYTE;
                    startCounterSource = PGMCtrl[1].Value.FromByte(startCounterSource, _ByteData);
                }

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.pgmCtrl3, FieldSelector))
                {
                    PGMCtrl[2].Value.FieldSelector[1] = MASKFULLBYTE;
                    startCounterSource = PGMCtrl[2].Value.FromByte(startCounterSource, _ByteData);
                }

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.pgmCtrl4, FieldSelector))
                {
                    PGMCtrl[3].Value.FieldSelector[1] = MASKFULLBYTE;
                    startCounterSource = PGMCtrl[3].Value.FromByte(startCounterSource, _ByteData);
                }

                // Decodes the six GPI command values in index order 0 to 5, two bytes each,
                // mirroring ToByte.
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.lastGpiCmd1, FieldSelector))
                {
                    LastGpiCmd[0].ForceValue = Converter.ByteArrayToInt16(new byte[] {
                                                                                _ByteData[startCounterSource],
                                                                                _ByteData[startCounterSource + 1]
                                                                           });
                    startCounterSource += 2;
                }

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.lastGpiCmd2, FieldSelector))
                {
                    LastGpiCmd[1].ForceValue = Converter.ByteArrayToInt16(new byte[] {
                                                                                _ByteData[startCounterSource],
                                                                                _ByteData[startCounterSource + 1]
                                                                           });
                    startCounterSource += 2;
                }

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.lastGpiCmd3, FieldSelector))
                {
                    LastGpiCmd[2].ForceValue = Converter.ByteArrayToInt16(new byte[] {
                                                                                _ByteData[startCounterSource],
                                                                                _ByteData[startCounterSource + 1]
                                                                           });
                    startCounterSource += 2;
                }

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.lastGpiCmd4, FieldSelector))
                {
                    LastGpiCmd[3].ForceValue = Converter.ByteArrayToInt16(new byte[] {
                                                                                _ByteData[startCounterSource],
                                                                                _ByteData[startCounterSource + 1]
                                                                           });
                    startCounterSource += 2;
                }

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.lastGpiCmd5, FieldSelector))
                {
                    LastGpiCmd[4].ForceValue = Converter.ByteArrayToInt16(new byte[] {
                                                                                _ByteData[startCounterSource],
                                                                                _ByteData[startCounterSource + 1]
                                                                           });
                    startCounterSource += 2;
                }

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.lastGpiCmd6, FieldSelector))
                {
                    LastGpiCmd[5].ForceValue = Converter.ByteArrayToInt16(new byte[] {
                                                                                _ByteData[startCounterSource],
                                                                                _ByteData[startCounterSource + 1]
                                                                           });
                    startCounterSource += 2;
                }

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.isNtsc, FieldSelector))
                {
                    // Convert.ToBoolean on a byte yields true for any nonzero value, so a stored 2
                    // decodes as true just as 1 does. Only one byte is consumed.
                    IsNtsc.ForceValue = Convert.ToBoolean(_ByteData[startCounterSource]);

                    startCounterSource++;
                }

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.gpiDelay, FieldSelector))
                {
                    GpiDelay.ForceValue = Converter.ByteArrayToInt16(new byte[] {
                                                                                _ByteData[startCounterSource],
                                                                                _ByteData[startCounterSource + 1]
                                                                           });
                    startCounterSource += 2;
                }

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.autoNameClip, FieldSelector))
                {
                    AutoNameClip.ForceValue = Converter.ByteArrayToInt16(new byte[] {
                                                                                _ByteData[startCounterSource],
                                                                                _ByteData[startCounterSource + 1]
                                                                           });
                    startCounterSource += 2;
                }

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.callChnlVga, FieldSelector))
                {
                    // The same one-byte Boolean decoding as IsNtsc, at the point matching
                    // CallChnlVga's place in ToByte.
                    CallChnlVga.ForceValue = Convert.ToBoolean(_ByteData[startCounterSource]);
                    startCounterSource++;
                }

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.vga_DbLocked, FieldSelector))
                {
                    Vga_DbLocked.ForceValue = Converter.ByteArrayToInt16(new byte[] {
                                                                                _ByteData[startCounterSource],
                                                                                _ByteData[startCounterSource + 1]
                                                                           });
                    startCounterSource += 2;
                }

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.indexFileName, FieldSelector))
                {
                    // Copies exactly eight bytes starting at the cursor into a new array and
                    // converts them to a string. An index past the buffer's end throws here and
                    // ends decoding in the catch block.
                    IndexFileName.Value = Converter.ByteArrayToString(false, new byte[] {
                                                                                _ByteData[startCounterSource],
                                                                                _ByteData[startCounterSource + 1],
                                                                                _ByteData[startCounterSource + 2],
                                                                                _ByteData[startCounterSource + 3],
                                                                                _ByteData[startCounterSource + 4],
                                                                                _ByteData[startCounterSource + 5],
                                                                                _ByteData[startCounterSource + 6],
                                                                                _ByteData[startCounterSource + 7],
                                                                           });
                    // Advances by the full fixed width, whatever length the decoded string has.
                    startCounterSource += 8;
                }

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.loggingMode, FieldSelector))
                {
                    // Single-byte values are taken directly from the buffer with no conversion,
                    // each advancing the cursor by one.
                    LoggingMode.ForceValue = _ByteData[startCounterSource];
                    startCounterSource++;
                }

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.numXFile, FieldSelector))
                {
                    NumXFile.ForceValue = _ByteData[startCounterSource];
                    startCounterSource++;
                }

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.pushNumLsm, FieldSelector))
                {
                    PushNumLsm.ForceValue = _ByteData[startCounterSource];
                    startCounterSource++;
                }

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.pushNumPage, FieldSelector))
                {
                    PushNumPage.ForceValue = _ByteData[startCounterSource];
                    startCounterSource++;
                }

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.loggingInfo, FieldSelector))
                {
                    LoggingInfo.ForceValue = Convert.ToBoolean(_ByteData[startCounterSource]);
                    startCounterSource++;
                }

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.pgmName1, FieldSelector))
                {
                    // Twelve bytes are copied and converted for each program name in turn,
                    // matching the 12-byte slots ToByte writes for bits pgmName1 to pgmName6.
                    PgmName[0].ForceValue = Converter.ByteArrayToString(false, new byte[] {
                                                                                _ByteData[startCounterSource],
                                                                                _ByteData[startCounterSource + 1],
                                                                                _ByteData[startCounterSource + 2],
                                                                                _ByteData[startCounterSource + 3],
                                                                                _ByteData[startCounterSource + 4],
                                                                                _ByteData[startCounterSource + 5],
                                                                                _ByteData[startCounterSource + 6],
                                                                                _ByteData[startCounterSource + 7],
                                                                                _ByteData[startCounterSource + 8],
                                                                                _ByteData[startCounterSource + 9],
                                                                                _ByteData[startCounterSource + 10],
                                                                                _ByteData[startCounterSource + 11],
                                                                           });
                    // Advances by the fixed slot width, so the next field always starts 12 bytes
                    // later.
                    startCounterSource += 12;
                }

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.pgmName2, FieldSelector))
                {
                    PgmName[1].ForceValue = Converter.ByteArrayToString(false, new byte[] {
                                                                                _ByteData[startCounterSource],
                                                                                _ByteData[startCounterSource + 1],
                                                                                _ByteData[startCounterSource + 2],
                                                                                _ByteData[startCounterSource + 3],
                                                                                _ByteData[startCounterSource + 4],
                                                                                _ByteData[startCounterSource + 5],
                                                                                _ByteData[startCounterSource + 6],
                                                                                _ByteData[startCounterSource + 7],
                                                                                _ByteData[startCounterSource + 8],
                                                                                _ByteData[startCounterSource + 9],
                                                                                _ByteData[startCounterSource + 10],
                                                                                _ByteData[startCounterSource + 11],
                                                                           });
                    startCounterSource += 12;
                }

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.pgmName3, FieldSelector))
                {
                    PgmName[2].Value = Converter.ByteArrayToString(false, new byte[] {
                                                                                _ByteData[startCounterSource],
                                                                                _ByteData[startCounterSource + 1],
                                                                                _ByteData[startCounterSource + 2],
                                                                                _ByteData[startCounterSource + 3],
                                                                                _ByteData[startCounterSource + 4],
                                                                                _ByteData[startCounterSource + 5],
                                                                                _ByteData[startCounterSource + 6],
                                                                                _ByteData[startCounterSource + 7],
                                                                                _ByteData[startCounterSource + 8],
                                                                                _ByteData[startCounterSource + 9],
                                                                                _ByteData[startCounterSource + 10],
                                                                                _ByteData[startCounterSource + 11],
                                                                           });
                    startCounterSource += 12;
                }

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.pgmName4, FieldSelector))
                {
                    PgmName[3].Value = Converter.ByteArrayToString(false, new byte[] {
                                                                                _ByteData[startCounterSource],
                                                                                _ByteData[startCounterSource + 1],
                                                                                _ByteData[startCounterSource + 2],
                                                                                _ByteData[startCounterSource + 3],
                                                                                _ByteData[startCounterSource + 4],
                                                                                _ByteData[startCounterSource + 5],
                                                                                _ByteData[startCounterSource + 6],
                                                                                _ByteData[startCounterSource + 7],
                                                                                _ByteData[startCounterSource + 8],
                                                                                _ByteData[startCounterSource + 9],
                                                                                _ByteData[startCounterSource + 10],
                                                                                _ByteData[startCounterSource + 11],
                                                                           });
                    startCounterSource += 12;
                }

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.pgmName5, FieldSelector))
                {
                    PgmName[4].ForceValue = Converter.ByteArrayToString(false, new byte[] {
                                                                                _ByteData[startCounterSource],
                                                                                _ByteData[startCounterSource + 1],
                                                                                _ByteData[startCounterSource + 2],
                                                                                _ByteData[startCounterSource + 3],
                                                                                _ByteData[startCounterSource + 4],
                                                                                _ByteData[startCounterSource + 5],
                                                                                _ByteData[startCounterSource + 6],
                                                                                _ByteData[startCounterSource + 7],
                                                                                _ByteData[startCounterSource + 8],
                                                                                _ByteData[startCounterSource + 9],
                                                                                _ByteData[startCounterSource + 10],
                                                                                _ByteData[startCounterSource + 11],
                                                                           });
                    startCounterSource += 12;
                }

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.pgmName6, FieldSelector))
                {
                    PgmName[5].ForceValue = Converter.ByteArrayToString(false, new byte[] {
                                                                                _ByteData[startCounterSource],
                                                                                _ByteData[startCounterSource + 1],
                                                                                _ByteData[startCounterSource + 2],
                                                                                _ByteData[startCounterSource + 3],
                                                                                _ByteData[startCounterSource + 4],
                                                                                _ByteData[startCounterSource + 5],
                                                                                _ByteData[startCounterSource + 6],
                                                                                _ByteData[startCounterSource + 7],
                                                                                _ByteData[startCounterSource + 8],
                                                                                _ByteData[startCounterSource + 9],
                                                                                _ByteData[startCounterSource + 10],
                                                                                _ByteData[startCounterSource + 11],
                                                                           });
                    startCounterSource += 12;
                }

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.extendSplitTransition, FieldSelector))
                {
                    // A single byte, read just before the closing IdType value.
                    ExtendSplitTransition.ForceValue = _ByteData[startCounterSource];
                    startCounterSource++;
                }

                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.idType, FieldSelector))
                {
                    // The last field. After it, the cursor points just past the whole object in
                    // the buffer.
                    IdType.ForceValue = Converter.ByteArrayToInt16(new byte[] {
                                                                                _ByteData[startCounterSource],
                                                                                _ByteData[startCounterSource + 1]
                                                                           });
                    startCounterSource += 2;
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a buffer too short for the selected fields, is logged
                // rather than thrown, and the returned offset is set to the buffer length. For
                // example, a 10-byte buffer with the mod and indexFileName bits raised reads the
                // selector and Mod (offsets 0 to 5), then fails on the name's bytes at 6 to 13.
                // Mod keeps its new value, and 10 is returned.
                CLog.Log.AddException(m_LogType, ex);
                startCounterSource = _ByteData.Length;
            }

            // The offset after the last consumed byte. A caller chaining objects through one
            // buffer passes this value as the next start.
            return startCounterSource;
        }

        /// <summary>
        /// Delegates to the Equals(object) overload, so comparisons through IEquatable give the
        /// same result as object-based ones, including when other is null.
        /// </summary>
        public bool Equals(SetupLSMBasicsPart2 other)
        {
            return this.Equals((object)other);
        }
    }
}

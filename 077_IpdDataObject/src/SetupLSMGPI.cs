/*
 * Holds three one-based arrays of eight byte settings each, for GPI device, command and port, and
 * converts them to and from a byte form governed by a 32-bit field selector. FromByte reads four
 * selector bytes in reverse order, then one byte per set bit, storing each through ForceValue and
 * returning the offset after the last byte. ToByte walks the same bits in the same order and emits
 * only the payload, taking each byte from an entry's Value. The binding dictionaries and table
 * name are static and shared by every instance, and both conversions log exceptions instead of
 * throwing them.
 */
using System;
using System.Collections.Generic;

using static RenlaNix.CManageBitmap;
using CLog = global::Log.CLog;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    public class SetupLSMGPI : DataObjectBase , IEquatable<SetupLSMGPI> 
    {
        /// <summary>
        /// Selector bit positions, from 31 for GpiDevice[1] down to 8 for GpiPort[8]; the digit at
        /// the end of each name is the array index it guards, and bits 7 to 0 are never tested.
        /// </summary>
        public class FIELD_SELECTOR_POS_V1
        {
            public const Int32 gpiDevice1 = 31;
            public const Int32 gpiDevice2 = 30;
            public const Int32 gpiDevice3 = 29;
            public const Int32 gpiDevice4 = 28;
            public const Int32 gpiDevice5 = 27;
            public const Int32 gpiDevice6 = 26;
            public const Int32 gpiDevice7 = 25;
            public const Int32 gpiDevice8 = 24;
            /// <summary>
            /// Command bits 23 to 16 are tested after all eight device bits, so command bytes
            /// always follow any device bytes in the payload.
            /// </summary>
            public const Int32 gpiCmd1 = 23;
            public const Int32 gpiCmd2 = 22;
            public const Int32 gpiCmd3 = 21;
            public const Int32 gpiCmd4 = 20;
            public const Int32 gpiCmd5 = 19;
            public const Int32 gpiCmd6 = 18;
            public const Int32 gpiCmd7 = 17;
            public const Int32 gpiCmd8 = 16;
            /// <summary>
            /// Port bits 15 to 8 close the layout; a selector with all of them and every earlier
            /// tested bit set gives 3 * 8 = 24 payload bytes.
            /// </summary>
            public const Int32 gpiPort1 = 15;
            public const Int32 gpiPort2 = 14;
            public const Int32 gpiPort3 = 13;
            public const Int32 gpiPort4 = 12;
            public const Int32 gpiPort5 = 11;
            public const Int32 gpiPort6 = 10;
            public const Int32 gpiPort7 = 9;
            public const Int32 gpiPort8 = 8;
        }

        /// <summary>
        /// Entries per group; each array has one extra slot so indices 1 to 8 can be used directly,
        /// leaving index 0 allocated but untouched by both conversions.
        /// </summary>
        public const Int32 NB_GPI = 8;

        /// <summary>
        /// Forwards to a static field, so an assignment through any instance changes the dictionary
        /// for every SetupLSMGPI.
        /// </summary>
        internal override Dictionary<String, DataObjectBaseBinding> PropertiesBinding
        {
            get { return SetupLSMGPI.s_PropertiesBinding; }
            set { SetupLSMGPI.s_PropertiesBinding = value; }
        }

        /// <summary>
        /// Same per-type static pattern, with storage separate from PropertiesBinding.
        /// </summary>
        internal override Dictionary<String, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return SetupLSMGPI.s_DBPropertiesBinding; }
            set { SetupLSMGPI.s_DBPropertiesBinding = value; }
        }

        /// <summary>
        /// One table name for the whole type, an empty string until something assigns it.
        /// </summary>
        public override String TableName
        {
            get { return SetupLSMGPI.s_TableName; }
            set { SetupLSMGPI.s_TableName = value; }
        }

        /// <summary>
        /// These stay null until assigned through the properties above; nothing in this class sets
        /// them.
        /// </summary>
        private static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<String, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static String s_TableName = "";


        /// <summary>
        /// The getter hands out the live array, so element changes made by a caller are what ToByte
        /// later reads; no public setter replaces the array.
        /// </summary>
        [FieldDBName(false, "", false, false)]
        public DataPrimitif<Byte>[] GpiDevice
        {
            get { return this.m_GpiDevice; }
        }
        [FieldDBName(false, "", false, false)]
        public DataPrimitif<Byte>[] GpiCmd
        {
            get { return this.m_GpiCmd; }
        }
        [FieldDBName(false, "", false, false)]
        public DataPrimitif<Byte>[] GpiPort
        {
            get { return this.m_GpiPort; }
        }

        /// <summary>
        /// Sized NB_GPI + 1 and filled in the constructor, so every slot holds an object before any
        /// conversion runs.
        /// </summary>
        protected DataPrimitif<Byte>[] m_GpiDevice = new DataPrimitif<Byte>[NB_GPI + 1];
        protected DataPrimitif<Byte>[] m_GpiCmd = new DataPrimitif<Byte>[NB_GPI + 1];
        protected DataPrimitif<Byte>[] m_GpiPort = new DataPrimitif<Byte>[NB_GPI + 1];

        /// <summary>
        /// Each loop allocates one DataPrimitif per slot; FromByte assigns through ForceValue on
        /// these elements and would fail on a null slot.
        /// </summary>
        public SetupLSMGPI()
            : base("SetupLSMGPI", 4, 0)
        {
            for (int counter = 0; counter < this.m_GpiDevice.Length; counter++)
            {
                this.m_GpiDevice[counter] = new DataPrimitif<byte>();
            }
            for (int counter = 0; counter < this.m_GpiCmd.Length; counter++)
            {
                this.m_GpiCmd[counter] = new DataPrimitif<byte>();
            }
            for (int counter = 0; counter < this.m_GpiPort.Length; counter++)
            {
                this.m_GpiPort[counter] = new DataPrimitif<byte>();
            }
        }

        /// <summary>
        /// For each set selector bit, in descending position order, appends one byte from the
        /// matching entry's Value. Example: with gpiDevice3 and gpiPort1 set, the result is two
        /// bytes, GpiDevice[3] then GpiPort[1]; with no bits set, it is empty.
        /// </summary>
        public override byte[] ToByte()
        {
            List<Byte> listeData = new List<byte>();
            try
            {
                // These tests must stay in the same order as in FromByte, because the bytes carry
                // no tag and are matched to entries only by position.
                if (ManageBitmap.isBitRised(SetupLSMGPI.FIELD_SELECTOR_POS_V1.gpiDevice1, this.FieldSelector) == true) { listeData.Add(this.GpiDevice[1].Value); }
                if (ManageBitmap.isBitRised(SetupLSMGPI.FIELD_SELECTOR_POS_V1.gpiDevice2, this.FieldSelector) == true) { listeData.Add(this.GpiDevice[2].Value); }
                if (ManageBitmap.isBitRised(SetupLSMGPI.FIELD_SELECTOR_POS_V1.gpiDevice3, this.FieldSelector) == true) { listeData.Add(this.GpiDevice[3].Value); }
                if (ManageBitmap.isBitRised(SetupLSMGPI.FIELD_SELECTOR_POS_V1.gpiDevice4, this.FieldSelector) == true) { listeData.Add(this.GpiDevice[4].Value); }
                if (ManageBitmap.isBitRised(SetupLSMGPI.FIELD_SELECTOR_POS_V1.gpiDevice5, this.FieldSelector) == true) { listeData.Add(this.GpiDevice[5].Value); }
                if (ManageBitmap.isBitRised(SetupLSMGPI.FIELD_SELECTOR_POS_V1.gpiDevice6, this.FieldSelector) == true) { listeData.Add(this.GpiDevice[6].Value); }
                if (ManageBitmap.isBitRised(SetupLSMGPI.FIELD_SELECTOR_POS_V1.gpiDevice7, this.FieldSelector) == true) { listeData.Add(this.GpiDevice[7].Value); }
                if (ManageBitmap.isBitRised(SetupLSMGPI.FIELD_SELECTOR_POS_V1.gpiDevice8, this.FieldSelector) == true) { listeData.Add(this.GpiDevice[8].Value); }

                // Command bytes are appended only after every device test, matching the order
                // FromByte reads them in.
                if (ManageBitmap.isBitRised(SetupLSMGPI.FIELD_SELECTOR_POS_V1.gpiCmd1, this.FieldSelector) == true) { listeData.Add(this.GpiCmd[1].Value); }
                if (ManageBitmap.isBitRised(SetupLSMGPI.FIELD_SELECTOR_POS_V1.gpiCmd2, this.FieldSelector) == true) { listeData.Add(this.GpiCmd[2].Value); }
                if (ManageBitmap.isBitRised(SetupLSMGPI.FIELD_SELECTOR_POS_V1.gpiCmd3, this.FieldSelector) == true) { listeData.Add(this.GpiCmd[3].Value); }
                if (ManageBitmap.isBitRised(SetupLSMGPI.FIELD_SELECTOR_POS_V1.gpiCmd4, this.FieldSelector) == true) { listeData.Add(this.GpiCmd[4].Value); }
                if (ManageBitmap.isBitRised(SetupLSMGPI.FIELD_SELECTOR_POS_V1.gpiCmd5, this.FieldSelector) == true) { listeData.Add(this.GpiCmd[5].Value); }
                if (ManageBitmap.isBitRised(SetupLSMGPI.FIELD_SELECTOR_POS_V1.gpiCmd6, this.FieldSelector) == true) { listeData.Add(this.GpiCmd[6].Value); }
                if (ManageBitmap.isBitRised(SetupLSMGPI.FIELD_SELECTOR_POS_V1.gpiCmd7, this.FieldSelector) == true) { listeData.Add(this.GpiCmd[7].Value); }
                if (ManageBitmap.isBitRised(SetupLSMGPI.FIELD_SELECTOR_POS_V1.gpiCmd8, this.FieldSelector) == true) { listeData.Add(this.GpiCmd[8].Value); }

                // Port bytes come last, so at most 24 bytes are produced.
                if (ManageBitmap.isBitRised(SetupLSMGPI.FIELD_SELECTOR_POS_V1.gpiPort1, this.FieldSelector) == true) { listeData.Add(this.GpiPort[1].Value); }
                if (ManageBitmap.isBitRised(SetupLSMGPI.FIELD_SELECTOR_POS_V1.gpiPort2, this.FieldSelector) == true) { listeData.Add(this.GpiPort[2].Value); }
                if (ManageBitmap.isBitRised(SetupLSMGPI.FIELD_SELECTOR_POS_V1.gpiPort3, this.FieldSelector) == true) { listeData.Add(this.GpiPort[3].Value); }
                if (ManageBitmap.isBitRised(SetupLSMGPI.FIELD_SELECTOR_POS_V1.gpiPort4, this.FieldSelector) == true) { listeData.Add(this.GpiPort[4].Value); }
                if (ManageBitmap.isBitRised(SetupLSMGPI.FIELD_SELECTOR_POS_V1.gpiPort5, this.FieldSelector) == true) { listeData.Add(this.GpiPort[5].Value); }
                if (ManageBitmap.isBitRised(SetupLSMGPI.FIELD_SELECTOR_POS_V1.gpiPort6, this.FieldSelector) == true) { listeData.Add(this.GpiPort[6].Value); }
                if (ManageBitmap.isBitRised(SetupLSMGPI.FIELD_SELECTOR_POS_V1.gpiPort7, this.FieldSelector) == true) { listeData.Add(this.GpiPort[7].Value); }
                if (ManageBitmap.isBitRised(SetupLSMGPI.FIELD_SELECTOR_POS_V1.gpiPort8, this.FieldSelector) == true) { listeData.Add(this.GpiPort[8].Value); }
            }
            catch (Exception e)
            {
                // Errors are logged, and the bytes gathered so far are still returned.
                global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, e);
            }
            // The selector is not part of this array; a consumer using FromByte needs the four
            // selector bytes placed ahead of it.
            return listeData.ToArray();
        }

        /// <summary>
        /// Parses from index 0 of the given bytes.
        /// </summary>
        public override int FromByte(params byte[] _ByteData)
        {
            return this.FromByte(0, _ByteData);
        }

        /// <summary>
        /// Returns the offset just past the last byte consumed. Example: start 0 with gpiDevice1,
        /// gpiCmd1 and gpiPort8 set reads the selector from 0 to 3, then GpiDevice[1] at 4,
        /// GpiCmd[1] at 5 and GpiPort[8] at 6, and returns 7.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int StartCounter = _StartCounterSource;

            try
            {
                // Selector bytes go in reversed: offset + 3 into slot 0, down to the start offset
                // into slot 3. The highest index is read first, so a buffer too short for the
                // selector fails before any slot is written.
                this.m_FieldSelector[0] = (Byte)_ByteData[StartCounter + 3];
                this.m_FieldSelector[1] = (Byte)_ByteData[StartCounter + 2];
                this.m_FieldSelector[2] = (Byte)_ByteData[StartCounter + 1];
                this.m_FieldSelector[3] = (Byte)_ByteData[StartCounter];

                // Moves past the selector to the first payload byte.
                StartCounter += 4;

                // Entries whose bit is clear are left unchanged, so values from an earlier call or
                // set by the caller persist.
                if (ManageBitmap.isBitRised(SetupLSMGPI.FIELD_SELECTOR_POS_V1.gpiDevice1, this.FieldSelector) == true)
                {
                    // Each present entry takes one byte; the cursor advance keeps every later
                    // entry aligned.
                    this.GpiDevice[1].ForceValue = (Byte)_ByteData[StartCounter];
                    StartCounter++;
                }
                if (ManageBitmap.isBitRised(SetupLSMGPI.FIELD_SELECTOR_POS_V1.gpiDevice2, this.FieldSelector) == true)
                {
                    this.GpiDevice[2].ForceValue = (Byte)_ByteData[StartCounter];
                    StartCounter++;
                }
                if (ManageBitmap.isBitRised(SetupLSMGPI.FIELD_SELECTOR_POS_V1.gpiDevice3, this.FieldSelector) == true)
                {
                    this.GpiDevice[3].ForceValue = (Byte)_ByteData[StartCounter];
                    StartCounter++;
                }
                if (ManageBitmap.isBitRised(SetupLSMGPI.FIELD_SELECTOR_POS_V1.gpiDevice4, this.FieldSelector) == true)
                {
                    this.GpiDevice[4].ForceValue = (Byte)_ByteData[StartCounter];
                    StartCounter++;
                }
                if (ManageBitmap.isBitRised(SetupLSMGPI.FIELD_SELECTOR_POS_V1.gpiDevice5, this.FieldSelector) == true)
                {
                    this.GpiDevice[5].ForceValue = (Byte)_ByteData[StartCounter];
                    StartCounter++;
                }
                if (ManageBitmap.isBitRised(SetupLSMGPI.FIELD_SELECTOR_POS_V1.gpiDevice6, this.FieldSelector) == true)
                {
                    this.GpiDevice[6].ForceValue = (Byte)_ByteData[StartCounter];
                    StartCounter++;
                }
                if (ManageBitmap.isBitRised(SetupLSMGPI.FIELD_SELECTOR_POS_V1.gpiDevice7, this.FieldSelector) == true)
                {
                    this.GpiDevice[7].ForceValue = (Byte)_ByteData[StartCounter];
                    StartCounter++;
                }
                if (ManageBitmap.isBitRised(SetupLSMGPI.FIELD_SELECTOR_POS_V1.gpiDevice8, this.FieldSelector) == true)
                {
                    this.GpiDevice[8].ForceValue = (Byte)_ByteData[StartCounter];
                    StartCounter++;
                }

                // Commands start wherever the device group stopped, which depends on how many
                // device bits were set.
                if (ManageBitmap.isBitRised(SetupLSMGPI.FIELD_SELECTOR_POS_V1.gpiCmd1, this.FieldSelector) == true)
                {
                    this.GpiCmd[1].ForceValue = (Byte)_ByteData[StartCounter];
                    StartCounter++;
                }
                if (ManageBitmap.isBitRised(SetupLSMGPI.FIELD_SELECTOR_POS_V1.gpiCmd2, this.FieldSelector) == true)
                {
                    this.GpiCmd[2].ForceValue = (Byte)_ByteData[StartCounter];
                    StartCounter++;
                }
                if (ManageBitmap.isBitRised(SetupLSMGPI.FIELD_SELECTOR_POS_V1.gpiCmd3, this.FieldSelector) == true)
                {
                    this.GpiCmd[3].ForceValue = (Byte)_ByteData[StartCounter];
                    StartCounter++;
                }
                if (ManageBitmap.isBitRised(SetupLSMGPI.FIELD_SELECTOR_POS_V1.gpiCmd4, this.FieldSelector) == true)
                {
                    this.GpiCmd[4].ForceValue = (Byte)_ByteData[StartCounter];
                    StartCounter++;
                }
                if (ManageBitmap.isBitRised(SetupLSMGPI.FIELD_SELECTOR_POS_V1.gpiCmd5, this.FieldSelector) == true)
                {
                    this.GpiCmd[5].ForceValue = (Byte)_ByteData[StartCounter];
                    StartCounter++;
                }
                if (ManageBitmap.isBitRised(SetupLSMGPI.FIELD_SELECTOR_POS_V1.gpiCmd6, this.FieldSelector) == true)
                {
                    this.GpiCmd[6].ForceValue = (Byte)_ByteData[StartCounter];
                    StartCounter++;
                }
                if (ManageBitmap.isBitRised(SetupLSMGPI.FIELD_SELECTOR_POS_V1.gpiCmd7, this.FieldSelector) == true)
                {
                    this.GpiCmd[7].ForceValue = (Byte)_ByteData[StartCounter];
                    StartCounter++;
                }
                if (ManageBitmap.isBitRised(SetupLSMGPI.FIELD_SELECTOR_POS_V1.gpiCmd8, this.FieldSelector) == true)
                {
                    this.GpiCmd[8].ForceValue = (Byte)_ByteData[StartCounter];
                    StartCounter++;
                }

                // Port group; with every tested bit set, the call consumes 4 + 24 = 28 bytes from
                // the start offset.
                if (ManageBitmap.isBitRised(SetupLSMGPI.FIELD_SELECTOR_POS_V1.gpiPort1, this.FieldSelector) == true)
                {
                    this.GpiPort[1].ForceValue = (Byte)_ByteData[StartCounter];
                    StartCounter++;
                }
                if (ManageBitmap.isBitRised(SetupLSMGPI.FIELD_SELECTOR_POS_V1.gpiPort2, this.FieldSelector) == true)
                {
                    this.GpiPort[2].ForceValue = (Byte)_ByteData[StartCounter];
                    StartCounter++;
                }
                if (ManageBitmap.isBitRised(SetupLSMGPI.FIELD_SELECTOR_POS_V1.gpiPort3, this.FieldSelector) == true)
                {
                    this.GpiPort[3].ForceValue = (Byte)_ByteData[StartCounter];
                    StartCounter++;
                }
                if (ManageBitmap.isBitRised(SetupLSMGPI.FIELD_SELECTOR_POS_V1.gpiPort4, this.FieldSelector) == true)
                {
                    this.GpiPort[4].ForceValue = (Byte)_ByteData[StartCounter];
                    StartCounter++;
                }
                if (ManageBitmap.isBitRised(SetupLSMGPI.FIELD_SELECTOR_POS_V1.gpiPort5, this.FieldSelector) == true)
                {
                    this.GpiPort[5].ForceValue = (Byte)_ByteData[StartCounter];
                    StartCounter++;
                }
                if (ManageBitmap.isBitRised(SetupLSMGPI.FIELD_SELECTOR_POS_V1.gpiPort6, this.FieldSelector) == true)
                {
                    this.GpiPort[6].ForceValue = (Byte)_ByteData[StartCounter];
                    StartCounter++;
                }
                if (ManageBitmap.isBitRised(SetupLSMGPI.FIELD_SELECTOR_POS_V1.gpiPort7, this.FieldSelector) == true)
                {
                    this.GpiPort[7].ForceValue = (Byte)_ByteData[StartCounter];
                    StartCounter++;
                }
                if (ManageBitmap.isBitRised(SetupLSMGPI.FIELD_SELECTOR_POS_V1.gpiPort8, this.FieldSelector) == true)
                {
                    this.GpiPort[8].ForceValue = (Byte)_ByteData[StartCounter];
                    // After the last increment, the cursor equals the start offset plus 4 plus the
                    // count of set bits among the 24 tested.
                    StartCounter++;
                }

            }
            catch (Exception e)
            {
                // A buffer that ends early throws on the first missing byte; entries already
                // assigned in this call keep their new values.
                global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, e);
                // Returns the buffer length, so a caller advancing by the result lands at the end
                // of the buffer.
                StartCounter = _ByteData.Length;
            }
            return StartCounter;
        }

        /// <summary>
        /// The cast to object selects Equals(object), so this overload does not call itself.
        /// </summary>
        public bool Equals(SetupLSMGPI other)
        {
            return this.Equals((object)other);
        }
    }
}

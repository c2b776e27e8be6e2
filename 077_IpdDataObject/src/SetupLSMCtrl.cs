/*
 * Holds a fixed set of byte-valued settings in five one-based arrays: six RS-422 entries, plus
 * four entries each for primary controller, primary port, secondary controller and secondary port.
 * It moves them to and from a compact byte form in which a 32-bit field selector says which
 * entries are present. FromByte reads four selector bytes, then one byte per set selector bit in a
 * fixed order, storing each through ForceValue. ToByte walks the same bits in the same order and
 * emits only the payload bytes, with no selector header. The binding dictionaries and table name
 * are static, so every instance shares them, and both conversions log exceptions instead of
 * throwing.
 */
using System;
using System.Collections.Generic;

using static RenlaNix.CManageBitmap;
using CLog = global::Log.CLog;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    /// <summary>
    /// Each instance owns its five arrays; the binding dictionaries and table name declared below
    /// belong to the type, not to the instance.
    /// </summary>
    [Serializable]
    public class SetupLSMCtrl : DataObjectBase, IEquatable<SetupLSMCtrl>
    {
        /// <summary>
        /// Bit positions in the field selector, one per transmitted entry, numbered downward from
        /// 31 to 10; ToByte and FromByte test them in this same descending order, which fixes the
        /// byte order of the payload.
        /// </summary>
        [Serializable]
        public class FIELD_SELECTOR_POS_V1
        {
            /// <summary>
            /// Positions 31 to 26 select Res422[1] to Res422[6]; the digit at the end of each name
            /// is the array index it guards.
            /// </summary>
            public const Int32 res422_1 = 31;
            public const Int32 res422_2 = 30;
            public const Int32 res422_3 = 29;
            public const Int32 res422_4 = 28;
            public const Int32 res422_5 = 27;
            public const Int32 res422_6 = 26;
            /// <summary>
            /// Positions 25 down to 10 continue in groups of four for primary controller, primary
            /// port, secondary controller and secondary port; bits 9 to 0 are never tested here, so
            /// setting them changes neither conversion.
            /// </summary>
            public const Int32 primCtrl_1 = 25;
            public const Int32 primCtrl_2 = 24;
            public const Int32 primCtrl_3 = 23;
            public const Int32 primCtrl_4 = 22;
            public const Int32 primPort_1 = 21;
            public const Int32 primPort_2 = 20;
            public const Int32 primPort_3 = 19;
            public const Int32 primPort_4 = 18;
            public const Int32 secCtrl_1 = 17;
            public const Int32 secCtrl_2 = 16;
            public const Int32 secCtrl_3 = 15;
            public const Int32 secCtrl_4 = 14;
            public const Int32 secPort_1 = 13;
            public const Int32 secPort_2 = 12;
            public const Int32 secPort_3 = 11;
            public const Int32 secPort_4 = 10;

        }

        /// <summary>
        /// Count of RS-422 entries; the array gets one extra slot so entries can be addressed 1 to
        /// 6, leaving index 0 allocated but untouched by ToByte and FromByte.
        /// </summary>
        public const Int32 NB_RS422 = 6;
        /// <summary>
        /// Count of entries in each of the four controller and port arrays, again sized with one
        /// extra slot so indices run 1 to 4.
        /// </summary>
        public const Int32 NB_PGM_LSM = 4;

        /// <summary>
        /// Forwards to a static field, so assigning this property through any instance replaces the
        /// dictionary seen by every SetupLSMCtrl.
        /// </summary>
        internal override Dictionary<String, DataObjectBaseBinding> PropertiesBinding
        {
            get { return SetupLSMCtrl.s_PropertiesBinding; }
            set { SetupLSMCtrl.s_PropertiesBinding = value; }
        }

        /// <summary>
        /// Same shared-static pattern as PropertiesBinding, kept in its own field so the two
        /// dictionaries can differ.
        /// </summary>
        internal override Dictionary<String, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return SetupLSMCtrl.s_DBPropertiesBinding; }
            set { SetupLSMCtrl.s_DBPropertiesBinding = value; }
        }

        /// <summary>
        /// Also backed by a static, so there is one table name per type; it starts as an empty
        /// string until something assigns it.
        /// </summary>
        public override String TableName
        {
            get { return SetupLSMCtrl.s_TableName; }
            set { SetupLSMCtrl.s_TableName = value; }
        }

        /// <summary>
        /// Start out null; nothing in this class fills them, so they stay null until assigned
        /// through the properties above.
        /// </summary>
        private static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<String, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static String s_TableName = "";

        /// <summary>
        /// The getter returns the live array, so callers can change elements in place; no public
        /// setter replaces the array itself.
        /// </summary>
        [FieldDBName(false, "", false, false)]
        public DataPrimitif<Byte>[] Res422
        {
            get { return this.m_Res422; }
        }
        [FieldDBName(false, "", false, false)]
        public DataPrimitif<Byte>[] PrimaryCtl
        {
            get { return this.m_PrimaryCtl; }
        }
        [FieldDBName(false, "", false, false)]
        public DataPrimitif<Byte>[] PrimaryPort
        {
            get { return this.m_PrimaryPort; }
        }
        [FieldDBName(false, "", false, false)]
        public DataPrimitif<Byte>[] SecondaryCtl
        {
            get { return this.m_SecondaryCtl; }
        }
        [FieldDBName(false, "", false, false)]
        public DataPrimitif<Byte>[] SecondaryPort
        {
            get { return this.m_SecondaryPort; }
        }

        /// <summary>
        /// The arrays are sized here and filled in the constructor, so every slot, index 0
        /// included, holds a DataPrimitif before any conversion runs.
        /// </summary>
        protected DataPrimitif<Byte>[] m_Res422 = new DataPrimitif<Byte>[NB_RS422 + 1];
        protected DataPrimitif<Byte>[] m_PrimaryCtl = new DataPrimitif<Byte>[NB_PGM_LSM + 1];
        protected DataPrimitif<Byte>[] m_PrimaryPort = new DataPrimitif<Byte>[NB_PGM_LSM + 1];
        protected DataPrimitif<Byte>[] m_SecondaryCtl = new DataPrimitif<Byte>[NB_PGM_LSM + 1];
        protected DataPrimitif<Byte>[] m_SecondaryPort = new DataPrimitif<Byte>[NB_PGM_LSM + 1];
        /// <summary>
        /// Allocates one DataPrimitif per slot in every array; without these loops FromByte would
        /// dereference null elements, and the resulting exception would only be logged by its catch
        /// block.
        /// </summary>
        public SetupLSMCtrl()
            : base("SetupLSMCtrl", 4, 0)
        {
            for (Int32 counter = 0; counter < this.m_Res422.Length; counter++)
            {
                this.m_Res422[counter] = new DataPrimitif<byte>();
            }
            for (Int32 counter = 0; counter < this.m_PrimaryCtl.Length; counter++)
            {
                this.m_PrimaryCtl[counter] = new DataPrimitif<byte>();
            }
            for (Int32 counter = 0; counter < this.m_PrimaryPort.Length; counter++)
            {
                this.m_PrimaryPort[counter] = new DataPrimitif<byte>();
            }
            for (Int32 counter = 0; counter < this.m_SecondaryCtl.Length; counter++)
            {
                this.m_SecondaryCtl[counter] = new DataPrimitif<byte>();
            }
            for (Int32 counter = 0; counter < this.m_SecondaryPort.Length; counter++)
            {
                this.m_SecondaryPort[counter] = new DataPrimitif<byte>();
            }
        }

        /// <summary>
        /// Builds the payload without the selector: for each set selector bit, in descending
        /// position order, it appends one byte taken from the matching entry. Example: with only
        /// res422_2 and secPort_4 set, the result is two bytes, Res422[2] then SecondaryPort[4];
        /// with no bits set, the result is empty.
        /// </summary>
        public override byte[] ToByte()
        {
            List<Byte> listeData = new List<byte>();
            // The order of these tests must match FromByte exactly, because the payload carries no
            // tags and a byte's meaning comes only from its position.
            try
            {


                if (ManageBitmap.isBitRised(SetupLSMCtrl.FIELD_SELECTOR_POS_V1.res422_1, this.FieldSelector) == true) { listeData.Add((Byte)this.Res422[1]); }
                if (ManageBitmap.isBitRised(SetupLSMCtrl.FIELD_SELECTOR_POS_V1.res422_2, this.FieldSelector) == true) { listeData.Add((Byte)this.Res422[2]); }
                if (ManageBitmap.isBitRised(SetupLSMCtrl.FIELD_SELECTOR_POS_V1.res422_3, this.FieldSelector) == true) { listeData.Add((Byte)this.Res422[3]); }
                if (ManageBitmap.isBitRised(SetupLSMCtrl.FIELD_SELECTOR_POS_V1.res422_4, this.FieldSelector) == true) { listeData.Add((Byte)this.Res422[4]); }
                if (ManageBitmap.isBitRised(SetupLSMCtrl.FIELD_SELECTOR_POS_V1.res422_5, this.FieldSelector) == true) { listeData.Add((Byte)this.Res422[5]); }
                if (ManageBitmap.isBitRised(SetupLSMCtrl.FIELD_SELECTOR_POS_V1.res422_6, this.FieldSelector) == true) { listeData.Add((Byte)this.Res422[6]); }

                // Primary controller entries come after all six RS-422 tests, so their bytes
                // always follow any RS-422 bytes.
                if (ManageBitmap.isBitRised(SetupLSMCtrl.FIELD_SELECTOR_POS_V1.primCtrl_1, this.FieldSelector) == true) { listeData.Add((Byte)this.PrimaryCtl[1]); }
                if (ManageBitmap.isBitRised(SetupLSMCtrl.FIELD_SELECTOR_POS_V1.primCtrl_2, this.FieldSelector) == true) { listeData.Add((Byte)this.PrimaryCtl[2]); }
                if (ManageBitmap.isBitRised(SetupLSMCtrl.FIELD_SELECTOR_POS_V1.primCtrl_3, this.FieldSelector) == true) { listeData.Add((Byte)this.PrimaryCtl[3]); }
                if (ManageBitmap.isBitRised(SetupLSMCtrl.FIELD_SELECTOR_POS_V1.primCtrl_4, this.FieldSelector) == true) { listeData.Add((Byte)this.PrimaryCtl[4]); }

                // The primary port group starts wherever the controller group stopped; its offset
                // depends on how many earlier bits were set.
                if (ManageBitmap.isBitRised(SetupLSMCtrl.FIELD_SELECTOR_POS_V1.primPort_1, this.FieldSelector) == true) { listeData.Add((Byte)this.PrimaryPort[1]); }
                if (ManageBitmap.isBitRised(SetupLSMCtrl.FIELD_SELECTOR_POS_V1.primPort_2, this.FieldSelector) == true) { listeData.Add((Byte)this.PrimaryPort[2]); }
                if (ManageBitmap.isBitRised(SetupLSMCtrl.FIELD_SELECTOR_POS_V1.primPort_3, this.FieldSelector) == true) { listeData.Add((Byte)this.PrimaryPort[3]); }
                if (ManageBitmap.isBitRised(SetupLSMCtrl.FIELD_SELECTOR_POS_V1.primPort_4, this.FieldSelector) == true) { listeData.Add((Byte)this.PrimaryPort[4]); }

                if (ManageBitmap.isBitRised(SetupLSMCtrl.FIELD_SELECTOR_POS_V1.secCtrl_1, this.FieldSelector) == true) { listeData.Add((Byte)this.SecondaryCtl[1]); }
                if (ManageBitmap.isBitRised(SetupLSMCtrl.FIELD_SELECTOR_POS_V1.secCtrl_2, this.FieldSelector) == true) { listeData.Add((Byte)this.SecondaryCtl[2]); }
                if (ManageBitmap.isBitRised(SetupLSMCtrl.FIELD_SELECTOR_POS_V1.secCtrl_3, this.FieldSelector) == true) { listeData.Add((Byte)this.SecondaryCtl[3]); }
                if (ManageBitmap.isBitRised(SetupLSMCtrl.FIELD_SELECTOR_POS_V1.secCtrl_4, this.FieldSelector) == true) { listeData.Add((Byte)this.SecondaryCtl[4]); }

                // This is the last group; a selector with every tested bit set gives 6 + 4 * 4 =
                // 22 bytes in total.
                if (ManageBitmap.isBitRised(SetupLSMCtrl.FIELD_SELECTOR_POS_V1.secPort_1, this.FieldSelector) == true) { listeData.Add((Byte)this.SecondaryPort[1]); }
                if (ManageBitmap.isBitRised(SetupLSMCtrl.FIELD_SELECTOR_POS_V1.secPort_2, this.FieldSelector) == true) { listeData.Add((Byte)this.SecondaryPort[2]); }
                if (ManageBitmap.isBitRised(SetupLSMCtrl.FIELD_SELECTOR_POS_V1.secPort_3, this.FieldSelector) == true) { listeData.Add((Byte)this.SecondaryPort[3]); }
                if (ManageBitmap.isBitRised(SetupLSMCtrl.FIELD_SELECTOR_POS_V1.secPort_4, this.FieldSelector) == true) { listeData.Add((Byte)this.SecondaryPort[4]); }
            }
            catch (Exception e)
            {
                // A failure is logged, not thrown, and the bytes collected so far are still
                // returned, so the return value alone does not show that the loop stopped early.
                global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, e);
            }

            // The selector is not part of this array; to feed the result back through FromByte,
            // the four selector bytes must be placed ahead of it.
            return listeData.ToArray();
        }

        /// <summary>
        /// Parses from the start of the buffer; the return value is the index just past the last
        /// byte read.
        /// </summary>
        public override int FromByte(params byte[] _ByteData)
        {
            return this.FromByte(0, _ByteData);
        }

        /// <summary>
        /// Reads a 4-byte selector at _StartCounterSource, then one byte per set bit, and returns
        /// the offset after the last consumed byte so a caller can parse what follows. Example:
        /// start 10 with only res422_1 and primCtrl_2 set reads the selector from 10 to 13,
        /// Res422[1] from 14 and PrimaryCtl[2] from 15, and returns 16.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int StartCounter = _StartCounterSource;
            try
            {
                // The four selector bytes are stored in reverse: the byte at offset + 3 goes to
                // FieldSelector[0] and the one at the start offset goes to FieldSelector[3].
                // Because offset + 3 is read first, a buffer too short for the selector fails
                // before any selector byte changes.
                this.FieldSelector[0] = (Byte)_ByteData[StartCounter + 3];
                this.FieldSelector[1] = (Byte)_ByteData[StartCounter + 2];
                this.FieldSelector[2] = (Byte)_ByteData[StartCounter + 1];
                this.FieldSelector[3] = (Byte)_ByteData[StartCounter];

                // Skips past the selector so that payload parsing starts on the first data byte.
                StartCounter += 4;

                // Entries whose bit is clear are not touched, so they keep whatever value they
                // held before this call.
                if (ManageBitmap.isBitRised(SetupLSMCtrl.FIELD_SELECTOR_POS_V1.res422_1, this.FieldSelector) == true)
                {
                    // Each present entry consumes exactly one byte and advances the cursor;
                    // leaving out an increment would shift every later entry by one byte.
                    this.Res422[1].ForceValue = (Byte)_ByteData[StartCounter];
                    StartCounter++;
                }
                if (ManageBitmap.isBitRised(SetupLSMCtrl.FIELD_SELECTOR_POS_V1.res422_2, this.FieldSelector) == true)
                {
                    this.Res422[2].ForceValue = (Byte)_ByteData[StartCounter];
                    StartCounter++;
                }
                if (ManageBitmap.isBitRised(SetupLSMCtrl.FIELD_SELECTOR_POS_V1.res422_3, this.FieldSelector) == true)
                {
                    this.Res422[3].ForceValue = (Byte)_ByteData[StartCounter];
                    StartCounter++;
                }
                if (ManageBitmap.isBitRised(SetupLSMCtrl.FIELD_SELECTOR_POS_V1.res422_4, this.FieldSelector) == true)
                {
                    this.Res422[4].ForceValue = (Byte)_ByteData[StartCounter];
                    StartCounter++;
                }
                if (ManageBitmap.isBitRised(SetupLSMCtrl.FIELD_SELECTOR_POS_V1.res422_5, this.FieldSelector) == true)
                {
                    this.Res422[5].ForceValue = (Byte)_ByteData[StartCounter];
                    StartCounter++;
                }
                if (ManageBitmap.isBitRised(SetupLSMCtrl.FIELD_SELECTOR_POS_V1.res422_6, this.FieldSelector) == true)
                {
                    this.Res422[6].ForceValue = (Byte)_ByteData[StartCounter];
                    StartCounter++;
                }

                // Same step for the primary controller entries; the cursor continues from wherever
                // the RS-422 group left it.
                if (ManageBitmap.isBitRised(SetupLSMCtrl.FIELD_SELECTOR_POS_V1.primCtrl_1, this.FieldSelector) == true)
                {
                    this.PrimaryCtl[1].ForceValue = (Byte)_ByteData[StartCounter];
                    StartCounter++;
                }
                if (ManageBitmap.isBitRised(SetupLSMCtrl.FIELD_SELECTOR_POS_V1.primCtrl_2, this.FieldSelector) == true)
                {
                    this.PrimaryCtl[2].ForceValue = (Byte)_ByteData[StartCounter];
                    StartCounter++;
                }
                if (ManageBitmap.isBitRised(SetupLSMCtrl.FIELD_SELECTOR_POS_V1.primCtrl_3, this.FieldSelector) == true)
                {
                    this.PrimaryCtl[3].ForceValue = (Byte)_ByteData[StartCounter];
                    StartCounter++;
                }
                if (ManageBitmap.isBitRised(SetupLSMCtrl.FIELD_SELECTOR_POS_V1.primCtrl_4, this.FieldSelector) == true)
                {
                    this.PrimaryCtl[4].ForceValue = (Byte)_ByteData[StartCounter];
                    StartCounter++;
                }

                // Primary port entries read on from the cursor left by the controller group.
                if (ManageBitmap.isBitRised(SetupLSMCtrl.FIELD_SELECTOR_POS_V1.primPort_1, this.FieldSelector) == true)
                {
                    this.PrimaryPort[1].ForceValue = (Byte)_ByteData[StartCounter];
                    StartCounter++;
                }
                if (ManageBitmap.isBitRised(SetupLSMCtrl.FIELD_SELECTOR_POS_V1.primPort_2, this.FieldSelector) == true)
                {
                    this.PrimaryPort[2].ForceValue = (Byte)_ByteData[StartCounter];
                    StartCounter++;
                }
                if (ManageBitmap.isBitRised(SetupLSMCtrl.FIELD_SELECTOR_POS_V1.primPort_3, this.FieldSelector) == true)
                {
                    this.PrimaryPort[3].ForceValue = (Byte)_ByteData[StartCounter];
                    StartCounter++;
                }
                if (ManageBitmap.isBitRised(SetupLSMCtrl.FIELD_SELECTOR_POS_V1.primPort_4, this.FieldSelector) == true)
                {
                    this.PrimaryPort[4].ForceValue = (Byte)_ByteData[StartCounter];
                    StartCounter++;
                }

                // Secondary controller entries follow the primary groups in the same
                // one-byte-per-bit way.
                if (ManageBitmap.isBitRised(SetupLSMCtrl.FIELD_SELECTOR_POS_V1.secCtrl_1, this.FieldSelector) == true)
                {
                    this.SecondaryCtl[1].ForceValue = (Byte)_ByteData[StartCounter];
                    StartCounter++;
                }
                if (ManageBitmap.isBitRised(SetupLSMCtrl.FIELD_SELECTOR_POS_V1.secCtrl_2, this.FieldSelector) == true)
                {
                    this.SecondaryCtl[2].ForceValue = (Byte)_ByteData[StartCounter];
                    StartCounter++;
                }
                if (ManageBitmap.isBitRised(SetupLSMCtrl.FIELD_SELECTOR_POS_V1.secCtrl_3, this.FieldSelector) == true)
                {
                    this.SecondaryCtl[3].ForceValue = (Byte)_ByteData[StartCounter];
                    StartCounter++;
                }
                if (ManageBitmap.isBitRised(SetupLSMCtrl.FIELD_SELECTOR_POS_V1.secCtrl_4, this.FieldSelector) == true)
                {
                    this.SecondaryCtl[4].ForceValue = (Byte)_ByteData[StartCounter];
                    StartCounter++;
                }

                // Last group; with every tested bit set, the parse consumes 4 + 22 = 26 bytes from
                // the start offset.
                if (ManageBitmap.isBitRised(SetupLSMCtrl.FIELD_SELECTOR_POS_V1.secPort_1, this.FieldSelector) == true)
                {
                    this.SecondaryPort[1].ForceValue = (Byte)_ByteData[StartCounter];
                    StartCounter++;
                }
                if (ManageBitmap.isBitRised(SetupLSMCtrl.FIELD_SELECTOR_POS_V1.secPort_2, this.FieldSelector) == true)
                {
                    this.SecondaryPort[2].ForceValue = (Byte)_ByteData[StartCounter];
                    StartCounter++;
                }
                if (ManageBitmap.isBitRised(SetupLSMCtrl.FIELD_SELECTOR_POS_V1.secPort_3, this.FieldSelector) == true)
                {
                    this.SecondaryPort[3].ForceValue = (Byte)_ByteData[StartCounter];
                    StartCounter++;
                }
                if (ManageBitmap.isBitRised(SetupLSMCtrl.FIELD_SELECTOR_POS_V1.secPort_4, this.FieldSelector) == true)
                {
                    this.SecondaryPort[4].ForceValue = (Byte)_ByteData[StartCounter];
                    StartCounter++;
                }

            }
            catch (Exception e)
            {
                // A buffer that ends before a set bit's byte throws here; entries already assigned
                // in this call keep their new values, so the object can be left partly updated.
                global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, e);
                // Reports the whole buffer as consumed, so a caller that advances by the return
                // value lands at the end of the buffer.
                StartCounter = _ByteData.Length;
            }

            // On success this is the start offset plus 4 plus the number of set bits among the 22
            // tested.
            return StartCounter;
        }

        /// <summary>
        /// Casting to object makes the call bind to Equals(object) instead of recursing into this
        /// overload; the comparison itself is whatever that override does.
        /// </summary>
        public bool Equals(SetupLSMCtrl other)
        {
            return this.Equals((object)other);
        }

    }
}

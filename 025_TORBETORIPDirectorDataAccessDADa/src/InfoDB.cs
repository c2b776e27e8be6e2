/*
 * Holds six numeric counters of a database status record and converts them to and from a compact
 * byte stream. Which counters take part in a conversion depends on bits of the inherited
 * m_FieldSelector, and each counter owns one bit position listed in FIELD_SELECTOR_POS_V1. ToByte
 * appends the selected counters in a fixed order. FromByte reads them back in that same order from
 * a start offset and returns the offset just after the last byte it consumed, so a caller can
 * chain further reads. Both methods must agree on order and widths, or every later field is read
 * from the wrong bytes.
 */
#define INFO

#region Using Directives
using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// The binding maps and table name behind the overridden properties are static, so every InfoDB
    /// instance shares one value of each. Assigning through any instance changes it for all of
    /// them.
    /// </summary>
    [Serializable]
    [TableDBName("NO_TABLE")]
    internal class InfoDB : DataObjectBase<IDAInfoDB, InfoDB>, IDAInfoDB
    {
        // Attributs
        #region Attributs

        // Version Description (suite à la mise en place de Object Factory)
        // Version 1
        //------------------
        // src :     [short] TailleMaxDB     [2]
        //           [short] NbClipOnDisk    [2]
        //           [short] NbClipReserves  [2]
        //           [byte]  NbTrain         [1]
        //           [int]   TailleTotClip   [4]
        //           [uint]  NumDernOpDB     [4]
        //
        // TOT     [15]

        protected DataPrimitif<short> m_TailleMaxDB = new DataPrimitif<short>();
        protected DataPrimitif<short> m_NbClipOnDisk = new DataPrimitif<short>();
        protected DataPrimitif<short> m_NbClipReserves = new DataPrimitif<short>();
        protected DataPrimitif<byte> m_NbTrain = new DataPrimitif<byte>();
        protected DataPrimitif<int> m_TailleTotClip = new DataPrimitif<int>();
        protected DataPrimitif<uint> m_NumDernOpDB = new DataPrimitif<uint>();

        #endregion

        // Attributs static
        #region Attributs Static

        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        /// <summary>
        /// These statics belong to this class alone, separate from the statics that other data
        /// object classes declare under the same names.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = string.Empty;

        /// <summary>
        /// Maps each field to the bit of m_FieldSelector that selects it. Positions run from 7 for
        /// the first field down to 2 for the last, so no field of this class tests positions 0 and
        /// 1. Changing a position changes which selector values pick out which fields, on write and
        /// on read alike.
        /// </summary>
        internal class FIELD_SELECTOR_POS_V1
        {
            public const int TailleMaxDB = 7;
            public const int NbClipOnDisk = 6;
            public const int NbClipReserves = 5;
            public const int NbTrain = 4;
            public const int TailleTotClip = 3;
            public const int NumDernOpDB = 2;
        }

        #endregion

        // Properties
        #region Properties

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

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<short> TailleMaxDB
        {
            get { return m_TailleMaxDB; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<short> NbClipOnDisk
        {
            get { return m_NbClipOnDisk; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<short> NbClipReserves
        {
            get { return m_NbClipReserves; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> NbTrain
        {
            get { return m_NbTrain; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<int> TailleTotClip
        {
            get { return m_TailleTotClip; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<uint> NumDernOpDB
        {
            get { return m_NumDernOpDB; }
        }

        #endregion

        // Constructors
        #region Constructor

        public InfoDB() : base("InfoDB", 1, 0)
        {
        }

        #endregion

        // Methods
        #region Methods

        public override byte[] ToByte()
        {
            List<byte> byteList = new List<byte>();
            try
            {
                // Each field is written only when its selector bit is set. For example, with bits
                // 7 and 2 set and the rest clear, the output is the two bytes of TailleMaxDB
                // followed by the four bytes of NumDernOpDB, six bytes in all.
                if (ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.TailleMaxDB))
                {
                    foreach (byte b in Int16Extend.IPD_ToByteArray(m_TailleMaxDB.Value))
                    {
                        byteList.Add(b);
                    }
                }
                if (ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.NbClipOnDisk))
                {
                    foreach (byte b in Int16Extend.IPD_ToByteArray(m_NbClipOnDisk.Value))
                    {
                        byteList.Add(b);
                    }
                }
                if (ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.NbClipReserves))
                {
                    foreach (byte b in Int16Extend.IPD_ToByteArray(m_NbClipReserves.Value))
                    {
                        byteList.Add(b);
                    }
                }
                if (ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.NbTrain))
                {
                    // NbTrain is a single byte, so it is appended as is, with no conversion.
                    byteList.Add(m_NbTrain.Value);
                }
                if (ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.TailleTotClip))
                {
                    byteList.AddRange(Int32Extend.IPD_ToByteArray(m_TailleTotClip.Value));
                }
                if (ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.NumDernOpDB))
                {
                    byteList.AddRange(UInt32Extend.IPD_ToByteArray(m_NumDernOpDB.Value));
                }
            }
            catch (Exception exc)
            {
                // On an exception the error is logged and the bytes gathered so far are still
                // returned, so the result can be shorter than the selector implies.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
            return byteList.ToArray();
        }

        public override int FromByte(params byte[] _ByteData)
        {
            // Starts reading at offset 0 of the given bytes.
            return FromByte(0, _ByteData);
        }

        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            // iCounter is the read cursor. Each selected field consumes its width from it in the
            // same order ToByte writes, so both sides must use the same selector.
            int iCounter = _StartCounterSource;
            try
            {
                if (ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.TailleMaxDB))
                {
                    // The two bytes at the cursor are passed to the conversion together with the
                    // field's current value, and the result replaces the value through ForceValue.
                    m_TailleMaxDB.ForceValue = Int16Extend.IPD_FromByteArray(m_TailleMaxDB.ForceValue, new byte[] { _ByteData[iCounter], _ByteData[iCounter + 1] });
                    iCounter += 2;
                }
                if (ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.NbClipOnDisk))
                {
                    m_NbClipOnDisk.ForceValue = Int16Extend.IPD_FromByteArray(m_NbClipOnDisk.ForceValue, new byte[] { _ByteData[iCounter], _ByteData[iCounter + 1] });
                    iCounter += 2;
                }
                if (ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.NbClipReserves))
                {
                    m_NbClipReserves.ForceValue = Int16Extend.IPD_FromByteArray(m_NbClipReserves.ForceValue, new byte[] { _ByteData[iCounter], _ByteData[iCounter + 1] });
                    iCounter += 2;
                }
                if (ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.NbTrain))
                {
                    // NbTrain takes the single byte at the cursor directly.
                    m_NbTrain.ForceValue = _ByteData[iCounter];
                    iCounter++;
                }
                if (ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.TailleTotClip))
                {
                    m_TailleTotClip.ForceValue = Int32Extend.IPD_FromByteArray(m_TailleTotClip.ForceValue, new byte[] { _ByteData[iCounter], _ByteData[iCounter + 1], _ByteData[iCounter + 2], _ByteData[iCounter + 3] });
                    iCounter += 4;
                }
                if (ByteArray4Extend.IPD_IsBitRised(m_FieldSelector, FIELD_SELECTOR_POS_V1.NumDernOpDB))
                {
                    m_NumDernOpDB.ForceValue = UInt32Extend.IPD_FromByteArray(m_NumDernOpDB.ForceValue, new byte[] { _ByteData[iCounter], _ByteData[iCounter + 1], _ByteData[iCounter + 2], _ByteData[iCounter + 3] });
                    iCounter += 4;
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                // A read past the end of the buffer lands here. The error is logged, fields
                // already read keep their new values, and the cursor jumps to the buffer length so
                // a chaining caller sees the buffer as fully consumed.
                iCounter = _ByteData.Length;
            }
            // Returns the offset just after the last field read. For example, starting at 10 with
            // all six bits set, the result is 10 + 15 = 25.
            return iCounter;
        }

        #endregion
    }
}

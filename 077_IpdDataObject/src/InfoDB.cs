/*
 * Holds six database counters and converts them to and from a compact byte form in which only the
 * fields whose bit is raised in the inherited m_FieldSelector bitmap appear. ToByte and FromByte
 * walk the fields in the same fixed order, from bit 7 down to bit 2, so a buffer written with one
 * selector can only be read back with that same selector. FromByte returns the position just after
 * the last byte it consumed, which lets a caller chain several objects through one buffer. The
 * binding tables and table name are static, so every InfoDB instance shares them.
 */
using System;
using System.Collections.Generic;
using IpdDataObject;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    public class InfoDB : DataObjectBase
    {
        #region Property Binding - 提供对X属性的绑定
        /// <summary>
        /// Stockage des properties avec donnée de liaison via un String (permet de les utiliser et les lier a des informations en string)
        /// 数据绑定的属性对照表-类似注册表
        /// </summary>
        private static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
        /// <summary>
        /// Backed by a static field, so a value set through one instance is seen by every InfoDB.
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
        /// <summary>
        /// Stockage des binding property/base de donnees
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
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

        /// <summary>
        /// Table associee a la liaison
        /// </summary>
        private static String s_TableName = "";
        /// <summary>
        /// Static like the binding tables, and it starts as an empty string until assigned.
        /// </summary>
        public override String TableName { get { return s_TableName; } set { s_TableName = value; } }
        #endregion
        #region FIELD SELECTOR DEF - 字段定义选择器
        /// <summary>
        /// Bit positions in m_FieldSelector for each field. Bits 0 and 1 are not used by this
        /// class, and serialization follows these values from highest to lowest.
        /// </summary>
        public class FIELD_SELECTOR_POS_V1
        {
            public const int TailleMaxDB = 7;
            public const int NbClipOnDisk = 6;
            public const int NbClipReserves = 5;
            public const int NbTrain = 4;
            public const int TailleTotClip = 3;
            public const int NumDernOpDB = 2;
        }
        #endregion
        #region Attributs（TailleMaxDB/NbClipOnDisk/NbClipReserves/NbTrain/TailleTotClip/NumDernOpDB）
        [FieldDBName(false)]
        public DataPrimitif<Int16> TailleMaxDB
        {
            get { return m_TailleMaxDB; }
        }
        protected DataPrimitif<Int16> m_TailleMaxDB = new DataPrimitif<Int16>();

        [FieldDBName(false)]
        public DataPrimitif<Int16> NbClipOnDisk
        {
            get { return m_NbClipOnDisk; }
        }
        protected DataPrimitif<Int16> m_NbClipOnDisk = new DataPrimitif<Int16>();

        [FieldDBName(false)]
        public DataPrimitif<Int16> NbClipReserves
        {
            get { return m_NbClipReserves; }
        }
        protected DataPrimitif<Int16> m_NbClipReserves = new DataPrimitif<Int16>();

        [FieldDBName(false)]
        public DataPrimitif<Byte> NbTrain
        {
            get { return m_NbTrain; }
        }
        protected DataPrimitif<Byte> m_NbTrain = new DataPrimitif<Byte>();

        [FieldDBName(false)]
        public DataPrimitif<Int32> TailleTotClip
        {
            get { return m_TailleTotClip; }
        }
        protected DataPrimitif<Int32> m_TailleTotClip = new DataPrimitif<Int32>();

        [FieldDBName(false)]
        public DataPrimitif<UInt32> NumDernOpDB
        {
            get { return m_NumDernOpDB; }
        }
        protected DataPrimitif<UInt32> m_NumDernOpDB = new DataPrimitif<UInt32>();
        #endregion

        #region Constructeur(InfoDB)
        public InfoDB() : base("InfoDB", 1,0)
        {
        }
        #endregion

        #region Methodes fondamentales(ToByte/FromByte)
        /// <summary>
        /// Appends each selected field in bit order 7 to 2: three Int16 values of 2 bytes, one raw
        /// byte, then an Int32 and a UInt32 of 4 bytes each, so a full selector gives 2+2+2+1+4+4 =
        /// 15 bytes. For example, with only bits 4 and 2 raised the result is 5 bytes: NbTrain
        /// followed by NumDernOpDB.
        /// </summary>
        public override byte[] ToByte()
        {
            List<byte> RetVal = new List<byte>();
            try
            {
                if (RenlaNix.CManageBitmap.ManageBitmap.isBitRised((int)FIELD_SELECTOR_POS_V1.TailleMaxDB, m_FieldSelector))
                {
                    RetVal.AddRange(RenlaNix.CConvert.Converter.Int16ToByteArray(m_TailleMaxDB.Value));
                }
                if (RenlaNix.CManageBitmap.ManageBitmap.isBitRised((int)FIELD_SELECTOR_POS_V1.NbClipOnDisk, m_FieldSelector))
                {
                    RetVal.AddRange(RenlaNix.CConvert.Converter.Int16ToByteArray(m_NbClipOnDisk.Value));
                }
                if (RenlaNix.CManageBitmap.ManageBitmap.isBitRised((int)FIELD_SELECTOR_POS_V1.NbClipReserves, m_FieldSelector))
                {
                    RetVal.AddRange(RenlaNix.CConvert.Converter.Int16ToByteArray(m_NbClipReserves.Value));
                }
                if (RenlaNix.CManageBitmap.ManageBitmap.isBitRised((int)FIELD_SELECTOR_POS_V1.NbTrain, m_FieldSelector))
                {
                    // NbTrain is a single byte and is added as is, without conversion.
                    RetVal.Add(m_NbTrain.Value);
                }
                if (RenlaNix.CManageBitmap.ManageBitmap.isBitRised((int)FIELD_SELECTOR_POS_V1.TailleTotClip, m_FieldSelector))
                {
                    RetVal.AddRange(RenlaNix.CConvert.Converter.Int32ToByteArray(m_TailleTotClip.Value));
                }
                if (RenlaNix.CManageBitmap.ManageBitmap.isBitRised((int)FIELD_SELECTOR_POS_V1.NumDernOpDB, m_FieldSelector))
                {
                    RetVal.AddRange(RenlaNix.CConvert.Converter.UInt32ToByteArray(m_NumDernOpDB.Value));
                }
            }
            catch (Exception e)
            {
                // On an exception the bytes gathered so far are still returned, so the result can
                // be shorter than the selector implies.
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return RetVal.ToArray();
        }

        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }

        /// <summary>
        /// Reads the fields in exactly the order and sizes ToByte writes them, starting at
        /// _StartCounterSource, and returns the index just past the data read. With bits 4 and 2
        /// raised and a start of 10, it reads NbTrain at 10 and NumDernOpDB at 11 to 14, then
        /// returns 15.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int CounterSource = _StartCounterSource;
            try
            {
                if (RenlaNix.CManageBitmap.ManageBitmap.isBitRised((int)FIELD_SELECTOR_POS_V1.TailleMaxDB, m_FieldSelector))
                {
                    // The two bytes at the cursor are passed to the converter in buffer order.
                    m_TailleMaxDB.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToInt16(_ByteData[CounterSource], _ByteData[CounterSource + 1]);
                    CounterSource += 2;
                }
                if (RenlaNix.CManageBitmap.ManageBitmap.isBitRised((int)FIELD_SELECTOR_POS_V1.NbClipOnDisk, m_FieldSelector))
                {
                    m_NbClipOnDisk.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToInt16(_ByteData[CounterSource], _ByteData[CounterSource + 1]);
                    CounterSource += 2;
                }
                if (RenlaNix.CManageBitmap.ManageBitmap.isBitRised((int)FIELD_SELECTOR_POS_V1.NbClipReserves, m_FieldSelector))
                {
                    m_NbClipReserves.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToInt16(_ByteData[CounterSource], _ByteData[CounterSource + 1]);
                    CounterSource += 2;
                }
                if (RenlaNix.CManageBitmap.ManageBitmap.isBitRised((int)FIELD_SELECTOR_POS_V1.NbTrain, m_FieldSelector))
                {
                    m_NbTrain.ForceValue = _ByteData[CounterSource];
                    // A byte field advances the cursor by one. The 16-bit fields above advance it
                    // by two, and the 32-bit fields below advance it by four.
                    CounterSource++;
                }
                if (RenlaNix.CManageBitmap.ManageBitmap.isBitRised((int)FIELD_SELECTOR_POS_V1.TailleTotClip, m_FieldSelector))
                {
                    m_TailleTotClip.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToInt32(_ByteData[CounterSource], _ByteData[CounterSource + 1], _ByteData[CounterSource + 2], _ByteData[CounterSource + 3]);
                    CounterSource += 4;
                }
                if (RenlaNix.CManageBitmap.ManageBitmap.isBitRised((int)FIELD_SELECTOR_POS_V1.NumDernOpDB, m_FieldSelector))
                {
                    m_NumDernOpDB.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt32(_ByteData[CounterSource], _ByteData[CounterSource + 1], _ByteData[CounterSource + 2], _ByteData[CounterSource + 3]);
                    CounterSource += 4;
                }
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
                // Any failure, such as a buffer too short for the selected fields, is logged and
                // the cursor moves to the end of the buffer, so a caller chaining reads stops
                // instead of reading further. Fields decoded before the failure keep their new
                // values.
                CounterSource = _ByteData.Length;
            }
            return CounterSource;
        }
        #endregion
    }
}

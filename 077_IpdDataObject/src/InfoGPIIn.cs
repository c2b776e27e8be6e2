using System;
using System.Collections.Generic;
using IpdDataObject;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    public class InfoGPIIn : DataObjectBase, IEquatable<InfoGPIIn>
    {
        #region Property Binding - 提供对X属性的绑定
        /// <summary>
        /// Stockage des properties avec donnée de liaison via un String (permet de les utiliser et les lier a des informations en string)
        /// 数据绑定的属性对照表-类似注册表
        /// </summary>
        private static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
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
        public override String TableName { get { return s_TableName; } set { s_TableName = value; } }
        #endregion
        #region Attributs（Enabled/Channel/Action/Trigger/Delay）
        [FieldDBName(false)]
        public DataPrimitif<Byte> Enabled
        {
            get { return m_Enabled; }
        }
        protected DataPrimitif<Byte> m_Enabled = new DataPrimitif<Byte>();

        [FieldDBName(false)]
        public DataPrimitif<Byte> Channel
        {
            get { return m_Channel; }
        }
        protected DataPrimitif<Byte> m_Channel = new DataPrimitif<Byte>();

        [FieldDBName(false)]
        public DataPrimitif<Byte> Action
        {
            get { return m_Action; }
        }
        protected DataPrimitif<Byte> m_Action = new DataPrimitif<Byte>();

        [FieldDBName(false)]
        public DataPrimitif<Byte> Trigger
        {
            get { return m_Trigger; }
        }
        protected DataPrimitif<Byte> m_Trigger = new DataPrimitif<Byte>();

        [FieldDBName(false)]
        public DataPrimitif<Int16> Delay
        {
            get { return m_Delay; }
        }
        protected DataPrimitif<Int16> m_Delay = new DataPrimitif<Int16>();
        #endregion

        #region Constructeur(InfoGPIIn)
        public InfoGPIIn() : base("InfoGPIIn", 0,0)
        {
        }
        #endregion

        #region Methodes fondamentales(ToByte/FromByte)
        /// <summary>
        /// This routes to the object Equals overload, so both forms of comparison give the same
        /// answer.
        /// </summary>
        public bool Equals(InfoGPIIn other)
        {
            return this.Equals((object)other);
        }
        /// <summary>
        /// Every field is always written, with no selector. The frame is always 4 single bytes plus
        /// 2 for Delay, making 6 bytes.
        /// </summary>
        public override byte[] ToByte()
        {
            List<byte> RetVal = new List<byte>();
            try
            {
                RetVal.Add(Enabled.Value);
                RetVal.Add(Channel.Value);
                RetVal.Add(Action.Value);
                RetVal.Add(Trigger.Value);
                RetVal.AddRange(RenlaNix.CConvert.Converter.Int16ToByteArray(m_Delay.Value));
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return RetVal.ToArray();
        }

        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }

        /// <summary>
        /// This reads the four single-byte fields in the same order as ToByte, and returns the
        /// index just past the last byte read.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int CounterSource = _StartCounterSource;
            try
            {
                m_Enabled.ForceValue = _ByteData[CounterSource];
                CounterSource++;
                m_Channel.ForceValue = _ByteData[CounterSource];
                CounterSource++;
                m_Action.ForceValue = _ByteData[CounterSource];
                CounterSource++;
                m_Trigger.ForceValue = _ByteData[CounterSource];
                CounterSource++;
                // Delay is optional on input. If the buffer ends right after Trigger, Delay keeps
                // its previous value and only 4 bytes are consumed. If exactly one byte remains,
                // the read throws and the catch path applies.
                if (CounterSource < _ByteData.Length)
                {
                    m_Delay.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToInt16(_ByteData[CounterSource], _ByteData[CounterSource + 1]);
                    CounterSource += 2;
                }
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
                // On failure the whole rest of the buffer is treated as consumed, which stops any
                // caller parsing further objects from it.
                CounterSource = _ByteData.Length;
            }
            return CounterSource;
        }
        #endregion
    }
}

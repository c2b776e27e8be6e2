/*
 * Holds a recorder module's settings (the SLSM byte, per-input audio values, DiskUse and Loop) and
 * serializes them under control of the first selector byte. Bit 0x80 selects SLSM, bits 0x40,
 * 0x20, 0x10 and 0x08 select audio inputs 0 to 3, 0x04 selects DiskUse and 0x02 selects Loop. The
 * audio values live in AudioInput's aAudioInput array. FromByte consumes bytes in the same order
 * that ToByte writes them.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
namespace IpdDataObject
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using RenlaNix;
    using CLog = global::Log.CLog;

    [Serializable]
    public class RecModule : DataObjectBase,IEquatable<RecModule>
    {   

        #region Binding

        /// <summary>
        /// These overrides point the base class at static storage shared by every RecModule
        /// instance.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            set { s_PropertiesBinding = value; }
            get { return s_PropertiesBinding; }
        }

        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            set { s_DBPropertiesBinding = value; }
            get { return s_DBPropertiesBinding; }
        }

        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;

        /// <summary>
        /// Static and initially an empty string, so one assignment applies to all RecModule
        /// objects.
        /// </summary>
        public override string TableName
        {
            set { s_TableName = value; }
            get { return s_TableName; }
        }
        private static string s_TableName = "";

        #endregion

        #region IDataObject Members   

        #region Binding

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> SLSM
        {
            get { return m_SLSM; }
        }

        /// <summary>
        /// The length of the wrapped aAudioInput array sets how many audio bytes the serialization
        /// loops consider.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataObject<AudioInput> AudioInput
        {
            get { return m_AudioInput; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> DiskUse
        {
            get { return m_DiskUse; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> Loop
        {
            get { return m_Loop; }
        }

        #endregion

        #region Variables

        protected DataPrimitif<byte> m_SLSM = new DataPrimitif<byte>();
        protected DataObject<AudioInput> m_AudioInput = new DataObject<AudioInput>();
        protected DataPrimitif<byte> m_DiskUse = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_Loop = new DataPrimitif<byte>();

        #endregion

        #region Constructeur 

        /// <summary>
        /// Passes "RecModule", 1 and 0 to the base.
        /// </summary>
        public RecModule()
            : base("RecModule", 1, 0)
        {   
        }

        #endregion

        #region Functions

        /// <summary>
        /// Appends SLSM, then each selected audio input, then DiskUse and Loop. Example: selector
        /// 0xC6 (0x80 | 0x40 | 0x04 | 0x02) yields four bytes: SLSM, input 0, DiskUse, Loop.
        /// </summary>
        public override byte[] ToByte()
        {
            List<byte> lenghtbyte = new List<byte>();
            try
            {
                int FirstFieldSelector = (int)(m_FieldSelector[0]);

                int i;

                if ((FirstFieldSelector & 0x80) != 0)
                {
                    lenghtbyte.Add((byte)m_SLSM.Value);
                }
                for (i = 0; i < m_AudioInput.Value.aAudioInput.Length; i++)
                {
                    int mask;
                    // Maps input index to selector bit: 0 to 0x40, 1 to 0x20, 2 to 0x10, 3 to
                    // 0x08. Any index from 4 up falls to 0x01, so all such inputs share that one
                    // bit and are included or skipped together.
                    switch (i)
                    {
                        case 0:
                            mask = 0x40;
                            break;
                        case 1:
                            mask = 0x20;
                            break;
                        case 2:
                            mask = 0x10;
                            break;
                        case 3:
                            mask = 0x08;
                            break;
                        default:
                            mask = 1;
                            break;
                    }
                    if ((FirstFieldSelector & mask) != 0)
                    {
                        lenghtbyte.Add((byte)m_AudioInput.Value.aAudioInput[i]);
                    }
                }
                // DiskUse and Loop come after every audio input, whatever the array length.
                if ((FirstFieldSelector & 0x04) != 0)
                {
                    lenghtbyte.Add((byte)m_DiskUse.Value);
                }
                if ((FirstFieldSelector & 0x02) != 0)
                {
                    lenghtbyte.Add((byte)m_Loop.Value);
                }
             }
            catch (System.Exception ex)
            {
                // After logging, the partial output is discarded and an empty array is returned.
                CLog.Log.AddException(DataObjectBase.m_LogType, ex);
                lenghtbyte.Clear();
            }
            return lenghtbyte.ToArray();
        }

        public override int FromByte(params byte[] _ByteData)
        {
            return (FromByte(0, _ByteData));
        }

        /// <summary>
        /// Reads in the same order as ToByte and returns the offset after the last byte consumed.
        /// Example: a start of 0 with selector 0x82 reads SLSM from byte 0 and Loop from byte 1,
        /// and returns 2.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int CounterSource = _StartCounterSource;
            try
            {
                int FirstFieldSelector = (int)(m_FieldSelector[0]);

                int i;

                if ((FirstFieldSelector & 0x80) != 0)
                {
                    m_SLSM.ForceValue = (byte)_ByteData[CounterSource];
                    CounterSource++;
                }
                for (i = 0; i < m_AudioInput.Value.aAudioInput.Length; i++)
                {
                    int ValueToMask;
                    // Uses the same index-to-bit table as ToByte; the two must match or the bytes
                    // shift.
                    switch (i)
                    {
                        case 0:
                            ValueToMask = 0x40;
                            break;
                        case 1:
                            ValueToMask = 0x20;
                            break;
                        case 2:
                            ValueToMask = 0x10;
                            break;
                        case 3:
                            ValueToMask = 0x08;
                            break;
                        default:
                            ValueToMask = 1;
                            break;
                    }
                        
                    if ((FirstFieldSelector & ValueToMask) != 0)
                    {
                        // Audio inputs are stored through each element's Value, while the scalar
                        // fields here use ForceValue.
                        m_AudioInput.Value.aAudioInput[i].Value = (byte)_ByteData[CounterSource];
                        CounterSource++;
                    }
                }
                if ((FirstFieldSelector & 0x04) != 0)
                {
                    m_DiskUse.ForceValue = (byte)_ByteData[CounterSource];
                    CounterSource++;
                }
                if ((FirstFieldSelector & 0x02) != 0)
                {
                    m_Loop.ForceValue = (byte)_ByteData[CounterSource];
                    CounterSource++;
                }
            }
            catch (System.Exception ex)
            {
                // Reading past the end throws. The method then returns the array length so chained
                // parsing stops advancing.
                CLog.Log.AddException(DataObjectBase.m_LogType, ex);
                CounterSource = _ByteData.Length; ;
            }
            return CounterSource;
        }

        #endregion


        #endregion

        #region IEquatable<RecModule> Members

        /// <summary>
        /// Routes the typed comparison through Equals(object), so the result is whatever that
        /// method decides for these two objects.
        /// </summary>
        public bool Equals(RecModule other)
        {
            return this.Equals((object)other);
        }

        #endregion
    }
}

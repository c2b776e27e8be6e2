/*
 * Holds audio output settings as per-channel byte values: eight analog and twenty-four embedded
 * channels, each with a value and a gain, plus one audio type byte. The constructor gives every
 * array slot its own DataPrimitif, and the indexed Get and Set methods check the index against the
 * two channel counts before touching a slot. Only the audio type takes part in the byte form:
 * ToByte emits it as a single byte, and FromByte reads it back at a given offset and returns the
 * next offset.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using CLog = global::Log.CLog;
using static RenlaNix.CConvert;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    public class AudioOutput : DataObjectBase, IEquatable<AudioOutput>
    {
        /// <summary>
        /// These counts size the four channel arrays and are the upper bounds checked by the Get
        /// and Set methods.
        /// </summary>
        public const byte NB_AUDIO_ANALOG = 8;
        public const byte NB_AUDIO_EMBEDDED = 24;

        internal override Dictionary<String, DataObjectBaseBinding> PropertiesBinding
        {
            get { return AudioOutput.s_PropertiesBinding; }
            set { AudioOutput.s_PropertiesBinding = value; }
        }

        internal override Dictionary<String, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return AudioOutput.s_DBPropertiesBinding; }
            set { AudioOutput.s_DBPropertiesBinding = value; }
        }

        private static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<String, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static String s_TableName = "";
        public override String TableName
        {
            get { return AudioOutput.s_TableName; }
            set
            {
                AudioOutput.s_TableName = value;
            }
        }

        /// <summary>
        /// An index of NB_AUDIO_ANALOG or more yields 0, which is also a valid stored value, so a
        /// caller cannot tell a bad index from a zero setting.
        /// </summary>
        public Byte GetAnalog(Byte _num)
        {
            if ((_num < 0) || (_num >= NB_AUDIO_ANALOG)) return 0;
            return m_Analog[_num].Value;
        }
        /// <summary>
        /// Returns -9 without changing anything when the index is out of range, for example
        /// SetAnalog(8, 5), and returns 0 after storing the value.
        /// </summary>
        public Int16 SetAnalog(Byte _num, Byte _Value)
        {
            if (_num >= NB_AUDIO_ANALOG) return -9;

            m_Analog[_num].ForceValue = _Value;
            return 0;
        }
        public Byte GetAnalogGain(Byte _num)
        {
            if ((_num < 0) || (_num >= NB_AUDIO_ANALOG)) return 0;
            return m_AnalogGain[_num].Value;
        }
        public Int16 SetAnalogGain(Byte _num, Byte _Value)
        {
            if (_num >= NB_AUDIO_ANALOG) return -9;

            m_AnalogGain[_num].ForceValue = _Value;
            return 0;
        }

        /// <summary>
        /// Works like the analog accessors but is bounded by NB_AUDIO_EMBEDDED, so indexes 0 to 23
        /// are accepted, while 24 or more reads as 0 or sets as -9.
        /// </summary>
        public Byte GetDigital(Byte _num)
        {
            if ((_num < 0) || (_num >= NB_AUDIO_EMBEDDED)) return 0;
            return m_Digital[_num].Value;
        }
        public Int16 SetDigital(Byte _num, Byte _Value)
        {
            if (_num >= NB_AUDIO_EMBEDDED) return -9;

            m_Digital[_num].ForceValue = _Value;
            return 0;
        }
        public Byte GetDigitalGain(Byte _num)
        {
            if ((_num < 0) || (_num >= NB_AUDIO_EMBEDDED)) return 0;
            return m_DigitalGain[_num].Value;
        }
        public Int16 SetDigitalGain(Byte _num, Byte _Value)
        {
            if (_num >= NB_AUDIO_EMBEDDED) return -9;

            m_DigitalGain[_num].ForceValue = _Value;
            return 0;
        }

        /// <summary>
        /// The array is created with null slots; the constructor must fill them before any Get or
        /// Set call, or reading the element's Value would throw.
        /// </summary>
        protected DataPrimitif<Byte> [] m_Analog = new DataPrimitif<byte>[NB_AUDIO_ANALOG];
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<Byte>[] Analog
        {
            get { return m_Analog; }
        }

        protected DataPrimitif<Byte>[] m_AnalogGain = new DataPrimitif<byte>[NB_AUDIO_ANALOG];
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<Byte>[] AnalogGain
        {
            get { return m_AnalogGain; }
        }

        protected DataPrimitif<Byte>[] m_Digital = new DataPrimitif<byte>[NB_AUDIO_EMBEDDED];
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<Byte>[] Digital
        {
            get { return m_Digital; }
        }

        protected DataPrimitif<Byte>[] m_DigitalGain = new DataPrimitif<byte>[NB_AUDIO_EMBEDDED];
	[FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<Byte>[] DigitalGain
        {
            get { return m_DigitalGain; }
        }

        protected DataPrimitif<Byte> m_AudioType = new DataPrimitif<byte>();
	[FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<Byte> AudioType
        {
            get { return m_AudioType; }
        }

        /// <summary>
        /// Allocates a separate DataPrimitif for every slot of the four channel arrays; m_AudioType
        /// needs no loop because its field initializer already creates it.
        /// </summary>
        public AudioOutput()
            : base("AudioOutput", 0, 0)
        {
            int i = 0;
            for (i = 0; i < m_Analog.Length; ++i)
            {
                m_Analog[i] = new DataPrimitif<byte>();
            }
            for (i = 0; i < m_AnalogGain.Length; ++i)
            {
                m_AnalogGain[i] = new DataPrimitif<byte>();
            }
            for (i = 0; i < m_Digital.Length; ++i)
            {
                m_Digital[i] = new DataPrimitif<byte>();
            }
            for (i = 0; i < m_DigitalGain.Length; ++i)
            {
                m_DigitalGain[i] = new DataPrimitif<byte>();
            }
        }

        /// <summary>
        /// Writes only the audio type, so the result is a one-byte array; channel values and gains
        /// are not included. If anything throws, the exception is logged and null is returned
        /// instead of an array.
        /// </summary>
        public override Byte[] ToByte()
        {
            Byte[] returnByte = null;
            try
            {
                ArrayList arrayByte = new ArrayList();

                arrayByte.Add(m_AudioType.Value);


                returnByte = new byte[arrayByte.Count];
                arrayByte.CopyTo(0, returnByte, 0, arrayByte.Count);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return returnByte;
        }

        public override int FromByte(params Byte[] _ByteData)
        {
            return this.FromByte(0, _ByteData);
        }
        /// <summary>
        /// Consumes exactly one byte: with _StartCounterSource 3 it stores _ByteData[3] as the
        /// audio type and returns 4, the offset for the next reader. If the offset is past the end,
        /// the exception is logged and the array length is returned, so a caller moving through the
        /// buffer stops there.
        /// </summary>
        public override int FromByte(int _StartCounterSource, Byte[] _ByteData)
        {
            int counter = _StartCounterSource;
            try
            {
                m_AudioType.ForceValue = _ByteData[counter]; ++counter;

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                counter = _ByteData.Length;
            }

            return counter;
        }

        #region Members of IEquatable<AudioOutput>

        /// <summary>
        /// Delegates to Equals(object), so equality follows whatever that override in the base
        /// chain decides; this class adds no field comparison of its own.
        /// </summary>
        public bool Equals(AudioOutput other)
        {
            return this.Equals((object)other);
        }

        #endregion
    }
}

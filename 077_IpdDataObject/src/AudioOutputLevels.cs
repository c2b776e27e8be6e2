/*
 * Keeps eight output level bytes in a fixed array and converts them to and from a flat byte form,
 * one byte per level in index order. The constructor must fill the array before ToByte or FromByte
 * run, because both walk every slot.
 */
using System;
using System.Collections.Generic;

using CLog = global::Log.CLog;
using static RenlaNix.CConvert;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    public class AudioOutputLevels : DataObjectBase, IEquatable<AudioOutputLevels>
    {
        internal override Dictionary<String, DataObjectBaseBinding> PropertiesBinding
        {
            get
            {
                return AudioOutputLevels.s_PropertiesBinding;
            }
            set
            {
                AudioOutputLevels.s_PropertiesBinding = value;
            }
        }

        internal override Dictionary<String, DataObjectBaseBinding> DBPropertiesBinding
        {
            get
            {
                return AudioOutputLevels.s_DBPropertiesBinding;
            }
            set
            {
                AudioOutputLevels.s_DBPropertiesBinding = value;
            }
        }

        private static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<String, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static String s_TableName = "";
        public override String TableName
        {
            get
            {
                return s_TableName;
            }
            set
            {
                s_TableName = value;
            }
        }

        /// <summary>
        /// Fixed at eight entries, so the byte form is exactly eight bytes long.
        /// </summary>
        protected DataPrimitif<Byte>[] m_AudioOutputLevelList = new DataPrimitif<byte>[8];
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<Byte>[] AudioOutputLevelList
        {
            get { return m_AudioOutputLevelList; }
        }

        /// <summary>
        /// A failure while filling the slots is only logged, which leaves the remaining slots null.
        /// </summary>
        public AudioOutputLevels()
            : base("AudioOutputLevels", 0, 0)
        {
            try
            {
                for (int i = 0; i < m_AudioOutputLevelList.Length; ++i)
                {
                    m_AudioOutputLevelList[i] = new DataPrimitif<byte>();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// On failure the partial list is cleared, so the caller gets an empty array rather than
        /// null, unlike ToByte in AudioOutput.
        /// </summary>
        public override byte[] ToByte()
        {
            List<byte> ByteList = new List<byte>();
            try
            {
                foreach (DataPrimitif<byte> data in m_AudioOutputLevelList)
                {
                    ByteList.Add(data.Value);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                ByteList.Clear();
            }
            return ByteList.ToArray();
        }

        public override int FromByte(params byte[] _ByteData)
        {
            return this.FromByte(0, _ByteData);
        }
        /// <summary>
        /// Reads eight consecutive bytes: starting at 2 it fills levels 0 to 7 from _ByteData[2]
        /// through _ByteData[9] and returns 10. If the buffer ends early, the levels already read
        /// keep their new values, the error is logged and the array length is returned.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int counter = _StartCounterSource;
            try
            {
                for (int i = 0; i < m_AudioOutputLevelList.Length; ++i)
                {
                    m_AudioOutputLevelList[i].ForceValue = _ByteData[counter]; ++counter;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                counter = _ByteData.Length;
            }

            return counter;
        }

        #region Members of IEquatable<AudioOutputLevels>

        /// <summary>
        /// Passes other to the base Equals(object), so no level values are compared here.
        /// </summary>
        public bool Equals(AudioOutputLevels other)
        {
            return base.Equals(other);
        }
        #endregion
    }
}

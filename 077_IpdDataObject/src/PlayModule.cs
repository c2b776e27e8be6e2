/*
 * Holds a play module's three one-byte settings and converts them to and from bytes, guided by the
 * first selector byte. Bit 0x80 selects Type, 0x40 AuxTrack and 0x20 Recorder. ToByte and FromByte
 * test these bits in the same order. Config_AV4 sets this selector to 0xFF before each call.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
namespace IpdDataObject
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using RenlaNix;
    using CLog = global::Log.CLog;

    [Serializable]
    public class PlayModule : DataObjectBase, IEquatable<PlayModule>
    {   

        #region Binding

        /// <summary>
        /// These overrides point the base class at static storage shared by every PlayModule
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
        /// Static and initially an empty string, so one assignment applies to all PlayModule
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

        /// <summary>
        /// Each property has only a getter and returns the wrapper itself, whose value FromByte
        /// updates through ForceValue.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> Type
        {
            get { return m_Type; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> AuxTrack
        {
            get { return m_AuxTrack; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> Recorder
        {
            get { return m_Recorder; }
        }

        #endregion

        #region Variables

        protected DataPrimitif<byte> m_Type = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_AuxTrack = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_Recorder = new DataPrimitif<byte>();


        #endregion

        #region Constructeur 

        /// <summary>
        /// Passes "PlayModule", 1 and 0 to the base.
        /// </summary>
        public PlayModule()
            : base("PlayModule", 1, 0)
        {
        }

        #endregion

        #region Functions

        /// <summary>
        /// Example: selector 0xA0 writes Type then Recorder, two bytes in all; 0x00 gives an empty
        /// array. The low five bits of the selector are not tested.
        /// </summary>
        public override byte[] ToByte()
        {
            List<byte> lenghtbyte = new List<byte>();
            try
            {
                int FirstFieldSelector = (int)(m_FieldSelector[0]);

                if ((FirstFieldSelector & 0x80) != 0)
                {
                    lenghtbyte.Add((byte)m_Type.Value);
                }
                if ((FirstFieldSelector & 0x40) != 0)
                {
                    lenghtbyte.Add((byte)m_AuxTrack.Value);
                }
                if ((FirstFieldSelector & 0x20) != 0)
                {
                    lenghtbyte.Add((byte)m_Recorder.Value);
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
        /// Consumes one byte per selected field and returns the offset after the last one. For
        /// example, a start of 5 with selector 0xE0 reads bytes 5, 6 and 7 and returns 8.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int CounterSource = _StartCounterSource;
            try
            {
                int FirstFieldSelector = (int)(m_FieldSelector[0]);

                if ((FirstFieldSelector & 0x80) != 0)
                {
                    m_Type.ForceValue = (byte)_ByteData[CounterSource];
                    CounterSource++;
                }
                if ((FirstFieldSelector & 0x40) != 0)
                {
                    m_AuxTrack.ForceValue = (byte)_ByteData[CounterSource];
                    CounterSource ++;
                }
                if ((FirstFieldSelector & 0x20) != 0)
                {
                    m_Recorder.ForceValue = (byte)_ByteData[CounterSource];
                    CounterSource++;
                }
            }
            catch (System.Exception ex)
            {
                // Input that is too short throws when indexed. The method then returns the array
                // length, so chained parsing treats the data as exhausted.
                CLog.Log.AddException(DataObjectBase.m_LogType, ex);
                CounterSource = _ByteData.Length; ;
            }
            return CounterSource;
        }

        #endregion
        #endregion

        #region IEquatable<PlayModule> Members

        /// <summary>
        /// Routes the typed comparison through Equals(object), so the result is whatever that
        /// method decides for these two objects.
        /// </summary>
        public bool Equals(PlayModule other)
        {
            return this.Equals((object)other);
            
        }

        #endregion
    }
}

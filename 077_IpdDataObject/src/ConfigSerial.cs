/*
 * Stores six RS422 and two RS232 port assignments as single bytes. It provides range-checked
 * getters and setters and converts the values to and from bytes under the first field-selector
 * byte. Each selector bit from 0x80 to 0x01 selects one port, RS422 ports 0 to 5 first and then
 * RS232 ports 0 and 1. A full selector therefore gives eight bytes, the width ConfigMulticam
 * assumes. The arrays are created by their field initializers and filled by the constructor, so
 * every element exists before any accessor runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using static RenlaNix.CConvert;
using System.Xml.Serialization;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable()]
    public class ConfigSerial : DataObjectBase, IEquatable<ConfigSerial>
    {
        #region Declaration
        static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }
        //////////////////////////////////////////////////
        private static string s_TableName = "";
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }

        //////////////////////////////////////////////////
        #region First Level
        #region Member
        protected DataPrimitif<byte>[] m_RS422 = new DataPrimitif<byte>[6];
        /// <summary>
        /// The array lengths must agree with NB_422 and NB_232. The accessors bound-check against
        /// those constants, while ToByte and FromByte index elements directly.
        /// </summary>
        protected DataPrimitif<byte>[] m_RS232 = new DataPrimitif<byte>[2];
        #endregion
        public const byte NB_422 = 6;
        public const byte NB_232 = 2;

        /// <summary>
        /// The getters return this for an out-of-range port. It cannot be told apart from a port
        /// whose stored value is 0.
        /// </summary>
        const byte NOT_USED = 0;
        const byte NB_MAX_PROTOCOL = 15;
        /// <summary>
        /// Inclusive upper bound for a value passed to SetNum422 or SetNum232: 0 to 9 are accepted,
        /// and 10 or more is rejected with -8.
        /// </summary>
        const byte NB_RESSOURCE = 9;
        const byte NB_CTRL = 9;

        public byte GetNum422(int _numPort)
        {
            // Takes an int, so negative ports are caught here too; GetNum422(6) and GetNum422(-1)
            // both return 0.
            if (_numPort < 0 || _numPort >= NB_422) return NOT_USED;
            return m_RS422[_numPort].Value;
        }

        public byte GetNum232(int _numPort)
        {
            if (_numPort < 0 || _numPort >= NB_232) return NOT_USED;
            return m_RS232[_numPort].Value;
        }

        /// <summary>
        /// Status codes: -9 for a port of 6 or more (a byte cannot be negative), -8 for a value
        /// above NB_RESSOURCE, and 0 after storing. The port is checked first, so SetNum422(7, 20)
        /// returns -9.
        /// </summary>
        public short SetNum422(byte _numPort, byte _Num)
        {
            if (_numPort >= NB_422) return -9;
            if (_Num > NB_RESSOURCE) return -8;
            m_RS422[_numPort].Value = _Num;
            return 0;
        }

        /// <summary>
        /// Same checks and codes as SetNum422, except that only ports 0 and 1 are accepted.
        /// </summary>
        public short SetNum232(byte _numPort, byte _Num)
        {
            if (_numPort >= NB_232) return -9;
            if (_Num > NB_RESSOURCE) return -8;
            m_RS232[_numPort].Value = _Num;
            return 0;
        }

        /// <summary>
        /// Calls Reset on the element and then writes 0 through Value, in that order. Returns -9
        /// for a port of 6 or more and 0 otherwise.
        /// </summary>
        public short ResetNum422(byte _numPort)
        {
            if (_numPort >= NB_422) return -9;
            m_RS422[_numPort].Reset();
            m_RS422[_numPort].Value = 0;
            return 0;
        }

        /// <summary>
        /// Same sequence as ResetNum422, limited to ports 0 and 1.
        /// </summary>
        public short ResetNum232(byte _numPort)
        {
            if (_numPort >= NB_232) return -9;
            m_RS232[_numPort].Reset();
            m_RS232[_numPort].Value = 0;
            return 0;
        }

        #region Properties
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte>[] RS422 { get { return m_RS422; } }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte>[] RS232 { get { return m_RS232; } }
        #endregion
        #endregion
        //////////////////////////////////////////////////

        #endregion

        #region Methodes
        //----------------------------------------------
        /// <summary>
        /// Constructeur
        /// </summary>
        public ConfigSerial()
            : base("ConfigSerial", 1, 0)
        {
            // Every slot must be filled here, because a new array of DataPrimitif<byte> holds only
            // null references and every accessor dereferences its elements.
            for (int i = 0; i < m_RS422.Length; i++)
            {
                m_RS422[i] = new DataPrimitif<byte>();
            }
            for (int i = 0; i < m_RS232.Length; i++)
            {
                m_RS232[i] = new DataPrimitif<byte>();
            }
        }
        //----------------------------------------------

        //----------------------------------------------
        /// <summary>
        /// Convert entire structure to bytes[]
        /// </summary>
        /// <returns></returns>

        public override byte[] ToByte()
        {
            byte[] byteData = null;
            try
            {
                ArrayList arData = new ArrayList();
                // Only the first selector byte is used. For example, 0x81 writes RS422[0] then
                // RS232[1], two bytes in all.
                int FlowValue = Convert.ToInt32(m_FieldSelector[0]);


                if ((FlowValue & 0x80) != 0) arData.Add(m_RS422[0].Value);
                if ((FlowValue & 0x40) != 0) arData.Add(m_RS422[1].Value);
                if ((FlowValue & 0x20) != 0) arData.Add(m_RS422[2].Value);
                if ((FlowValue & 0x10) != 0) arData.Add(m_RS422[3].Value);
                if ((FlowValue & 0x08) != 0) arData.Add(m_RS422[4].Value);
                if ((FlowValue & 0x04) != 0) arData.Add(m_RS422[5].Value);

                if ((FlowValue & 0x02) != 0) arData.Add(m_RS232[0].Value);
                if ((FlowValue & 0x01) != 0) arData.Add(m_RS232[1].Value);

                // An all-zero selector produces an empty array. If an exception occurs, it is
                // logged and the result can be null.
                byteData = new byte[arData.Count];
                arData.CopyTo(0, byteData, 0, arData.Count);
            }
            catch (Exception _Ex)
            {
                global::Log.CLog.Log.AddException(m_LogType, _Ex);
            }

            return byteData;
        }
        //----------------------------------------------
        /// <summary>
        /// Convert bytes[] to structure : 
        /// Create Instance only for reference type.
        /// </summary>
        /// <param name="_ByteData"></param>
        /// <returns></returns>
        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }
        //----------------------------------------------
        //----------------------------------------------
        /// <summary>
        /// Convert bytes[] to structure :
        /// Create Instance only for reference type.
        /// </summary>
        /// <param name="_StartCounterSource"></param>
        /// <param name="_ByteData"></param>
        /// <returns></returns>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int Start = _StartCounterSource;

            try
            {
                // Reads in exactly the order ToByte writes, one byte per set bit, advancing Start
                // each time.
                int fieldSelectorValue = Convert.ToInt32(m_FieldSelector[0]);

                if ((fieldSelectorValue & 0x80) != 0) { m_RS422[0].ForceValue = _ByteData[Start]; Start += 1; }
                if ((fieldSelectorValue & 0x40) != 0) { m_RS422[1].ForceValue = _ByteData[Start]; Start += 1; }
                if ((fieldSelectorValue & 0x20) != 0) { m_RS422[2].ForceValue = _ByteData[Start]; Start += 1; }
                if ((fieldSelectorValue & 0x10) != 0) { m_RS422[3].ForceValue = _ByteData[Start]; Start += 1; }
                if ((fieldSelectorValue & 0x08) != 0) { m_RS422[4].ForceValue = _ByteData[Start]; Start += 1; }
                if ((fieldSelectorValue & 0x04) != 0) { m_RS422[5].ForceValue = _ByteData[Start]; Start += 1; }

                if ((fieldSelectorValue & 0x02) != 0) { m_RS232[0].ForceValue = _ByteData[Start]; Start += 1; }
                if ((fieldSelectorValue & 0x01) != 0) { m_RS232[1].ForceValue = _ByteData[Start]; Start += 1; }
            }
            catch (Exception _Ex)
            {
                global::Log.CLog.Log.AddException(m_LogType, _Ex);
                // A short buffer throws inside the try, and the cursor then jumps to the buffer
                // end. Ports read before the failure keep their new values.
                Start = _ByteData.Length;
            }
            return Start;
        }
        //----------------------------------------------
        #region IEquatable<ConfigSerial> Member

        public bool Equals(ConfigSerial other)
        {
            // Delegates to the Equals(object) overload, so equality follows whatever that overload
            // defines.
            return Equals((object)other);
        }

        #endregion
        #endregion
    }
}

/*
 * Models an operation number made of four parts: a synchro-DB machine number, a client machine
 * number, a socket type byte and a 16-bit operation counter, each held in a DataPrimitif wrapper.
 * Values come in through the constructors or FromByte and go out through ToByte or ToString. The
 * all-max pattern written by InvalidateNumOp marks the number as unset, and IsValidNumOp rejects
 * both that pattern and all zeros, so Reset followed by IsValidNumOp gives false. The conversion
 * and state methods catch and log their exceptions through CLog rather than throwing.
 */
using System;
using System.Collections.Generic;
using static RenlaNix.CConvert;
using CLog = global::Log.CLog;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    public class IpNumOpDB : DataObjectBase
    {
        #region Attributs

        /// <summary>
        /// The binding tables live in static fields, so every IpNumOpDB instance reads and writes
        /// the same two dictionaries; both start null until something assigns them through these
        /// overrides.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get
            {
                return IpNumOpDB.s_PropertiesBinding;
            }
            set
            {
                IpNumOpDB.s_PropertiesBinding = value;
            }
        }

        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get
            {
                return IpNumOpDB.s_DBPropertiesBinding;
            }
            set
            {
                IpNumOpDB.s_DBPropertiesBinding = value;
            }
        }

        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = "";

        [FieldDBName(false)]
        public DataPrimitif<uint> NumMachineSynchroDB
        {
            get { return m_NumMachineSynchroDB; }
        }

        [FieldDBName(false)]
        public DataPrimitif<uint> NumMachineClientIP
        {
            get { return m_NumMachineClientIP; }
        }

        [FieldDBName(false)]
        public DataPrimitif<byte> TypeSocketStaticClientIP
        {
            get { return m_TypeSocketStaticClientIP; }
        }

        [FieldDBName(false)]
        public DataPrimitif<ushort> NumOperation
        {
            get { return m_NumOperation; }
        }

        protected DataPrimitif<uint> m_NumMachineSynchroDB = new DataPrimitif<uint>();
        protected DataPrimitif<uint> m_NumMachineClientIP = new DataPrimitif<uint>();
        protected DataPrimitif<byte> m_TypeSocketStaticClientIP = new DataPrimitif<byte>();
        protected DataPrimitif<ushort> m_NumOperation = new DataPrimitif<ushort>();

        #endregion

        #region Accesseurs

        /// <summary>
        /// Backed by a static field like the bindings, so setting TableName on one instance changes
        /// it for all instances; it starts as an empty string.
        /// </summary>
        public override string TableName
        {
            get
            {
                return IpNumOpDB.s_TableName;
            }
            set
            {
                IpNumOpDB.s_TableName = value;
            }
        }
        #endregion

        #region Constructeurs

        public IpNumOpDB()
            : base("IpNumOpDB", 0, 0)
        {

        }

        /// <summary>
        /// Each byte argument is widened into its field, so through this overload the two 32-bit
        /// machine numbers can only take values from 0 to 255.
        /// </summary>
        public IpNumOpDB(byte _NumMachineSynchroDB, byte _NumMachineClientIP, byte _TypeSocketStaticClientIP, ushort _NumOperation)
            : this()
        {
            try
            {
                m_NumMachineSynchroDB.Value = _NumMachineSynchroDB;
                m_NumMachineClientIP.Value = _NumMachineClientIP;
                m_TypeSocketStaticClientIP.Value = _TypeSocketStaticClientIP;
                m_NumOperation.Value = _NumOperation;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Expects four dash-separated parts such as "1-2-3-400"; any other count leaves the fields
        /// as the default constructor made them. Convert.ToByte limits the first three parts to 255
        /// and Convert.ToUInt16 limits the fourth to 65535. A bad part throws and is logged, and
        /// the fields assigned before it keep their values. Surrounding spaces are accepted, so
        /// ToString output like "1 - 2 - 3 - 400" also splits into four parseable parts.
        /// </summary>
        public IpNumOpDB(string _str)
            : this()
        {
            try
            {
                string[] arrayString = _str.Split('-');
                if (arrayString.Length == 4)
                {
                    m_NumMachineSynchroDB.Value = Convert.ToByte(arrayString[0]);
                    m_NumMachineClientIP.Value = Convert.ToByte(arrayString[1]);
                    m_TypeSocketStaticClientIP.Value = Convert.ToByte(arrayString[2]);
                    m_NumOperation.Value = Convert.ToUInt16(arrayString[3]);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        #endregion

        #region Fonctions

        public override string ToString()
        {
            // Builds "a - b - c - d" in field order, writing Null for any field whose IsNull is
            // true; on an exception the part built so far is returned.
            string _str = "";

            try
            {
                if (m_NumMachineSynchroDB.IsNull == false)
                {
                    // The int cast plus the mask clears the top bit, so in the default unchecked
                    // context uint.MaxValue, the invalid marker, prints as 2147483647.
                    _str += (((int) m_NumMachineSynchroDB.Value) & int.MaxValue).ToString();
                }
                else
                {
                    _str += "Null";
                }
                _str += " - ";

                if (m_NumMachineClientIP.IsNull == false)
                {
                    _str += (((int) m_NumMachineClientIP.Value) & int.MaxValue).ToString();
                }
                else
                {
                    _str += "Null";
                }
                _str += " - ";

                if (m_TypeSocketStaticClientIP.IsNull == false)
                {
                    _str += m_TypeSocketStaticClientIP.Value.ToString();
                }
                else
                {
                    _str += "Null";
                }
                _str += " - ";

                if (m_NumOperation.IsNull == false)
                {
                    _str += m_NumOperation.Value.ToString();
                }
                else
                {
                    _str += "Null";
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return _str;
        }

        /// <summary>
        /// Writes 11 bytes in the order FromByte reads them: 4 for each machine number, 1 for the
        /// socket type and 2 for the operation number. On an exception the list is cleared and an
        /// empty array comes back.
        /// </summary>
        public override byte[] ToByte()
        {
            List<byte> fluxByte = new List<byte>();

            try
            {
                fluxByte.AddRange(Converter.UInt32ToByteArray(this.m_NumMachineSynchroDB.Value));
                fluxByte.AddRange(Converter.UInt32ToByteArray(this.m_NumMachineClientIP.Value));
                fluxByte.Add(this.m_TypeSocketStaticClientIP.Value);
                byte[] shortValue = Converter.UInt16ToByteArray(this.m_NumOperation.Value);
                for (int cpt = 0; cpt < shortValue.Length; cpt++)
                {
                    fluxByte.Add(shortValue[cpt]);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                fluxByte.Clear();
            }

            return fluxByte.ToArray();
        }

        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }

        /// <summary>
        /// Returns the offset just past the 11 bytes read, e.g. a start of 5 returns 16, so the
        /// caller can read the next object from there. A buffer that is too short throws; fields
        /// read before that keep their new values, and the array length is returned, which puts the
        /// caller's cursor at the end.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int index = _StartCounterSource;

            try
            {
                m_NumMachineSynchroDB.ForceValue = Converter.ByteArrayToUInt32(new byte[] { _ByteData[index], _ByteData[index + 1], _ByteData[index + 2], _ByteData[index + 3] });
                index += 4;
                m_NumMachineClientIP.ForceValue = Converter.ByteArrayToUInt32(new byte[] { _ByteData[index], _ByteData[index + 1], _ByteData[index + 2], _ByteData[index + 3] });
                index += 4;
                m_TypeSocketStaticClientIP.ForceValue = _ByteData[index];
                index += 1;
                m_NumOperation.ForceValue = Converter.ByteArrayToUInt16(new byte[] { _ByteData[index], _ByteData[index + 1] });
                index += 2;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                index = _ByteData.Length;
            }
            return index;
        }

        /// <summary>
        /// Base reset runs first, then InvalidateNumOp, so the four fields end at the all-max
        /// pattern.
        /// </summary>
        public void Reset(bool _ResetFieldSelector)
        {
            try
            {
                base.Reset(_ResetFieldSelector);
                InvalidateNumOp();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public void InvalidateNumOp()
        {
            try
            {
                m_NumMachineSynchroDB.Value = uint.MaxValue;
                m_NumMachineClientIP.Value = uint.MaxValue;
                m_TypeSocketStaticClientIP.Value = byte.MaxValue;
                m_NumOperation.Value = ushort.MaxValue;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Only two exact patterns fail: all four fields zero, or all four at their type's max. Any
        /// mix is valid, e.g. 0-0-0-1 returns true. If reading a field throws, the result stays
        /// false.
        /// </summary>
        public bool IsValidNumOp()
        {
            bool retour = false;

            try
            {
                if (m_NumMachineSynchroDB.Value == 0 && m_NumMachineClientIP.Value == 0 && m_TypeSocketStaticClientIP.Value == 0 && m_NumOperation.Value == 0)
                {
                    retour = false;
                }
                else if (m_NumMachineSynchroDB.Value == uint.MaxValue && m_NumMachineClientIP.Value == uint.MaxValue &&
                    m_TypeSocketStaticClientIP.Value == byte.MaxValue && m_NumOperation.Value == ushort.MaxValue)
                {
                    retour = false;
                }
                else
                {
                    retour = true;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return retour;
        }

        #endregion
    }
}

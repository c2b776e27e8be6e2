/*
 * Holds eight GPI function bytes and converts a chosen subset of them to and from a byte stream.
 * The first entry of m_FieldSelector is a bit mask in which bit 128 selects index 0, and each
 * lower bit selects the next index, down to bit 1 for index 7. ToByte and FromByte walk the
 * indexes in ascending order with the same mask, so each set bit contributes one byte, in index
 * order. Failures are logged through CLog instead of being thrown.
 */
using System;
using System.Collections.Generic;
using RenlaNix;
using System.Collections;
using CLog = global::Log.CLog;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    public class FunctionGpiConfig : DataObjectBase, IEquatable<FunctionGpiConfig>
    {
        #region MicroDataBase
        #region MissingImplementation
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        /// <summary>
        /// These are static, so every FunctionGpiConfig shares them; they start as null until set
        /// through the properties above.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;


        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }
         private static string s_TableName = "";
        #endregion
        #endregion MicroDataBase



        /// <summary>
        /// An index outside 0 to 7 is ignored without error, so writing to index 8 or -1 changes
        /// nothing.
        /// </summary>
        public void SetFunctionGpi(int _index, Byte _value)
        {
            if((_index >= 0) && (_index < 8))
                m_FunctionGpi[_index].Value = _value;
        }

        /// <summary>
        /// Returns 0 for an index outside 0 to 7, which looks the same as a stored 0.
        /// </summary>
        public Byte GetFunctionGpi(int _index)
        {
            Byte oRetVal = 0;
            if ((_index >= 0) && (_index < 8))
                oRetVal = m_FunctionGpi[_index].Value;

            return oRetVal;
        }


        #region Tbl_Config_FunctionGpi_H
        /// <summary>
        /// Returns the array itself, so callers can read or replace elements directly without the
        /// range check in SetFunctionGpi.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<Byte>[] FunctionGpi
        {
            get { return m_FunctionGpi; }
        }
       #endregion Tbl_Config_FunctionGpi_H

        /// <summary>
        /// The array is fixed at eight slots, and the constructor fills every slot, so no element
        /// is null after construction.
        /// </summary>
        protected DataPrimitif<Byte>[] m_FunctionGpi = new DataPrimitif<byte>[8]; 

        public FunctionGpiConfig()
            : base("FunctionGpiConfig", 1, 0)
        {
            for (int i = 0; i < 8; i++)
                m_FunctionGpi[i] = new DataPrimitif<byte>();
        }


        /// <summary>
        /// Appends one byte per set mask bit. For example, selector 0xA0 (128+32) yields the bytes
        /// of indexes 0 and 2 as a two-byte array. If an exception occurs, it is logged and the
        /// method can return null.
        /// </summary>
        public override byte[] ToByte()
        {
            Byte[] FormatByteArray = null;
            try
            {
                int oFormatSelector;
                ArrayList oSerialisationBuffer = new ArrayList();

                oFormatSelector = Convert.ToInt32(m_FieldSelector[0]);

                for (int i = 0; i < 8; i++)
                {
                    int oFromat;
                    // The switch works out to 128 >> i, and the default branch cannot run because
                    // i stays between 0 and 7.
                    switch (i)
                    {
                        case 0:
                            oFromat = 128;
                            break;
                        case 1:
                            oFromat = 64;
                            break;
                        case 2:
                            oFromat = 32;
                            break;
                        case 3:
                            oFromat = 16;
                            break;
                        case 4:
                            oFromat = 8;
                            break;
                        case 5:
                            oFromat = 4;
                            break;
                        case 6:
                            oFromat = 2;
                            break;
                        case 7:
                            oFromat = 1;
                            break;
                        default:
                            oFromat = 0x00;
                            break;
                    }

                    if ((oFormatSelector & oFromat) != 0)
                    {
                        oSerialisationBuffer.Add(m_FunctionGpi[i].Value);
                    }
                }
                FormatByteArray = new Byte[oSerialisationBuffer.Count];
                oSerialisationBuffer.CopyTo(0, FormatByteArray, 0, oSerialisationBuffer.Count);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return FormatByteArray;
        }

        /// <summary>
        /// converti un tableau de Byte en Tbl messages défini comme attribut de la classe courante
        /// </summary>
        /// <param name="_ByteData">Tbl de byte representant les messages</param>
        /// <returns>nombre de byte du tableau traité</returns>
        public override int FromByte(params Byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }

        /// <summary>
        /// Reads one byte per set mask bit from _StartCounterSource onward and returns the offset
        /// after the last byte read. For example, with selector 0xA0 and start 5, it fills indexes
        /// 0 and 2 from bytes 5 and 6 and returns 7. Slots that are not selected keep their current
        /// values.
        /// </summary>
        public override int FromByte(int _StartCounterSource, Byte[] _ByteData)
        {
            int oCourantCounter = _StartCounterSource;

            try
            {
                int oFormatSelector;
                oFormatSelector = System.Convert.ToInt32(m_FieldSelector[0]);

               
                for (int i = 0; i < 8; i++)
                {
                    int oFromat;
                    // This mapping must match the one in ToByte, or bytes would land in the wrong
                    // slots.
                    switch (i)
                    {
                        case 0:
                            oFromat = 128;
                            break;
                        case 1:
                            oFromat = 64;
                            break;
                        case 2:
                            oFromat = 32;
                            break;
                        case 3:
                            oFromat = 16;
                            break;
                        case 4:
                            oFromat = 8;
                            break;
                        case 5:
                            oFromat = 4;
                            break;
                        case 6:
                            oFromat = 2;
                            break;
                        case 7:
                            oFromat = 1;
                            break;
                        default:
                            oFromat = 0x00;
                            break;
                    }

                    if ((oFormatSelector & oFromat) != 0)
                    {
                        // Reading past the end of _ByteData throws IndexOutOfRangeException, which
                        // the catch handles.
                        m_FunctionGpi[i].ForceValue = (Byte)_ByteData[oCourantCounter];
                        oCourantCounter += 1;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                // On failure the offset is set to the buffer length, marking the whole buffer as
                // consumed; slots filled before the failure keep their new values.
                oCourantCounter = _ByteData.Length;
            }
            return oCourantCounter;
        }

        #region IEquatable<FunctionGpiConfig> Members

        /// <summary>
        /// Routes to Equals(object), so typed and untyped comparisons agree.
        /// </summary>
        public bool Equals(FunctionGpiConfig other)
        {
            return this.Equals((object)other);
        }

        #endregion
    }
}

/*
 * Maps an SDTI configuration record onto a compact byte layout and back. The first entry of
 * m_FieldSelector, read as an int, is a bit mask that picks the fields to include. Bit 32 selects
 * the 8-byte HostName, 16 Type, 8 NetNumber, 4 NetEdit, 2 the two-byte Speed and 1 MachineType,
 * always in that order. ToByte and FromByte test the same bits in the same order, so both sides
 * must use the same selector or every later field shifts. Errors in either direction are logged
 * through CLog rather than thrown.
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
    public class Config_SDTI : DataObjectBase, IEquatable<Config_SDTI>
    {
        #region MicroDataBase
        #region MissingImplementation
        /// <summary>
        /// Both binding properties read and write static fields, so a value assigned through any
        /// one instance is seen by every Config_SDTI.
        /// </summary>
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
        /// Both start as null, and nothing in this class fills them, so they stay null until set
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


        #region Tbl_Config_SDTI_H
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<string> HostName
        {
            get { return m_HostName; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<Byte> Type
        {
            get { return m_Type; }
        }

        /// <summary>
        /// Unlike HostName, Type and Speed, this property and MachineType pass true as the last
        /// FieldDBName flag.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, true)]
        public DataPrimitif<Byte> NetNumber
        {
            get { return m_NetNumber; }
        }

        [FieldDBName(false, "", false, false, false, false, true)]
        public DataPrimitif<Byte> NetEdit
        {
            get { return m_NetEdit; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<UInt16> Speed
        {
            get { return m_Speed; }
        }

        [FieldDBName(false, "", false, false, false, false, true)]
        public DataEnum<CIPRemoteConstants.TypeMachine, Byte> MachineType
        {
            get { return m_MachineType; }
        }
        #endregion Tbl_Config_SDTI_H

        /// <summary>
        /// Each wrapper is created with the instance, so the getters never return null and FromByte
        /// can assign into them directly.
        /// </summary>
        protected DataPrimitif<string> m_HostName = new DataPrimitif<string>();
        protected DataPrimitif<Byte> m_Type = new DataPrimitif<Byte>();
        protected DataPrimitif<Byte> m_NetNumber = new DataPrimitif<Byte>();
        protected DataPrimitif<Byte> m_NetEdit = new DataPrimitif<Byte>();
        protected DataPrimitif<UInt16> m_Speed = new DataPrimitif<UInt16>();
        protected DataEnum<CIPRemoteConstants.TypeMachine, Byte> m_MachineType = new DataEnum<CIPRemoteConstants.TypeMachine, Byte>();

        public Config_SDTI()
            : base("Config_SDTI", 1, 0)
        { }


        /// <summary>
        /// Appends each selected field's bytes to an ArrayList and then copies them into an array
        /// of exactly that size; the order of the Add calls is the wire order. For example,
        /// selector 0x26 (32+4+2) gives the HostName bytes, then NetEdit, then the Speed bytes. If
        /// a step throws, the exception is logged and the method can return null, so callers must
        /// check the result.
        /// </summary>
        public override byte[] ToByte()
        {
            Byte[] FormatByteArray = null;
            try
            {
                ArrayList oSerialisationBuffer = new ArrayList();
                // Only the first selector entry is read, and bits above 32 have no effect.
                int oFormatSelector = Convert.ToInt32(m_FieldSelector[0]);
                if ((oFormatSelector & 32) != 0)
                {
                    bool oResult = false;
                    // The length of byte_array is whatever the converter returns for a width of 8,
                    // while FromByte always reads back exactly 8 bytes for this field.
                    byte[] byte_array = CConvert.Converter.StringToByteArray(HostName.Value, 8, out oResult);
                    foreach (Byte Data in byte_array)
                    {
                        oSerialisationBuffer.Add(Data);
                    }
                }

                if ((oFormatSelector & 16) != 0)
                {
                    oSerialisationBuffer.Add(this.Type.Value);
                }

                if ((oFormatSelector & 8) != 0)
                {
                    oSerialisationBuffer.Add(this.NetNumber.Value);
                }

                if ((oFormatSelector & 4) != 0)
                {
                    oSerialisationBuffer.Add(this.NetEdit.Value);
                }

                if ((oFormatSelector & 2) != 0)
                {
                    // Speed is cast to Int16 before conversion, which keeps all 16 bits, and
                    // FromByte casts back to UInt16; for example, 40000 passes through as -25536.
                    Byte[] Temp = CConvert.Converter.Int16ToByteArray((Int16)(this.Speed.Value));
                    foreach (Byte Data in Temp)
                    {
                        oSerialisationBuffer.Add(Data);
                    }
                }

                if ((oFormatSelector & 1) != 0)
                {
                    oSerialisationBuffer.Add(this.MachineType.Value);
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
        /// Walks _ByteData from _StartCounterSource, reading each selected field at the current
        /// offset and advancing by its width. It returns the offset just past the last byte read.
        /// For example, starting at 0 with selector 0x26, it reads 8 HostName bytes, 1 NetEdit byte
        /// and 2 Speed bytes and returns 11.
        /// </summary>
        public override int FromByte(int _StartCounterSource, Byte[] _ByteData)
        {
            int oCourantCounter = _StartCounterSource;
            try
            {
                int oFormatSelector = System.Convert.ToInt32(m_FieldSelector[0]);
                
                if ((oFormatSelector & 32) != 0)
                {
                    // HostName always takes exactly 8 bytes from the current offset; a shorter
                    // buffer raises IndexOutOfRangeException, which the catch handles.
                    HostName.Value = RenlaNix.CConvert.Converter.ByteArrayToString(
                        false,
                        _ByteData[oCourantCounter],
                        _ByteData[oCourantCounter + 1],
                        _ByteData[oCourantCounter + 2],
                        _ByteData[oCourantCounter + 3],
                        _ByteData[oCourantCounter + 4],
                        _ByteData[oCourantCounter + 5],
                        _ByteData[oCourantCounter + 6],
                        _ByteData[oCourantCounter + 7]);
                    oCourantCounter += 8;
                }

                if ((oFormatSelector & 16) != 0)
                {
                    Type.ForceValue = _ByteData[oCourantCounter];
                    oCourantCounter += 1;
                }

                if ((oFormatSelector & 8) != 0)
                {
                    NetNumber.ForceValue = _ByteData[oCourantCounter];
                    oCourantCounter += 1;
                }

                if ((oFormatSelector & 4) != 0)
                {
                    NetEdit.ForceValue = _ByteData[oCourantCounter];
                    oCourantCounter += 1;
                }

                if ((oFormatSelector & 2) != 0)
                {
                    Speed.ForceValue = (UInt16)CConvert.Converter.ByteArrayToInt16(new byte[] { _ByteData[oCourantCounter], _ByteData[oCourantCounter + 1] });
                    oCourantCounter += 2;
                }

                if ((oFormatSelector & 1) != 0)
                {
                    // A raw byte of 3 is mapped explicitly to TypeMachine.WAN, and every other
                    // byte is cast straight to the enum, even if it names no member.
                    if (_ByteData[oCourantCounter] == 3)
                    {
                        MachineType.ForceValue = CIPRemoteConstants.TypeMachine.WAN;
                    }
                    else
                    {
                        MachineType.ForceValue = (CIPRemoteConstants.TypeMachine)_ByteData[oCourantCounter];
                    }
                    oCourantCounter += 1;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                // On failure the offset jumps to the buffer length, so a caller that uses the
                // return value as its next read position treats the buffer as consumed.
                oCourantCounter = _ByteData.Length;
            }
            return oCourantCounter;
        }

        #region IEquatable<Config_SDTI> Members

        /// <summary>
        /// Routes to Equals(object), so typed and untyped comparisons give the same answer.
        /// </summary>
        public bool Equals(Config_SDTI other)
        {
            return this.Equals((object)other);
        }

        #endregion
    }
}

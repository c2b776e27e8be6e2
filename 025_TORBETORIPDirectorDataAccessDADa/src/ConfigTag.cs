/*
 * Holds one typed configuration parameter: the parameter identifier, its wire encoding type and a
 * value of type T. FromByte accepts data only when the identifier and encoding type passed in
 * match those given at construction, then decodes numeric or string payloads into Value. ToByte
 * writes the reverse form: the identifier, one type byte, one length byte and the encoded value.
 * SetValue copies Value from another tag of the same T.
 */
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    class ConfigTag<T> : IDAConfigTag<T> where T: IComparable
    {

        public DACONFIGPARAM Tag { get; private set; }
        public DAConfigTagType TagType { get; private set; }
        public T Value { get; set; }

        protected string m_LogType = "DADataObject";

        /// <summary>
        /// Tag and TagType have private setters, so the values fixed here stay for the object's
        /// lifetime and are what FromByte checks input against.
        /// </summary>
        public ConfigTag(DACONFIGPARAM _ConfigTag, DAConfigTagType _TagType, bool _ExtraByte = false)
        {
            try
            {
                Tag = _ConfigTag;
                TagType = _TagType;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        public ReturnCode FromByte(DACONFIGPARAM _ConfigTag, DAConfigTagType _TagType, byte[] _data)
        {
            ReturnCode ret;
            try
            {
                if (_ConfigTag != Tag)
                {
                    string strError = string.Format("Wrong ConfigTag, expected: {0} got {1} ", Enum.GetName(typeof(DACONFIGPARAM), _ConfigTag), Enum.GetName(typeof(DACONFIGPARAM), Tag));
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, strError);
                    ret = ReturnCode.NOT_OK;
                }
                else if (_TagType != TagType)
                {
                    string strError = string.Format("Wrong TagType, expected: {0} got {1} ", Enum.GetName(typeof(DAConfigTagType), _TagType), Enum.GetName(typeof(DAConfigTagType), TagType));
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, strError);
                    ret = ReturnCode.NOT_OK;
                }
                else
                {
                    // build data according to type 
                    switch (TagType)
                    {
                        case DAConfigTagType.e_NUMERIC:
                            // A length other than 4 is only logged; decoding still goes on with
                            // the bytes given.
                            if (_data.Length != 4)
                            {
                                InfraStaticPublic.Instance.Log.AddError(m_LogType, "NUMERIC value expected to by on 4 byte actual: " + Enum.GetName(typeof(DAConfigTagType), _TagType) + "= " + _data.Length);
                            }
                            UInt32 SwtichValue = _data.IPD_ToUInt32();

                            Type type = typeof(T);

                            if (type.IsEnum)
                            {
                                // Enum types need special treatment in conversion from Uint32 to enum type.
                            
                                object obj = Convert.ChangeType(SwtichValue, Enum.GetUnderlyingType(type));

                                // check if value is defined
                                if (!Enum.IsDefined(type, obj))
                                {
                                    // not a declared enum of fail to clearly specify a FlagAttribute
                                    if (!Attribute.IsDefined(type, typeof(FlagsAttribute)))
                                    {
                                        // Undefined values pass silently for Flags enums, whose
                                        // combined bits are often not single declared members; for
                                        // other enums they are logged but still stored below.
                                        InfraStaticPublic.Instance.Log.AddError(m_LogType, string.Format("When decoding config tag {0} we received value {1} that is not recognized by IPDirector enum type {2}", Enum.GetName(typeof(DACONFIGPARAM), _ConfigTag), SwtichValue, type.FullName ));
                                    }
                                }

                                Value = (T)obj;
                            }
                            else
                            {
                                // Non-enum T is converted straight from the uint, so a value
                                // outside T's range, such as 300 for a byte, throws and returns
                                // NOT_OK.
                                Value = (T)Convert.ChangeType(SwtichValue, type);
                            }

                            ret = ReturnCode.OK;
                            break;

                        case DAConfigTagType.e_STRING:
                            // The cast through object succeeds only when T is string; for any
                            // other T it throws and the call returns NOT_OK.
                            Value = (T)(object)_data.IPD_ToString(false);
                            ret = ReturnCode.OK;
                            break;

                        case DAConfigTagType.e_RAW:
                            ret = ReturnCode.NOT_OK;
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "RAW config tag decoding not supported: " + Enum.GetName(typeof(DAConfigTagType), _TagType));
                            break;

                        default:
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "Unknow config tag decoding: " + Enum.GetName(typeof(DAConfigTagType), _TagType));
                            ret = ReturnCode.NOT_OK;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                ret = ReturnCode.NOT_OK;
            }
            return ret;
        }

        public ReturnCodeGeneric<byte[]> ToByte()
        {
            ReturnCodeGeneric<byte[]> ret;
            try
            {
                byte[] _value;

                if (DAConfigTagType.e_STRING == TagType)
                {
                    _value = (Value as string).IPD_ToByteArray();
                }
                else if (TagType == DAConfigTagType.e_NUMERIC)
                {
                    // Numeric values, enums included, are widened to uint before encoding,
                    // matching the uint that FromByte reads.
                    _value = ((uint)Convert.ChangeType(Value, typeof(uint))).IPD_ToByteArray();
                }
                else
                {
                    // Raw and unknown types encode as an empty payload, giving a length byte of 0.
                    _value = new byte[0];
                }

                // account for type , tagType, lenData and data data size
                List<Byte> _ByteData = new List<byte>();
        
                uint Tag32 = (uint)Tag;
                _ByteData.AddRange(Tag32.IPD_ToByteArray());         
                _ByteData.Add((byte)TagType);
                // The length is stored in one byte, so data longer than 255 bytes cannot be encoded.
                if (_value.Length > byte.MaxValue)
                {
                    throw new InvalidOperationException("Config tag data too long to encode: " + _value.Length);
                }
                // The length byte counts only the payload, so a reader can skip to the next tag; a
                // string encoding to 3 bytes adds 3 bytes after it.
                _ByteData.Add((byte)_value.Length);
                _ByteData.AddRange(_value);

                ret = new ReturnCodeGeneric<byte[]>(ReturnCode.OK, _ByteData.ToArray());
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                // On failure the payload is null, so callers must check it before use.
                ret = new ReturnCodeGeneric<byte[]>((byte[])null);
            }
            return ret;
        }

        public void SetValue(IDAConfigTag _value)
        {
            try
            {
                // If _value is null or a ConfigTag of another T, the as-cast yields null and the
                // access throws. Value is then left unchanged after logging.
                Value = (_value as ConfigTag<T>).Value;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
    }
}

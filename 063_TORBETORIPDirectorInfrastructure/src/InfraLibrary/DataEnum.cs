/*
 * Wraps an enum value of type T in DataPrimitif's null-and-changed tracking, storing it inside an
 * EnumWrapper<T> while exposing it both as T and as its underlying number of type U. Writes
 * through Value, ValueByte or ValueObject mark the holder changed only when the stored wrapper
 * differs. The private ValueByteWithoutWasChanged path lets FromByte load a value without
 * disturbing the flags it has just decoded. ToByte writes one status byte from EncodeStatus
 * followed by the number in U's width, and FromByte reads that layout back, so writer and reader
 * must use the same U. Copies and clones build a new wrapper instead of sharing the source's.
 */
using System;
using IpdDataObject;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    // ------------------------------------------------------------------------
    /// <summary>
    /// Classe "DataEnum".
    /// Gère des valeurs de type des enumérations
    ///     T : enumeration
    ///     U : type correspondant à la valeur de l'enumération
    /// </summary>
    // ------------------------------------------------------------------------
    [Serializable]
    public class DataEnum<T, U> : DataPrimitif<EnumWrapper<T>>, IData, IComparable, IDataEnum, ICloneable
        where T : struct
        where U : IEquatable<U>, IComparable
    {
        // ------------------------------------------------------------------------
        /// <summary>
        /// Délégué de conversion d'une énumération vers T.
        /// </summary>
        // ------------------------------------------------------------------------
        public delegate T EnumConvertDelegate<V>(V _fromValue);

        /// <summary>
        /// Hides DataPrimitif's Value rather than overriding it, so code that holds this object as
        /// DataPrimitif&lt;EnumWrapper&lt;T&gt;&gt;, including the base class's own methods, still
        /// reads and writes the wrapper, not the enum.
        /// </summary>
        public new T Value
        {
            get
            {
                if(IsNull == true)
                {
                    return default(T);
                }
                else
                {
                    // The cast relies on EnumWrapper<T>'s conversion to T and is reached only
                    // while IsNull is false, so a null holder reads as default(T), the enum's zero
                    // value.
                    return (T)m_Value;
                }
            }
            set
            {
                // An assignment that the base getter reports as equal to the current wrapper
                // leaves both flags as they are; any other one sets m_WasChanged here and then
                // goes through DataPrimitif's setter, which also clears IsNull.
                if (base.Value == null || base.Value.Equals((EnumWrapper<T>)value) == false)
                {
                    m_WasChanged = true;

                    base.Value = (EnumWrapper<T>)value;
                }
            }
        }

        /// <summary>
        /// Boxes the number and unboxes it straight to T, which the runtime allows only when U is
        /// exactly the enum's underlying type: a byte 3 becomes value 3 of an enum backed by byte,
        /// while an int for that same enum throws InvalidCastException.
        /// </summary>
        public U ValueByte
        {
            set
            {
                Value = (T)(object)value;
            }
        }

        /// <summary>
        /// Same conversion as ValueByte, but written straight into m_Value so neither IsNull nor
        /// WasChanged moves; FromByte depends on this to keep the flags it read from the status
        /// byte.
        /// </summary>
        private U ValueByteWithoutWasChanged
        {
            set
            {
                m_Value = (EnumWrapper<T>)(T)(object)value;
            }
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// ValueObject.
        /// </summary>
        // ------------------------------------------------------------------------
        public override object ValueObject
        {
            // Only the setter is replaced, and it ends in ValueByte and then Value, so change
            // tracking applies; reads still come from DataPrimitif's getter, which returns the
            // boxed wrapper because the hidden T Value is not an override.
            set
            {
                // A stored number of another width (a tinyint column read as smallint) converts to U.
                ValueByte = value is U ? (U)value : (U)Convert.ChangeType(value, typeof(U));
            }
        }

        public DataEnum()
        {
            // A fresh wrapper is stored but IsNull keeps its initial true, so Value still reads as
            // default(T) until something is assigned.
            m_Value = new EnumWrapper<T>();
        }

        /// <summary>
        /// The base copy constructor has already copied the flags and the wrapper, cloned or
        /// shared; these lines set the flags again and, when the original's Value is not null,
        /// replace m_Value with a new wrapper built from the original's enum so the two holders get
        /// distinct wrappers.
        /// </summary>
        protected DataEnum(DataPrimitif<EnumWrapper<T>> _originalValue)
            : base(_originalValue)
        {
            IsNull = _originalValue.IsNull;
            WasChanged = _originalValue.WasChanged;

            if (_originalValue.Value != null)
            {
                m_Value = new EnumWrapper<T>(_originalValue.Value.Value);
            }
        }
        /// <summary>
        /// The assignment goes through DataPrimitif's setter and may raise both flags, but
        /// base.Reset runs afterwards and leaves m_Value at the default wrapper, IsNull true and
        /// WasChanged false.
        /// </summary>
        public override void Reset()
        {
            base.Value = (EnumWrapper<T>)default(T);
            base.Reset();
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// Cloned the IDataBase without lazy generation.
        /// Returned value is a new IData with a copy of the original Value.
        /// </summary>
        /// <remarks>
        /// This method is better than IENumerable because it's typed.
        /// </remarks>
        // ------------------------------------------------------------------------
        public new DataEnum<T, U> Clone()
        {
            // Goes through the copy constructor, so the clone carries this holder's IsNull and
            // WasChanged and its own wrapper.
            DataEnum<T, U> result = null;
            result = new DataEnum<T, U>(this);
            return result;
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// Cloned the IData with lazy generation.
        /// Returned value is a new IData with a copy of the original Value.
        /// </summary>
        /// <remarks>
        /// This method is better than IENumerable because it's typed.
        /// </remarks>
        // ------------------------------------------------------------------------
        object ICloneable.Clone()
        {
            DataEnum<T, U> result = null;
            result = new DataEnum<T, U>(this);
            return result;
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// To String.
        /// </summary>
        /// <remarks>
        /// Return the string representation of the value.
        /// </remarks>
        // ------------------------------------------------------------------------
        public override string ToString()
        {
            string result = string.Empty;

            // A non-null holder prints the enum through Enum's ToString, which gives the member
            // name or, for a value matching no member, its number; a null one falls back to
            // DataPrimitif's "Value IsNull" text.
            if (IsNull == false)
            {
                result = Value.ToString();
            }
            else
            {
                result = base.ToString();
            }

            return result;
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// CopyFrom a IData to another sans lazy generation.
        /// </summary>
        /// <remarks>
        /// This method is better than IENumerable because it's typed.
        /// </remarks>
        // ------------------------------------------------------------------------
        public DataEnum<T, U> CopyFrom<V>(DataPrimitif<EnumWrapper<V>> _originalValue, EnumConvertDelegate<V> _convertDelegate) where V: struct
        {
            // Copies the flags from a holder of another enum type V and maps its enum through
            // _convertDelegate; when the source's Value is null the old wrapper stays in m_Value,
            // shown or hidden according to the copied IsNull. Returns this for chaining.
            IsNull = _originalValue.IsNull;
            WasChanged = _originalValue.WasChanged;

            if(_originalValue.Value != null)
            {
                m_Value = new EnumWrapper<T>(_convertDelegate.Invoke(_originalValue.Value.Value));
            }

            return this;
        }

        /// <summary>
        /// Hides DataPrimitif.CopyFrom for the same wrapper type; instead of cloning or sharing the
        /// source wrapper it builds a new one from the source's enum, keeping the old wrapper when
        /// the source's Value is null.
        /// </summary>
        public new DataEnum<T, U> CopyFrom(DataPrimitif<EnumWrapper<T>> _originalValue)
        {
            IsNull = _originalValue.IsNull;
            WasChanged = _originalValue.WasChanged;

            if (_originalValue.Value != null)
            {
                m_Value = new EnumWrapper<T>(_originalValue.Value.Value);
            }

            return this;
        }

        public static implicit operator U(DataEnum<T, U> _data)
        {
            // Boxes the enum and unboxes it as U, so U must be the enum's underlying type; a null
            // holder yields the number of default(T), which is 0.
            return (U)(object)_data.Value;
        }

        public static implicit operator T(DataEnum<T, U> _data)
        {
            return _data.Value;
        }

        public override byte[] ToByte()
        {
            List<byte> byteData = new List<byte>();
            try
            {
                // Layout is one status byte, then, only for a non-null holder, the number in U's
                // width in BitConverter's platform byte order: with U Int16 and value 5 the result
                // is 3 bytes, and a null holder gives the status byte alone.
                byteData.Add(EncodeStatus(Type));
                if (m_IsNull == false)
                {
                    // Dispatch is on U's full type name; an unlisted U logs a critical message and
                    // leaves only the status byte, and any exception is logged with the bytes
                    // gathered so far returned.
                    switch (typeof(U).ToString())
                    {
                        case "System.Byte":
                            // Unboxing the boxed enum as byte works because a boxed enum may be
                            // unboxed to its underlying type; the wider cases below rely on the
                            // same rule and need U to match that type.
                            byteData.Add((byte)(Object)Value);
                            break;
                        case "System.Int16":
                            byteData.AddRange(BitConverter.GetBytes((Int16)(object)Value));
                            break;
                        case "System.Int32":
                            byteData.AddRange(BitConverter.GetBytes((Int32)(object)Value));
                            break;
                        case "System.UInt16":
                            byteData.AddRange(BitConverter.GetBytes((UInt16)(object)Value));
                            break;
                        case "System.UInt32":
                            byteData.AddRange(BitConverter.GetBytes((UInt32)(object)Value));
                            break;
                        default:
                            InfraStaticPublic.Instance.Log.AddCritical(s_LogType, "Serialisation de " + Type.ToString() + " impossible, type inconnu!!!");
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
            return byteData.ToArray();
        }

        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int currentCounter = _StartCounterSource;
            try
            {
                // DecodeStatus returns non-null only for the EnumData code and then has already
                // set m_IsNull and m_WasChanged from the status byte; any other status consumes
                // nothing and the start index comes back unchanged.
                if (DecodeStatus(_ByteData[_StartCounterSource]) != null)
                {
                    ++currentCounter;
                    if (m_IsNull == false)
                    {
                        // The width read must match the U the writer used, since the status byte
                        // does not record it: starting at 10 with U Int32 the method returns 15,
                        // and a null holder returns 11.
                        switch (typeof(U).ToString())
                        {
                            case "System.Byte":
                                // Goes through ValueByteWithoutWasChanged so the change flag just
                                // decoded is not overwritten by the assignment.
                                ValueByteWithoutWasChanged = (U)(Object)_ByteData[currentCounter];
                                ++currentCounter;
                                break;
                            case "System.Int16":
                                ValueByteWithoutWasChanged = (U)(Object)BitConverter.ToInt16(_ByteData, currentCounter);
                                currentCounter += 2;
                                break;
                            case "System.Int32":
                                ValueByteWithoutWasChanged = (U)(Object)BitConverter.ToInt32(_ByteData, currentCounter);
                                currentCounter += 4;
                                break;
                            case "System.UInt16":
                                ValueByteWithoutWasChanged = (U)(Object)BitConverter.ToUInt16(_ByteData, currentCounter);
                                currentCounter += 2;
                                break;
                            case "System.UInt32":
                                ValueByteWithoutWasChanged = (U)(Object)BitConverter.ToUInt32(_ByteData, currentCounter);
                                currentCounter += 4;
                                break;
                            default:
                                InfraStaticPublic.Instance.Log.AddCritical(s_LogType, "Serialisation de " + Type.ToString() + " impossible, type inconnu!!!");
                                break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // A short buffer or a failed cast ends here with the error logged; the returned
                // index is where reading stopped.
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
            return currentCounter;
        }

        protected override byte EncodeStatus(Type _Type)
        {
            byte result = 0;
            try
            {
                // Bit 0x80 carries null, bit 0x40 carries changed, and the EnumData code is added
                // into the remaining bits; DecodeStatus reads the code back with mask 0x3F, so the
                // two agree only while that code stays below 64.
                if (m_IsNull == true)
                {
                    result = Convert.ToByte(result | 0x80);
                }
                if (m_WasChanged == true)
                {
                    result = Convert.ToByte(result | 0x40);
                }
                //On a pas besoin de distinguer le type CODE DU TYPE U (Possible de cast "gracieusement")
                result += (byte)IPSerializableType.EnumData;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
            return result;
        }
        protected override Type DecodeStatus(byte _ByteStatus)
        {
            Type result = null;
            try
            {
                // Only the low six bits are compared, so the flag bits never affect recognition;
                // the returned typeof(object) is just a non-null marker for FromByte, not a
                // decoded type, and an unrecognised code leaves the flags untouched.
                if ((byte)(_ByteStatus & 0x3F) == (byte)IPSerializableType.EnumData)
                {
                    if ((_ByteStatus & 0x80) == 0x80)
                    {
                        m_IsNull = true;
                    }
                    else
                    {
                        m_IsNull = false;
                    }
                    if ((_ByteStatus & 0x40) == 0x40)
                    {
                        m_WasChanged = true;
                    }
                    else
                    {
                        m_WasChanged = false;
                    }
                    result = typeof(object);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
            return result;
        }
    }
}

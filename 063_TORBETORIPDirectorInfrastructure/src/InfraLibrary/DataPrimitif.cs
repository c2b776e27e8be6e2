/*
 * Wraps one value of type T with two flags: IsNull, which hides the stored value so that Value
 * reads default(T), and WasChanged, which the Value setter raises on a real change and never
 * clears. Equals, CompareTo and the == and != operators all rest on CompareTo, so a holder can be
 * compared with another holder or with a raw T, and null holders compare equal to each other.
 * ToByte and FromByte give a compact binary form: one status byte from EncodeStatus carrying both
 * flags and a type code, then the value's bytes, read back through DecodeStatus. DataEnum and
 * DataObject build on the virtual members here.
 */
using System;
using IpdDataObject;
using System.Collections.Generic;
using System.Text;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    // ------------------------------------------------------------------------
    /// <summary>
    /// Classe DataPrimitif.
    /// Encapsulation de valeur simple avec un status WasChanged
    /// </summary>
    // ------------------------------------------------------------------------
    [Serializable]
    public class DataPrimitif<T> : IData, IComparable, ICloneable, IIPSerializable, IDataPrimitif
        where T: IComparable, IEquatable<T>
    {
        /// <summary>The original value.</summary>
        protected T m_Value;
        /// <summary>Whatever or not the value was change.</summary>
        protected bool m_WasChanged;
        /// <summary>Whatever or not the value has been assigned something. Default value is True.</summary>
        protected bool m_IsNull = true;

        // ------------------------------------------------------------------------
        /// <summary>
        /// Value.
        /// </summary>
        // ------------------------------------------------------------------------
        public virtual T Value
        {
            // A null holder reads as default(T) even when m_Value still holds something, as after
            // SetToNull or InitValueAndKeepNullStatus.
            get
            {
                if (IsNull == true)
                {
                    return default(T);
                }
                else
                {
                    return m_Value;
                }
            }
            set
            {
                // value == null can only be true when T is a reference type; assigning null to a
                // holder whose m_Value is already null changes nothing.
                if (value == null)
                {
                    if (m_Value != null)
                    {
                        WasChanged = true;

                        m_Value = value;

                        IsNull = true;
                    }
                }
                else
                {
                    //Si le WasChanged est déjà True alors pas besoin de le revérifier!
                    if(IsNull == true || value.Equals(m_Value) == false) 
                    {
                        WasChanged = true;
                    }

                    // The value is stored even when equal, and WasChanged never falls back: a
                    // holder loaded with 5 and set to 5 stays unchanged, set to 6 becomes changed,
                    // and set back to 5 remains changed.
                    m_Value = value;

                    IsNull = false;
                }
            }
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// IsNull.
        /// </summary>
        // ------------------------------------------------------------------------
        public virtual bool IsNull
        {
            // Virtual so DataObject can defer to the wrapped object's own flag; the backing field
            // starts true.
            get
            {
                return m_IsNull;
            }
            set
            {
                m_IsNull = value;
            }
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// WasChanged.
        /// </summary>
        // ------------------------------------------------------------------------
        public virtual bool WasChanged
        {
            // Virtual so DataObject can combine it with the wrapped object's flag; apart from
            // direct writes it is cleared only by InitValue, InitValueAndKeepNullStatus, Reset,
            // the copy methods and decoding.
            get
            {
                return m_WasChanged;
            }
            set
            {
                m_WasChanged = value;
            }
        }

        public virtual object ValueObject
        {
            get
            {
                // Reads through Value, so a null holder yields a boxed default(T), or null for a
                // reference type.
                return Value;
            }
            set
            {
                // The plain cast only unboxes an object that is exactly T, so a boxed short given
                // to an int holder throws InvalidCastException; DataEnum overrides this setter to
                // convert.
                Value = (T)value;
            }
        }

        public virtual T ForceValue
        {
            get
            {
                return Value;
            }

            //Valeur positionné uniquement si nécessaire à cause des effets de bord.
            set
            {
                // Unlike the Value setter there is no comparison: even an equal value marks the
                // holder changed and not null.
                m_Value = value;
                m_WasChanged = true;
                m_IsNull = false;
            }
        }

        public Type Type
        {
            get
            {
                // Serialization switches on this type's full name, so only the types listed in
                // ToByte, FromByte and EncodeStatus can be written.
                return typeof(T);
            }
        }

        // ------------------------------------------------------------------------
        /// <summary>
        /// Constructor.
        /// </summary>
        // ------------------------------------------------------------------------
        public DataPrimitif()
        {
            //Toujours initialisé avec la valeur par défaut du type.
            m_Value = default(T);
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="_originalValue">A original value.</param>
        // ------------------------------------------------------------------------
        public DataPrimitif(T _originalValue)
        {
            // The holder starts non-null and unchanged, even if _originalValue is a null
            // reference.
            IsNull = false;
            m_Value = _originalValue;
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="_originalValue">A original value to be copy.</param>
        // ------------------------------------------------------------------------
        protected DataPrimitif(DataPrimitif<T> _originalValue)
        {
            // Flags are read and written through the virtual properties, so a derived holder's
            // overrides take part on both sides.
            IsNull = _originalValue.IsNull;
            WasChanged = _originalValue.WasChanged;

            if (_originalValue.m_Value is ICloneable)
            {
                m_Value = (T)((ICloneable)_originalValue.m_Value).Clone();
            }
            else
            {   //Si pas capable de Cloner on prend la référence
                m_Value = _originalValue.m_Value;
            }
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// Initialise la valeur, la marque non nulle et non modifiée.
        /// </summary>
        // ------------------------------------------------------------------------
        public void InitValue(T _value)
        {
            // No comparison with the old value is made, so this stores a value without marking the
            // holder changed.
            m_Value = _value;
            IsNull = false;
            WasChanged = false;
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// Initialise la valeur interne, la marque nulle et non modifiée.
        /// </summary>
        // ------------------------------------------------------------------------
        public void InitValueAndKeepNullStatus(T _value)
        {
            // The value is kept but hidden: Value, ToString and CompareTo treat the holder as null
            // until IsNull is set to false.
            m_Value = _value;
            IsNull = true;
            WasChanged = false;
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// Cloned the IData without lazy generation.
        /// Returned value is a new IData with a copy of the original Value.
        /// </summary>
        /// <remarks>
        /// This method is better than IENumerable because it's typed.
        /// </remarks>
        // ------------------------------------------------------------------------
        public DataPrimitif<T> Clone()
        {
            // Always builds a plain DataPrimitif<T> whatever the runtime type of this holder;
            // DataEnum and DataObject hide it with their own Clone.
            return new DataPrimitif<T>(this);
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// Equals.
        /// </summary>
        /// <remarks>
        /// Needed to avoid warning message when the == and != operators are redefined.
        /// </remarks>
        // ------------------------------------------------------------------------
        public override bool Equals(object _obj)
        {
            // Because CompareTo also accepts a raw T, a holder of 5 equals both another holder of
            // 5 and a boxed int 5, and two null holders are equal.
            return CompareTo(_obj) == 0;
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// GetHashCode.
        /// </summary>
        /// <remarks>
        /// Needed to avoid warning message when the == and != operators are redefined.
        /// </remarks>
        // ------------------------------------------------------------------------
        public override int GetHashCode()
        {
            // The hash follows the value, so two holders that compare equal hash alike.
            return (IsNull == true || Value == null) ? 0 : Value.GetHashCode();
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// CopyFrom a IData to another sans lazy generation.
        /// </summary>
        /// <remarks>
        /// This method is better than IENumerable because it's typed.
        /// </remarks>
        // ------------------------------------------------------------------------
        public DataPrimitif<T> CopyFrom(DataPrimitif<T> _originalValue)
        {
            try
            {
                // Flags come through the virtual properties; exceptions are logged and swallowed,
                // and this is returned for chaining.
                IsNull = _originalValue.IsNull;
                WasChanged = _originalValue.WasChanged;

                if (_originalValue.m_Value is ICloneable)
                {
                    m_Value = (T)((ICloneable)_originalValue.m_Value).Clone();
                }
                else
                {
                    m_Value = _originalValue.m_Value;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
            return this;
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// CopyFrom a IData to another sans lazy generation.
        /// </summary>
        /// <remarks>
        /// This method is better than IENumerable because it's typed.
        /// </remarks>
        // ------------------------------------------------------------------------
        public DataPrimitif<T> CopyFrom<OtherType>(DataPrimitif<OtherType> _originalValue, T _forceValue) where OtherType : IComparable, IEquatable<OtherType>
        {
            try
            {
                // Only the flags come from _originalValue, which may hold any type; the value is
                // _forceValue, cloned when it is ICloneable.
                IsNull = _originalValue.IsNull;
                WasChanged = _originalValue.WasChanged;

                if (_forceValue is ICloneable)
                {
                    m_Value = (T)((ICloneable)_forceValue).Clone();
                }
                else
                {
                    m_Value = _forceValue;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
            return this;
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// Compare deux chaînes en ignorant les espaces de fin.
        /// </summary>
        // ------------------------------------------------------------------------
        public static bool CompareStringWithTrim(DataPrimitif<string> _obj1, DataPrimitif<string> _obj2)
        {
            try
            {
                // Both null counts as equal and exactly one null as different; otherwise only
                // trailing whitespace is dropped, so "abc  " matches "abc" but " abc" does not.
                if (_obj1.IsNull == true && _obj2.IsNull == true)
                {
                    return true;
                }

                if ((_obj1.IsNull == true && _obj2.IsNull == false) ||
                    (_obj1.IsNull == false && _obj2.IsNull == true))
                {
                    return false;
                }

                if (_obj1.Value != null && _obj2.Value != null)
                {
                    return _obj1.Value.TrimEnd() == _obj2.Value.TrimEnd();
                }
                else
                {
                    // Reached when a holder is flagged non-null yet holds a null string; both
                    // sides go through IPD_SafeToString before trimming.
                    return _obj1.Value.IPD_SafeToString().TrimEnd() == _obj2.Value.IPD_SafeToString().TrimEnd();
                }
            }
            catch (Exception e)
            {
                // After a logged exception the strings count as different.
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
            return false;
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// Override Operator ==
        /// </summary>
        // ------------------------------------------------------------------------
        public static bool operator ==(DataPrimitif<T> _obj1, DataPrimitif<T> _obj2)
        {
            //fix pour problème de "==" avec null (PLC164733)
            if (ReferenceEquals(_obj1, null) == true && ReferenceEquals(_obj2, null) == true)
            {
                return true;
            }
            // When only the left operand is null the holders are not equal.
            return ReferenceEquals(_obj1, null) == false && _obj1.Equals(_obj2);
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// Override Operator !=
        /// </summary>
        // ------------------------------------------------------------------------
        public static bool operator !=(DataPrimitif<T> _obj1, DataPrimitif<T> _obj2)
        {
            //fix pour problème de "==" avec null (PLC164733)
            if (ReferenceEquals(_obj1, null) == true)
            {
                // Mirrors ==: a null left operand differs only from a non-null right one, and
                // otherwise the result negates Equals, so a non-null holder compared with null is
                // unequal through CompareTo's -1.
                if (ReferenceEquals(_obj2, null) != true)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return !_obj1.Equals(_obj2);
            }
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// Override Operator ==
        /// </summary>
        // ------------------------------------------------------------------------
        public static bool operator ==(DataPrimitif<T> _obj1, T _obj2)
        {
            //fix pour problème de "==" avec null (PLC164733)
            if (ReferenceEquals(_obj1, null) == true && ReferenceEquals(_obj2, null) == true)
            {
                return true;
            }
            // Same rules with a raw T on the right; for a value-type T the ReferenceEquals test
            // boxes it and is never true, so a null holder then never equals any T.
            return ReferenceEquals(_obj1, null) == false && _obj1.Equals(_obj2);
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// Override Operator !=
        /// </summary>
        // ------------------------------------------------------------------------
        public static bool operator !=(DataPrimitif<T> _obj1, T _obj2)
        {
            //fix pour problème de "==" avec null (PLC164733)
            if (ReferenceEquals(_obj1, null))
            {
                if (ReferenceEquals(_obj2, null) != true)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return !_obj1.Equals(_obj2);
            }
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// Override Operator ==
        /// </summary>
        // ------------------------------------------------------------------------
        public static bool operator ==(T _obj2, DataPrimitif<T> _obj1)
        {
            //fix pour problème de "==" avec null (PLC164733)
            if (ReferenceEquals(_obj1, null) == true && ReferenceEquals(_obj2, null) == true)
            {
                return true;
            }
            // The parameter names are swapped: _obj1 is always the holder, so T == holder gives
            // the same answer as holder == T.
            return ReferenceEquals(_obj1, null) == false && _obj1.Equals(_obj2);
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// Override Operator !=
        /// </summary>
        // ------------------------------------------------------------------------
        public static bool operator !=(T _obj2, DataPrimitif<T> _obj1)
        {
            //fix pour problème de "==" avec null (PLC164733)
            if (ReferenceEquals(_obj1, null) == true)
            {
                // A null holder differs from any non-null T, which includes every value of a
                // value-type T.
                if (ReferenceEquals(_obj2, null) != true)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return !_obj1.Equals(_obj2);
            }
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// Override Operator basic type
        /// </summary>
        // ------------------------------------------------------------------------
        public static implicit operator T(DataPrimitif<T> _data)
        {
            // The cast selects the holder-to-holder == overload, whose null checks let a null
            // reference convert to default(T) without throwing; a holder flagged null also gives
            // default(T) through Value.
            if (_data == (DataPrimitif<T>)null)
            {
                return default(T);
            }
            else
            {
                return _data.Value;
            }
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// SetToNull.
        /// </summary>
        // ------------------------------------------------------------------------
        public void SetToNull()
        {
            // The stored value is kept, only hidden; calling this on a holder already null changes
            // neither flag.
            if (IsNull == false)
            {
                WasChanged = true;
                IsNull = true;
            }
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// Reset the value and IsNull and WasChanged
        /// </summary>
        // ------------------------------------------------------------------------
        public virtual void Reset()
        {
            // Returns to the constructor state of default value, null and unchanged; virtual so
            // DataEnum and DataObject can reset their own storage.
            m_Value = default(T);
            IsNull = true;
            WasChanged = false;
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// ToString.
        /// </summary>
        // ------------------------------------------------------------------------
        public override string ToString()
        {
            string result = string.Empty;

            if (IsNull == true)
            {
                // The fixed text marks a null holder; a non-null holder whose reference is null
                // prints as an empty string.
                result = "Value IsNull";
            }
            else
            {
                result = m_Value == null ? string.Empty : m_Value.ToString();
            }

            return result;
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// CompareTo.
        /// </summary>
        // ------------------------------------------------------------------------
        public int CompareTo(object _obj)
        {
            // Null sorts first: two null holders give 0, a null holder against a non-null one -1
            // and the reverse 1, and two non-null holders defer to T's CompareTo, so 3 against 7
            // gives a negative number for int.
            int result = -1;

            //Compare le DataPrimitif avec un autre DataPrimitif
            if (_obj is DataPrimitif<T>)
            {
                if(IsNull == true && ((DataPrimitif<T>)_obj).IsNull == true)
                {
                    result = 0;
                }
                else if (IsNull == false && 
                    ((DataPrimitif<T>)_obj).IsNull == false && 
                    Value != null)
                {
                    result = Value.CompareTo(((DataPrimitif<T>)_obj).Value);
                }
                else if(IsNull == true)
                {
                    result = -1;
                }
                else
                {
                    result = 1;
                }
            }
            //Compare le DataPrimitif avec un objet simple
            else if (_obj is T)
            {
                // Against a raw T a null holder gives -1, and any object that is neither a
                // DataPrimitif<T> nor a T also gives -1, which keeps Equals false for it.
                if (IsNull == false && Value != null)
                {
                    result = Value.CompareTo((T)_obj);
                }
                else
                {
                    result = -1;
                }
            }
            else
            {
                result = -1;
            }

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
            // Same plain DataPrimitif<T> copy as the typed Clone, for ICloneable callers.
            return new DataPrimitif<T>(this);
        }
        public virtual byte[] ToByte()
        {
            List<Byte> byteData = new List<byte>();
            try
            {
                // Layout is the status byte, then for a non-null holder the value in
                // BitConverter's platform byte order, so reader and writer must share endianness;
                // a null holder is the status byte alone.
                byteData.Add(EncodeStatus(Type));
                if (IsNull == false)
                {
                    switch (Type.ToString())
                    {
                        case "System.Boolean":
                            byteData.AddRange(BitConverter.GetBytes((bool)(Object)Value));
                            break;
                        case "System.Byte":
                            byteData.Add((byte)(Object)Value);
                            break;
                        case "System.Char":
                            byteData.AddRange(BitConverter.GetBytes((char)(Object)Value));
                            break;
                        case "System.DateTime":
                            // Only Ticks are stored, so the DateTimeKind is not kept and FromByte
                            // rebuilds the value with Kind Unspecified.
                            byteData.AddRange(BitConverter.GetBytes(((DateTime)(Object)Value).Ticks));
                            break;
                        case "System.Single":
                            byteData.AddRange(BitConverter.GetBytes((float)(Object)Value));
                            break;
                        case "System.Int16":
                            byteData.AddRange(BitConverter.GetBytes((Int16)(Object)Value));
                            break;
                        case "System.Int32":
                            byteData.AddRange(BitConverter.GetBytes((Int32)(Object)Value));
                            break;
                        case "System.Int64":
                            byteData.AddRange(BitConverter.GetBytes((Int64)(Object)Value));
                            break;
                        case "System.String":
                            if ((string)(Object)Value != null)
                            {
                                // Strings are a 4-byte byte count followed by UTF-16 little-endian
                                // text: "AB" gives a count of 4, then 4 bytes, 9 bytes in all with
                                // the status byte.
                                byte[] tempByteData = Encoding.Unicode.GetBytes((string)(Object)Value);
                                byteData.AddRange(BitConverter.GetBytes(tempByteData.Length));
                                byteData.AddRange(tempByteData);
                            }
                            else
                            {
                                // A non-null holder with a null string writes a count of 0 and
                                // reads back as an empty string.
                                byteData.AddRange(BitConverter.GetBytes((int)0));
                            }
                            break;
                        case "System.UInt16":
                            byteData.AddRange(BitConverter.GetBytes((UInt16)(Object)Value));
                            break;
                        case "System.UInt32":
                            byteData.AddRange(BitConverter.GetBytes((UInt32)(Object)Value));
                            break;
                        case "System.UInt64":
                            byteData.AddRange(BitConverter.GetBytes((UInt64)(Object)Value));
                            break;
                        case "System.Guid":
                            byteData.AddRange(((Guid)(Object)Value).ToByteArray());
                            break;
                        case "TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode":
                            // TimeCode and TimeCodeGlobalInfo write their own bytes, and FromByte
                            // hands the buffer to their FromByte to read them back.
                            byteData.AddRange(((TimeCode)(Object)Value).ToByte());
                            break;
                        case "TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCodeGlobalInfo":
                            byteData.AddRange(((TimeCodeGlobalInfo)(Object)Value).ToByte());
                            break;
                        default:
                            // An unlisted type logs a critical message and the result keeps only
                            // the status byte, whose type bits EncodeStatus also left at zero.
                            InfraStaticPublic.Instance.Log.AddCritical(s_LogType, "Serialisation de " + Type.ToString() + " impossible, type inconnu!!!");
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged and the bytes gathered so far are returned.
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
            return byteData.ToArray();
        }
        public virtual int FromByte(params byte[] _byteData)
        {
            // Reads from index 0 and returns the index after the last byte used.
            return FromByte(0, _byteData);
        }
        public virtual int FromByte(int _StartCounterSource, byte[] _byteData)
        {
            int currentCounter = _StartCounterSource;
            try
            {
                // The status byte must carry exactly this holder's type code; otherwise nothing is
                // consumed and _StartCounterSource is returned. Values go straight into m_Value,
                // so WasChanged is whatever the status byte said. An Int32 starting at 0 returns
                // 5.
                if (Type == DecodeStatus(_byteData[_StartCounterSource]))
                {
                    ++currentCounter;
                    // A null holder consumes only the status byte and keeps its previous m_Value
                    // hidden behind IsNull.
                    if (IsNull == false)
                    {
                        switch (Type.ToString())
                        {
                            case "System.Boolean":
                                m_Value = (T)(Object)BitConverter.ToBoolean(_byteData, currentCounter);
                                ++currentCounter;
                                break;
                            case "System.Byte":
                                m_Value = (T)(Object)_byteData[currentCounter];
                                ++currentCounter;
                                break;
                            case "System.Char":
                                m_Value = (T)(Object)BitConverter.ToChar(_byteData, currentCounter);
                                currentCounter += 2;
                                break;
                            case "System.DateTime":
                                m_Value = (T)(Object)new DateTime(BitConverter.ToInt64(_byteData, currentCounter));
                                currentCounter += 8;
                                break;
                            case "System.Single":
                                m_Value = (T)(Object)BitConverter.ToSingle(_byteData, currentCounter);
                                currentCounter += 4;
                                break;
                            case "System.Int16":
                                m_Value = (T)(Object)BitConverter.ToInt16(_byteData, currentCounter);
                                currentCounter += 2;
                                break;
                            case "System.Int32":
                                m_Value = (T)(Object)BitConverter.ToInt32(_byteData, currentCounter);
                                currentCounter += 4;
                                break;
                            case "System.Int64":
                                m_Value = (T)(Object)BitConverter.ToInt64(_byteData, currentCounter);
                                currentCounter += 8;
                                break;
                            case "System.String":
                                int stringlength = BitConverter.ToInt32(_byteData, currentCounter);
                                currentCounter += 4;
                                // stringlength counts bytes, not characters, and must match what
                                // ToByte wrote.
                                m_Value = (T)(Object)Encoding.Unicode.GetString(_byteData, currentCounter, stringlength);
                                currentCounter += stringlength;
                                break;
                            case "System.UInt16":
                                m_Value = (T)(Object)BitConverter.ToUInt16(_byteData, currentCounter);
                                currentCounter += 2;
                                break;
                            case "System.UInt32":
                                m_Value = (T)(Object)BitConverter.ToUInt32(_byteData, currentCounter);
                                currentCounter += 4;
                                break;
                            case "System.UInt64":
                                m_Value = (T)(Object)BitConverter.ToUInt64(_byteData, currentCounter);
                                currentCounter += 8;
                                break;
                            case "System.Guid":
                                byte[] guidBytes = new byte[16];
                                // The 16 bytes are copied out first because the Guid constructor
                                // takes a whole array in ToByteArray's order.
                                Array.Copy(_byteData, currentCounter, guidBytes, 0, 16);
                                m_Value = (T)(Object)new Guid(guidBytes);
                                currentCounter += 16;
                                break;
                            case "TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode":
                                TimeCode newTimeCode = new TimeCode();
                                // The nested reader returns the index after its own bytes, which
                                // becomes the counter here.
                                currentCounter = newTimeCode.FromByte(currentCounter, _byteData);
                                m_Value = (T)(Object)newTimeCode;
                                break;
                            case "TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCodeGlobalInfo":
                                TimeCodeGlobalInfo newTimeCodeGlobalInfo = new TimeCodeGlobalInfo();
                                currentCounter = newTimeCodeGlobalInfo.FromByte(currentCounter, _byteData);
                                m_Value = (T)(Object)newTimeCodeGlobalInfo;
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
                // A short buffer ends here with the error logged; the returned index shows where
                // reading stopped.
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
            return currentCounter;
        }
        protected virtual byte EncodeStatus(Type _type)
        {
            byte result = 0;
            try
            {
                // Bit 0x80 is the null flag and 0x40 the changed flag; the type code is added into
                // the low six bits that DecodeStatus reads back with 0x3F, so each code must stay
                // below 64 for the two to agree. IsNull is read through the virtual property, so
                // DataObject's view of nullness is what gets written.
                if (IsNull == true)
                {
                    result = Convert.ToByte(result | 0x80);
                }
                if (m_WasChanged == true)
                {
                    result = Convert.ToByte(result | 0x40);
                }
                // Every type ToByte can write needs a code here; an unlisted type logs a critical
                // message and leaves the code bits at zero.
                switch (_type.ToString())
                {
                    case "System.Boolean":
                        result += (byte)IPSerializableType.Boolean;
                        break;
                    case "System.Byte":
                        result += (byte)IPSerializableType.Byte;
                        break;
                    case "System.Char":
                        result += (byte)IPSerializableType.Char;
                        break;
                    case "System.DateTime":
                        result += (byte)IPSerializableType.DateTime;
                        break;
                    case "System.Single":
                        result += (byte)IPSerializableType.Single;
                        break;
                    case "System.Int16":
                        result += (byte)IPSerializableType.Int16;
                        break;
                    case "System.Int32":
                        result += (byte)IPSerializableType.Int32;
                        break;
                    case "System.Int64":
                        result += (byte)IPSerializableType.Int64;
                        break;
                    case "System.String":
                        result += (byte)IPSerializableType.String;
                        break;
                    case "System.UInt16":
                        result += (byte)IPSerializableType.UInt16;
                        break;
                    case "System.UInt32":
                        result += (byte)IPSerializableType.UInt32;
                        break;
                    case "System.UInt64":
                        result += (byte)IPSerializableType.UInt64;
                        break;
                    case "System.Guid":
                        result += (byte)IPSerializableType.Guid;
                        break;
                    case "TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode":
                        result += (byte)IPSerializableType.TimeCode;
                        break;
                    case "TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCodeGlobalInfo":
                        result += (byte)IPSerializableType.TimeCodeGlobalInfo;
                        break;
                    default:
                        InfraStaticPublic.Instance.Log.AddCritical(s_LogType, "Encodage de " + Type.ToString() + " impossible, type inconnu!!!");
                        break;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
            return result;
        }
        protected virtual Type DecodeStatus(byte _byteStatus)
        {
            Type result = null;
            try
            {
                // Flags are masked off before the code is matched, so a status of 0x80 plus a code
                // decodes to that type with the null flag set.
                int ObjectType = _byteStatus & 0x3F;
                switch ((IPSerializableType)ObjectType)
                {
                    case IPSerializableType.Boolean:
                        result = typeof(bool);
                        break;
                    case IPSerializableType.Byte:
                        result = typeof(byte);
                        break;
                    case IPSerializableType.Char:
                        result = typeof(char);
                        break;
                    case IPSerializableType.DateTime:
                        result = typeof(DateTime);
                        break;
                    case IPSerializableType.Single:
                        result = typeof(float);
                        break;
                    case IPSerializableType.Int16:
                        result = typeof(Int16);
                        break;
                    case IPSerializableType.Int32:
                        result = typeof(Int32);
                        break;
                    case IPSerializableType.Int64:
                        result = typeof(Int64);
                        break;
                    case IPSerializableType.String:
                        result = typeof(string);
                        break;
                    case IPSerializableType.UInt16:
                        result = typeof(UInt16);
                        break;
                    case IPSerializableType.UInt32:
                        result = typeof(UInt32);
                        break;
                    case IPSerializableType.UInt64:
                        result = typeof(UInt64);
                        break;
                    case IPSerializableType.Guid:
                        result = typeof(Guid);
                        break;
                    case IPSerializableType.TimeCode:
                        result = typeof(TimeCode);
                        break;
                    case IPSerializableType.TimeCodeGlobalInfo:
                        result = typeof(TimeCodeGlobalInfo);
                        break;
                    default:
                        InfraStaticPublic.Instance.Log.AddCritical(s_LogType, "Decodage impossible, type inconnu!!! Value = " + ObjectType);
                        break;
                }
                // Flags are applied only for a recognised code; an unknown one is logged, null is
                // returned and the holder keeps its state. IsNull goes through the virtual
                // property while WasChanged is written to the field, so a status with 0x80 set and
                // 0x40 clear gives IsNull true and WasChanged false.
                if (result != null)
                {
                    if ((_byteStatus & 0x80) == 0x80)
                    {
                        IsNull = true;
                    }
                    else
                    {
                        IsNull = false;
                    }
                    if ((_byteStatus & 0x40) == 0x40)
                    {
                        m_WasChanged = true;
                    }
                    else
                    {
                        m_WasChanged = false;
                    }
                }
            }
            catch (Exception e)
            {
                // After a logged exception null is returned, which FromByte treats as a type
                // mismatch and consumes nothing.
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
            return result;
        }

        /// <summary>
        /// Category for every log entry these classes write; as a static field of a generic class,
        /// each closed DataPrimitif&lt;T&gt; has its own copy with the same text.
        /// </summary>
        protected static string s_LogType = "IPStructures";
    }
}

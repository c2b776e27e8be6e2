using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.Xml.Schema;
using Log.CLog;

namespace DordeNix
{
    /// <summary>
    /// Class permettant de generer un objet implementant <see cref="IData "/>
    /// </summary>
    [Serializable]
    public class DataPrimitif<T> : IData, IIPSerializable, IDataPrimitif
                                 where T : IComparable, IEquatable<T>
    {
        #region Members

        /// <summary>
        /// Type of log used by the LogManager
        /// </summary>
        protected static int m_LogType = 98;

        /// <summary>
        /// Valeur logique associée
        /// </summary>
        protected T m_Value = default(T);

        /// <summary>
        /// Valeur null ou non
        /// </summary>
        protected bool m_IsNull = true;

        /// <summary>
        /// Est ce que la valeur a été changée?
        /// </summary>
        protected bool m_WasChanged = false;
        #endregion

        #region Properties

        /// <summary>
        /// Propriété permettant de changer et récupérer la valeur du champ
        /// </summary>
        public virtual T Value
        {
            get
            {
		        // Reads report default(T) whenever the null flag is set, even if m_Value still
		        // holds an older value (as after InitValueAndKeepNullStatus or SetToNull).
		        if (m_IsNull)
                    return default(T);

                return m_Value;
            }
            set
            {
                // Assigning null to a field whose stored value is already null does nothing:
                // neither flag changes. For value types T the first two branches compare against
                // null and never match on null, so every value takes the second branch.
                if (value == null && m_Value != null)
                {
                    this.WasChanged = true;
                    m_Value = value;
                    this.IsNull = true;
                }
                else if (value != null)
                {
                    // The changed flag is only ever raised here, never cleared; setting the same
                    // value back leaves an earlier change recorded. A field that was null counts
                    // as changed even when the new value equals the stale stored one.
                    if (IsNull || !value.Equals(m_Value))
                        this.WasChanged = true;
                    m_Value = value;
                    this.IsNull = false;
                }
            }
        }

        /// <summary>
        /// Determine is le champ contient une valeur ou pas, dans le premier cas le champ a ete initialise
        /// </summary>
        public virtual bool IsNull
        {
            get { return m_IsNull; }
            set { m_IsNull = value; }
        }

        /// <summary>
        /// Determine si la valeur du champ a ete change depuis son initialisation
        /// </summary>
        public virtual bool WasChanged
        {
            get { return m_WasChanged; }
            set { m_WasChanged = value; }
        }

        /// <summary>
        /// Propriete permettant de recuperer la valeur 
        /// </summary>
        public virtual object ValueObject
        {
            get { return this.Value; }
            // The cast throws InvalidCastException when the object is not a T; for a value type T,
            // a null object also throws here.
            set { this.Value = (T)value; }
        }

        /// <summary>
        /// Propriete a utiliser avec precaution, permet de forcer la valeur en marquant le champ comme change et non null
        /// </summary>
        public virtual T ForceValue
        {
            // Unlike Value, this raises the changed flag even when the new value equals the
            // current one, and it accepts null while still marking the field not null.
            set
            {
                m_Value = value;
				m_WasChanged = true;
                m_IsNull = false;
            }
        }

        /// <summary>
        /// Type de la valeur logique contenue
        /// </summary>
        public Type Type
        {
            get { return typeof(T); }
        }
        #endregion

        #region constructors

        /// <summary>
        /// Constructeur
        /// </summary>
        public DataPrimitif()
        {
            // The parameterless constructor leaves the field null and unchanged.
            m_Value = default(T);
        }

        /// <summary>
        /// Constructeur
        /// <param name="_originalValue"> Valeur avec laquelle le champ est crée</param>
        /// </summary>
        public DataPrimitif(T _originalValue)
        {
            // A field built from a value starts not null but unchanged, so the initial value is
            // not reported as a change.
            this.IsNull = false;
            m_Value = _originalValue;
        }

        /// <summary>
        /// Constructeur
        /// <param name="_originalValue"> Valeur avec laquelle le champ est crée</param>
        /// </summary>
        protected DataPrimitif(DataPrimitif<T> _originalValue)
        {
            this.IsNull = _originalValue.IsNull;
            this.WasChanged = _originalValue.WasChanged;
            // Values that implement ICloneable are deep-copied so the copy and the source do not
            // share a mutable value; other values are copied by assignment, which shares reference
            // types.
            if (_originalValue.m_Value is ICloneable)
            {
                m_Value = (T)((ICloneable)_originalValue.m_Value).Clone();
            }
            else
            {
                m_Value = _originalValue.m_Value;
            }
        }

        /// <summary>
        /// Methode permettant d'initiliser la valeur sans sauvegarder l'etat "null" du champ
        /// </summary>
        public void InitValue(T _Value)
        {
            // Loads a value as the baseline: not null and unchanged, as when it comes from
            // storage.
            m_Value = _Value;
            this.IsNull = false;
            this.WasChanged = false;
        }

        /// <summary>
        /// Methode permettant d'initiliser la valeur en sauvegarder l'etat "null" du champ
        /// </summary>
        public void InitValueAndKeepNullStatus(T _Value)
        {
            // Stores the value but keeps the field reporting null, so Value still returns
            // default(T) until a real assignment.
            m_Value = _Value;
            this.IsNull = true;
            this.WasChanged = false;
        }

        /// <summary>
        /// Methode permettant de déclarer le champ comme null et change
        /// </summary>
        public void SetToNull()
        {
            // Setting an already null field to null again does not mark it changed. The stored
            // value is kept, which Value hides behind the null flag.
            if (!m_IsNull)
            {
                this.WasChanged = true;
                this.IsNull = true;
            }
        }

        /// <summary>
        /// Methode permettant de remettre le champ a son etat initiale
        /// </summary>
        public virtual void Reset()
        {
            m_Value = default(T);
            this.IsNull = true;
            this.WasChanged = false;
        }

        /// <summary>
        /// Methode permettant de cloner le champ
        /// </summary>
        public DataPrimitif<T> Clone()
        {
            // The copy keeps both the null and the changed flags of this field.
            return new DataPrimitif<T>(this);
        }


        #endregion

        #region operators

        /// <summary>
        /// Surcharge de l'operateur ==
        /// </summary>
        /// <param name="obj">objet a comparer au champ en cours</param>
        /// <returns> True si le champ en cours a la meme valeur logique que celui en parametre</returns>
        public override bool Equals(object obj)
        {          
            // Equality follows CompareTo, so two null fields are equal and a field equals a raw T
            // with the same value. Anything else, including a null field compared with a raw T, is
            // unequal.
            return this.CompareTo(obj) == 0;
        }

        /// <summary>
        /// Surcharge de l'operateur GetHasCode
        /// </summary>
        /// <returns>Le hashcode du champ</returns>
        public override int GetHashCode()
        {
            // The hash is the reference hash, so two fields that compare equal can still hash
            // differently. Do not use these fields as keys in hashed collections and expect lookup
            // by value.
            return base.GetHashCode();
        }
        
        /// <summary>
        /// Surcharge de l'operateur ==
        /// </summary>
        /// <param name="obj1"> objet 1 a comparer</param>
        /// <param name="obj2">objet 2 a comparer </param>
        /// <returns> true s'ils ont la meme valeur logique</returns>
        public static bool operator ==(DataPrimitif<T> obj1, DataPrimitif<T> obj2)
        {
            // Two null references are equal; a null reference on the left equals nothing else.
            if ((object)obj1 == null)
                return (object)obj2 == null;

            return obj1.Equals(obj2);
        }

        /// <summary>
        /// Surcharge de l'operateur !=
        /// </summary>
        /// <param name="obj1"> objet 1 a comparer</param>
        /// <param name="obj2">objet 2 a comparer </param>
        /// <returns> true s'ils n'ont pas la meme valeur logique</returns>
        public static bool operator !=(DataPrimitif<T> obj1, DataPrimitif<T> obj2)
        {
            if ((object)obj1 == null)
                return (object)obj2 != null;

            return !obj1.Equals(obj2);
        }

        /// <summary>
        /// Surcharge de l'operateur ==
        /// </summary>
        /// <param name="obj1"> objet 1 a comparer</param>
        /// <param name="obj2">objet 2 a comparer </param>
        /// <returns> true s'ils ont la meme valeur logique</returns>
        public static bool operator ==(DataPrimitif<T> obj1, T obj2)
        {
            // A null field reference equals a raw T only when that T is itself null; for value
            // types T this is never true.
            if ((object)obj1 == null)
                return (object)obj2 == null;

            return obj1.Equals(obj2);
        }

        /// <summary>
        /// Surcharge de l'operateur !=
        /// </summary>
        /// <param name="obj1"> objet 1 a comparer</param>
        /// <param name="obj2">objet 2 a comparer </param>
        /// <returns> true s'ils n'ont pas la meme valeur logique</returns>
        public static bool operator !=(DataPrimitif<T> obj1, T obj2)
        {
            if ((object)obj1 == null)
                return (object)obj2 != null;

            return !obj1.Equals(obj2);
        }

        /// <summary>
        /// Surcharge de l'operateur ==
        /// </summary>
        /// <param name="obj1"> objet 1 a comparer</param>
        /// <param name="obj2">objet 2 a comparer </param>
        /// <returns> true s'ils ont la meme valeur logique</returns>
        public static bool operator ==(T obj2, DataPrimitif<T> obj1)
        {
            if ((object)obj1 == null)
                return (object)obj2 == null;

            return obj1.Equals(obj2);
        }

        /// <summary>
        /// Surcharge de l'operateur !=
        /// </summary>
        /// <param name="obj1"> objet 1 a comparer</param>
        /// <param name="obj2">objet 2 a comparer </param>
        /// <returns> true s'ils n'ont pas la meme valeur logique</returns>
        public static bool operator !=(T obj2, DataPrimitif<T> obj1)
        {
            if ((object)obj1 == null)
                return (object)obj2 != null;

            return !obj1.Equals(obj2);
        }
        
        /// <summary>
        /// Surcharge de l'operateur de cast implicit vers T
        /// </summary>
        public static implicit operator T(DataPrimitif<T> _Data)
        {
            // This == resolves to the field-to-field operator, so it is a null-reference test; a
            // null reference converts to default(T).
            if (_Data == null)
                return default(T);

            return _Data.Value;
        }

        #endregion

        #region overrides

        /// <summary>
        /// Surcharge de la methode ToString
        /// </summary>
        /// <returns>Valeur logique recue au format string</returns>
        public override string ToString()
        {
            string _StringValue = "";

            // A null field prints a fixed marker instead of the stale stored value.
            if (this.IsNull)
                _StringValue = "Value IsNull";
            else
                _StringValue = m_Value.ToString();


            return _StringValue;
        }

        #endregion

        #region Interface implementations
     
        /// <summary>
        /// Methode permettant de comparer le champ en cours à un autre champ
        /// </summary>
        /// <param name="obj">objet a comparer</param>
        /// <returns>0 si les deux valeurs logiques sont identiques</returns>
        public int CompareTo(object obj)
        {
            // Anything that is neither a field of the same T nor a T sorts before this field (-1).
            int _Value = -1;

            if (obj is DataPrimitif<T>)
            {
                // Two null fields compare equal whatever values they still store.
                if (this.IsNull && ((DataPrimitif<T>)obj).IsNull)
			    {
				    _Value = 0;
			    }
			    else if (!this.IsNull && !((DataPrimitif<T>)obj).IsNull && (object)Value != null)
			    {
				    _Value = this.Value.CompareTo(((DataPrimitif<T>)obj).Value);
			    }
			    else
			    {
				    // A null field sorts before a non-null one: null against value gives -1, value
				    // against null gives 1.
				    if (this.IsNull)
					    _Value = -1;
				    else
					    _Value = 1;
                }
            }
            else if (obj is T)
            {
                if (!this.IsNull && (object)Value != null)
                {
                    _Value = this.Value.CompareTo(((T)obj));
                }
                else
                {
                    // A null field sorts before any raw T, even one equal to the stale stored
                    // value.
                    _Value = -1;
 
                }
            }
            else
            { _Value = -1; }

            return _Value;
        }

        /// <summary>
        /// Methode permettant de cloner le champ
        /// </summary>
        object ICloneable.Clone()
        {
            return new DataPrimitif<T>(this);
        }

        /// <summary>
        /// Methode permettant de recuperer la valeur sous forme d'un tableau de byte
        /// </summary>
        public virtual byte[] ToByte()
        {
            // Layout: one status byte, then the payload only when the field is not null. A null
            // field therefore packs to exactly one byte.
            List<byte> _ByteValues = new List<byte>();

            // Any failure is logged and the bytes collected so far are returned, so callers may
            // receive a short array instead of an exception.
            try
            {
                _ByteValues.Add(this.EncodeStatus(this.Type));

                if (!m_IsNull)
                {
                    // The type dispatch uses the full type name, so a type outside this list
                    // writes only the status byte and logs a critical entry.
                    switch (this.Type.ToString())
                    {
                        case "System.Boolean":
                            _ByteValues.AddRange(BitConverter.GetBytes((bool)(object)this.Value));
                            break;
                        case "System.Byte":
                            _ByteValues.Add((byte)(object)this.Value);
                            break;
                        case "System.Char":
                            _ByteValues.AddRange(BitConverter.GetBytes((char)(object)this.Value));
                            break;
                        case "System.DateTime":
                            // DateTime is packed as its 8-byte tick count only, so the Kind is not
                            // kept across a round trip.
                            _ByteValues.AddRange(BitConverter.GetBytes(((DateTime)(object)this.Value).Ticks));
                            break;
                        case "System.Single":
                            _ByteValues.AddRange(BitConverter.GetBytes((float)(object)this.Value));
                            break;
                        case "System.Int16":
                            _ByteValues.AddRange(BitConverter.GetBytes((Int16)(object)this.Value));
                            break;
                        case "System.Int32":
                            _ByteValues.AddRange(BitConverter.GetBytes((Int32)(object)this.Value));
                            break;
                        case "System.Int64":
                            _ByteValues.AddRange(BitConverter.GetBytes((Int64)(object)this.Value));
                            break;
                        case "System.String":
                            // Strings are length-prefixed with a 4-byte byte count, not a
                            // character count: "AB" in UTF-16 packs as 04 00 00 00 followed by 4
                            // bytes. A null string packs as a zero length.
                            if (this.Value != null)
                            {
                                byte[] _ByteString = Encoding.Unicode.GetBytes((string)(object)this.Value);
                                _ByteValues.AddRange(BitConverter.GetBytes(_ByteString.Length));
                                _ByteValues.AddRange(_ByteString);
                            }
                            else
                                _ByteValues.AddRange(BitConverter.GetBytes(0));
                            break;
                        case "System.UInt16":
                            _ByteValues.AddRange(BitConverter.GetBytes((UInt16)(object)this.Value));
                            break;
                        case "System.UInt32":
                            _ByteValues.AddRange(BitConverter.GetBytes((UInt32)(object)this.Value));
                            break;
                        case "System.UInt64":
                            _ByteValues.AddRange(BitConverter.GetBytes((UInt64)(object)this.Value));
                            break;
                        case "System.Guid":
                            _ByteValues.AddRange(((Guid)(object)this.Value).ToByteArray());
                            break;
                        case "DordeNix.TimeCode":
                            _ByteValues.AddRange(((TimeCode)(object)this.Value).ToByte());
                            break;
                        default:
                            CLog.Log.AddCritical(m_LogType, "Serialisation de " + this.Type.ToString() + " impossible, type inconnu!!!");
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            // BitConverter uses the machine's byte order, so both ends must share endianness for
            // multi-byte values to decode.
            return _ByteValues.ToArray();
        }

        /// <summary>
        /// Methode permettant d'initialiser le champ avec les donnees binaires recues
        /// </summary>
        /// <param name="_ByteData">Tableau de donnees binnaires permettant d'initialiser le champ</param>
        /// <returns>Retourne l'index du prochain tableau à lire dans le tableau de byte recu en argument</returns>
        public virtual Int32 FromByte(params byte[] _ByteData)
        {
            // Starts reading at index 0 and returns the index just past this field, so several
            // fields can be read in turn from one buffer.
            return this.FromByte(0, _ByteData);
        }

        /// <summary>
        /// Methode permettant d'initialiser le champ avec les donnees binaires recues
        /// </summary>
        /// <param name="_StartCounterSource">Index du tableau de donnees binaires recu en argument permettant d'initialiser le champ a partir duquel la lecture doit commencer</params>
        /// <param name="_ByteData">Tableau de donnees binaires permettant d'initialiser le champ</param>
        /// <returns>Retourne l'index du prochain tableau à lire dans le tableau de byte recu en argument</returns>
        public virtual Int32 FromByte(Int32 _StartCounterSource, byte[] _ByteData)
        {
            Int32 _Counter = _StartCounterSource;

            try
            {
                // DecodeStatus also rewrites both flags from the status byte. It does this before
                // the type check, so on a mismatch the flags may already be overwritten even
                // though the counter does not move.
                if (this.Type == this.DecodeStatus(_ByteData[_Counter]))
                {
                    _Counter++;
                    // The null flag tested here was just set from the status byte; a null field
                    // has no payload, so only the status byte is consumed.
                    if (!m_IsNull)
                    {
                        switch (this.Type.ToString())
                        {
                            case "System.Boolean":
                                // Most types write m_Value directly, so reading does not alter the
                                // changed flag, which comes from the status byte instead.
                                m_Value = (T)(object)BitConverter.ToBoolean(_ByteData, _Counter);
                                _Counter++;
                                break;
                            case "System.Byte":
                                m_Value = (T)(object)_ByteData[_Counter];
                                _Counter++;
                                break;
                            case "System.Char":
                                m_Value = (T)(object)BitConverter.ToChar(_ByteData, _Counter);
                                _Counter += 2;
                                break;
                            case "System.DateTime":
                                m_Value = (T)(object)new DateTime(BitConverter.ToInt64(_ByteData, _Counter));
                                _Counter += 8;
                                break;
                            case "System.Single":
                                m_Value = (T)(object)BitConverter.ToSingle(_ByteData, _Counter);
                                _Counter += 4;
                                break;
                            case "System.Int16":
                                // Int16 and TimeCode go through the Value setter, which can raise
                                // the changed flag even when the status byte said unchanged.
                                this.Value = (T)(object)BitConverter.ToInt16(_ByteData, _Counter);
                                _Counter += 2;
                                break;
                            case "System.Int32":
                                m_Value = (T)(object)BitConverter.ToInt32(_ByteData, _Counter);
                                _Counter += 4;
                                break;
                            case "System.Int64":
                                m_Value = (T)(object)BitConverter.ToInt64(_ByteData, _Counter);
                                _Counter += 8;
                                break;
                            case "System.String":
                                Int32 _StringLength = BitConverter.ToInt32(_ByteData, _Counter);
                                _Counter += 4;
                                // The prefix is a byte count; decoding uses UTF-16, so it must
                                // match how ToByte encoded the string.
                                m_Value = (T)(object)Encoding.Unicode.GetString(_ByteData, _Counter, _StringLength);
                                _Counter += _StringLength;
                                break;
                            case "System.UInt16":
                                m_Value = (T)(object)BitConverter.ToUInt16(_ByteData, _Counter);
                                _Counter += 2;
                                break;
                            case "System.UInt32":
                                m_Value = (T)(object)BitConverter.ToUInt32(_ByteData, _Counter);
                                _Counter += 4;
                                break;
                            case "System.UInt64":
                                m_Value = (T)(object)BitConverter.ToUInt64(_ByteData, _Counter);
                                _Counter += 8;
                                break;
                            case "System.Guid":
                                byte[] _GuidByte = new byte[16];
                                // A Guid always takes 16 bytes, matching ToByteArray in ToByte.
                                Array.Copy(_ByteData, _Counter, _GuidByte, 0, 16);
                                m_Value = (T)(object)new Guid(_GuidByte);
                                _Counter += 16;
                                break;
                            case "DordeNix.TimeCode":
                                TimeCode _TimeCodeTmp = new TimeCode();
                                // TimeCode reports where its own bytes end, so the counter is
                                // taken from it instead of a fixed size.
                                _Counter = _TimeCodeTmp.FromByte(_Counter, _ByteData);
                                this.Value = (T)(object)_TimeCodeTmp;
                                break;
                            default:
                                CLog.Log.AddCritical(m_LogType, "Serialisation de " + this.Type.ToString() + " impossible, type inconnu!!!");
                                break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            // On an exception the counter stays wherever reading stopped, so callers cannot tell a
            // partial read from a full one.
            return _Counter;
        }

        /// <summary>
        /// Methode permettant d'encoder le status du champ en fonction de son type
        /// </summary>
        /// <param name="_Type"> Type du champ</param>
        /// <returns>le premier le byte du tableau de byte contenant le status du champ et son type</returns>
        protected virtual byte EncodeStatus(Type _Type)
        {
            // Status byte layout: bit 7 (128) is null, bit 6 (64) is changed, and the low 6 bits
            // hold the type code. For example, a changed, non-null Int32 gives 64 plus the Int32
            // code.
            byte _Status = 0;

            try
            {
                if (m_IsNull)
                    _Status = Convert.ToByte(_Status | 128);

                if (m_WasChanged)
                    _Status = Convert.ToByte(_Status | 64);

                switch (_Type.ToString())
                {
                    case "System.Boolean":
                        // Adding the type code is only safe while every code stays below 64; a
                        // larger code would spill into the flag bits.
                        _Status += (byte)IPSerializableType.Boolean;
                        break;
                    case "System.Byte":
                        _Status += (byte)IPSerializableType.Byte;
                        break;
                    case "System.Char":
                        _Status += (byte)IPSerializableType.Char;
                        break;
                    case "System.DateTime":
                        _Status += (byte)IPSerializableType.DateTime;
                        break;
                    case "System.Single":
                        _Status += (byte)IPSerializableType.Single;
                        break;
                    case "System.Int16":
                        _Status += (byte)IPSerializableType.Int16;
                        break;
                    case "System.Int32":
                        _Status += (byte)IPSerializableType.Int32;
                        break;
                    case "System.Int64":
                        _Status += (byte)IPSerializableType.Int64;
                        break;
                    case "System.String":
                        _Status += (byte)IPSerializableType.String;
                        break;
                    case "System.UInt16":
                        _Status += (byte)IPSerializableType.UInt16;
                        break;
                    case "System.UInt32":
                        _Status += (byte)IPSerializableType.UInt32;
                        break;
                    case "System.UInt64":
                        _Status += (byte)IPSerializableType.UInt64;
                        break;
                    case "System.Guid":
                        _Status += (byte)IPSerializableType.Guid;
                        break;
                    case "DordeNix.TimeCode":
                        _Status += (byte)IPSerializableType.TimeCode;
                        break;
                    default:
                        CLog.Log.AddCritical(m_LogType, "Encodage de " + this.Type.ToString() + " impossible, type inconnu!!!");
                        break;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return _Status;
        }

        /// <summary>
        /// Methode permettant de decoder le status utilisateur & le type du champs
        /// </summary>
        /// <param name="_ByteStatus">premier byte recu dans le tableau de byte, il contient le status utilisateur & le type</param>
        /// <returns>Le type du champ</returns>
        protected virtual Type DecodeStatus(byte _ByteStatus)
        {
            Type _Type = null;

            try
            {
                // Masking with 63 strips the two flag bits, leaving only the type code.
                int _FlagByte = _ByteStatus & 63;
                IPSerializableType _IPSType = (IPSerializableType)_FlagByte;
                switch (_IPSType)
                {
                    case IPSerializableType.Boolean:
                        _Type = typeof(bool);
                        break;
                    case IPSerializableType.Byte:
                        _Type = typeof(byte);
                        break;
                    case IPSerializableType.Char:
                        _Type = typeof(char);
                        break;
                    case IPSerializableType.DateTime:
                        _Type = typeof(DateTime);
                        break;
                    case IPSerializableType.Single:
                        _Type = typeof(float);
                        break;
                    case IPSerializableType.Int16:
                        _Type = typeof(Int16);
                        break;
                    case IPSerializableType.Int32:
                        _Type = typeof(Int32);
                        break;
                    case IPSerializableType.Int64:
                        _Type = typeof(Int64);
                        break;
                    case IPSerializableType.String:
                        _Type = typeof(string);
                        break;
                    case IPSerializableType.UInt16:
                        _Type = typeof(UInt16);
                        break;
                    case IPSerializableType.UInt32:
                        _Type = typeof(UInt32);
                        break;
                    case IPSerializableType.UInt64:
                        _Type = typeof(UInt64);
                        break;
                    case IPSerializableType.Guid:
                        _Type = typeof(Guid);
                        break;
                    case IPSerializableType.TimeCode:
                        _Type = typeof(TimeCode);
                        break;
                    default:
                        CLog.Log.AddCritical(m_LogType, "Decodage impossible, type inconnu!!! Value = " + _FlagByte);
                        break;
                }

                // The flags are applied only when the type code is recognised, so an unknown code
                // leaves the current flags untouched and returns null.
                if (_Type != null)
                {
                    if ((_ByteStatus & 128) == 128)
                        m_IsNull = true;
                    else
                        m_IsNull = false;

                    if ((_ByteStatus & 64) == 64)
                        m_WasChanged = true;
                    else
                        m_WasChanged = false;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return _Type;
        }

        #endregion
    }
}

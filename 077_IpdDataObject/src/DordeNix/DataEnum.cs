using System;
using System.Collections.Generic;
using System.Text;
using RenlaNix;

using Log.CLog;
using EnumWrapperSpace;

namespace DordeNix
{
    /// <summary>
    /// Classe génèrique permettant d'encapsuler un champ de type Enum
    /// </summary>
    [Serializable()]
    public class DataEnum<T, U> : DataPrimitif<EnumWrapper<T>>, IDataEnum
                                   where T : struct 
    {
        #region Properties

        /// <summary>
        /// Propriété permettant de changer et récupérer la valeur du champ sous le type de l'Enum
        /// </summary>
        public new T Value
		{
			get
			{
				if (IsNull)
					return default(T);

				// Goes through the wrapper's conversion back to T.
				return (T)m_Value;
			}

            set
            {
                // The changed flag is raised before the base setter, so even when the base
                // comparison finds the values equal the field ends up marked changed.
                if ((base.Value == null) || (!base.Value.Equals((EnumWrapper<T>)value)))
                {
                    m_WasChanged = true;
                    base.Value = (EnumWrapper<T>)value;
                }
            }
        }

        /// <summary>
        /// Propriété permettant de changer et récupérer la valeur du champ sous la le type renseigné en second argument
        /// </summary>
        public U ValueByte
        {
            // U must be a type that unboxes to T, such as the enum's underlying type; otherwise
            // this throws InvalidCastException.
            set { this.Value = (T)(object)value; }
        }

        /// <summary>
        /// Propriete permettant de changer la valeur du champ sans tenir compte du type
        /// </summary>
        public override object ValueObject
        {
            // Only the setter is overridden; reading ValueObject still returns the wrapper from
            // the base class.
            set { this.ValueByte = (U)value; }
        }

        #endregion

        #region constructors

        /// <summary>
        /// Constructeur
        /// </summary>
        public DataEnum()
        {
            // The wrapper is created up front so the base setter's comparisons have something to
            // call Equals on.
            m_Value = new EnumWrapper<T>();
        }

        /// <summary>
        /// Constructeur
        /// <param name="_originalValue"> Valeur avec laquelle le champ est crée</param>
        /// </summary>
        protected DataEnum(DataPrimitif<EnumWrapper<T>> _originalValue)
            : base(_originalValue)
        {
            // The base constructor already copied both flags; the wrapper is then rebuilt so the
            // copy never shares the source's wrapper instance.
            this.IsNull = _originalValue.IsNull;
            this.WasChanged = _originalValue.WasChanged;
            if (_originalValue.Value != null)
            {
                m_Value = new EnumWrapper<T>(_originalValue.Value.Value);
            }
        }

        /// <summary>
        /// Methode permettant de remettre le champ a son etat initiale
        /// </summary>
        public override void Reset()
        {
            // The base setter can raise the changed flag here, but base.Reset clears both flags
            // again, so the order matters.
            base.Value = (EnumWrapper<T>)default(T);
            base.Reset();
        }

        /// <summary>
        /// Methode permettant de cloner le champ
        /// </summary>
        new public DataEnum<T, U> Clone()
        {
            DataEnum<T, U> _Copy = null;
            _Copy = new DataEnum<T, U>(this);
            return _Copy;
        }
        #endregion


        #region Methods



        /// <summary>
        /// Methode permettant de cloner le champ
        /// </summary>
        object ICloneable.Clone()
        {
            DataEnum<T, U> _Copy = null;
            _Copy = new DataEnum<T, U>(this);
            return _Copy;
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

            if (!this.IsNull)
                _StringValue = this.Value.ToString();
            else
                _StringValue = base.ToString();

            return _StringValue;
        }

        #endregion


        /// <summary>
        /// _Data.Value throws NullReferenceException on a null reference; unlike the base
        /// conversion, there is no null check here.
        /// </summary>
        public static implicit operator U(DataEnum<T, U> _Data)
        {
            return (U)(object)_Data.Value;
        }

        public static implicit operator T(DataEnum<T, U> _Data)
        {
            return _Data.Value;
        }

        #region Methods

        #region IDataEnum implementation

        /// <summary>
        /// Methode permettant de recuperer la valeur sous forme d'un tableau de byte
        /// </summary>
        public override byte[] ToByte()
        {
            List<byte> _ByteValues = new List<byte>();

            try
            {
                _ByteValues.Add(this.EncodeStatus(this.Type));

                if (!m_IsNull)
                {
                    // The payload width follows U, not the enum itself, so U must match the enum's
                    // underlying size for the value to round-trip.
                    switch (typeof(U).ToString())
                    {
                        case "System.Byte":
                            _ByteValues.Add((byte)(object)this.Value);
                            break;
                        case "System.Int16":
                            _ByteValues.AddRange(BitConverter.GetBytes((Int16)(object)this.Value));
                            break;
                        case "System.Int32":
                            _ByteValues.AddRange(BitConverter.GetBytes((Int32)(object)this.Value));
                            break;
                        case "System.UInt16":
                            _ByteValues.AddRange(BitConverter.GetBytes((UInt16)(object)this.Value));
                            break;
                        case "System.UInt32":
                            _ByteValues.AddRange(BitConverter.GetBytes((UInt32)(object)this.Value));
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

            return _ByteValues.ToArray();
        }

        /// <summary>
        /// Methode permettant d'initialiser le champ avec les donnees binaires recues
        /// </summary>
        /// <param name="_StartCounterSource">Index du tableau de donnees binaires recu en argument permettant d'initialiser le champ a partir duquel la lecture doit commencer</params>
        /// <param name="_ByteData">Tableau de donnees binaires permettant d'initialiser le champ</param>
        /// <returns>Retourne l'index du prochain tableau à lire dans le tableau de byte recu en argument</returns>
        public override Int32 FromByte(Int32 _StartCounterSource, byte[] _ByteData)
        {
            Int32 _Counter = _StartCounterSource;

            try
            {
                // Unlike the base class, only the Enum code is checked here; reading any type code
                // other than Enum returns null.
                if (this.DecodeStatus(_ByteData[_StartCounterSource]) != null)
                {
                    _Counter++;
                    // The payload is read only when the status byte says not null, since ToByte
                    // writes no payload for a null field.
                    if (!m_IsNull)
                    switch (typeof(U).ToString())
                    {
                        case "System.Byte":
                            m_Value = (EnumWrapper<T>)(T)(object)(U)(object)(_ByteData[_Counter]);
                            _Counter++;
                            break;
                        case "System.Int16":
                            m_Value = (EnumWrapper<T>)(T)(object)(U)(object)BitConverter.ToInt16(_ByteData, _Counter);
                            _Counter += 2;
                            break;
                        case "System.Int32":
                            m_Value = (EnumWrapper<T>)(T)(object)(U)(object)BitConverter.ToInt32(_ByteData, _Counter);
                            _Counter += 4;
                            break;
                        case "System.UInt16":
                            m_Value = (EnumWrapper<T>)(T)(object)(U)(object)BitConverter.ToUInt16(_ByteData, _Counter);
                            _Counter += 2;
                            break;
                        case "System.UInt32":
                            m_Value = (EnumWrapper<T>)(T)(object)(U)(object)BitConverter.ToUInt32(_ByteData, _Counter);
                            _Counter += 4;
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

            return _Counter;
        }

        /// <summary>
        /// Methode permettant d'encoder le status du champ en fonction de son type
        /// </summary>
        /// <param name="_Type"> Type du champ</param>
        /// <returns>le premier le byte du tableau de byte contenant le status du champ et son type</returns>
        protected override byte EncodeStatus(Type _Type)
        {
            byte _Status = 0;

            try
            {
                if (m_IsNull)
                    _Status = Convert.ToByte(_Status | 128);

                if (m_WasChanged)
                    _Status = Convert.ToByte(_Status | 64);

                // Every enum field carries the same Enum code, so the status byte does not tell
                // different enum types apart.
                _Status += (byte)IPSerializableType.Enum;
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
        protected override Type DecodeStatus(byte _ByteStatus)
        {
            Type _Type = null;

            try
            {
                if ((byte)(_ByteStatus & 63) == (byte)IPSerializableType.Enum)
                {
                    if ((_ByteStatus & 128) == 128)
                        m_IsNull = true;
                    else
                        m_IsNull = false;

                    if ((_ByteStatus & 64) == 64)
                        m_WasChanged = true;
                    else
                        m_WasChanged = false;

                    // object is returned only as a non-null marker meaning the code was
                    // recognised.
                    _Type = typeof(object);
                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return _Type;
        }
        #endregion

        #endregion
    }
}

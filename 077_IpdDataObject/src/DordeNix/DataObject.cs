using System;
using System.Collections.Generic;
using Log.CLog;

namespace DordeNix
{
    /// <summary>
    /// A field wrapper for reference-like values created with new T(). Null and change state also
    /// follow the wrapped value when it implements IDataObjectCompliant.
    /// </summary>
    [Serializable()]
    public class DataObject<T> : DataPrimitif<T>
                               , IDataObject
                              where T : IComparable, IEquatable<T>, new()
    {
        #region Properties

        public override T Value
        {
            get
            {
                // Reading never returns null: a missing value is replaced with a new T(), so the
                // getter can change stored state.
                if (m_Value == null)
                    m_Value = default(T) == null? new T() : default(T);

                return m_Value;
            }
            set
            {
                if (value == null && m_Value != null)
                {
                    this.WasChanged = true;
                    m_Value = value;
                    this.IsNull = true;
                }
                else if (value != null)
                {
                    if (m_IsNull || !value.Equals(m_Value))
                        this.WasChanged = true;
                    m_Value = value;
                    this.IsNull = false;
                }
            }
        }

        public override bool IsNull
        {
            get
            {
                // A compliant wrapped value decides nullness on its own; the local flag is only
                // used otherwise.
                bool _IsNull = m_IsNull;

                if (m_Value != null && m_Value is IDataObjectCompliant)
                    _IsNull = ((IDataObjectCompliant)m_Value).IsNull;

                return _IsNull;
            }
            set
            {
                // The wrapped value is updated before the local flag, so both stay in step.
                if (m_Value != null && m_Value is IDataObjectCompliant)
                    ((IDataObjectCompliant)m_Value).IsNull = value;

                m_IsNull = value;
            }
        }


        public override bool WasChanged
        {
            get 
            { 
                bool _WasChanged = m_WasChanged;

                // Either this field or its compliant value being changed counts as changed.
                if (m_Value != null && m_Value is IDataObjectCompliant)
                    _WasChanged = m_WasChanged || ((IDataObjectCompliant)m_Value).WasChanged;

                return _WasChanged; 

            }
            set
            {
                if (m_Value != null && m_Value is IDataObjectCompliant)
                    ((IDataObjectCompliant)m_Value).WasChanged = value;

                m_WasChanged = value;
            }
        }
       
        #endregion

        #region constructors

        /// <summary>
        /// Constructeur
        /// </summary>
        public DataObject()
        {
            m_Value = default(T);
        }


        /// <summary>
        /// Constructeur
        /// <param name="_originalValue"> Valeur avec laquelle le champ est crée</param>
        /// </summary>
        protected DataObject(DataObject<T> _originalValue)
        {
            // Writes the fields directly so the IsNull and WasChanged setters do not push flags
            // into the source's value.
            m_IsNull = _originalValue.m_IsNull;
            m_WasChanged = _originalValue.m_WasChanged;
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
        /// Methode permettant de remettre le champ a son etat initiale
        /// </summary>
        public virtual void Reset()
        {
            // Reference types get a fresh instance instead of null, matching the getter's rule
            // that Value never returns null.
            m_Value = default(T) == null ? new T() : default(T);
            this.IsNull = true;
            this.WasChanged = false;
        }
        #endregion

        #region Methods

        #region IDataObject implementation

        /// <summary>
        /// Methode permetant de récupérer la valeur du champ
        /// </summary>
        public object GetValueFromDBMethod()
        {
            return Value;
        }

        # endregion

        /// <summary>
        /// Methode permettant de cloner le champ
        /// </summary>
        object ICloneable.Clone()
        {
            return new DataObject<T>(this);
        }

        /// <summary>
        /// Methode permettant de cloner le champ
        /// </summary>
        public new object Clone()
        {
            DataObject<T> _Copy = null;

            try
            {
                _Copy = new DataObject<T>();

                // The stored fields are read and written directly, so this field is left
                // untouched and the copy keeps the source flags.
                _Copy.m_IsNull = m_IsNull;
                _Copy.m_WasChanged = m_WasChanged;
                if (this.m_Value is ICloneable)
                {
                    _Copy.m_Value = (T)((ICloneable)this.m_Value).Clone();
                }
                else if (this.m_Value != null && this.m_Value.GetType().GetMethod("Clone", new Type[] { }) != null)
                {
                    // The public parameterless Clone is found by reflection for types that have
                    // one without implementing ICloneable; a type with neither leaves the copy
                    // holding its default value.
                    _Copy.m_Value = (T)this.m_Value.GetType().InvokeMember("Clone", System.Reflection.BindingFlags.InvokeMethod, null, this.m_Value, new object[] { });
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return _Copy;
        }
        #endregion

        #region DataPrimitif override

        /// <summary>
        /// Methode permettant de recuperer la valeur sous forme d'un tableau de byte
        /// </summary>
        public override byte[] ToByte()
        {
            List<byte> _ByteValues = new List<byte>();
            
            try
            {
                _ByteValues.Add(this.EncodeStatus(this.Type));

                switch (this.Type.ToString())
                {
                    case "DordeNix.TimeCode":
                        // A non-null TimeCode is always written, even when the field is null,
                        // because the payload here does not depend on the null flag.
                        if (this.m_Value != null)
                            _ByteValues.AddRange(((TimeCode)(object)this.m_Value).ToByte());
                        else
                            _ByteValues.AddRange(TimeCode.Empty.ToByte());
                        break;
                    default:
                        CLog.Log.AddCritical(m_LogType, "Serialisation de " + this.Type.ToString() + " impossible, type inconnu!!!");
                        break;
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
                if (this.Type == this.DecodeStatus(_ByteData[_Counter]))
                {
                    _Counter++;
                    // The payload is read whatever the null flag says, matching ToByte, which
                    // always writes one.
                    switch (this.Type.ToString())
                    {
                        case "DordeNix.TimeCode":
                            TimeCode _TimeCodeTmp = new TimeCode();
                            _Counter = _TimeCodeTmp.FromByte(_Counter, _ByteData);
                            // This writes m_Value directly, so the changed flag comes from the
                            // status byte only.
                            m_Value = (T)(object)_TimeCodeTmp;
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
        /// Methode permettant de decoder le status utilisateur & le type du champs
        /// </summary>
        /// <param name="_ByteStatus">premier byte recu dans le tableau de byte, il contient le status utilisateur & le type</param>
        /// <returns>Le type du champ</returns>
        protected override Type DecodeStatus(byte _ByteStatus)
        {
            Type _Type = null;

            try
            {
                int _FlagByte = _ByteStatus & 63;
                IPSerializableType _IPSType = (IPSerializableType)_FlagByte;

                switch (_IPSType)
                {
                    case IPSerializableType.TimeCode:
                        _Type = typeof(TimeCode);
                        break;
                    default:
                        CLog.Log.AddCritical(m_LogType, "Decodage impossible, type inconnu!!! Value = " + _FlagByte);
                        break;
                }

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

                switch (_Type.ToString())
                {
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
        #endregion
    }
}

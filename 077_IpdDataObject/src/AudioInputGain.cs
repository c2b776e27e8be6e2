using System;
using System.Collections.Generic;
using System.Linq;
using RenlaNix;
using TorvoLinReturnCode;
using TorvoLinReturnCode.TorvoLinReturnDefinition;
using CIpDbParamManager;
using CIpRemoteDb;
using System.Data.SqlClient;
using CLog = global::Log.CLog;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    /// <summary>
    /// Classe gérant les gains par input.
    /// </summary>
    [Serializable]
    public class AudioInputGain : DataObjectBase, IEquatable<AudioInputGain>
    {
        #region Constantes

        /// <summary>
        /// Nb max d'entrées analogiques.
        /// </summary>
        public const byte NB_AUDIO_ANALOG = 8;

        /// <summary>
        /// Nb max d'entrées embedded.
        /// </summary>
        public const byte NB_AUDIO_EMBEDDED = 24;

        #endregion

        #region Attributs

        /// <summary>
        /// Properties dictionary cache.
        /// </summary>
        /// <exclude/>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        /// <summary>
        /// Property dictionary cache.
        /// </summary>
        /// <exclude/>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get
            {
                return AudioInputGain.s_PropertiesBinding;
            }
            set
            {
                AudioInputGain.s_PropertiesBinding = value;
            }
        }

        /// <summary>
        /// Properties dictionary cache for external data object.
        /// </summary>
        /// <exclude/>
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        /// <summary>
        /// Property dictionary cache for external data object.
        /// </summary>
        /// <exclude/>
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get
            {
                return AudioInputGain.s_DBPropertiesBinding;
            }
            set
            {
                AudioInputGain.s_DBPropertiesBinding = value;
            }
        }

        /// <summary>
        /// Initialisation de la table associée à l'objet.
        /// </summary>
        /// <exclude/>
        private static string s_TableName = "";

        /// <summary>
        /// Initialisation de la table associée à l'objet.
        /// </summary>
        /// <exclude/>
        public override string TableName
        {
            get
            {
                return AudioInputGain.s_TableName;
            }
            set
            {
                AudioInputGain.s_TableName = value;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gain Analogique pour l input.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte>[] AnalogGain
        {
            get
            {
                return this.m_AnalogGain;
            }
        }

        /// <summary>
        /// Gain SDI pour l input.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte>[] DigitalGain
        {
            get
            {
                return this.m_DigitalGain;
            }
        }

        /// <summary>
        /// Retourne le gain ana
        /// </summary>
        public byte GetAnalogGain(byte _num)
        {
            if (_num < 0 || _num >= NB_AUDIO_ANALOG) return 0;

            return m_AnalogGain[_num].Value;
        }

        /// <summary>
        /// Assigne le gain ana
        /// </summary>
        public short SetAnalogGain(byte _num, byte _Value)
        {
            if (_num >= NB_AUDIO_ANALOG) return -9;

            m_AnalogGain[_num].ForceValue = _Value;

            return 0;
        }

        /// <summary>
        /// Retourne le gain embedded
        /// </summary>
        public byte GetDigitalGain(byte _num)
        {
            if (_num < 0 || _num >= NB_AUDIO_EMBEDDED) return 0;

            return m_DigitalGain[_num].Value;
        }

        /// <summary>
        /// Assigne le gain embedded
        /// </summary>
        public short SetDigitalGain(byte _num, byte _Value)
        {
            if (_num >= NB_AUDIO_EMBEDDED) return -9;

            m_DigitalGain[_num].ForceValue = _Value;

            return 0;
        }

        #endregion

        #region Attributs

        /// <summary>
        /// Gain audio analog.
        /// </summary>
        /// <exclude/>
        protected DataPrimitif<byte>[] m_AnalogGain = new DataPrimitif<byte>[NB_AUDIO_ANALOG];

        /// <summary>
        /// Gain audio embedded.
        /// </summary>
        /// <exclude/>
        protected DataPrimitif<byte>[] m_DigitalGain = new DataPrimitif<byte>[NB_AUDIO_EMBEDDED];

        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur.
        /// </summary>
        public AudioInputGain()
            : base("AudioInputGain")
        {
            for (int i = 0; i < this.m_AnalogGain.Length; i++)
                this.m_AnalogGain[i] = new DataPrimitif<byte>();

            for (int i = 0; i < this.m_DigitalGain.Length; i++)
                this.m_DigitalGain[i] = new DataPrimitif<byte>();
        }

        #endregion

        #region Methods

        #region IEquatable<AudioInput> Members

        /// <summary>
        /// Envoi cet objet sous forme d'un byte[].
        /// </summary>
        /// <returns>infos de cet objet, sous forme d'un byte[].</returns>
        public override byte[] ToByte()
        {
            List<byte> retVal = new List<byte>();

            try
            {
                for (byte i = 0; i < NB_AUDIO_ANALOG; i++)
                {
                    retVal.Add(this.GetAnalogGain(i));
                }

                for (byte i = 0; i < NB_AUDIO_EMBEDDED; i++)
                {
                    retVal.Add(this.GetDigitalGain(i));
                }

            }
            catch (Exception ex) { CLog.Log.AddException(DataObjectBase.m_LogType, ex); retVal.Clear(); }

            return retVal.ToArray();
        }

        /// <summary>
        /// Rempli cet objet a partir d'un byte[].
        /// </summary>
        /// <param name="_ByteData">infos de cet objet, sous forme d'un byte[].</param>
        /// <returns>
        ///		index: compteur de byte.
        /// </returns>
        public override int FromByte(params byte[] _ByteData)
        {
            return this.FromByte(0, _ByteData);
        }

        /// <summary>
        /// Rempli cet objet a partir d'un byte[].
        /// </summary>
        /// <param name="_StartCounterSource">compteur représent la position du début pour la reconnaissance du byte[].</param>
        /// <param name="_ByteData">infos de cet objet, sous forme d'un byte[].</param>
        /// <returns>
        ///		index: compteur de byte.
        /// </returns>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int idx = _StartCounterSource;

            try
            {
                for (byte i = 0; i < NB_AUDIO_ANALOG; i++)
                {
                    this.SetAnalogGain(i, _ByteData[idx]);
                    idx++;
                }

                for (byte i = 0; i < NB_AUDIO_EMBEDDED; i++)
                {
                    this.SetDigitalGain(i, _ByteData[idx]);
                    idx++;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(DataObjectBase.m_LogType, ex);
                idx = _ByteData.Length;
            }

            return idx;
        }

        /// <summary>
        /// Equals.
        /// </summary>
        /// <param name="other">AudioInputGain to compare.</param>
        /// <returns>True if it's equal to the <paramref name="other"/> parameter.</returns>
        public bool Equals(AudioInputGain other)
        {
            return this.Equals((object)other);
        }

        #endregion
        #endregion
    }
}

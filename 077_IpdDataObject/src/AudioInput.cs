using System;
using System.Collections.Generic;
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
    /// Classe gérant les entrées Audio d'un enregistrement 4K
    /// </summary>
    [Serializable]
    public class AudioInput : DataObjectBase, IEquatable<AudioInput>
    {
        /// <summary>
        /// Nb Audio par module
        /// </summary>
        public const byte NB_AUDIO_PER_MODULE = 4;

        #region Attributs

        /// <summary>
        /// 00 -> Analog In1
        /// 01 -> Analog In2
        /// 02 -> Analog In3
        /// 03 -> Analog In4
        /// 04 -> Analog In5
        /// 05 -> Analog In6
        /// 06 -> Analog In7
        /// 07 -> Analog In8
        /// 08 -> SDI I Ch1 
        /// 09 -> SDI I Ch2 
        /// 10 -> SDI I Ch3 
        /// 11 -> SDI I Ch4 
        /// 12 -> SDI I Ch5 
        /// 13 -> SDI I Ch6 
        /// 14 -> SDI I Ch7 
        /// 15 -> SDI I Ch8 
        /// 16 -> SDI I Ch9 
        /// 17 -> SDI I Ch10
        /// 18 -> SDI I Ch11
        /// 19 -> SDI I Ch12
        /// 20 -> SDI I Ch13
        /// 21 -> SDI I Ch14
        /// 22 -> SDI I Ch15
        /// 23 -> SDI I Ch16
        /// 24 -> SDI II Ch1
        /// 25 -> SDI II Ch2
        /// 26 -> SDI II Ch3
        /// 27 -> SDI II Ch4
        /// 28 -> SDI II Ch5
        /// 29 -> SDI II Ch6
        /// 30 -> SDI II Ch7
        /// 31 -> SDI II Ch8
        /// 32 -> SDI II Ch9
        /// 33 -> SDI II Ch10
        /// 34 -> SDI II Ch11
        /// 35 -> SDI II Ch12
        /// 36 -> SDI II Ch13
        /// 37 -> SDI II Ch14
        /// 38 -> SDI II Ch15
        /// 39 -> SDI II Ch16
        /// 40 -> SDI III Ch1
        /// 41 -> SDI III Ch2
        /// 42 -> SDI III Ch3
        /// 43 -> SDI III Ch4
        /// 44 -> SDI III Ch5
        /// 45 -> SDI III Ch6
        /// 46 -> SDI III Ch7
        /// 47 -> SDI III Ch8
        /// 48 -> SDI III Ch9
        /// 49 -> SDI III Ch10
        /// 50 -> SDI III Ch11
        /// 51 -> SDI III Ch12
        /// 52 -> SDI III Ch13
        /// 53 -> SDI III Ch14
        /// 54 -> SDI III Ch15
        /// 55 -> SDI III Ch16
        /// </summary>
        protected DataPrimitif<byte>[] m_aAudioInput;

        /// <summary>
        /// Property dictionary cache.
        /// </summary>
        ////<exclude/>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        /// <summary>
        /// Property dictionary cache.
        ////<exclude/>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get
            {
                return AudioInput.s_PropertiesBinding;
            }
            set
            {
                AudioInput.s_PropertiesBinding = value;
            }
        }

        /// <summary>
        /// Property dictionary cache for external data object.
        ////<exclude/>
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        /// <summary>
        /// Property dictionary cache for external data object.
        ////<exclude/>
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get
            {
                return AudioInput.s_DBPropertiesBinding;
            }
            set
            {
                AudioInput.s_DBPropertiesBinding = value;
            }
        }
        
        /// <summary>
        /// Initialisation de la table associée à l'objet.
        /// </summary>
        ////<exclude/>
        private static string s_TableName = "";

        /// <summary>
        /// Initialisation de la table associée à l'objet.
        /// </summary>
        ////<exclude/>
        public override string TableName
        {
            get
            {
                return AudioInput.s_TableName;
            }
            set
            {
                AudioInput.s_TableName = value;
            }
        }

        #endregion

        #region Property

        /// <summary>
        /// Liste des inputs d'un enregistrement 4K
        /// 00 -> Analog In1
        /// 01 -> Analog In2
        /// 02 -> Analog In3
        /// 03 -> Analog In4
        /// 04 -> Analog In5
        /// 05 -> Analog In6
        /// 06 -> Analog In7
        /// 07 -> Analog In8
        /// 08 -> SDI I Ch1 
        /// 09 -> SDI I Ch2 
        /// 10 -> SDI I Ch3 
        /// 11 -> SDI I Ch4 
        /// 12 -> SDI I Ch5 
        /// 13 -> SDI I Ch6 
        /// 14 -> SDI I Ch7 
        /// 15 -> SDI I Ch8 
        /// 16 -> SDI I Ch9 
        /// 17 -> SDI I Ch10
        /// 18 -> SDI I Ch11
        /// 19 -> SDI I Ch12
        /// 20 -> SDI I Ch13
        /// 21 -> SDI I Ch14
        /// 22 -> SDI I Ch15
        /// 23 -> SDI I Ch16
        /// 24 -> SDI II Ch1
        /// 25 -> SDI II Ch2
        /// 26 -> SDI II Ch3
        /// 27 -> SDI II Ch4
        /// 28 -> SDI II Ch5
        /// 29 -> SDI II Ch6
        /// 30 -> SDI II Ch7
        /// 31 -> SDI II Ch8
        /// 32 -> SDI II Ch9
        /// 33 -> SDI II Ch10
        /// 34 -> SDI II Ch11
        /// 35 -> SDI II Ch12
        /// 36 -> SDI II Ch13
        /// 37 -> SDI II Ch14
        /// 38 -> SDI II Ch15
        /// 39 -> SDI II Ch16
        /// 40 -> SDI III Ch1
        /// 41 -> SDI III Ch2
        /// 42 -> SDI III Ch3
        /// 43 -> SDI III Ch4
        /// 44 -> SDI III Ch5
        /// 45 -> SDI III Ch6
        /// 46 -> SDI III Ch7
        /// 47 -> SDI III Ch8
        /// 48 -> SDI III Ch9
        /// 49 -> SDI III Ch10
        /// 50 -> SDI III Ch11
        /// 51 -> SDI III Ch12
        /// 52 -> SDI III Ch13
        /// 53 -> SDI III Ch14
        /// 54 -> SDI III Ch15
        /// 55 -> SDI III Ch16
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte>[] aAudioInput
        {
            get
            {
                return this.m_aAudioInput;
            }
        }

        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur.
        /// </summary>
        ////<exclude/>
        public AudioInput()
            : base("AudioInput")
        {
            this.m_aAudioInput = new DataPrimitif<byte>[4];
            for (int i = 0; i < this.m_aAudioInput.Length; i++ )
            {
                this.m_aAudioInput[i] = new DataPrimitif<byte>();
            }
        }

        #endregion


        #region Methods

        /// <summary>
        /// Retourne l'entrée Audio passée en paramètre 
        /// </summary>
        public byte GetAudioInput(int _numModule)
        {
            if (_numModule < 0 || _numModule >= this.aAudioInput.Length) return 0;

            return this.aAudioInput[_numModule].Value;
        }
        /// <summary>
        /// Assigne une valeur sur une entrée Audio passée en paramètre 
        /// </summary>
        public short SetAudioInput(byte _numModule, byte _Value)
        {
            if (_numModule >= this.aAudioInput.Length) return -9;

            this.aAudioInput[_numModule].Value = _Value;

            return 0;
        }

        #region IEquatable<AudioInput> Members

        /// <summary>
        /// Equals.
        /// </summary>
        /// <param name="other">AudioInput to compare.</param>
        /// <returns>True if it's equal to the <paramref name="other"/> parameter.</returns>
        ////<exclude/>
        public bool Equals(AudioInput other)
        {
            return this.Equals((object)other);
        }

        #endregion

        #region IDataObjectBaseIO

        /// <summary>
        /// Envoi cet objet sous forme d'un byte[].
        /// </summary>
        /// <returns>infos de cet objet, sous forme d'un byte[].</returns>
        ////<exclude/>
        public override byte[] ToByte()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Rempli cet objet a partir d'un byte[].
        /// </summary>
        /// <param name="_ByteData">infos de cet objet, sous forme d'un byte[].</param>
        /// <returns>
        ///		index: compteur de byte.
        /// </returns>
        ////<exclude/>
        public override int FromByte(params byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Rempli cet objet a partir d'un byte[].
        /// </summary>
        /// <param name="_StartCounterSource">compteur représent la position du début pour la reconnaissance du byte[].</param>
        /// <param name="_ByteData">infos de cet objet, sous forme d'un byte[].</param>
        /// <returns>
        ///		index: compteur de byte.
        /// </returns>
        ////<exclude/>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
        #endregion
    }
}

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
    /// Classe gérant les niveaux de sortie par sortie.
    /// </summary>
    [Serializable]
    public class AudioOutputLevel : DataObjectBase
    {
        #region Attributs

        /// <summary>
        /// Niveaux pour les audio outputs 
        /// </summary>
        /// <exclude/>
        protected DataPrimitif<byte>[] m_AudioOutputLevels = new DataPrimitif<byte>[8];

        /// <summary>
        /// Property dictionary cache.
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
                return AudioOutputLevel.s_PropertiesBinding;
            }
            set
            {
                AudioOutputLevel.s_PropertiesBinding = value;
            }
        }

        /// <summary>
        /// Property dictionary cache for external data object.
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
                return AudioOutputLevel.s_DBPropertiesBinding;
            }
            set
            {
                AudioOutputLevel.s_DBPropertiesBinding = value;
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
                return AudioOutputLevel.s_TableName;
            }
            set
            {
                AudioOutputLevel.s_TableName = value;
            }
        }
        #endregion

        #region Property

        /// <summary>
        /// Niveaux pour les audio outputs 
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte>[] AudioOutputLevels
        {
            get
            {
                return this.m_AudioOutputLevels;
            }
        }

        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur.
        /// </summary>
        public AudioOutputLevel()
            : base("AudioOutputLevel")
        {
            try
            {
                for (int i = 0; i < this.m_AudioOutputLevels.Length; i++)
                    this.m_AudioOutputLevels[i] = new DataPrimitif<byte>();
            }
            catch (Exception ex) { CLog.Log.AddException(DataObjectBase.m_LogType, ex); }
        }

        #endregion

        #region Types supportés par la méthode BaseToByteWithVersion

        /// <summary>
        /// Envoi l'object en byte.
        /// </summary>
        /// <returns>byte correspondant a l'objet.</returns>
        public override byte[] ToByte()
        {
            List<byte> retVal = new List<byte>();

            try
            {
                foreach (DataPrimitif<byte> dp in this.m_AudioOutputLevels)
                    retVal.Add(dp.Value);
            }
            catch (Exception ex) { CLog.Log.AddException(DataObjectBase.m_LogType, ex); retVal.Clear(); }

            return retVal.ToArray();
        }

        /// <summary>
        /// Rempli l'object par rapport a ByteData.
        /// </summary>
        /// <param name="_ByteData">byte a reconnaitre pour remplir l'objet.</param>
        /// <returns>
        ///		index: compteur de byte.
        /// </returns>
        public override int FromByte(params byte[] _ByteData)
        {
            return this.FromByte(0, _ByteData);
        }

        /// <summary>
        /// Rempli l'object par rapport a ByteData.
        /// </summary>
        /// <param name="_StartCounterSource">compteur représent la position du début pour la reconnaissance du byte[].</param>
        /// <param name="_ByteData">byte a reconnaitre pour remplir l'objet.</param>
        /// <returns>
        ///		index: compteur de byte.
        /// </returns>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int idx = _StartCounterSource;

            try
            {
                for (int i = 0; i < this.m_AudioOutputLevels.Length; i++)
                {
                    this.m_AudioOutputLevels[i].Value = _ByteData[idx];
                    idx++;
                }
            }
            catch (Exception ex) { CLog.Log.AddException(DataObjectBase.m_LogType, ex); }

            return idx;
        }
        #endregion
    }
}

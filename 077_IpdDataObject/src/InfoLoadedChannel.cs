using System;
using System.Collections.Generic;
using CLog = global::Log.CLog;
using System.Runtime.CompilerServices;
using RenlaNix;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    /// <summary>
    /// Objet qui contient les champs Id et ChannelNum
    /// Doit être utilisé pour charger les clips d'une chaîne dans les grilles (l'ID est l'indentifiant unique et le numéro de chaine sert pour le côté affichage (lorsque l'utilisateur parcourt les chaines))
    /// </summary>
    [Serializable()]
    public class InfoLoadedChannel : DataObjectBase, IEquatable<InfoLoadedChannel>
    {
        #region Champs privés
        //Variables statiques qui ne doivent être initialisées qu'une seule fois
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        /// <summary>
        /// Static, so shared by all InfoLoadedChannel instances.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = "";
        //Fin variables statiques
        #endregion
        #region Properties redéfinies
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return InfoLoadedChannel.s_PropertiesBinding; }
            set { InfoLoadedChannel.s_PropertiesBinding = value; }
        }

        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return InfoLoadedChannel.s_DBPropertiesBinding; }
            set { InfoLoadedChannel.s_DBPropertiesBinding = value; }
        }

        public override string TableName
        {
            get { return InfoLoadedChannel.s_TableName; }
            set { InfoLoadedChannel.s_TableName = value; }
        }
        #endregion
        #region Champs protégés
        //Colonnes de la table
        protected DataPrimitif<short> m_ChannelId = new DataPrimitif<short>();
        /// <summary>
        /// Wire format: a 2-byte channel ID followed by a 1-byte channel number, 3 bytes in all.
        /// </summary>
        protected DataPrimitif<byte> m_ChannelNum = new DataPrimitif<byte>();
        //Fin Colonnes de la table
        #endregion
        #region Constructeur
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public InfoLoadedChannel(): base("InfoLoadedChannel", 0, 0)
        {

        }
        #endregion
        #region Propriétés
        /// <summary>
        /// Id unique de l'instance de la chaîne chargée
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<short> ChannelId
        {
            get { return this.m_ChannelId; }
        }


        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> ChannelNum
        {
            get { return this.m_ChannelNum; }
        }
        #endregion
        #region Méthode redéfinies
        public override byte[] ToByte()
        {
            List<byte> lByte = new List<byte>();
            try
            {
                // ChannelId is already a short, so this cast does not change the value.
                foreach (byte b in CConvert.Converter.Int16ToByteArray((Int16)ChannelId.Value))
                    lByte.Add(b);

                //cast valid uniquement avec byte
                lByte.Add((byte)m_ChannelNum.Value);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return lByte.ToArray();
        }

        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }

        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int iCur = _StartCounterSource;
            try
            {
                // Fewer than 3 bytes left from the start offset throws, and the returned index
                // becomes the buffer length.
                ChannelId.ForceValue = CConvert.Converter.ByteArrayToInt16(_ByteData[iCur], _ByteData[iCur + 1]);
                iCur += 2;

                m_ChannelNum.ForceValue = _ByteData[iCur];
                iCur += 1;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                iCur = _ByteData.Length;
            }
            return iCur;
        }
        #endregion
        #region Implémentation de l'interface IEquatable
        /// <summary>
        /// Implémentation de la méthode Equals de l'interface IEquatable
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(InfoLoadedChannel other)
        {
            // Relies on the base equality only; ChannelId and ChannelNum are not compared here.
            return base.Equals(other);
        }
        #endregion
    }
}

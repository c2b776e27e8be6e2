using System;
using System.Collections.Generic;
using CLog = global::Log.CLog;
using System.Runtime.CompilerServices;
using RenlaNix;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    #region Idntifiant Playlist Elem
    /// <summary>
    /// Container pour les contenus des playlist
    /// Cet objet est contenu dans la table IdentifiantPlaylistElem
    /// </summary>
    [Serializable()]
    [TableDBName("IdentifiantPlaylistElem")]
    public class IdentifiantPlaylistElem : DataObjectBase, IEquatable<IdentifiantPlaylistElem>
    {
        #region Champs privés
        //Variables statiques qui ne doivent être initialisées qu'une seule fois
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        /// <summary>
        /// Static, so shared by all IdentifiantPlaylistElem instances.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = "";
        //Fin variables statiques
        #endregion
        #region Redefinition des Propriétés
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return IdentifiantPlaylistElem.s_PropertiesBinding; }
            set { IdentifiantPlaylistElem.s_PropertiesBinding = value; }
        }

        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return IdentifiantPlaylistElem.s_DBPropertiesBinding; }
            set { IdentifiantPlaylistElem.s_DBPropertiesBinding = value; }
        }

        /// <summary>
        /// Nom de la table
        /// </summary>
        public override string TableName
        {
            get { return IdentifiantPlaylistElem.s_TableName; }
            set { IdentifiantPlaylistElem.s_TableName = value; }
        }
        #endregion

        #region Champs protégés
        //Colonnes de la table
        protected DataPrimitif<int> m_PlaylistElemID = new DataPrimitif<int>();//Index de l'élément de la playlist
        protected DataPrimitif<Guid> m_AssetGuid = new DataPrimitif<Guid>();//Guid de l'élément
        protected DataPrimitif<string> m_VarID = new DataPrimitif<string>();//VarID
        protected DataPrimitif<string> m_ClipLouthID = new DataPrimitif<string>();//LouthID
        protected DataPrimitif<int> m_Index = new DataPrimitif<int>();//Index de l'élément pour la clé composée
    
        //Fin Colonnes de la table
        #endregion
        #region Constructeurs
        /// <summary>
        /// Constructeur espacialisé qui vaut pour le constructeur IdentifiantPlaylistElem()
        /// </summary>
        /// <param name="_ClassName"></param>
        /// <param name="_FieldSelectorLenght"></param>
        /// <param name="_UnicodeFlagLength"></param>
        protected IdentifiantPlaylistElem(string _ClassName, int _FieldSelectorLenght, int _UnicodeFlagLength)
            : base(_ClassName, _FieldSelectorLenght, _UnicodeFlagLength)
        {

        }

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public IdentifiantPlaylistElem() : this("IdentifiantPlaylistElem", 4, 1)
        {
            
        }
        #endregion
        #region Surcharge de champs
        #region UnicodeFlagsId
        /// <summary>
        /// Sert à déterminer quels sont les champs string a tester
        /// La classe doit contenir toutes les postions des variables possiblement en unicode
        /// Si unicode, lire l'octet à 1 sinon laisser à 0 (NE JAMAIS oublier de préciser la position 00000001)
        /// </summary>
        public class UNICODE_FLAGS_POS_V1
        {
            //Fin Colonnes de la table unicode flag -> code permettant de savoir si la variable est en unicode ou non
            public const int varID = 0;
            /// <summary>
            /// Bit positions inside the unicode flag byte. The default constructor passes 1 as its
            /// flag length, which is enough for these two positions.
            /// </summary>
            public const int louthId = 1;
        }
        #endregion
        #endregion
        #region Propriétés
        /// <summary>
        /// PlaylistElemID --> Id du contenu de la playlist
        /// </summary>
        [FieldDBName(true, "PlaylistElemID", true, false, false, false, true)]
        public DataPrimitif<int> PlaylistElemID
        {
            get { return this.m_PlaylistElemID; }
        }
        /// <summary>
        /// Guid de l'asset associé
        /// </summary>
        [FieldDBName(true, "AssetGuid", false, true, false, false, false)]
        public DataPrimitif<Guid> AssetGuid
        {
            get { return this.m_AssetGuid; }
        }

        /// <summary>
        /// VarID de l'asset associé
        /// </summary>
        [FieldDBName(true, "VarID", false, true, false, false, true)]
        public DataPrimitif<string> VarID
        {
            get { return this.m_VarID; }
        }

        /// <summary>
        /// LouthID de l'asset associé
        /// </summary>
        [FieldDBName(true, "ClipLouthID", false, true, false, false, true)]
        public DataPrimitif<string> ClipLouthID
        {
            get { return this.m_ClipLouthID; }
        }

        /// <summary>
        /// Index de l'élément dans la playlist
        /// </summary>
        [FieldDBName(true, "Index", true, false, false, true, true)]
        public DataPrimitif<int> Index
        {
            get { return this.m_Index; }
        }
        #endregion
        #region Méthodes redéfinies
        #region Implémentation de l'interface IEquatable
        /// <summary>
        /// Implémentation de la méthode Equals de l'interface IEquatable
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(IdentifiantPlaylistElem other)
        {
            // Goes through the object overload, so equality follows whatever Equals(object) does
            // for this class.
            return Equals((object)other);
        }
        #endregion
        /// <summary>
        /// Layout: 4-byte element ID, 16-byte GUID, VarID string, LouthID string, 4-byte index.
        /// FromByte reads them back in the same order, so the two methods have to change together.
        /// </summary>
        public override byte[] ToByte()
        {
            List<byte> lByte = new List<byte>();
            string s = "";
            try
            {
                // Reading Value on an unset primitive may throw. If it does, the exception is
                // logged and a partial array is returned.
                lByte.AddRange(CConvert.Converter.Int32ToByteArray(m_PlaylistElemID.Value));                    // Id du contenu de la playlist
               lByte.AddRange(m_AssetGuid.Value.ToByteArray());                                                 // Guid de l'asset
                // A null or unset string is written as an empty string, so after a round trip it
                // comes back as "" rather than null.
                if ((false == m_VarID.IsNull) && (null != m_VarID.Value))
                {
                    s = m_VarID.Value.Trim();
                }
                else
                {
                    s = "";
                }
               lByte.AddRange(CConvert.Converter.StringToByteArray(s));									// VarId
                if ((false == m_ClipLouthID.IsNull) && (null != m_ClipLouthID.Value))
                {
                    s = m_ClipLouthID.Value.Trim();
                }
                else
                {
                    s = "";
                }
               lByte.AddRange(CConvert.Converter.StringToByteArray(s));									// LouthID
               lByte.AddRange(CConvert.Converter.Int32ToByteArray(m_Index.Value));                  // Index
            }
            catch(Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return lByte.ToArray();
        }

        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }

        /// <summary>
        /// Reads 4 + 16 bytes plus two strings plus 4 bytes. A buffer that is too short throws, and
        /// the returned index then jumps to the end of the buffer.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int iCur = _StartCounterSource;
            try
            {
                // Id du contenu de la playlist
                m_PlaylistElemID.ForceValue = CConvert.Converter.ByteArrayToInt32(_ByteData[iCur], _ByteData[iCur + 1], _ByteData[iCur + 2], _ByteData[iCur + 3]);
                // The offset is moved only after the four bytes have been read; the GUID below
                // instead moves it inside each byte read.
                iCur += 4;
                // Guid de l'asset
                m_AssetGuid.Value = new Guid(new byte[] { _ByteData[iCur++], _ByteData[iCur++], _ByteData[iCur++], _ByteData[iCur++], _ByteData[iCur++], _ByteData[iCur++], _ByteData[iCur++], _ByteData[iCur++],
                    _ByteData[iCur++], _ByteData[iCur++], _ByteData[iCur++], _ByteData[iCur++], _ByteData[iCur++], _ByteData[iCur++], _ByteData[iCur++], _ByteData[iCur++] });
                // VarID
                string sString;
                iCur = CConvert.Converter.ByteArrayToString(out sString, iCur, _ByteData);
                m_VarID.ForceValue = sString;
                // LouthID
                iCur = CConvert.Converter.ByteArrayToString(out sString, iCur, _ByteData);
                m_ClipLouthID.ForceValue = sString;
                // Index
                m_Index.ForceValue = CConvert.Converter.ByteArrayToInt32(_ByteData[iCur], _ByteData[iCur + 1], _ByteData[iCur + 2], _ByteData[iCur + 3]);
                iCur += 4;
            }

            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                // Fields decoded before the failure keep their new values.
                iCur = _ByteData.Length; // on interdit de continuer si erreur trouvée
            }
            return iCur;
        }
        /// <summary>
        /// Permet de cloner cet objet
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            IdentifiantPlaylistElem IPE = null;
            try
            {
                // Copies every column through ForceValue. Since it builds a base
                // IdentifiantPlaylistElem, a derived instance loses its derived type in the clone.
                IPE = new IdentifiantPlaylistElem();
                IPE.PlaylistElemID.ForceValue = this.PlaylistElemID.Value;
                IPE.AssetGuid.ForceValue = this.AssetGuid.Value;
                IPE.VarID.ForceValue = this.VarID.Value;
                IPE.ClipLouthID.ForceValue = this.ClipLouthID.Value;
                IPE.Index.ForceValue = this.Index.Value;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            // Returns null only if creating the new object itself fails; a failure while copying
            // gives back a partly filled clone.
            return IPE;
        }
    }
    #endregion
    #endregion
}

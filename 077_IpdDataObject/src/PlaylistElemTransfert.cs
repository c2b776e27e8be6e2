using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace IpdDataObject
{
    /// <summary>
    /// Classe du param d'un element de PL 
    /// </summary>
    [Serializable]
    public class PlaylistElemTransfert : DataObjectBase
    {
        #region ATTRIBUTS
        /// <summary>
        /// Définition des différentes propriétés de la classe
        /// </summary>
        static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        /// <summary>
        /// Static, so every instance shares one binding map; setting it through any instance
        /// changes it for all PlaylistElemTransfert objects.
        /// </summary>
        static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;

        /// <summary>
        /// Nom de la table
        /// </summary>
        static string s_TableName = "";
        #endregion

        #region ATTRIBUTS
        /// <summary>
        /// The base class reads and writes these per-type maps through the overrides, so the
        /// statics stay the single store for this type.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return PlaylistElemTransfert.s_PropertiesBinding; }
            set { PlaylistElemTransfert.s_PropertiesBinding = value; }
        }
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return PlaylistElemTransfert.s_DBPropertiesBinding; }
            set { PlaylistElemTransfert.s_DBPropertiesBinding = value; }
        }
        /// <summary>
        /// Récupère ou défini le nom de la table dans la BDD
        /// </summary>
        public override String TableName
        {
            // Starts as an empty string and is shared by all instances, like the bindings.
            get { return PlaylistElemTransfert.s_TableName; }
            set { PlaylistElemTransfert.s_TableName = value; }
        }

        byte m_type = 0;
/// <summary>
/// type de playlist element 
/// </summary>
        public byte Type
        {
            get { return m_type; }
            set { m_type = value; }
        }

        int m_playlistNum = 0;
/// <summary>
/// playlist num du playlist objet
/// </summary>
        public int playlistNum
        {
            get { return m_playlistNum; }
            set { m_playlistNum = value; }
        }

        /// <summary>
        /// Typed as object, so any playlist representation can be attached; callers must cast it
        /// themselves.
        /// </summary>
        object m_PLObject = null;

        /// <summary>
/// un  playlist element appartient a une pl
/// </summary>
        public object PLObject
        {
            get { return m_PLObject; }
            set { m_PLObject = value; }
        }
        #endregion

        #region CONSTRUCTEURS
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public PlaylistElemTransfert()
            : base("PlaylistElemTransfert", 0, 0)
        {
        }
        #endregion

        #region Methodes
        /// <summary>
        /// Conversion en tableau de byte non prise en charge
        /// </summary>
        /// <returns>Toujours null</returns>
        public override byte[] ToByte()
        {
            // Returns null instead of throwing, so callers must handle a null array.
            return null;
        }

        /// <summary>
        /// Always starts at offset 0, so it returns -1 like the two-argument overload.
        /// </summary>
        public override int FromByte(params byte[] _ByteData)
        {
            return this.FromByte(0, _ByteData);
        }

        /// <summary>
        /// Chargement depuis un tableau de byte non pris en charge
        /// </summary>
        /// <param name="_StartCounterSource">Position de départ dans le tableau de byte</param>
        /// <param name="_ByteData">Tableau de byte</param>
        /// <returns>Toujours -1</returns>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            // -1 signals that nothing was read; callers must check for it and not treat the object
            // as filled.
            return -1;
        }

        #endregion
    }
}

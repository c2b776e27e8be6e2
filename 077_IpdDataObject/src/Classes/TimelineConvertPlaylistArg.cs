using System;
using System.Collections.Generic;
using System.Linq;
using IpdDataObject;


namespace IpdDataObject.Classes
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    /// <summary>
    /// Objet pour les arguments de timeline converttoplaylist
    /// </summary>
    [Serializable]
    public class TimelineConvertPlaylistArg : DataObjectBase
    {
        #region Attributs

        // Arguments de Timeline
        private TimelineArg m_TimelineArg;
       
        /// <summary>
        /// id de la playlist a agrandir
        /// </summary>
        protected DataPrimitif<ushort> m_PLayListId = new DataPrimitif<ushort>();
        
        /// <summary>
        /// indique si liste originale a supprimer
        /// </summary>
        private bool m_DeleteOriginalPlaylist;
 
        /// <summary>
        /// Numero de serie du cmd de conversion timelinetoplaylist
        /// </summary>
        private int m_SerialNumberDistant;

        #endregion

        #region Déclaration du binding

        /// <summary>
        /// Shared by all TimelineConvertPlaylistArg instances; starts null.
        /// </summary>
        static private Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
        static private Dictionary<String, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        static private String s_TableName = "";

        /// <summary>
        /// Static backing, so the value is shared across every instance.
        /// </summary>
        internal override Dictionary<String, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        internal override Dictionary<String, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        /// <summary>
        /// Static backing, so setting it on one instance changes it for all.
        /// </summary>
        public override String TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }
        #endregion
        
        #region Propriétés

        /// <summary>
        /// NumId de la playlist a agrandir
        /// </summary>
        [FieldDBName(false, "PLayListId", false, false, false, true, false)]
        public DataPrimitif<UInt16> PLayListId
        {
            get { return m_PLayListId; }
        }

        /// <summary>
        /// Arguments de base de timeline
        /// </summary>
        public TimelineArg TimelineArg
        {
            get 
            {
                return m_TimelineArg;
            }
            set
            {
                m_TimelineArg = value;
            }
        }

        /// <summary>
        /// indication si la playlist originale doit etre supprimee
        /// </summary>
        public bool DeleteOriginalPlaylist
        {
            get
            {
                return m_DeleteOriginalPlaylist;
            }
            set
            {
                m_DeleteOriginalPlaylist = value;
            }
        }
        
        /// <summary>
        /// retourne le numero de serie de l'execution timelinetoplaylist
        /// </summary>
        public int SerialNumberDistant
        {
            get
            {
                return m_SerialNumberDistant;
            }
            set
            {
                m_SerialNumberDistant = value;
            }
        }
        #endregion

        #region Methodes

        /// <summary>
        /// Conversion d'un objet en buffer binaire
        /// </summary>
        /// <returns>tableau de buffer</returns>
        public override byte[] ToByte()
        {
            // Layout: the TimelineArg bytes first, then a two-byte playlist id, a one-byte delete
            // flag and a four-byte serial number, 7 bytes in all after the timeline part.
            List<byte> m_ByteArray = new List<byte>();
            try
            {
                // Prise en compte des String Unicode
                m_UnicodeFlag = new byte[1];

                // 0-46 -> Donnees de timeline
                m_ByteArray.AddRange(m_TimelineArg.ToByte());

                //47-48 -> Identifiant de la playlist
                UInt16 v_NumId = 0;
                // Zero is written when the id was never set.
                if (this.m_PLayListId.WasChanged) { v_NumId = this.m_PLayListId.Value; }
                else { v_NumId = 0; }
                m_ByteArray.AddRange(RenlaNix.CConvert.Converter.UInt16ToByteArray(v_NumId));

                //49 -> DeleteOriginalPlaylist
                m_ByteArray.Add(Convert.ToByte(m_DeleteOriginalPlaylist));

                //50-53 numero de serie de la commande distante
                m_ByteArray.AddRange(RenlaNix.CConvert.Converter.Int32ToByteArray(m_SerialNumberDistant));
            }
            catch (Exception v_Excp)
            {
                // Any failure empties the whole buffer, including the timeline part already added.
                global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, v_Excp);
                m_ByteArray.Clear();
            }
            return m_ByteArray.ToArray();
        }

        /// <summary>
        /// Conversion d'un buffer binaire en objet 
        /// </summary>
        /// <param name="_ByteData"></param>
        /// <returns>position de fin de lecture</returns>
        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }

        /// <summary>
        /// Conversion d'un buffer binaire donne a une position donnee
        /// en objet 
        /// </summary>
        /// <param name="_StartCounterSource">position de depart</param>
        /// <param name="_ByteData">buffer de donnee</param>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int v_NewOffset = _StartCounterSource;
            try
            {

            // A new TimelineArg replaces any existing one, and its FromByte decides where the
            // playlist fields begin.
            m_TimelineArg = new TimelineArg();
            // The offset comes back from the nested read, so the trailing fields follow the
            // timeline data whatever its length.
            v_NewOffset = m_TimelineArg.FromByte(v_NewOffset, _ByteData);

            // 47-48 -> Identifiant de playlist
            m_PLayListId.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt16(new byte[] { _ByteData[v_NewOffset], _ByteData[v_NewOffset + 1] });
            v_NewOffset += 2;

            // 49 -> DeleteOriginalPlaylist
            m_DeleteOriginalPlaylist = Convert.ToBoolean(_ByteData[v_NewOffset]);
            v_NewOffset++;

            // 50-53 -> Numero de serie de la commande distante
            m_SerialNumberDistant = RenlaNix.CConvert.Converter.ByteArrayToInt32(new byte[] { _ByteData[v_NewOffset], _ByteData[v_NewOffset + 1], _ByteData[v_NewOffset + 2], _ByteData[v_NewOffset + 3] });
            v_NewOffset += 4;

            // On success this is the offset after the timeline part plus 7.
            return v_NewOffset;
            }
            catch (Exception v_Excp)
            {
                global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, v_Excp);
                return _ByteData.Length;
            }
        }

        #endregion
    }
}

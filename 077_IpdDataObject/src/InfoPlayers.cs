using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;

using static RenlaNix.CManageBitmap;
using static RenlaNix.CConvert;

using CLog = global::Log.CLog;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    /// <summary>
    /// Set of six players, each sent only when its bit in the first selector byte is set.
    /// </summary>
    [Serializable()]
    /// <summary>
    /// Classe contenant les informations relatives à Info Players.
    /// </summary>
    public class InfoPlayers : DataObjectBase
    {
        static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
        static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
        static string s_TableName = "";
        public override string TableName { get { return s_TableName; } set { s_TableName = value; } }
        #region Declaration des champs de l'objet.
        /// <summary>
        /// Liste des players
        /// </summary>
        [FieldDBName]
        public DataObject<InfoPlayer>[] InfoPlayerList { get { return m_InfoPlayerList; } }
        /// <summary>
        /// Six entries, mapped to bits 0 to 5 of m_FieldSelector[0]; bits 6 and 7 are never tested.
        /// </summary>
        protected DataObject<InfoPlayer>[] m_InfoPlayerList = new DataObject<InfoPlayer>[6]; 
        #endregion

        /// <summary>
        /// Constructeur. Une structure de la classe InfoPlayers.
        /// </summary>
        public InfoPlayers()
            : base("InfoPlayers", 9, 0)
        {
            try
            {
                for (int i=0; i<m_InfoPlayerList.Length; i++)
                {
                    // Every slot has to be filled here, because ToByte and FromByte reach .Value
                    // on any selected index.
                    m_InfoPlayerList[i] = new DataObject<InfoPlayer>();
                }
                
            }
            catch (Exception __Exception)
            {
                CLog.Log.AddException(m_LogType, __Exception);
            }
        }

        /// <summary>
        /// Transforme ce représentant de la classe dans un tableau de byte.
        /// Attribut toujours le type d'objet concerné en premier octet.
        /// </summary>
        /// <returns></returns>
        public override byte[] ToByte()
        {
            List<byte> __bBuffer = new List<byte>();
            try
            {
                int i;
                byte bBitPlayerVal;
                // Only the first selector byte is read; the players' own selectors are left
                // unchanged.
                byte bFieldSelectorVal = m_FieldSelector[0];

                for (i=0; i<m_InfoPlayerList.Length; i++ )
                {
                    bBitPlayerVal = 1;
                    // Mask for player i: for example i = 3 gives 0x08.
                    bBitPlayerVal = Convert.ToByte(bBitPlayerVal<<i);
                    if( (bBitPlayerVal & bFieldSelectorVal) != 0)
                    {
                        // Players are appended in index order with their own selectors, so the
                        // reader must use the same selectors to know each record's length.
                        __bBuffer.AddRange(m_InfoPlayerList[i].Value.ToByte());
                    }
                }
            }
            catch (Exception __Exception)
            {
                CLog.Log.AddException(m_LogType, __Exception);
                // On failure the whole buffer is dropped and an empty array is returned, never a
                // partial stream.
                __bBuffer.Clear();
            }
            
            return __bBuffer.ToArray();
        }

        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }

        /// <summary>
        /// Transforme un tableau de byte en un objet du type courant.
        /// le type d'objet en premier octet est enlevé car cette information est juste utilisée pour savoir comment transformer un tableau de byte en object.
        /// Il n'est d'aucune utilité plus haut.
        /// </summary>
        /// <param name="_ByteData"></param>
        /// <returns></returns>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int __ReadIndexSource = _StartCounterSource;
            try
            {
                int i;
                byte bBitPlayerVal;
                byte bFieldSelectorVal = m_FieldSelector[0];

                for (i = 0; i < m_InfoPlayerList.Length; i++)
                {
                    bBitPlayerVal = 1;
                    bBitPlayerVal = Convert.ToByte(bBitPlayerVal << i);
                    if ((bBitPlayerVal & bFieldSelectorVal) != 0)
                    { 
                        // Each player resumes from the index the previous one returned.
                        __ReadIndexSource = m_InfoPlayerList[i].Value.FromByte(__ReadIndexSource, _ByteData);
                    }
                }
            }
            catch (Exception __Exception)
            {
                // The index is not moved to the end here; the position reached before the error is
                // returned.
                CLog.Log.AddException(m_LogType, __Exception);
            }
            return __ReadIndexSource;
        }
    }
}

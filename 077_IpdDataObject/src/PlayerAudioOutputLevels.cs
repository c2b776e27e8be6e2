/*
 * Stores the audio output level bytes of six players as nested level lists, and turns a selected
 * subset of them into a flat byte array and back. The two bytes of m_FieldSelector, inherited from
 * the base class, drive both directions. Byte 0 is a bit mask over the six player slots, and byte
 * 1 is a bit mask over the level entries inside each player. The same level mask applies to every
 * selected player. ToByte and FromByte walk the slots in the same order, so bytes written by one
 * are read back by the other only when both sides use the same selector. The constructor must run
 * first to fill every slot.
 */
using System;
using System.Collections.Generic;
using CLog = global::Log.CLog;
namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    public class PlayerAudioOutputLevels : DataObjectBase
    {
        /// <summary>
        /// The binding tables and the table name are static, so every PlayerAudioOutputLevels
        /// instance shares them. They start null and empty, and the overrides below are how the
        /// base class reads and sets them.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static String s_TableName = "";

        #region proprietes de l'objet
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataObject<AudioOutputLevels>[] PlayerAudioOutputLevelList { get { return m_PlayerAudioOutputLevelList; } }
        #endregion

        #region proprietes de l'objet
        override internal Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
        override internal Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
        override public String TableName { get { return s_TableName; } set { s_TableName = value; } }
        #endregion

        #region ChampsDeGestionDeLaDonnee
        /// <summary>
        /// The array is fixed at six slots. Selector byte 0 gives one bit per slot (bits 0 to 5),
        /// so bits 6 and 7 select nothing.
        /// </summary>
        protected DataObject<AudioOutputLevels>[] m_PlayerAudioOutputLevelList = new DataObject<AudioOutputLevels>[6];
        #endregion
        
        #region constructeurs
        /// <summary>
        /// constructeur
        /// </summary>
        public PlayerAudioOutputLevels()
            : base("PlayerAudioOutputLevels", 2, 0)
        {
            try
            {
                // Each slot gets its own DataObject so that the transform loops do not meet null
                // slots. If an exception is thrown here, it is logged and the later slots stay
                // null.
                for (int i = 0; i < m_PlayerAudioOutputLevelList.Length; i++)
                {
                    m_PlayerAudioOutputLevelList[i] = new DataObject<AudioOutputLevels>();
                }
            }
            catch (Exception _Exception)
            {
                global::Log.CLog.Log.AddException(m_LogType, _Exception);
            }
        } 
        #endregion

        #region RoutineDeTransformationObjet
        override public byte[] ToByte()
        {
            // A list is used because the output length depends on how many selector bits are set:
            // selected players times selected levels.
            List<byte> res = new List<byte>();
            try
            {
                int i;
                int j;
                byte masque;
                byte masque2;
                byte[] fieldselector = m_FieldSelector;
                // Byte 0 picks the players and byte 1 picks the level entries. The selector must
                // hold at least two bytes; otherwise the indexing throws and the catch returns an
                // empty array.
                byte byteindex = fieldselector[0];
                byte byteindex2 = fieldselector[1];
                for (i = 0; i < m_PlayerAudioOutputLevelList.Length; i++)
                {
                    masque = (byte)1;
                    // For i from 0 to 5 the shift gives 1 to 32, which always fits a byte, so
                    // Convert.ToByte does not overflow here.
                    masque = Convert.ToByte(masque << i);
                    if ((masque & byteindex) != 0)
                    {
                        for (j = 0; j < m_PlayerAudioOutputLevelList[i].Value.AudioOutputLevelList.Length; j++)
                        {
                            masque2 = (byte)1;
                            // Convert.ToByte is checked: a level list longer than eight entries
                            // would give 1<<8 = 256, which throws, and the catch would empty the
                            // result.
                            masque2 = Convert.ToByte(masque2 << j);
                            if ((masque2 & byteindex2) != 0)
                            {
                                // Example: selector {0x05, 0x03} emits player 0 levels 0 and 1,
                                // then player 2 levels 0 and 1. That is four bytes in player-major
                                // order.
                                res.Add(m_PlayerAudioOutputLevelList[i].Value.AudioOutputLevelList[j].Value);
                            }
                        }
                    }
                }
            }
            catch (Exception _Exception)
            {
                global::Log.CLog.Log.AddException(m_LogType, _Exception);
                // The list is cleared so that a failure yields an empty array rather than a
                // partial prefix.
                res.Clear();
            }
            return res.ToArray();
        }
        override public int FromByte(params byte[] _ByteData)
        {
            // Reading starts at offset 0, and the params form lets callers pass the bytes inline.
            return this.FromByte(0, _ByteData);
        }
        override public int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            // The method returns the offset just past the last byte it consumed, so a caller can
            // decode several objects from one buffer in sequence.
            int StartCounter = _StartCounterSource;
            try
            {
                int i;
                int j;
                byte masque;
                byte masque2;
                byte[] fieldselector = m_FieldSelector;
                byte byteindex = fieldselector[0];
                byte byteindex2 = fieldselector[1];
                for (i = 0; i < m_PlayerAudioOutputLevelList.Length; i++)
                {
                    masque = (byte)1;
                    masque = Convert.ToByte(masque << i);
                    if ((masque & byteindex) != 0)
                    {
                        for (j = 0; j < m_PlayerAudioOutputLevelList[i].Value.AudioOutputLevelList.Length; j++)
                        {
                            masque2 = (byte)1;
                            masque2 = Convert.ToByte(masque2 << j);
                            if ((masque2 & byteindex2) != 0)
                            {
                                // Bytes are read in the same order ToByte writes them. Example:
                                // starting at 10 with selector {0x05, 0x03}, this reads bytes 10
                                // to 13 and returns 14.
                                m_PlayerAudioOutputLevelList[i].Value.AudioOutputLevelList[j].Value = _ByteData[StartCounter];
                                StartCounter++;
                            }
                        }
                    }
                }

            }
            catch (Exception _Exception)
            {
                // There is no rollback. Levels read before an error, such as a buffer that is too
                // short, keep their new values, and the returned offset marks where reading
                // stopped.
                global::Log.CLog.Log.AddException(m_LogType, _Exception);
            }
            return StartCounter;
        }
        #endregion
    }
}

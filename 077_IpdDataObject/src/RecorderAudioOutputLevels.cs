/*
 * Stores the audio output level bytes of twelve recorders as nested level lists, and converts a
 * selected subset to and from a flat byte array. The inherited m_FieldSelector supplies two masks.
 * Byte 0 selects recorder slots and byte 1 selects level entries, and the same level mask is used
 * for every selected recorder. ToByte emits the chosen bytes recorder by recorder. FromByte
 * consumes them in the identical order from a start offset and reports where it stopped. The
 * constructor fills all twelve slots before either routine can walk them.
 */
using System;
using System.Collections.Generic;
using CLog = global::Log.CLog;
namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    public class RecorderAudioOutputLevels : DataObjectBase
    {
        /// <summary>
        /// The static binding tables and table name are shared by all RecorderAudioOutputLevels
        /// instances and reached by the base class through the overrides below. They start null and
        /// empty.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static String s_TableName = "";

        #region proprietes de l'objet
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataObject<AudioOutputLevels>[] RecorderAudioOutputLevelList { get { return m_RecorderAudioOutputLevelList; } }
        #endregion

        #region proprietes de l'objet
        override internal Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
        override internal Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
        override public String TableName { get { return s_TableName; } set { s_TableName = value; } }
        #endregion

        #region ChampsDeGestionDeLaDonnee
        /// <summary>
        /// There are twelve slots, one per recorder index, and both transform loops cover the
        /// array's whole length.
        /// </summary>
        protected DataObject<AudioOutputLevels>[] m_RecorderAudioOutputLevelList = new DataObject<AudioOutputLevels>[12];
        #endregion

        #region constructeurs
        /// <summary>
        /// constructeur
        /// </summary>
        public RecorderAudioOutputLevels()
            : base("RecorderAudioOutputLevels", 2, 0)
        {
            try
            {
                // Every slot is filled so that the loops can follow .Value without a null slot. An
                // exception is logged and leaves the remaining slots null.
                for (int i = 0; i < m_RecorderAudioOutputLevelList.Length; i++)
                {
                    m_RecorderAudioOutputLevelList[i] = new DataObject<AudioOutputLevels>();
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
            // The output size is selected recorders times selected levels, so bytes are gathered
            // in a list.
            List<byte> res = new List<byte>();
            try
            {
                int i;
                int j;
                byte masque;
                byte masque2;
                byte[] fieldselector = m_FieldSelector;
                // Byte 0 masks recorders and byte 1 masks level entries. A selector shorter than
                // two bytes throws here and ends in the catch.
                byte byteindex = fieldselector[0];
                byte byteindex2 = fieldselector[1];
                for (i = 0; i < m_RecorderAudioOutputLevelList.Length; i++)
                {
                    masque = (byte)1;
                    // The unchecked cast keeps only the low eight bits of the shifted int, so no
                    // overflow exception is raised for any i. For i below 8 the mask is 1<<i; for
                    // example, i = 3 gives 0x08.
                    masque = unchecked((byte)(masque << i));
                    if ((masque & byteindex) != 0)
                    {
                        for (j = 0; j < m_RecorderAudioOutputLevelList[i].Value.AudioOutputLevelList.Length; j++)
                        {
                            masque2 = (byte)1;
                            // This cast is checked: a shift to bit 8 or beyond gives 256 or more,
                            // throws OverflowException, and ends in the catch.
                            masque2 = Convert.ToByte(masque2 << j);
                            if ((masque2 & byteindex2) != 0)
                            {
                                // Example: selector {0x81, 0x01} picks recorders 0 and 7 with
                                // level 0 each, giving two bytes.
                                res.Add(m_RecorderAudioOutputLevelList[i].Value.AudioOutputLevelList[j].Value);
                            }
                        }
                    }
                }
            }
            catch (Exception _Exception)
            {
                global::Log.CLog.Log.AddException(m_LogType, _Exception);
                // Any failure returns an empty array, not the bytes collected so far.
                res.Clear();
            }
            return res.ToArray();
        }
        override public int FromByte(params byte[] _ByteData)
        {
            // This form decodes from the start of the given bytes.
            return this.FromByte(0, _ByteData);
        }
        override public int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            // The counter starts at the caller's offset and advances once per byte consumed. Its
            // final value is returned so that a following object can continue from it.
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
                for (i = 0; i < m_RecorderAudioOutputLevelList.Length; i++)
                {
                    masque = (byte)1;
                    // This must match the mask computation in ToByte exactly, or this method would
                    // consume bytes for different slots than were written.
                    masque = unchecked((byte)(masque << i));
                    if ((masque & byteindex) != 0)
                    {
                        for (j = 0; j < m_RecorderAudioOutputLevelList[i].Value.AudioOutputLevelList.Length; j++)
                        {
                            masque2 = (byte)1;
                            masque2 = Convert.ToByte(masque2 << j);
                            if ((masque2 & byteindex2) != 0)
                            {
                                // Example: starting at 4 with selector {0x81, 0x01}, byte 4 goes
                                // to recorder 0 level 0 and byte 5 to recorder 7 level 0, and the
                                // method returns 6.
                                m_RecorderAudioOutputLevelList[i].Value.AudioOutputLevelList[j].Value = _ByteData[StartCounter];
                                StartCounter++;
                            }
                        }
                    }
                }

            }
            catch (Exception _Exception)
            {
                // Values already assigned are kept. The returned counter points at the byte where
                // decoding stopped, such as the end of a buffer that is too short.
                global::Log.CLog.Log.AddException(m_LogType, _Exception);
            }
            return StartCounter;
        }
        #endregion
    }
}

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
    /// Up to twelve recorders. The first two selector bytes say which recorders are present, and
    /// the third byte is the field selector given to every recorder.
    /// </summary>
    [Serializable()]
    /// <summary>
    /// Classe contenant les informations relatives à Info Recorders.
    /// </summary>
    public class InfoRecorders : DataObjectBase
    {
        static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
        static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
        static string s_TableName = "";
        public override string TableName { get { return s_TableName; } set { s_TableName = value; } }
        #region Declaration des champs de l'objet.
        /// <summary>
        /// Liste des recorders
        /// </summary>
        [FieldDBName]
        public DataObject<InfoRecorder>[] InfoRecorderList { get { return m_InfoRecorderList; } }
        /// <summary>
        /// Twelve entries, mapped to bits 0 to 11 of the 16 bit recorder mask.
        /// </summary>
        protected DataObject<InfoRecorder>[] m_InfoRecorderList = new DataObject<InfoRecorder>[12]; 
        #endregion

        /// <summary>
        /// Constructeur. Une structure de la classe InfoRecorders.
        /// </summary>
        public InfoRecorders()
            : base("InfoRecorders", 3, 0)
        {
            for (int i = 0; i < m_InfoRecorderList.Length; i++)
            {
                m_InfoRecorderList[i] = new DataObject<InfoRecorder>();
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
                byte[] __FieldSelecteurRecorderV1 = new byte[1];
                __FieldSelecteurRecorderV1[0] = m_FieldSelector[2];

                // m_FieldSelector[0] is the high byte and [1] the low byte. For example 0x00 and
                // 0x05 give 0x0005, which selects recorders 0 and 2. The selector needs at least
                // three bytes, or the indexing throws.
                short __FieldSelecteurRecorders = Converter.ByteArrayToInt16(new byte[] {m_FieldSelector[0] /*msb*/, m_FieldSelector[1] });
                int iVal1 = 1;

                for (int iFor = 0; iFor < m_InfoRecorderList.Length; iFor++)
                {
                    iVal1 = 1;
                    // Shifts stay at or below bit 11 and so fit in Int16; recorder 11 gives
                    // 0x0800.
                    iVal1 = Convert.ToInt16(iVal1 << iFor);
                    if ((iVal1 & __FieldSelecteurRecorders) != 0)
                    {
                        // All selected recorders share one single byte selector array, and that
                        // byte decides which of their fields are written.
                        m_InfoRecorderList[iFor].Value.FieldSelector = __FieldSelecteurRecorderV1;
                        __bBuffer.AddRange(m_InfoRecorderList[iFor].Value.ToByte());
                    }
                }
            }
            catch (Exception __Exception)
            {
                CLog.Log.AddException(m_LogType, __Exception);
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
                byte[] __FieldSelecteurRecorderV1 = new byte[1];
                __FieldSelecteurRecorderV1[0] = m_FieldSelector[2];

                short __FieldSelecteurRecorders = Converter.ByteArrayToInt16(new byte[] {m_FieldSelector[0] /*msb*/, m_FieldSelector[1] });
                int iVal1 = 1;
                for (int iFor = 0; iFor < m_InfoRecorderList.Length; iFor++)
                {
                    iVal1 = 1;
                    iVal1 = Convert.ToInt16(iVal1 << iFor);
                    if ((iVal1 & __FieldSelecteurRecorders) != 0)
                    {
                        m_InfoRecorderList[iFor].Value.FieldSelector = __FieldSelecteurRecorderV1;
                        // The shared field selector has to be set before each read, since it
                        // decides how many bytes the recorder takes.
                        __ReadIndexSource = m_InfoRecorderList[iFor].Value.FromByte(__ReadIndexSource, _ByteData);
                    }
                }
            }
            catch (Exception __Exception)
            {
                CLog.Log.AddException(m_LogType, __Exception);
                // Moves the index to the end of the data, as InfoRecorder does, so a failed read
                // is not resumed in the middle of a record.
                __ReadIndexSource = _ByteData.Length;
            }
            return __ReadIndexSource;
        }
    }
}

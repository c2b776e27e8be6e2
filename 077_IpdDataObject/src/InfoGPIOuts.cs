/*
 * Groups eight GPI output entries and serializes a chosen subset of them into one byte stream. Bit
 * n of the inherited m_FieldSelector selects entry n, and selected entries are written and read in
 * ascending index order, each through its own ToByte or FromByte. FromByte threads the read
 * position through the entries, so each one starts where the previous one ended. The binding
 * tables and table name are static and shared by every instance.
 */
using System;
using System.Collections.Generic;
using IpdDataObject;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    public class InfoGPIOuts : DataObjectBase
    {
        #region Property Binding - 提供对X属性的绑定
        /// <summary>
        /// Stockage des properties avec donnée de liaison via un String (permet de les utiliser et les lier a des informations en string)
        /// 数据绑定的属性对照表-类似注册表
        /// </summary>
        private static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get
            {
                return s_PropertiesBinding;
            }
            set
            {
                s_PropertiesBinding = value;
            }
        }
        /// <summary>
        /// Stockage des binding property/base de donnees
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get
            {
                return s_DBPropertiesBinding;
            }
            set
            {
                s_DBPropertiesBinding = value;
            }
        }

        /// <summary>
        /// Table associee a la liaison
        /// </summary>
        private static String s_TableName = "";
        public override String TableName { get { return s_TableName; } set { s_TableName = value; } }
        #endregion
        #region Attributs（InfoGPIOutList）
        [FieldDBName(false)]
        public DataObject<InfoGPIOut>[] InfoGPIOutList
        {
            get { return m_InfoGPIOutList; }
        }
        /// <summary>
        /// Fixed at eight slots, and both loops use its Length, so selector bits 0 to 7 map to
        /// slots 0 to 7.
        /// </summary>
        protected DataObject<InfoGPIOut>[] m_InfoGPIOutList = new DataObject<InfoGPIOut>[8];
        #endregion

        #region Constructeur(InfoGPIOuts)
        /// <summary>
        /// Fills every slot with a new DataObject, so no array element is null when the
        /// serialization loops index it.
        /// </summary>
        public InfoGPIOuts() : base("InfoGPIOuts", 1,0)
        {
            for (int Cpt = 0; Cpt < m_InfoGPIOutList.Length; Cpt++)
            {
                m_InfoGPIOutList[Cpt] = new DataObject<InfoGPIOut>();
            }
        }
        #endregion

        #region Methodes fondamentales(ToByte/FromByte)
        public override byte[] ToByte()
        {
            List<byte> RetVal = new List<byte>();
            try
            {
                for (int Cpt = 0; Cpt < m_InfoGPIOutList.Length; Cpt++)
                {
                    // Bit positions here equal array indexes. For example, with bits 0 and 2
                    // raised, the output is entry 0's bytes followed directly by entry 2's, with
                    // no separator or length prefix.
                    if (RenlaNix.CManageBitmap.ManageBitmap.isBitRised(Cpt, m_FieldSelector))
                    {
                        RetVal.AddRange(m_InfoGPIOutList[Cpt].Value.ToByte());
                    }
                }
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return RetVal.ToArray();
        }

        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }

        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int CounterSource = _StartCounterSource;
            try
            {
                for (int Cpt = 0; Cpt < m_InfoGPIOutList.Length; Cpt++)
                {
                    if (RenlaNix.CManageBitmap.ManageBitmap.isBitRised(Cpt, m_FieldSelector))
                    {
                        // Each entry returns the index after its own bytes, and that index becomes
                        // the start for the next selected entry. Unselected entries are skipped
                        // and keep their current values.
                        CounterSource = m_InfoGPIOutList[Cpt].Value.FromByte(CounterSource, _ByteData);
                    }
                }
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
                // On any failure the error is logged and the position jumps to the buffer's end,
                // telling a caller that nothing more can be read. Entries already decoded keep
                // their values.
                CounterSource = _ByteData.Length;
            }
            return CounterSource;
        }
        #endregion
    }
}

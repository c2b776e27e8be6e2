using System;
using System.Collections.Generic;

using static RenlaNix.CConvert;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    /// <summary>
    /// Définition d'une classe capable d'échanger les différentes progression de job compris dans la 
    /// liste target job history (c'est à dire les jobs fils des TargetToDo). La seule et unique liste 
    /// contenu dans cette classe définit chaque élément d'avancement de job sous la forme d'un objet
    /// TargetJobProgressInfo.
    /// </summary>
    [Serializable]
    [TableDBName("TargetJobProgressInfos")]
    public class TargetJobProgressInfos : DataObjectBase
    {
        /// <summary>
        /// IpdDataObject can give a Static PropertiesBinding ref. It 's not threadsafe because it is static
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return TargetJobProgressInfos.s_PropertiesBinding; }
            set { TargetJobProgressInfos.s_PropertiesBinding = value; }
        }

        /// <summary>
        /// IpdDataObject can give a Static DBPropertiesBinding ref. It 's not threadsafe because it is static
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return TargetJobProgressInfos.s_DBPropertiesBinding; }
            set { TargetJobProgressInfos.s_DBPropertiesBinding = value; }
        }

        /// <summary>
        /// Get or set TableName (no DB matching for this object)
        /// </summary>
        public override string TableName
        {
            get { return TargetJobProgressInfos.s_TableName; }
            set { TargetJobProgressInfos.s_TableName = value; }
        }

        /// <summary>
        /// The list is the only field of this object, so its byte form is just a count followed by
        /// each entry.
        /// </summary>
        [FieldDBName(true, "TargetJobProgressInfoList", true, false, true, false, true)]
        public ClonableList<TargetJobProgressInfo> TargetJobProgressInfoList
        {
            get { return m_TargetJobProgressInfoList; }
        }

        private ClonableList<TargetJobProgressInfo> m_TargetJobProgressInfoList = new ClonableList<TargetJobProgressInfo>();

        /// <summary>
        /// Create an instance of TargetJobProgressInfos with no parameter (TCP).
        /// </summary>
        /// <returns>the TargetJobProgressInfos instance</returns>
        public TargetJobProgressInfos()
            : base("TargetJobProgressInfos", 0, 0)
        {

        }

        /// <summary>
        /// Conversion to byte. Foreach inherited class overides if need
        /// </summary>
        /// <returns>The converted object to byte[]</returns>
        public override byte[] ToByte()
        {
            List<Byte> data = new List<Byte>();

            try
            {
                // The count prefix lets the reader know how many entries follow, since entries
                // have no fixed length.
                data.AddRange(RenlaNix.CConvert.Converter.Int32ToByteArray(m_TargetJobProgressInfoList.Count));
                for (int i = 0; i < m_TargetJobProgressInfoList.Count; i++)
                {
                    data.AddRange(m_TargetJobProgressInfoList[i].ToByte());
                }
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return data.ToArray();
        }

        /// <summary>
        /// Fill fields by converting array of byte to the object. Foreach inherited class overides if need
        /// </summary>
        /// <param name="_ByteData">Array of byte to parse</param>
        /// <returns>The offset for next call</returns>
        public override Int32 FromByte(params byte[] _ByteData)
        {
            return this.FromByte(0, _ByteData);
        }

        /// <summary>
        /// Fill fields by converting array of byte to the object. Foreach inherited class overides if need
        /// </summary>
        /// <param name="_StartCounterSource">Array of byte start index</param>
        /// <param name="_ByteData">Array of byte to parse</param>
        /// <returns>The offset for next call</returns>
        public override Int32 FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int index = _StartCounterSource;
            int count = 0;
            try
            {
                m_TargetJobProgressInfoList.Clear();
                count = RenlaNix.CConvert.Converter.ByteArrayToInt32(_ByteData[index++], _ByteData[index++], _ByteData[index++], _ByteData[index++]);
                // Each entry takes many bytes, so a count larger than the remaining byte count
                // cannot be valid and is rejected before the loop.
                if (count > _ByteData.Length - index)
                {
                    throw new ArgumentOutOfRangeException("_ByteData", "Progress info count exceeds available data.");
                }
                for (int i = 0; i < count; i++)
                {
                    if (index >= _ByteData.Length)
                    {
                        throw new ArgumentOutOfRangeException("_ByteData", "Progress info data ended before all entries were read.");
                    }
                    TargetJobProgressInfo targetJobProgressInfo = new TargetJobProgressInfo();
                    // Each entry returns the offset where the next one starts; a failing entry
                    // returns the buffer length, so the check above stops the loop after it.
                    index = targetJobProgressInfo.FromByte(index, _ByteData);
                    // The list is cleared before parsing, so calling FromByte twice on one
                    // instance does not double the entries.
                    m_TargetJobProgressInfoList.Add(targetJobProgressInfo);
                }
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
                // Entries parsed before the failure are discarded.
                m_TargetJobProgressInfoList.Clear();
                index = _ByteData.Length;
            }
            return index;
        }

        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = "";
    }
}

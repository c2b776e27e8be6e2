/*
 * Carries a list of InfoLoadedChannel objects and converts it to and from a byte array. The format
 * is a one-byte count followed by each channel's own byte form in list order. Each entry's bytes
 * are produced and parsed by InfoLoadedChannel itself, and this class only frames them with the
 * count.
 */
using System;
using System.Collections.Generic;
using CLog = global::Log.CLog;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    public class InfoLoadedChannels : DataObjectBase
    {
        protected ClonableList<DataObject<InfoLoadedChannel>> m_InfoLoadedChannelList;
        #region DataBase
        /// <summary>
        /// Static backing fields make the bindings and the table name shared by every instance.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return InfoLoadedChannels.s_PropertiesBinding; } set { InfoLoadedChannels.s_PropertiesBinding = value; } }
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return InfoLoadedChannels.s_DBPropertiesBinding; } set { InfoLoadedChannels.s_DBPropertiesBinding = value; } }
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = "";
        public override string TableName { get { return s_TableName; } set { s_TableName = value; } }
        #endregion
        [FieldDBName(false, "", false, false, false, false, false)]
        public ClonableList<DataObject<InfoLoadedChannel>> InfoLoadedChannelList { get { return m_InfoLoadedChannelList; } }
        public InfoLoadedChannels()
            : base("InfoLoadedChannels", 1, 0)
        {
            // A newly constructed object starts with an empty list rather than null.
            this.m_InfoLoadedChannelList = new ClonableList<DataObject<InfoLoadedChannel>>();
        }

        #region Serialization
        public override byte[] ToByte()
        {
            List<byte> listByte = new List<byte>();
            try
            {
                // The count goes out as a single byte ahead of the entries. For two channels, the
                // array starts with 2, then the first channel's bytes, then the second's.
                listByte.Add((byte)this.m_InfoLoadedChannelList.Count);
                for (int cpt = 0; cpt < this.m_InfoLoadedChannelList.Count; cpt++)
                {
                    listByte.AddRange(this.m_InfoLoadedChannelList[cpt].Value.ToByte());
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }

            return listByte.ToArray();
        }
        public override int FromByte(params byte[] _ByteData)
        {
            return this.FromByte(0, _ByteData);
        }
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int counterByte = _StartCounterSource;
            try
            {
                // The loop reads the count byte and advances past it. Each new channel then parses
                // from the current offset and returns where it stopped; a count of 0 adds nothing.
                // Parsed entries are appended to whatever the list already holds.
                for (byte nbr = _ByteData[counterByte++]; nbr > 0; nbr--)
                {
                    DataObject<InfoLoadedChannel> Object = new DataObject<InfoLoadedChannel>();
                    counterByte = Object.Value.FromByte(counterByte, _ByteData);
                    this.m_InfoLoadedChannelList.Add(Object);
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
                // On failure the returned offset is the buffer length, marking the rest as
                // consumed. Entries parsed before the failure stay in the list.
                counterByte = _ByteData.Length;
            }
            return counterByte;
        }
        #endregion
    }
}

/*
 * Maps one row of the RemoteBFavouriteChannel table: each column is a DataPrimitif or DataEnum
 * field exposed through a get-only property whose FieldDBNameAttribute names the column. The
 * properties return the wrapper objects, so callers change values through them rather than by
 * assigning the properties. Binding tables and table name are static, so they are shared by every
 * instance.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    #region RemoteBChannel


    [Serializable]
    [TableDBNameAttribute("RemoteBFavouriteChannel")]
    internal class RemoteBFavouriteChannel : DataObjectBase<IDARemoteBFavouriteChannel, RemoteBFavouriteChannel>, IDARemoteBFavouriteChannel
    {
        #region Bindings
        /// <summary>
        /// Static, so one binding set serves every RemoteBFavouriteChannel instance.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = string.Empty;

        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }
        #endregion

        #region DataPrimitif properties
        protected DataPrimitif<Byte> m_FKEY = new DataPrimitif<Byte>();
        protected DataPrimitif<int> m_ChannelSN = new DataPrimitif<int>();

        protected DataPrimitif<Byte> m_ChannelNum = new DataPrimitif<Byte>();
        protected DataPrimitif<string> m_ChannelName = new DataPrimitif<string>();
        protected DataPrimitif<Guid> m_MachineGuid = new DataPrimitif<Guid>();

        /// <summary>
        /// Holds a CIPRemoteConstants.ChannelType value with Byte as its stored type.
        /// </summary>
        protected DataEnum<CIPRemoteConstants.ChannelType,Byte> m_ChannelType = new DataEnum<CIPRemoteConstants.ChannelType,Byte>();
        #endregion
        #region Public Methodes
        /// <summary>
        /// FKEY, ChannelSN, ChannelNum and ChannelName pass true as the third attribute argument,
        /// while ChannelType and MachineGuid pass false; only FKEY passes true as the fifth.
        /// </summary>
        [FieldDBNameAttribute(true, "FKEY", true, false, true, false, false)]
        public DataPrimitif<Byte> FKEY
        {
            get { return m_FKEY; }
        }
        [FieldDBNameAttribute(true, "ChannelSN", true, false, false, false, false)]
        public DataPrimitif<int> ChannelSN
        {
            get { return m_ChannelSN; }
        }
        [FieldDBNameAttribute(true, "ChannelNum", true, false, false, false, false)]
        public DataPrimitif<Byte> ChannelNum
        {
            get { return m_ChannelNum; }
        }
        [FieldDBNameAttribute(true, "ChannelName", true, false, false, false, false)]
        public DataPrimitif<string> ChannelName
        {
            get { return m_ChannelName; }
        }
        [FieldDBNameAttribute(true, "ChannelType", false, false, false, false, false)]
        public DataEnum<CIPRemoteConstants.ChannelType, Byte> ChannelType
        {
            get { return m_ChannelType; }
        }        
        [FieldDBNameAttribute(true, "MachineGuid", false, false, false, false, false)]
        public DataPrimitif<Guid> MachineGuid
        {
            get { return m_MachineGuid; }
        }        
        #endregion
        #region Cst/Dst
        /// <summary>
        /// Passes the object name and two zeros to the base, as the other data objects do.
        /// </summary>
        public RemoteBFavouriteChannel()
            : base("RemoteBFavouriteChannel", 0, 0)
        { }
        #endregion
    }
    #endregion
}

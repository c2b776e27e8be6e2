/*
 * Describes an asset item that carries a ticket, in and out time codes, in and out limits and two
 * completion flags: one for finishing and one for finishing with an error. It extends AssetItem
 * and adds no byte serialization of its own, so that behaviour comes from the base class. Bindings
 * and the table name are static and shared by every instance.
 */
using System;
using System.Collections.Generic;

using RenlaNix;


namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    public class IPCMAssetItem : AssetItem
    {
         #region DataObjectBase properties

        /// <summary>
        /// Static map shared across all IPCMAssetItem instances; setting it through one instance
        /// changes it for all.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return IPCMAssetItem.s_PropertiesBinding; }
            set { IPCMAssetItem.s_PropertiesBinding = value; }
        }

        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return IPCMAssetItem.s_DBPropertiesBinding; }
            set { IPCMAssetItem.s_DBPropertiesBinding = value; }
        }

        // Default table name
        public override string TableName
        {
            get { return IPCMAssetItem.s_TableName; }
            set { IPCMAssetItem.s_TableName = value; }
        } 
        #endregion
        
        #region private members

        /// <summary>
        /// Each wrapper is created inline at construction, so the read-only properties below return
        /// a live object that callers update in place.
        /// </summary>
        protected DataPrimitif<uint> m_Ticket = new DataPrimitif<uint>();
        protected DataObject<TimeCode> m_TCIn = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_TCOut = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_LimitIn = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_LimitOut = new DataObject<TimeCode>();
        protected DataPrimitif<bool> m_OpFinished = new DataPrimitif<bool>();
        protected DataPrimitif<bool> m_OpFinishedWithError = new DataPrimitif<bool>();

        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;//For this class
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null; //For this class
        /// <summary>
        /// Empty until set through the TableName setter, which changes it for every instance.
        /// </summary>
        private static string s_TableName = "";

        #endregion 

        #region public members

        /// <summary>
        /// Ticket is the only column here whose fifth and seventh attribute arguments are true.
        /// </summary>
        [FieldDBName(false,"Ticket",false,false,true,false,true)]
        public DataPrimitif<uint> Ticket 
        { 
            get { return m_Ticket; } 
        }

        [FieldDBName(false, "TCIn", false, false, false, false, false)]        
        public DataObject<TimeCode> TCIn 
        {
            get { return m_TCIn; } 
        }

        [FieldDBName(false, "TCOut", false, false, false, false, false)]
        public DataObject<TimeCode> TCOut 
        {
            get { return m_TCOut; } 
        }

        [FieldDBName(false, "LimitIn", false, false, false, false, false)]
        public DataObject<TimeCode> LimitIn 
        {
            get { return m_LimitIn; } 
        }

        [FieldDBName(false, "LimitOut", false, false, false, false, false)]
        public DataObject<TimeCode> LimitOut 
        {
            get { return m_LimitOut; } 
        }

        [FieldDBName(false, "OpFinished", false, false, false, false, false)]
        public DataPrimitif<bool> OpFinished 
        {
            get { return m_OpFinished; } 
        }

        [FieldDBName(false, "OpFinishedWithError", false, false, false, false, false)]
        public DataPrimitif<bool> OpFinishedWithError 
        {
            get { return m_OpFinishedWithError; } 
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Passes the name IPCMAssetItem and two zeros to the AssetItem constructor; the time codes
        /// and flags stay as their wrappers start.
        /// </summary>
        public IPCMAssetItem() : base("IPCMAssetItem", 0, 0) { }
                
        #endregion
    }
}

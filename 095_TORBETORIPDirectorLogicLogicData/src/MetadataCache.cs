/*
 * Caches the mapping between field identifiers and field names in two dictionaries, one per
 * direction, kept in step under one lock. Init loads the whole list once from the data layer and
 * subscribes to metadata notifications, which then add or remove entries as columns are added or
 * removed. Lookups try the cache first and, on a miss, ask the data layer and store a usable
 * answer in both dictionaries. Dispose only unsubscribes; the cached entries and IsInit stay as
 * they are.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Logic.LogicIpdp;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class MetadataCache : ILogicMetadataCache
    {
        #region Member
        /// <summary>
        /// Guards both dictionaries for lookups, notification updates and Init's writes. Init also
        /// holds m_lockMetadataCacheFieldName so that it runs only once.
        /// </summary>
        private object m_LockObject = new object();
        public string m_LogType = "LogicAutoCompleteServer";
        private Dictionary<int, string> m_MetadataCacheID = new Dictionary<int, string>();
        private Dictionary<string, int> m_MetadataCacheFieldName = new Dictionary<string, int>();
        private object m_lockMetadataCacheFieldName = new object();
        #endregion Member

        #region Properties
        /// <summary>
        /// Set after the load and subscription even when the load returned nothing, so an empty
        /// load is not retried and lookups then fall back to the data layer. It stays false only if
        /// Init throws.
        /// </summary>
        public bool IsInit { get; private set; }
        #endregion Properties

        #region Init
        public void Init()
        {
            try
            {
                lock (m_lockMetadataCacheFieldName)
                {
                    if (!IsInit)
                    {
                        ReturnCodeGeneric<Dictionary<string, int>> RetTemp = DAStatic.Instance.MetadataStatic.GetListUFForCache();
                        // All three checks must pass: a non-null return code, its own boolean
                        // success conversion, and a non-null dictionary.
                        if (RetTemp != null)
                            if (RetTemp)
                                if (RetTemp.ReturnValue != null)
                                {
                                    lock (m_LockObject)
                                    {
                                        // The returned dictionary replaces the field-name map
                                        // itself, and the reverse map is built from it; two names
                                        // sharing one identifier make Add throw, which is logged
                                        // and leaves IsInit false.
                                        m_MetadataCacheFieldName = RetTemp.ReturnValue;
                                        foreach (var temp in m_MetadataCacheFieldName)
                                        {
                                            m_MetadataCacheID.Add(temp.Value, temp.Key);
                                        }
                                    }
                                }

                        // Subscribed only inside the IsInit guard, so repeated Init calls do not
                        // add duplicate handlers.
                        LogicStaticInternal.Instance.IpClientMetadataNotifyStatic.Event_DataReceived += new IPEvent<ILogicIpClientMetadataNotify, ILogicEventData>.IPEventEventHandler(IpClientMetadataNotifyStatic_Event_DataReceived);

                        IsInit = true;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        #endregion Init

        #region Dispose
        public void Dispose()
        {
            try
            {
                // A new delegate for the same method and target removes the one added in Init,
                // since delegate equality compares method and target.
                LogicStaticInternal.Instance.IpClientMetadataNotifyStatic.Event_DataReceived -= new IPEvent<ILogicIpClientMetadataNotify, ILogicEventData>.IPEventEventHandler(IpClientMetadataNotifyStatic_Event_DataReceived);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        #endregion Dispose

        #region ILogicMetadataCache Members
        public int GetIDFromFieldName(string _UFFieldName)
        {
            // A null or empty name returns -1. After a cache miss, TryGetValue has set rUFID to 0,
            // so an exception from the data layer yields 0; otherwise the data layer's answer is
            // returned even when it is not positive.
            int rUFID = -1;
            bool Exist = false;
            try
            {
                if (!string.IsNullOrEmpty(_UFFieldName))
                {
                    lock (m_LockObject)
                        Exist = m_MetadataCacheFieldName.TryGetValue(_UFFieldName.ToLower(), out rUFID);

                    if (!Exist)
                    {
                        // The data-layer call runs outside the lock, so another thread may cache
                        // the same entry in the meantime; the ContainsKey checks keep Add from
                        // throwing in that case.
                        rUFID = DAStatic.Instance.MetadataStatic.GetIDFromFieldName(_UFFieldName.ToLower());
                        if (rUFID > 0)
                            lock (m_LockObject)
                            {
                                if (!m_MetadataCacheFieldName.ContainsKey(_UFFieldName))
                                {
                                    m_MetadataCacheFieldName.Add(_UFFieldName, rUFID);
                                }
                                if (!m_MetadataCacheID.ContainsKey(rUFID))
                                {
                                    m_MetadataCacheID.Add(rUFID, _UFFieldName);
                                }
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return rUFID;
        }

        public string GetFieldNameFromID(int _UFID)
        {
            bool Exist = false;
            // An identifier of 0 or less returns an empty string without any lookup; a miss
            // followed by a data-layer exception returns null, the value TryGetValue leaves
            // behind.
            string rUFFieldName = string.Empty;
            try
            {
                if (_UFID > 0)
                {
                    lock (m_LockObject)
                        Exist = m_MetadataCacheID.TryGetValue(_UFID, out rUFFieldName);

                    if (!Exist)
                    {
                        rUFFieldName = DAStatic.Instance.MetadataStatic.GetFieldNameFromID(_UFID);
                        // Only a non-empty name is cached, so an unknown identifier is queried
                        // again on every call.
                        if (!string.IsNullOrEmpty(rUFFieldName))
                            lock (m_LockObject)
                            {
                                if (!m_MetadataCacheFieldName.ContainsKey(rUFFieldName))
                                {
                                    m_MetadataCacheFieldName.Add(rUFFieldName, _UFID);
                                }
                                if (!m_MetadataCacheID.ContainsKey(_UFID))
                                {
                                    m_MetadataCacheID.Add(_UFID, rUFFieldName);
                                }
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return rUFFieldName;
        }
        #endregion

        #region Events
        private void IpClientMetadataNotifyStatic_Event_DataReceived(ILogicIpClientMetadataNotify _sender, ILogicEventData _data)
        {
            int UFID = -1;
            string UFField = string.Empty;

            try
            {
                // Commands other than the two handled below are ignored.
                byte cmd = Convert.ToByte(_data.Commande);
                switch (cmd)
                {
                    case (byte)LogicIpClientMetadataNotify.CMD_COLUMN_ADDED_V1:
                        // Parameters is an object array whose second element is itself an array
                        // holding the identifier, then the name; any other shape throws a cast or
                        // index exception, which is logged.
                        UFID = (int)(((object[])((object[])_data.Parameters)[1])[0]);
                        UFField = (string)(((object[])((object[])_data.Parameters)[1])[1]);

                        lock (m_LockObject)
                        {
                            // Each map is checked on its own, so an entry already present in one
                            // direction is not added twice while the other direction is still
                            // filled.
                            if (!m_MetadataCacheFieldName.ContainsKey(UFField))
                            {
                                m_MetadataCacheFieldName.Add(UFField, UFID);
                            }

                            if (!m_MetadataCacheID.ContainsKey(UFID))
                            {
                                m_MetadataCacheID.Add(UFID, UFField);
                            }
                        }

                        break;
                    case (byte)LogicIpClientMetadataNotify.CMD_COLUMN_REMOVED_V1:

                        UFID = (int)(((object[])((object[])_data.Parameters)[1])[0]);
                        UFField = (string)(((object[])((object[])_data.Parameters)[1])[1]);

                        lock (m_LockObject)
                        {
                            // Each key is removed from its own map; both the name and the
                            // identifier come from the message, not from each other's entries.
                            if (m_MetadataCacheFieldName.ContainsKey(UFField))
                            {
                                m_MetadataCacheFieldName.Remove(UFField);
                            }
                            if (m_MetadataCacheID.ContainsKey(UFID))
                            {
                                m_MetadataCacheID.Remove(UFID);
                            }
                        }

                        break;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        #endregion Events
    }
}

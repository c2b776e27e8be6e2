/*
 * Sorts asset items or EDL media items by a priority looked up for a given action type. The static
 * constructor loads the rule dictionary once. Each OrderList overload wraps every item with
 * SetPriority, sorts the wrappers in ascending priority with OrderListByPrio, then unwraps them.
 * SetPriority takes the first StoragePriority rule whose storage type (from GetStorageType) and
 * mode match the item. Items with no matching rule keep priority 0 and so sort to the front.
 * Exceptions are logged under m_LogType and swallowed at every level.
 */
using System;
using System.Collections.Generic;

using CIpDbParamManager;
using RenlaNix;
using CLog = Log.CLog;
using EdlManager;
using IpdDataObject;
using CEdlMediaItem = EdlManager.EdlManager.CEdlMediaItem;

namespace PriorityManager
{
    public class PriorityManager
    {
        /// <summary>
        /// Category number passed with every exception logged by this class.
        /// </summary>
        private static Int32 m_LogType = 210;
        /// <summary>
        /// Priority stays 0 when no rule matches, and item stays null if wrapping fails before it
        /// is assigned.
        /// </summary>
        private struct ObjectWithPrio // tous les objets pour lesquels on défini une prio
        {
            public Object item;
            public Int32 Priority;
        }

        static PriorityManager()
        {
            // Runs once, before the first use of any static member, so every OrderList call reads
            // this same dictionary.
            m_storagePrio = CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.PriorityDictionnary;
        }

        private static void Dispose()
        {

        }

        /// <summary>
        /// Keyed by the action type cast to Byte; within each list, order matters because the first
        /// matching rule wins.
        /// </summary>
        internal static Dictionary<Byte, List<StoragePriority>> m_storagePrio;

        public static List<AssetItem> OrderList(CIPRemoteConstants.EdlActionType _actionType, List<AssetItem> _assetItemList)
        {
            List<AssetItem> l_ret = new List<AssetItem>();

            try
            {
                List<ObjectWithPrio> l_AssetItemInfoList = new List<ObjectWithPrio>();

                foreach (AssetItem ai in _assetItemList)
                {
                    l_AssetItemInfoList.Add(SetPriority(_actionType, ai));
                }

                OrderListByPrio(l_AssetItemInfoList);

                foreach (ObjectWithPrio ai in l_AssetItemInfoList)
                {
                    // A wrapper whose item was never set has a null item, fails this test and is
                    // dropped from the result.
                    if (ai.item is AssetItem) l_ret.Add((AssetItem)ai.item);
                }
            }
            catch (Exception exc)
            {
                // Reached for example when the input list is null; an empty list is then returned.
                CLog.Log.AddException(m_LogType, exc);
            }

            return l_ret;
        }

        public static List<CEdlMediaItem> OrderList(CIPRemoteConstants.EdlActionType _actionType, List<CEdlMediaItem> _edlMediaItemList)
        {
            List<CEdlMediaItem> l_ret = new List<CEdlMediaItem>();

            try
            {
                List<ObjectWithPrio> l_ObjectWithPrioItemList = new List<ObjectWithPrio>();

                foreach (CEdlMediaItem edlMi in _edlMediaItemList)
                {
                    l_ObjectWithPrioItemList.Add(SetPriority(_actionType, edlMi));
                }

                OrderListByPrio(l_ObjectWithPrioItemList);

                foreach (ObjectWithPrio edlMi in l_ObjectWithPrioItemList)
                {
                    if (edlMi.item is CEdlMediaItem) l_ret.Add((CEdlMediaItem)edlMi.item);
                }
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }

            return l_ret;
        }

        private static ObjectWithPrio SetPriority(CIPRemoteConstants.EdlActionType _actionType, AssetItem _ai)
        {
            ObjectWithPrio l_ret = new ObjectWithPrio();

            try
            {
                // A database read for each item, needed only to learn whether the storage was
                // detected by IpdDrive; if it throws, item is never set and the asset is left out
                // of the result.
                Storage storage = new Storage();
                storage.ID.Value = _ai.StorageID.Value;
                storage.LoadFromDB();

                l_ret.item = _ai;

                // An action with no entry throws KeyNotFoundException, caught below; the item is
                // already set, so it is kept with priority 0.
                List<StoragePriority> listSp = m_storagePrio[(Byte)_actionType]; // par action
                foreach (StoragePriority sp in listSp)
                {
                    // GetStorageType is called again for every rule scanned; it is not cached.
                    if ((sp.Storage.Value == (Byte)GetStorageType(_ai, storage))
                        && (sp.Mode.Value == (Int32)_ai.Mode.Value))
                    {
                        l_ret.Priority = sp.Priority.Value;
                        break;
                    }
                }
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }

            return l_ret;
        }
        /// <summary>
        /// Uses the Storage already attached to the media item instead of loading one from the
        /// database.
        /// </summary>
        private static ObjectWithPrio SetPriority(CIPRemoteConstants.EdlActionType _actionType, CEdlMediaItem _edlMi)
        {
            ObjectWithPrio l_ret = new ObjectWithPrio();

            try
            {
                l_ret.item = _edlMi;

                List<StoragePriority> listSp = m_storagePrio[(Byte)_actionType]; // par action
                foreach (StoragePriority sp in listSp)
                {
                    if ((sp.Storage.Value == (Byte)GetStorageType(_edlMi.AssetItem, _edlMi.Storage))
                        && (sp.Mode.Value == (Int32)_edlMi.AssetItem.Mode.Value))
                    {
                        l_ret.Priority = sp.Priority.Value;
                        break;
                    }
                }
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }

            return l_ret;
        }
        private static CIPRemoteConstants.StorageTypeForEDL GetStorageType(AssetItem _ai, Storage _storage)
        {
            // Filesys is also the result for item types other than FILE or STREAM, and for an
            // exception.
            CIPRemoteConstants.StorageTypeForEDL l_ret = CIPRemoteConstants.StorageTypeForEDL.Filesys;

            try
            {
                if (_ai.Type.Value == CIPRemoteConstants.AssetItemType.FILE)
                {
                    l_ret = CIPRemoteConstants.StorageTypeForEDL.Filesys;
                }
                else if ((_ai.Type.Value == CIPRemoteConstants.AssetItemType.STREAM)
                        && (_storage.DetectedByIpdDrive.Value == false))
                {
                    l_ret = CIPRemoteConstants.StorageTypeForEDL.StreamExternal;
                }
                else if ((_ai.Type.Value == CIPRemoteConstants.AssetItemType.STREAM)
                        && (_storage.DetectedByIpdDrive.Value == true))
                {
                    l_ret = CIPRemoteConstants.StorageTypeForEDL.StreamIp;
                }

            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
            return l_ret;
        }


        /// <summary>
        /// Selection sort in ascending priority: for each position i, it finds the lowest priority
        /// from i onward and swaps it into i. Example: [3,1,2] becomes [1,3,2] at i=0, then [1,2,3]
        /// at i=1.
        /// </summary>
        private static void OrderListByPrio(List<ObjectWithPrio> _aiList)
        {
            try
            {
                ObjectWithPrio ai_swap;
                Int32 i = 0, j = 0, candidat;
                for (i = 0; i < _aiList.Count; i++)
                {
                    candidat = i;
                    j = i + 1;
                    ai_swap = _aiList[i];
                    for (; j < _aiList.Count; j++)
                    {
                        // The strict comparison keeps the earliest of equal minima. However, the
                        // swap can move the displaced element past its equals. Example: [2a,2b,1]
                        // becomes [1,2b,2a], so equal priorities may not keep input order.
                        if (ai_swap.Priority > _aiList[j].Priority)
                        {
                            ai_swap = _aiList[j];
                            candidat = j;
                        }
                    }
                    // When no lower priority was found, candidat equals i and this writes the
                    // element back onto itself.
                    _aiList[candidat] = _aiList[i];
                    _aiList[i] = ai_swap;
                }
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
        }
    }
}

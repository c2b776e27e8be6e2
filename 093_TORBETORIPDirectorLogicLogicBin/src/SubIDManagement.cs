/*
 * Builds an in-memory map from an asset ID to its asset items, each with an ID and a Guid, and
 * answers lookups on it. InitList sets the element type and, for eTypeAsset, loads rows for the
 * given asset IDs from DAStatic and groups them through AddElement. GetSubID and GetSubGuid then
 * read the map. For any other element type the map stays empty, GetSubID returns an empty list and
 * GetSubGuid echoes the caller's Guid. Errors are logged and the methods fall back to empty or
 * partial results.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicBin
{
    /// <summary>
    /// One map entry: the key ID plus every sub-item recorded for it, in insertion order.
    /// </summary>
    internal class SubIDItem : ILogicSubIDItem
    {
        public Int32 ID { get; private set; }

        public List<ILogicSubIDItemPrivateItem> ListSubItem
        {
            get { return m_ListSubItem; }
        }
        /// <summary>
        /// Created with the object and exposed directly, so AddElement appends to it through
        /// ListSubItem.
        /// </summary>
        private List<ILogicSubIDItemPrivateItem> m_ListSubItem = new List<ILogicSubIDItemPrivateItem>();

        public SubIDItem(Int32 _id)
        {
            ID = _id;
        }
    }
    /// <summary>
    /// Immutable pair of a sub-item ID and its Guid.
    /// </summary>
    internal class SubIDItemPrivateItem : ILogicSubIDItemPrivateItem
    {
        public Int32 ID { get; private set; }
        public System.Guid Guid { get; private set; }

        public SubIDItemPrivateItem(Int32 _id, Guid _guid)
        {
            ID = _id;
            Guid = _guid;
        }
    }
    internal class SubIDManagement : ILogicSubIDManagement
    {
        /// <summary>
        /// Keyed by asset ID; only InitList replaces it and only AddElement fills it.
        /// </summary>
        private Dictionary<Int32, ILogicSubIDItem> m_ListItem;
        /// <summary>
        /// Set by InitList; GetSubID and GetSubGuid branch on it.
        /// </summary>
        private CIPRemoteConstants.BinElemType m_Type;
        private String m_LogType = "BinManager";
        // *********************************************************************
        /// <summary>
        /// Constructeur
        /// </summary>
        // *********************************************************************
        public SubIDManagement()
        {
            m_ListItem = new Dictionary<int, ILogicSubIDItem>();
        }
        // *********************************************************************
        /// <summary>
        /// Reinitialisation de la liste a partir de la base
        /// </summary>
        /// <param name="_listID"></param>
        // *********************************************************************
        public void InitList(List<int> _listID, CIPRemoteConstants.BinElemType _Type)
        {
            try
            {
                // The type is stored before the load, so it changes even if the query below fails.
                m_Type = _Type;

                // Replacing the dictionary drops the results of an earlier InitList, so each call
                // starts from an empty map.
                if (m_ListItem.Count > 0)
                {
                    m_ListItem = new Dictionary<int, ILogicSubIDItem>();
                }
                if (_Type == CIPRemoteConstants.BinElemType.eTypeAsset)
                {
                    // Asks the data layer for the asset item rows of the given asset IDs, each
                    // carrying AssetID, AssetItemID and AssetItemGuid.
                    ReturnCodeGeneric<List<IDAAssetItemIDGuidAssetID>> ret = DAStatic.Instance.AssetItemStatic.GetIDAAssetItemIDGuidAssetIDFromAssetIDs(_listID);

                    // The map is filled only when the call reports OK and returns a list;
                    // otherwise it stays empty and nothing is logged.
                    if (ret== ReturnCode.OK && ret.ReturnValue != null)
                    {
                        foreach (IDAAssetItemIDGuidAssetID assetData in ret.ReturnValue)
                        {
                            // Example: rows (10, 100, g1), (10, 101, g2) and (11, 200, g3) give 10
                            // -> [100, 101] and 11 -> [200].
                            AddElement(assetData.AssetID, assetData.AssetItemID, assetData.AssetItemGuid); 
                        }

                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }
        // *********************************************************************
        /// <summary>
        /// Ajout d'une instance Asset <-> AssetItem
        /// </summary>
        /// <param name="_id"></param>
        /// <param name="_subID"></param>
        // *********************************************************************
        private void AddElement(Int32 _id, Int32 _subID, System.Guid _subGuid)
        {
            try
            {
                ILogicSubIDItem oItem = null;
                // The first row for an ID creates its entry, and later rows for the same ID append
                // to it. A repeated row is stored twice.
                if (!m_ListItem.TryGetValue(_id, out oItem))
                {
                    oItem = FactoryPrivate.Instance.CreateILogicSubIDItem(_id);
                    m_ListItem.Add(_id, oItem);
                }
                // An exception here is logged and only that row is lost; InitList carries on with
                // the next one.
                oItem.ListSubItem.Add(FactoryPrivate.Instance.CreateILogicSubIDItemPrivateItem(_subID, _subGuid));
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }
        // *********************************************************************
        /// <summary>
        /// Retourne la liste des AssetItem associes a un Asset
        /// </summary>
        /// <param name="_id"></param>
        /// <returns></returns>
        // *********************************************************************
        public List<int> GetSubID(Int32 _id)
        {
            List<int> lRet = new List<int>();
            try
            {
                ILogicSubIDItem oItem = null;
                // The result is empty when the type is not eTypeAsset or the ID was not loaded;
                // with the example above, GetSubID(10) gives [100, 101] and GetSubID(12) gives [].
                if (m_Type == CIPRemoteConstants.BinElemType.eTypeAsset && m_ListItem.TryGetValue(_id, out oItem))
                {
                    foreach (var elem in oItem.ListSubItem)
                    {
                        lRet.Add(elem.ID);
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return lRet;

        }
        /// <summary>
        /// Returns the Guids of the asset items under _id when the type is eTypeAsset, and
        /// otherwise a one-item list holding _elementGuid.
        /// </summary>
        public List<System.Guid> GetSubGuid(Int32 _id, System.Guid _elementGuid)
        {
            List<System.Guid> lRet = new List<System.Guid>();
            try
            {
                if (m_Type == CIPRemoteConstants.BinElemType.eTypeAsset)
                {
                    ILogicSubIDItem oItem = null;
                    if (m_ListItem.TryGetValue(_id, out oItem))
                    {
                        foreach (var elem in oItem.ListSubItem)
                        {
                            lRet.Add(elem.Guid);
                        }
                    }
                }
                else
                {
                    // For other types no lookup is done and _id is ignored.
                    lRet.Add(_elementGuid);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return lRet;

        }

    }
}

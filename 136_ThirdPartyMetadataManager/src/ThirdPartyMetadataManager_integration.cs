/*
 * Builds or updates an XML "Clips_Infos" element describing the clips of a media item, reusing
 * matching elements under an existing parent instead of duplicating them. The entry overload
 * collects the AssetItems, either all of the media item's items from the database or only the
 * listed GUIDs in their given order, and pairs each one by index with its Asset. The core overload
 * then finds or creates the Clips_Infos container and runs ExportClip_Infos for each pair.
 * ExportClip_Infos locates an existing Clip through GetClipInfosElement or creates a new one, and
 * fills its XFile and, for some export modes, Other sections. Every method logs exceptions to
 * m_LogType and returns whatever result it holds rather than throwing.
 */
using System;
using System.Collections.Generic;
using RenlaNix;
using IpdDataObject;
using Log;
using System.Xml;

namespace ThirdPartyMetadataManager
{
    public partial class ThirdPartyMetadataManager : IDisposable
    {
        #region BLOCK_APPLICATION_SPECIFIC

        /// <summary>
        /// Entry point that picks which AssetItems to export. A null or empty _onlyExportTheseClips
        /// exports every AssetItem of the media item. Otherwise only the listed GUIDs are exported,
        /// in the list's order. _merged reports whether an existing Clips_Infos under
        /// _parentElemToMergeWith was reused.
        /// </summary>
        private XmlElement ExportClips_Infos(Storage _storage, MediaItem _mediaItem, XmlDocument _xmlDoc, string _prefix, string _namespaceURI, XmlElement _parentElemToMergeWith, List<Guid> _onlyExportTheseClips, bool _updateIDs, bool _updateTCs, bool _updateMetadata, out bool _merged, ExportMode _exportMode)
        {
            XmlElement clipsInfosElem = null;

            List<AssetItem> assetItems = null;
            List<Asset> assets = null;
            _merged = false;
            try
            {
                if (_onlyExportTheseClips == null || _onlyExportTheseClips.Count == 0)
                {
                    AssetItem objFilter = new AssetItem();
                    objFilter.MediaItemID.Value = _mediaItem.ID.Value;
                    assetItems = objFilter.SelectFromDB<AssetItem>();
                }
                else
                {
                    //Get specified Assets in the right order
                    assetItems = new List<AssetItem>();
                    foreach (Guid guid in _onlyExportTheseClips)
                    {
                        AssetItem assetItem = AssetItem.GetAssetItemByGuid(guid);
                        // GUIDs that resolve to no AssetItem are dropped silently, so the exported
                        // list can be shorter than the requested one.
                        if (assetItem != null) assetItems.Add(assetItem);
                    }
                }
                if (assetItems != null)
                {
                    //create Asset list for these AssetItems
                    assets = new List<Asset>();
                    // The asset is added even when assetItem.Asset is null, so assets[i] always
                    // belongs to assetItems[i]. The core overload depends on that index pairing.
                    foreach (AssetItem assetItem in assetItems)
                    {
                        Asset asset = assetItem.Asset;
                        assets.Add(asset);
                    }
                }
                // If assetItems is null, assets stays null too, and the callee returns an empty or
                // reused Clips_Infos without adding clips.
                clipsInfosElem = this.ExportClips_Infos(_storage, _mediaItem, assets, assetItems, _xmlDoc, _prefix, _namespaceURI, _parentElemToMergeWith, _updateIDs, _updateTCs, _updateMetadata, out _merged, _exportMode);
            }
            catch (Exception _e)
            {
                // An exception here leaves clipsInfosElem null. Exceptions inside the core
                // overload are caught there, so they never reach this point.
                Log.CLog.Log.AddException(m_LogType, _e);
            }
            return clipsInfosElem;
        }


        /// <summary>
        /// Convenience overload that forces updates of IDs, timecodes and metadata all to true.
        /// </summary>
        private XmlElement ExportClips_Infos(Storage _storage, MediaItem _mediaItem, List<Asset> _assets, List<AssetItem> _assetItems, XmlDocument _xmlDoc, string _prefix, string _namespaceURI, XmlElement _parentElemToMergeWith, out bool _merged, ExportMode _exportMode, MetadataContext _MetadataContext)
        {
            return this.ExportClips_Infos(_storage, _mediaItem, _assets, _assetItems, _xmlDoc, _prefix, _namespaceURI, _parentElemToMergeWith, true, true, true, out _merged, _exportMode, _MetadataContext);
        }
        /// <summary>
        /// Overload without a metadata context; it passes null for _MetadataContext.
        /// </summary>
        private XmlElement ExportClips_Infos(Storage _storage, MediaItem _mediaItem, List<Asset> _assets, List<AssetItem> _assetItems, XmlDocument _xmlDoc, string _prefix, string _namespaceURI, XmlElement _parentElemToMergeWith, bool _updateIDs, bool _updateTCs, bool _updateMetadata, out bool _merged, ExportMode _exportMode)
        {
            return this.ExportClips_Infos(_storage, _mediaItem, _assets, _assetItems, _xmlDoc, _prefix, _namespaceURI, _parentElemToMergeWith, _updateIDs, _updateTCs, _updateMetadata, out _merged, _exportMode, null);
        }

        /// <summary>
        /// Core export loop. A newly created Clips_Infos is only created through the document and
        /// not attached to it, so the caller must insert it. A reused one already sits in the tree,
        /// and _merged tells the caller which case applies.
        /// </summary>
        private XmlElement ExportClips_Infos(Storage _storage, MediaItem _mediaItem, List<Asset> _assets, List<AssetItem> _assetItems, XmlDocument _xmlDoc, string _prefix, string _namespaceURI, XmlElement _parentElemToMergeWith, bool _updateIDs, bool _updateTCs, bool _updateMetadata, out bool _merged, ExportMode _exportMode, MetadataContext _MetadataContext)
        {
            XmlElement clipsInfosElem = null;
            _merged = false;
            XmlElement clipInfosElem = null;
            try
            {
                // Only a direct lookup under the given parent is attempted. With no parent, a
                // fresh container is always built.
                if (_parentElemToMergeWith != null)
                    clipsInfosElem = XmlTools.SelectNode(_parentElemToMergeWith, "Clips_Infos");
                if (clipsInfosElem == null)
                    clipsInfosElem = _xmlDoc.CreateElement(_prefix, "Clips_Infos", _namespaceURI);
                else
                    _merged = true;

                // Both lists are indexed with the same i. If _assets is shorter than _assetItems,
                // the indexing throws, the catch logs it, and the partly filled container is
                // returned.
                if (_assetItems != null && _assetItems.Count > 0)
                {
                    for (int i = 0; i < _assetItems.Count; i++)
                    {
                        // Per-clip flag, kept apart from _merged, which refers to the container
                        // rather than the individual Clip.
                        bool Merged;
                        //make Clip_Infos for this one                        
                        clipInfosElem = ExportClip_Infos(_storage, _mediaItem, _assets[i], _assetItems[i], _xmlDoc, _prefix, _namespaceURI, _merged ? clipsInfosElem : null, _updateIDs, _updateTCs, _updateMetadata, out Merged, _exportMode, _MetadataContext);
                        // A reused Clip is already inside the container, so only newly created
                        // ones are inserted here.
                        if ((clipInfosElem != null) && (!Merged))
                        {
                            // Items whose IsMaster equals 2 go to the front, all others to the
                            // end. For example, items A (other), B (2) and C (other) give the
                            // order B, A, C. With two such items, the later one ends up first.
                            if (_assetItems[i].IsMaster.Value == (RenlaNix.CIPRemoteConstants.AssetItemMaster)2)
                                clipsInfosElem.InsertBefore(clipInfosElem, clipsInfosElem.FirstChild);
                            else
                                clipsInfosElem.AppendChild(clipInfosElem);
                        }
                    }
                }
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }
            return clipsInfosElem;
        }

        /// <summary>
        /// Shortcut that looks up the Clip using the asset item's own Asset property.
        /// </summary>
        private XmlElement GetClipInfosElement(XmlElement _clipsInfosElem, AssetItem _assetItem)
        {
            XmlElement foundElem = null;
            try
            {
                foundElem = this.GetClipInfosElement(_clipsInfosElem, _assetItem, _assetItem.Asset);
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }

            return foundElem;
        }

        /// <summary>
        /// A null _Asset becomes Guid.Empty, which skips the asset GUID step of the lookup. A null
        /// _assetItem throws, and the method logs it and returns null.
        /// </summary>
        private XmlElement GetClipInfosElement(XmlElement _clipsInfosElem, AssetItem _assetItem, Asset _Asset)
        {
            XmlElement foundElem = null;

            try
            {
                Asset assetJustInCase = _Asset;

                Guid assetGuid = Guid.Empty;
                if (assetJustInCase != null) assetGuid = assetJustInCase.Guid.Value;

                // The item's ClipLouthID is passed as the _umID matching key.
                foundElem = this.GetClipInfosElement(_clipsInfosElem, _assetItem.Guid.Value, assetGuid, _assetItem.VarID.Value, _assetItem.ClipLouthID.Value);
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
                foundElem = null;
            }
            return foundElem;
        }


        /// <summary>
        /// Finds the Clip element whose child section holds a matching identifier. The order of
        /// checks is asset item GUID, then asset GUID, then XT_VarID, then XT_UmID. The first match
        /// wins, and a Clip is always returned as the grandparent of the matched node.
        /// </summary>
        private XmlElement GetClipInfosElement(XmlElement _clipsInfosElem, Guid _assetItemGuid, Guid _assetGuid, string _varID, string _umID)
        {
            XmlElement foundElem = null;

            try
            {
                if (_clipsInfosElem != null)
                {
                    if (_assetItemGuid != Guid.Empty)
                    {
                        List<XmlElement> AssetItemGuids = XmlTools.SelectNodes(_clipsInfosElem, "Clip/Other_Clip_Infos/AssetItemGUID");
                        // The IPDirector_Clip_Infos path is tried only when Other_Clip_Infos
                        // yields no nodes at all. Documents that mix both layouts are therefore
                        // searched only under Other_Clip_Infos.
                        if (AssetItemGuids == null || AssetItemGuids.Count == 0)
                        {
                            AssetItemGuids = XmlTools.SelectNodes(_clipsInfosElem, "Clip/IPDirector_Clip_Infos/AssetItemGUID");
                        }

                        // If the fallback selection is also null, this foreach throws and the
                        // outer catch makes the method return null.
                        foreach (XmlElement elem in AssetItemGuids)
                        {
                            try
                            {
                                // Text that is not a valid GUID throws here. The empty catch below
                                // skips that node and lets the loop continue.
                                Guid guid = new Guid(elem.InnerText);
                                // The grandparent must be an element, since it is returned as the
                                // Clip.
                                if (guid.Equals(_assetItemGuid) && elem.ParentNode != null && elem.ParentNode.ParentNode != null && elem.ParentNode.ParentNode is XmlElement)
                                {
                                    foundElem = (XmlElement)elem.ParentNode.ParentNode;
                                    break;
                                }
                            }
                            catch { }
                        }
                    }
                    // This check runs only when no asset item match was already found, so an exact
                    // asset item match is kept.
                    if (foundElem == null && _assetGuid != Guid.Empty)
                    {
                        List<XmlElement> AssetGuids = XmlTools.SelectNodes(_clipsInfosElem, "Clip/Other_Clip_Infos/AssetGUID");
                        if (AssetGuids == null || AssetGuids.Count == 0)
                        {
                            AssetGuids = XmlTools.SelectNodes(_clipsInfosElem, "Clip/IPDirector_Clip_Infos/AssetGUID");
                        }

                        foreach (XmlElement elem in AssetGuids)
                        {
                            try
                            {
                                Guid guid = new Guid(elem.InnerText);
                                if (guid.Equals(_assetGuid) && elem.ParentNode != null && elem.ParentNode.ParentNode != null && elem.ParentNode.ParentNode is XmlElement)
                                {
                                    foundElem = (XmlElement)elem.ParentNode.ParentNode;
                                    break;
                                }
                            }
                            catch { }
                        }
                    }

                    // IDs are compared after trimming both sides, using ordinal, case-sensitive
                    // equality. For example, " V1 " matches "V1" but not "v1".
                    if (foundElem == null && !String.IsNullOrEmpty(_varID))
                    {
                        List<XmlElement> varIDsElems = XmlTools.SelectNodes(_clipsInfosElem, "Clip/XFile_Clip_Infos/XT_VarID");
                        foreach (XmlElement elem in varIDsElems)
                        {
                            // Unlike the GUID loops, this comparison has no per-node catch, so an
                            // exception here ends the whole lookup with null.
                            if (_varID.Trim().Equals(elem.InnerText.Trim()) && elem.ParentNode != null && elem.ParentNode.ParentNode != null && elem.ParentNode.ParentNode is XmlElement)
                            {
                                foundElem = (XmlElement)elem.ParentNode.ParentNode;
                                break;
                            }
                        }
                    }
                    if (foundElem == null && !String.IsNullOrEmpty(_umID))
                    {
                        List<XmlElement> umIDsElems = XmlTools.SelectNodes(_clipsInfosElem, "Clip/XFile_Clip_Infos/XT_UmID");
                        foreach (XmlElement elem in umIDsElems)
                        {
                            if (_umID.Trim().Equals(elem.InnerText.Trim()) && elem.ParentNode != null && elem.ParentNode.ParentNode != null && elem.ParentNode.ParentNode is XmlElement)
                            {
                                foundElem = (XmlElement)elem.ParentNode.ParentNode;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
                foundElem = null;
            }

            return foundElem;
        }


        /// <summary>
        /// Looks up one AssetItem of the media item by GUID, restricted to type 2. The result is
        /// kept only when exactly one row comes back; zero or several rows give null.
        /// </summary>
        private AssetItem GetAssetItemFromGuid(MediaItem _mediaItem, Guid _assetItemGuid)
        {
            AssetItem assetItem = null;
            try
            {
                AssetItem filter = new AssetItem();
                filter.MediaItemID.Value = _mediaItem.ID.Value;
                filter.Guid.Value = _assetItemGuid;
                filter.Type.Value = (RenlaNix.CIPRemoteConstants.AssetItemType)2;
                List<AssetItem> assetItems = filter.SelectFromDB<AssetItem>();
                if (assetItems != null && assetItems.Count == 1)
                    assetItem = assetItems[0];
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }
            return assetItem;
        }



        /// <summary>
        /// Builds or updates a single Clip element. _merged is true when an existing Clip under
        /// _parentElemToMergeWith was found and reused. When it is false, the returned element is
        /// new and still detached.
        /// </summary>
        private XmlElement ExportClip_Infos(Storage _storage, MediaItem _mediaItem, Asset _asset, AssetItem _assetItem, XmlDocument _xmlDoc, string _prefix, string _namespaceURI, XmlElement _parentElemToMergeWith,  bool _updateIDs, bool _updateTCs, bool _updateMetadata, out bool _merged, ExportMode _exportMode, MetadataContext _MetadataContext)
        {
            XmlElement clipInfosElem = null;
            _merged = false;

            // isMXF keeps the value false throughout this method, and that is what the XFile
            // section receives.
            bool isMXF = false;
            bool sectionMerged;

            try
            {

                // With a null parent, the lookup returns null and a new Clip is always created.
                clipInfosElem = this.GetClipInfosElement(_parentElemToMergeWith, _assetItem, _asset);
                if (clipInfosElem == null)
                    clipInfosElem = _xmlDoc.CreateElement(_prefix, "Clip", _namespaceURI);
                else
                    _merged = true;


                // When no storage is supplied, one is resolved from the item's LSM serial number
                // with storage type 1. If the query returns no rows, the unsaved filter object
                // carrying just those two values is passed on.
                if (_storage == null && !_assetItem.LsmSerialNum.IsNull)
                {
                    _storage = new Storage();
                    _storage.SerialNumber.Value = _assetItem.LsmSerialNum.Value;
                    _storage.Type.Value = (RenlaNix.CIPRemoteConstants.StorageType)1;
                    List<Storage> storages = _storage.SelectFromDB<Storage>();                    
                    if (storages.Count > 0)
                        _storage = storages[0];
                }



                // The section's merge flag is kept apart, so _merged still tells whether the Clip
                // element was reused; the later section and the caller see that
                // value.
                XmlElement xFileElem = this.ExportXFileClip_Infos(_storage, _mediaItem, _asset, _assetItem, _xmlDoc, _prefix, _namespaceURI, _merged ? clipInfosElem : null, isMXF, _updateIDs, _updateTCs, _updateMetadata, _exportMode, out sectionMerged);
                // An XFile section that was merged into the existing Clip is not appended again.
                if (xFileElem != null && !sectionMerged)
                    clipInfosElem.AppendChild(xFileElem);

                // The Other section is produced only for export mode 0, Playlist and XmlUnitJob.
                // Every other mode gets only the XFile section.
                if (_exportMode == (ExportMode)0 || _exportMode == ThirdPartyMetadataManager.ExportMode.Playlist || _exportMode == ThirdPartyMetadataManager.ExportMode.XmlUnitJob)
                {
                    XmlElement otherElem = this.ExportOtherClip_Infos(_asset, _mediaItem, _assetItem, _xmlDoc, _prefix, _namespaceURI, _merged ? clipInfosElem : null, _updateIDs, _updateTCs, _updateMetadata, out sectionMerged, _exportMode, _MetadataContext);
                    if (otherElem != null && !sectionMerged)
                        clipInfosElem.AppendChild(otherElem);
                }
            }
            catch (Exception _e)
            {
                // On failure, the Clip built so far is returned, possibly partly filled, together
                // with the _merged value already set.
                Log.CLog.Log.AddException(m_LogType, _e);
            }
            return clipInfosElem;
        }

        #endregion
    }
}

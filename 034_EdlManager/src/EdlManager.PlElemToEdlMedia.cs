/*
 * Builds an EDL media description for one asset item by reading its asset item, media item,
 * storage, asset and master asset item rows from the shared media item cache and producing one
 * CEdlMediaItem per row. A supplied playlist element can override timecodes on cloned copies of
 * the cached objects, and each item gets a location string: one assembled from storage fields for
 * CLIP_AS_LIVE items, the media item's full path otherwise. The list is then reordered by the
 * priority manager, using an action type chosen from the export mode and the current user's
 * settings. A media log can also be generated. Any exception is logged and yields null.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Text;
using IpdDataObject;

namespace EdlManager
{
    public partial class EdlManager
    {
        /// <summary>
        /// Returns null when the cache has no entry for the asset item id, when the entry has no
        /// storage rows, or when any step throws, so callers must handle null for all three cases.
        /// </summary>
        private static CEdlMedia PlElemToEdlMedia(DataObject<PlaylistCtrlPlaylistElem> _plElem, int _assetItemId, RenlaNix.CIPRemoteConstants.EdlExportMode _exportMode)
        {
            CEdlMedia edlMedia = null;

            try
            {
                MediaItemCacheItem itemList = null;
                // The short-circuit means Count is only read after a successful lookup has filled
                // itemList.
                if (s_MediaItemCache.GetElemFromAssetItemID(_assetItemId, out itemList) && (itemList.AssetItemMediaItemStorages.Count > 0))
                {
                    edlMedia = new CEdlMedia();
                    CEdlMediaItem edlMediaItem = null;
                    edlMedia.MediaItem = new List<CEdlMediaItem>();


                    // Each cached storage row yields exactly one media item, added in cache order;
                    // this order holds only until OrderList below.
                    for (int i = 0 ; i < itemList.AssetItemMediaItemStorages.Count; i++)
                    {
                        edlMediaItem = new CEdlMediaItem();

                        edlMediaItem.ExportMode = _exportMode;
                        // These start as references to the objects held by the cache entry; the
                        // branches below swap them for clones before writing any field.
                        edlMediaItem.AssetItem = itemList.AssetItemMediaItemStorages[i].AssetItem;
                        edlMediaItem.MediaItem = itemList.AssetItemMediaItemStorages[i].MediaItem;
                        edlMediaItem.Storage = itemList.AssetItemMediaItemStorages[i].Storage;
                        edlMediaItem.Asset = itemList.AssetItemMediaItemStorages[i].Asset;
                        edlMediaItem.MasterAssetItem = itemList.AssetItemMediaItemStorages[i].MasterAssetItem;

                        // First case: a CLIP_AS_LIVE item whose LsmID is 0, with a playlist
                        // element whose in and out bounds are both MANUAL. Here every in and out
                        // timecode comes from the element's TrainVideo fields.
                        if ((edlMediaItem.AssetItem.Type.Value == RenlaNix.CIPRemoteConstants.AssetItemType.CLIP_AS_LIVE) && (edlMediaItem.AssetItem.LsmID.Value == 0) &&
                            (_plElem != null) &&
                            (_plElem.Value.TypeBorneIn == RenlaNix.CIPRemoteConstants.ElemPlsTypeBorneIn.MANUAL) && (_plElem.Value.TypeBorneOut == RenlaNix.CIPRemoteConstants.ElemPlsTypeBorneOut.MANUAL))
                        {
                            // Cloning before the writes below keeps the timecode overrides on
                            // copies, so the objects in the shared cache entry are not changed.
                            // MasterAssetItem is not cloned in this branch.
                            edlMediaItem.AssetItem = (AssetItem)itemList.AssetItemMediaItemStorages[i].AssetItem.Clone();
                            edlMediaItem.MediaItem = (MediaItem)itemList.AssetItemMediaItemStorages[i].MediaItem.Clone();
                            edlMediaItem.Asset = (Asset)itemList.AssetItemMediaItemStorages[i].Asset.Clone();

                            // Time-of-day fields on the asset item take TrainVideoTCIN/TCOUT, user
                            // fields take the USR variants, and the asset's own
                            // LimitIn/TCIn/LimitOut/TCOut take the Primary variants. Each limit
                            // and its matching TC field get the same value.
                            edlMediaItem.AssetItem.AssetItemTodLimitIn.Value = _plElem.Value.TrainVideoTCIN.Value;
                            edlMediaItem.AssetItem.AssetItemTodTCIn.Value = _plElem.Value.TrainVideoTCIN.Value;

                            edlMediaItem.AssetItem.AssetItemTodLimitOut.Value = _plElem.Value.TrainVideoTCOUT.Value;
                            edlMediaItem.AssetItem.AssetItemTodTCOut.Value = _plElem.Value.TrainVideoTCOUT.Value;

                            edlMediaItem.AssetItem.AssetItemUserLimitIn.Value = _plElem.Value.TrainVideoTCINUSR.Value;
                            edlMediaItem.AssetItem.AssetItemUserTCIn.Value = _plElem.Value.TrainVideoTCINUSR.Value;

                            edlMediaItem.AssetItem.AssetItemUserLimitOut.Value = _plElem.Value.TrainVideoTCOUTUSR.Value;
                            edlMediaItem.AssetItem.AssetItemUserTCOut.Value = _plElem.Value.TrainVideoTCOUTUSR.Value;

                            edlMediaItem.Asset.LimitIn.Value = _plElem.Value.TrainVideoTCINPrimary.Value;
                            edlMediaItem.Asset.TCIn.Value = _plElem.Value.TrainVideoTCINPrimary.Value;

                            edlMediaItem.Asset.LimitOut.Value = _plElem.Value.TrainVideoTCOUTPrimary.Value;
                            edlMediaItem.Asset.TCOut.Value = _plElem.Value.TrainVideoTCOUTPrimary.Value;

                            edlMediaItem.Asset.TodTCIn.Value = _plElem.Value.TrainVideoTCIN.Value;
                            edlMediaItem.Asset.TodTCLimitIn.Value = _plElem.Value.TrainVideoTCIN.Value;

                            edlMediaItem.Asset.TodTCOut.Value = _plElem.Value.TrainVideoTCOUT.Value;
                            edlMediaItem.Asset.TodTCLimitOut.Value = _plElem.Value.TrainVideoTCOUT.Value;

                            // The metadata context repeats the chosen TOD and USR values and tags
                            // both ends with the asset item's primary timecode source type.
                            edlMediaItem.MetadataContext.TcIn.Value.PrimaryTcType.Value = edlMediaItem.AssetItem.PrimaryTypeTCSource.Value;
                            edlMediaItem.MetadataContext.TcIn.Value.TOD.Value = _plElem.Value.TrainVideoTCIN.Value;
                            edlMediaItem.MetadataContext.TcIn.Value.USR.Value = _plElem.Value.TrainVideoTCINUSR.Value;

                            edlMediaItem.MetadataContext.TcOut.Value.PrimaryTcType.Value = edlMediaItem.AssetItem.PrimaryTypeTCSource.Value;
                            edlMediaItem.MetadataContext.TcOut.Value.TOD.Value = _plElem.Value.TrainVideoTCOUT.Value;
                            edlMediaItem.MetadataContext.TcOut.Value.USR.Value = _plElem.Value.TrainVideoTCOUTUSR.Value;
                        }
                        else if (_plElem != null)
                        {
                            // Any other non-null playlist element only sets the metadata context,
                            // from the element's LTC and USR video timecodes. The cached objects
                            // stay shared unless the manual-out case below applies.
                            edlMediaItem.MetadataContext.TcIn.Value.PrimaryTcType.Value = edlMediaItem.AssetItem.PrimaryTypeTCSource.Value;
                            edlMediaItem.MetadataContext.TcIn.Value.TOD.Value = _plElem.Value.VideoTCInLTC.Value;
                            edlMediaItem.MetadataContext.TcIn.Value.USR.Value = _plElem.Value.VideoTCInUSR.Value;

                            edlMediaItem.MetadataContext.TcOut.Value.PrimaryTcType.Value = edlMediaItem.AssetItem.PrimaryTypeTCSource.Value;
                            edlMediaItem.MetadataContext.TcOut.Value.TOD.Value = _plElem.Value.VideoTCOutLTC.Value;
                            edlMediaItem.MetadataContext.TcOut.Value.USR.Value = _plElem.Value.VideoTCOutUSR.Value;

                            // The out point is overridden only when both bounds are MANUAL and
                            // VideoBorneOut is neither 0 nor UInt32.MaxValue.
                            if ((_plElem.Value.TypeBorneIn == RenlaNix.CIPRemoteConstants.ElemPlsTypeBorneIn.MANUAL) && (_plElem.Value.TypeBorneOut == RenlaNix.CIPRemoteConstants.ElemPlsTypeBorneOut.MANUAL) &&
                                (_plElem.Value.VideoBorneOut.Value > 0) && (_plElem.Value.VideoBorneOut.Value != UInt32.MaxValue))
                            {
                                // The override applies only when the cached asset has no usable
                                // out limit, either null or equal to TimeCode.Empty. An asset that
                                // already has an out limit keeps it.
                                if (edlMediaItem.Asset.LimitOut.IsNull || (edlMediaItem.Asset.LimitOut.Value == TimeCode.Empty))
                                {
                                    // All four objects are cloned here, including MasterAssetItem,
                                    // because both the item and its master get written below.
                                    edlMediaItem.AssetItem = (AssetItem)itemList.AssetItemMediaItemStorages[i].AssetItem.Clone();
                                    edlMediaItem.MediaItem = (MediaItem)itemList.AssetItemMediaItemStorages[i].MediaItem.Clone();
                                    edlMediaItem.Asset = (Asset)itemList.AssetItemMediaItemStorages[i].Asset.Clone();
                                    edlMediaItem.MasterAssetItem = (AssetItem)edlMediaItem.MasterAssetItem.Clone();

                                    // The asset item and the master asset item receive the same
                                    // out-side values: DiffStatus, ProtectOut from VideoBorneOut,
                                    // and TOD/USR out limits from the element's LTC/USR out
                                    // timecodes.
                                    edlMediaItem.AssetItem.DiffStatus.Value = 2;
                                    edlMediaItem.AssetItem.ProtectOut.Value = _plElem.Value.VideoBorneOut.Value;
                                    edlMediaItem.AssetItem.AssetItemTodLimitOut.Value = _plElem.Value.VideoTCOutLTC.Value;
                                    edlMediaItem.AssetItem.AssetItemTodTCOut.Value = _plElem.Value.VideoTCOutLTC.Value;
                                    edlMediaItem.AssetItem.AssetItemUserLimitOut.Value = _plElem.Value.VideoTCOutUSR.Value;
                                    edlMediaItem.AssetItem.AssetItemUserTCOut.Value = _plElem.Value.VideoTCOutUSR.Value;

                                    edlMediaItem.MasterAssetItem.DiffStatus.Value = 2;
                                    edlMediaItem.MasterAssetItem.ProtectOut.Value = _plElem.Value.VideoBorneOut.Value;
                                    edlMediaItem.MasterAssetItem.AssetItemTodLimitOut.Value = _plElem.Value.VideoTCOutLTC.Value;
                                    edlMediaItem.MasterAssetItem.AssetItemTodTCOut.Value = _plElem.Value.VideoTCOutLTC.Value;
                                    edlMediaItem.MasterAssetItem.AssetItemUserLimitOut.Value = _plElem.Value.VideoTCOutUSR.Value;
                                    edlMediaItem.MasterAssetItem.AssetItemUserTCOut.Value = _plElem.Value.VideoTCOutUSR.Value;

                                    // The asset's out limit and out TC take the Primary out
                                    // timecode, while its TOD out fields take the LTC value,
                                    // matching the LTC value given to the asset items above.
                                    edlMediaItem.Asset.LimitOut.Value = _plElem.Value.VideoTCOutPrimary.Value;
                                    edlMediaItem.Asset.TCOut.Value = _plElem.Value.VideoTCOutPrimary.Value;
                                    edlMediaItem.Asset.TodTCLimitOut.Value = _plElem.Value.VideoTCOutLTC.Value;
                                    edlMediaItem.Asset.TodTCOut.Value = _plElem.Value.VideoTCOutLTC.Value;
                                    
                                    // TcOut is written again so that it uses the asset item that
                                    // now holds the clone.
                                    edlMediaItem.MetadataContext.TcOut.Value.PrimaryTcType.Value = edlMediaItem.AssetItem.PrimaryTypeTCSource.Value;
                                    edlMediaItem.MetadataContext.TcOut.Value.TOD.Value = _plElem.Value.VideoTCOutLTC.Value;
                                    edlMediaItem.MetadataContext.TcOut.Value.USR.Value = _plElem.Value.VideoTCOutUSR.Value;
                                }
                            }
                        }

                        // CLIP_AS_LIVE items get a location assembled from the storage and asset
                        // item fields; every other type uses the media item's stored full path.
                        if (edlMediaItem.AssetItem.Type == RenlaNix.CIPRemoteConstants.AssetItemType.CLIP_AS_LIVE)
                        {
                            StringBuilder location = new StringBuilder("evsftp://");
                            location.Append(itemList.AssetItemMediaItemStorages[i].Storage.User);
                            location.Append(":");
                            location.Append(itemList.AssetItemMediaItemStorages[i].Storage.Pass);
                            location.Append("@");
                            location.Append(itemList.AssetItemMediaItemStorages[i].Storage.IpAddress.ToString());
                            if(!itemList.AssetItemMediaItemStorages[i].Storage.IpAddress2.IsNull)
                            {
                                location.Append(",");
                                location.Append(itemList.AssetItemMediaItemStorages[i].Storage.IpAddress2.ToString());
                            }
                            location.Append(";sn=");
                            location.Append(itemList.AssetItemMediaItemStorages[i].AssetItem.LsmSerialNum.ToString());
                            location.Append(";numid=");
                            // NumUser is zero-padded to two digits, so 3 becomes "03". Values of
                            // 100 or more print in full.
                            location.Append(itemList.AssetItemMediaItemStorages[i].Storage.NumUser.Value.ToString("00"));
                            location.Append("/IdLouth/000");
                            // LsmID is zero-padded to three digits after the literal "000", so
                            // LsmID 12 with camera "A" gives "000012A".
                            location.Append(itemList.AssetItemMediaItemStorages[i].AssetItem.LsmID.Value.ToString("000").Trim());
                            location.Append(itemList.AssetItemMediaItemStorages[i].AssetItem.Camera.Value);
                            // A nonzero LsmID gives a .CLP suffix. LsmID 0 gives .TRN, which is
                            // the case the first branch above handles with the TrainVideo
                            // timecodes.
                            if (itemList.AssetItemMediaItemStorages[i].AssetItem.LsmID.Value != 0)
                            {
                                location.Append(".CLP");
                            }
                            else
                            {
                                location.Append(".TRN");
                            }
                            edlMediaItem.Location = location.ToString();
                        }
                        else
                        {
                            edlMediaItem.Location = itemList.AssetItemMediaItemStorages[i].MediaItem.FullPath.Value;
                        }

                        // The item is added with whatever clones and overrides the branches above
                        // applied.
                        edlMedia.MediaItem.Add(edlMediaItem);
                    }

                    //Ajout de l'ordonnancement                    
                    RenlaNix.CIPRemoteConstants.EdlActionType edlActionType = RenlaNix.CIPRemoteConstants.EdlActionType.EXTRACT_LIGHT;
                    // EXTRACT_LIGHT stays unless the mode is MEDIA_POINT_ONLY. In that mode the
                    // checks run in order: IsHiLoBrowser wins first, then a Previz clip mode, then
                    // a Reveal clip mode. Any other clip mode keeps EXTRACT_LIGHT.
                    if ((_exportMode == RenlaNix.CIPRemoteConstants.EdlExportMode.MEDIA_POINT_ONLY) && (UserManager.CUserManager.UserManager.IsHiLoBrowser))
                    {
                        edlActionType = RenlaNix.CIPRemoteConstants.EdlActionType.EXTRACT_HIGH_RES;
                    }
                    else if ((_exportMode == RenlaNix.CIPRemoteConstants.EdlExportMode.MEDIA_POINT_ONLY) && (UserManager.CUserManager.UserManager.ClipMode == RenlaNix.CIPRemoteConstants.Mode.Previz))
                    {
                        edlActionType = RenlaNix.CIPRemoteConstants.EdlActionType.EXTRACT_PRODUITS_AUTRES_HIGH_RES;
                    }
                    else if ((_exportMode == RenlaNix.CIPRemoteConstants.EdlExportMode.MEDIA_POINT_ONLY) && (UserManager.CUserManager.UserManager.ClipMode == RenlaNix.CIPRemoteConstants.Mode.Reveal))
                    {
                        edlActionType = RenlaNix.CIPRemoteConstants.EdlActionType.EXTRACT_PRODUITS_AUTRES_LIGHT;
                    }

                    // The list built above is replaced by the list OrderList returns for the
                    // chosen action type.
                    edlMedia.MediaItem = PriorityManager.PriorityManager.OrderList(edlActionType, edlMedia.MediaItem);

                    //Ajout de la génération du log
                    if ((_exportMode != RenlaNix.CIPRemoteConstants.EdlExportMode.MEDIA_POINT_ONLY) && (s_ExportLogsWithEDL == true))
                    {
                        // This runs only when the mode is not MEDIA_POINT_ONLY and log export is
                        // enabled. edlMediaItem is the last item created in the loop, which cannot
                        // be null because the loop ran at least once.
                        GetMediaLog(edlMedia, edlMediaItem, _assetItemId);
                    }
                }
            }
            catch (Exception exc)
            {
                // Clears any partly built result, so a failure returns null, the same value as a
                // cache miss.
                Log.CLog.Log.AddException(m_LogType, exc);
                edlMedia = null;
            }

            return edlMedia;
        }
    }
}

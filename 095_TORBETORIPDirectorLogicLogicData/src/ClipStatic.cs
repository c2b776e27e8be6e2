/*
 * Saves one clip record under a process-wide lock. It first normalizes the clip: it clears the
 * timecode and limit fields when LsmID is 0, settles SourceLouthID, and builds the DisplayLsmKey
 * and SortLsmKey1 strings. When LsmID is 0 and every identity field is set, it makes sure a
 * RECORDOUTPUT source item, its source, a clip media item and a media row exist and carry the clip
 * name. It then works out which asset item the clip belongs to, through several lookups tried in
 * order. Last, it hands an asset item to the asset item logic's SaveIntoDB and wraps that call's
 * result. The ReturnCode in rc travels through every stage, so the first failure skips most of the
 * later work. Exceptions are logged and turned into NOT_OK.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using AssetItemMode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.AssetItemMode;
using AssetItemType = TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.AssetItemType;
using MediaItemType = TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.MediaItemType;
using OnlineStatus = TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.OnlineStatus;
using SourceItemType = TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.SourceItemType;
using SQLStatus = TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.SQLStatus;
using StorageType = TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.StorageType;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Holds no per-instance state. The only members are the shared lock, the log category and the
    /// domain name, so every call to SaveIntoDB behaves the same on any instance.
    /// </summary>
    class ClipStatic : ILogicClipStatic
    {
        #region Statics Membres
        
        // Synchro
        private static System.Object s_Lock = new System.Object();

        #endregion

        #region Statics Variables

        // Objects
        protected static string m_LogType = "LogicTimeline";  // Log

        /// <summary>
        /// Passed to every DAFactory create call in this class.
        /// </summary>
        private const string DOMAIN_NAME = "LogicData";

        #endregion


        // ************************************************
        // *                Public methods                *
        // ************************************************

        #region InheritedFrom     ILogicClipStatic

        public ReturnCodeGeneric<ILogicClipSaveIntoDBReturnValue> SaveIntoDB(IDAClip _clip, byte _lsmUserNetNbr, Int32 _userID, Int32 [] _groupsPublished, bool _fromUpdateOperation, IDAClip _OldClip)
        {
            // Starts as OK with no value. Each stage runs only while rc is still OK, so the first
            // failing database call skips the stages after it.
            ReturnCodeGeneric<ILogicClipSaveIntoDBReturnValue> rc = new ReturnCodeGeneric<ILogicClipSaveIntoDBReturnValue>(ReturnCode.OK, null);
            // Stays at the enum default unless the source item loaded in step #1 carries a Mode.
            // Both the source rename at 215 and the block after GetLin test for that default.
            CIPRemoteConstants.Mode sourceItemMode = default(CIPRemoteConstants.Mode);
            // Filled by the asset item lookups in step #a or step #b. It is used at 496 to set
            // IPClipName back to the parent asset's name.
            string parentAssetName = null;
            // Remains -1 when no LSM storage row matches the clip's serial number. Whatever value
            // it holds is copied into the media item's StorageID.
            int storageID = -1;

            // This check returns an OK result with a null value, and the clip is left untouched.
            if (s_Lock == null)
                return rc;
            // The whole read-modify-write sequence, including the catch, runs inside the lock. The
            // lock statement releases it even when an exception escapes the try.
            lock (s_Lock)
            {
                try
                {
                    // When LsmID is 0, every protect, limit, timecode and offset field is cleared,
                    // so the clip is stored without any of these values.
                    if (_clip.LsmID.Value == (byte)0)
                    {
                        _clip.ProtectIn.SetToNull();
                        _clip.ProtectOut.SetToNull();
                        _clip.BorneIn.SetToNull();
                        _clip.BorneOut.SetToNull();
                        _clip.LimitInTOD.SetToNull();
                        _clip.LimitInUSR.SetToNull();
                        _clip.LimitOutTOD.SetToNull();
                        _clip.LimitOutUSR.SetToNull();
                        _clip.LimitDuration.SetToNull();
                        _clip.TCInTOD.SetToNull();
                        _clip.TCInUSR.SetToNull();
                        _clip.TCOutTOD.SetToNull();
                        _clip.TCOutUSR.SetToNull();
                        _clip.TCDuration.SetToNull();
                        _clip.OffsetTC.SetToNull();
                    }
                    //# Update of SourceLouthID if ClipLouthID has been changed
                    if (!_fromUpdateOperation && _clip.SourceLouthID.WasChanged && _clip.LsmID.Value != (byte)0 && _clip.SourceLouthID.Value.Trim() == "" && !_clip.ClipLouthID.IsNull && _clip.ClipLouthID.Value.Trim() != "")
                        _clip.SourceLouthID.Value = _clip.ClipLouthID.Value;
                    else if (_fromUpdateOperation && _clip.SourceLouthID.WasChanged && _clip.LsmID.Value != (byte)0 && _clip.SourceLouthID.Value.Trim() == "")
                    {
                        // On an update, a blank SourceLouthID is nulled and its WasChanged flag
                        // reset, so it no longer counts as changed. Outside an update, the
                        // preceding branch fills a blank SourceLouthID from a non-blank
                        // ClipLouthID instead.
                        _clip.SourceLouthID.SetToNull();
                        _clip.SourceLouthID.WasChanged = false;
                    }
                    
                    //# Creation of Attributes 
                    IDASourceItem oSourceItem = DAFactory.Instance.CreateIDASourceItem(DOMAIN_NAME);
                    // These empty data objects are filled as the stages run. oSourceItem, oMedia
                    // and oAssetItem are later replaced by fresh instances, so a later stage may
                    // not see what an earlier one set.
                    List<IDASourceItem> lstSourceItem = new List<IDASourceItem>();
                    IDASource oSource = DAFactory.Instance.CreateIDASource(DOMAIN_NAME);
                    IDAMediaItem oMediaItem = DAFactory.Instance.CreateIDAMediaItem(DOMAIN_NAME);
                    IDAMedia oMedia = DAFactory.Instance.CreateIDAMedia(DOMAIN_NAME);
                    IDAAssetItem oAssetItem = DAFactory.Instance.CreateIDAAssetItem(DOMAIN_NAME);
                    List<IDAAssetItem> lstAsseItem = new List<IDAAssetItem>();
                    
                    //# DisplayLsmKey setting for Update of IDPClip managment and keep the link between IDPClip and HOST
                    if (!_clip.Camera.IsNull && !_clip.LsmID.IsNull)
                    {
                        // Example: with Camera value C and _lsmUserNetNbr 5, LsmID 0 gives
                        // "CamC/05". LsmID 12 gives "012C/05", because the LsmID is padded to
                        // three digits.
                        if (_clip.LsmID.Value == 0)
                            _clip.DisplayLsmKey.Value = "Cam" + _clip.Camera.Value.ToString() + "/" + String.Format("{0:D2}", _lsmUserNetNbr);
                        else
                            _clip.DisplayLsmKey.Value = String.Format("{0:D3}", _clip.LsmID.Value) + _clip.Camera.Value.ToString() + "/" + String.Format("{0:D2}", _lsmUserNetNbr);
                    }
                    //# Creation of Key for tree view sorting
                    if (!_clip.Camera.IsNull && !_clip.LsmID.IsNull)
                    {
                        // The key always starts with the two-digit net number. Example with net 5
                        // and Camera C: LsmID 0 gives "05000C".
                        if (_clip.LsmID.Value == 0)
                            _clip.SortLsmKey1.Value = String.Format("{0:D2}", _lsmUserNetNbr) + String.Format("{0:D3}", _clip.LsmID.Value) + _clip.Camera.Value.ToString();
                        else
                        {
                            // Below 100, an "A" takes the place of the hundreds digit. Example:
                            // LsmID 37 gives "05A37C", and LsmID 30, a multiple of ten, gives
                            // "05A3AC", with the units digit also replaced by "A".
                            if (_clip.LsmID.Value < 100)
                            {
                                if ((_clip.LsmID.Value % 10) == 0)
                                    _clip.SortLsmKey1.Value = String.Format("{0:D2}", _lsmUserNetNbr) + "A" + String.Format("{0:D1}", _clip.LsmID.Value / 10) + "A" + _clip.Camera.Value.ToString();
                                else
                                    _clip.SortLsmKey1.Value = String.Format("{0:D2}", _lsmUserNetNbr) + "A" + String.Format("{0:D2}", _clip.LsmID.Value) + _clip.Camera.Value.ToString();
                            }
                            else
                            {
                                // From 100 up, the digits are kept. LsmID 137 gives "05137C",
                                // while the multiple of ten 120 gives "0512AC".
                                if ((_clip.LsmID.Value % 10) == 0)
                                    _clip.SortLsmKey1.Value = String.Format("{0:D2}", _lsmUserNetNbr) + String.Format("{0:D2}", _clip.LsmID.Value / 10) + "A" + _clip.Camera.Value.ToString();
                                else
                                    _clip.SortLsmKey1.Value = String.Format("{0:D2}", _lsmUserNetNbr) + String.Format("{0:D3}", _clip.LsmID.Value) + _clip.Camera.Value.ToString();
                            }
                        }
                    }

                    //# Update of AssetItem management
                    if (!_clip.LsmID.IsNull && !_clip.LsmSerialNum.IsNull && !_clip.Camera.IsNull && !_clip.IPClipName.IsNull && !_clip.ClipMaterialID.IsNull && !_clip.ClipLouthID.IsNull && _clip.LsmID.Value == 0)
                    {
                        if (rc == ReturnCode.OK)
                        {
                            // A blank name, or the default "REC" plus the camera ID, is rewritten
                            // as "<net2>_<storage>_REC<cameraID>". For example, net 3 with serial
                            // 1234 and no storage name gives "03_1234_REC" followed by the camera
                            // ID.
                            if (_clip.IPClipName.Value.Trim() == "" || _clip.IPClipName.Value.Trim() == "REC" + MulticamUtilities.GetCameraID(_clip.Camera.Value))
                            {
                                string strLsmSerialNumber = _clip.LsmSerialNum.Value.ToString();
                                // If no storage name is found, strLsmSerialNumber keeps the serial
                                // number text as its fallback.
                                ReturnCodeGeneric<string> rcg = DAStatic.Instance.StorageStatic.GetNameByLsmSerialNumber(_clip.LsmSerialNum.Value, (CIPRemoteConstants.StorageType)StorageType.LSM);
                                if (rcg == ReturnCode.OK && rcg.ReturnValue != null)
                                    strLsmSerialNumber = rcg.ReturnValue;
                                _clip.IPClipName.Value = String.Format("{0:D2}", _lsmUserNetNbr) + "_" + strLsmSerialNumber.Trim() + "_REC" + MulticamUtilities.GetCameraID(_clip.Camera.Value);
                            }
                        }
                        if (rc == ReturnCode.OK)
                        {
                            // #1 --> look in the source item table if the source item exist in regards the info given by TC
                            oSourceItem.LsmSerialNum.Value = _clip.LsmSerialNum.Value;
                            // A source item is keyed by serial number, type RECORDOUTPUT and Num =
                            // camera ID. Its Name comes from IPClipName, which may have just been
                            // rewritten above.
                            oSourceItem.Type.Value = (CIPRemoteConstants.SourceItemType)SourceItemType.RECORDOUTPUT;
                            oSourceItem.Num.Value = MulticamUtilities.GetCameraID(_clip.Camera.Value);
                            oSourceItem.Name.Value = _clip.IPClipName.Value;
                            //## Update storage ID
                            IDAStorage oStorage = DAFactory.Instance.CreateIDAStorage(DOMAIN_NAME);
                            oStorage.Type.Value = (CIPRemoteConstants.StorageType) StorageType.LSM;
                            oStorage.SerialNumber.Value = _clip.LsmSerialNum.Value;
                            // The LSM storage is looked up by type and serial number. If it is not
                            // found, the source item's StorageID stays unset.
                            if (oStorage.LoadFromDB(false) == ReturnCode.OK)
                            {
                                oSourceItem.StorageID.Value = oStorage.ID.Value;
                                storageID = oStorage.ID.Value;
                            }

                            //## Update oSourceItem.Online status
                            if (!_fromUpdateOperation)
                            {
                                // For a new save, TrainValid == 1 means ONLINE and marks the item
                                // as having been online. Any other value sets OFFLINE and leaves
                                // HasAlreadyBeenOnline unset. An update always marks the item
                                // ONLINE.
                                if (_clip.TrainValid.Value == 1)
                                {
                                    oSourceItem.Online.Value = (CIPRemoteConstants.OnlineStatus)OnlineStatus.ONLINE;
                                    oSourceItem.HasAlreadyBeenOnline.Value = true;
                                }
                                else
                                {
                                    oSourceItem.Online.Value = (CIPRemoteConstants.OnlineStatus)OnlineStatus.OFFLINE;
                                }
                                InfraStaticPublic.Instance.Log.AddLog(m_LogType, _clip.LsmSerialNum.Value + "." + _clip.LsmID.Value + _clip.Camera.Value + " Train Valid  = " + _clip.TrainValid.Value);
                            }
                            else
                            {
                                oSourceItem.Online.Value = (CIPRemoteConstants.OnlineStatus)OnlineStatus.ONLINE;
                                oSourceItem.HasAlreadyBeenOnline.Value = true;
                            }
                            // The code tries an update first and treats failure as "not there
                            // yet". Before inserting, it checks by type, serial number and Num
                            // whether a row already exists under another ID, which avoids a second
                            // row with the same key.
                            if (oSourceItem.UpdateInDB(false) != ReturnCode.OK)
                            {
                                //Prb, there is already one which has the same key... create a new ID
                                IDASourceItem itemHelp = DAFactory.Instance.CreateIDASourceItem(DOMAIN_NAME);
                                itemHelp.Type.Value = oSourceItem.Type.Value;
                                itemHelp.LsmSerialNum.Value = oSourceItem.LsmSerialNum.Value;
                                itemHelp.Num.Value = oSourceItem.Num.Value;
                                ReturnCodeGeneric<bool> rcItemHelp = itemHelp.ExistInDB(false);
                                if (rcItemHelp == ReturnCode.OK && rcItemHelp.ReturnValue)
                                {
                                    // The ID read from itemHelp after ExistInDB becomes the target
                                    // of the second update. The result of that update is not
                                    // checked. Reloading afterwards refreshes ID, SourceID and
                                    // Mode for the code below.
                                    oSourceItem.ID.Value = itemHelp.ID.Value;
                                    oSourceItem.UpdateInDB(false);
                                    InfraStaticPublic.Instance.Log.AddCritical(m_LogType, "Clip : SourceItem would have been inserted twice");
                                    oSourceItem.LoadFromDB(false);
                                }
                                else
                                {
                                    // A new source is inserted first, named after the clip. Its
                                    // generated ID becomes the new source item's SourceID. A
                                    // failure in either insert is stored in rc, which skips step
                                    // #2.
                                    oSource.Name.Value = _clip.IPClipName.Value;
                                    InfraStaticPublic.Instance.Log.AddCritical(m_LogType, "Insert Source Item - " + oSourceItem.ToString());
                                    ReturnCode rcS = oSource.InsertInDB(false);
                                    if (rcS != ReturnCode.OK)
                                    {
                                        rc = new ReturnCodeGeneric<ILogicClipSaveIntoDBReturnValue>(rcS, null);
                                    }
                                    else
                                    {
                                        oSourceItem.SourceID.Value = oSource.ID.Value;
                                        oSourceItem.Status.Value = (CIPRemoteConstants.SQLStatus)SQLStatus.NEW;
                                        ReturnCode rcSI = oSourceItem.InsertInDB(false);
                                        if (rcSI != ReturnCode.OK)
                                        {
                                            rc = new ReturnCodeGeneric<ILogicClipSaveIntoDBReturnValue>(rcSI, null);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // After a successful update, reloading fills in the ID, SourceID
                                // and Mode that the following code reads.
                                oSourceItem.LoadFromDB(false);
                            }
                            // Even when one of the inserts above has failed, sourceItemMode is
                            // still read here. With the default Mode, the parent source is renamed
                            // to the clip name, and the result of that rename is not checked.
                            sourceItemMode = oSourceItem.Mode.Value;
                            if (sourceItemMode == default(CIPRemoteConstants.Mode))
                            {
                                oSource = DAFactory.Instance.CreateIDASource(DOMAIN_NAME);
                                oSource.ID.Value = oSourceItem.SourceID.Value;
                                oSource.Name.Value = _clip.IPClipName.Value;
                                oSource.UpdateInDB(false);
                            }
                            // Looks for the RECORDINPUT source item with the same serial number
                            // and Num. If it exists under a different name, it is renamed to match
                            // and the rename is broadcast to clients. A failed lookup is skipped
                            // silently.
                            IDASourceItem mySourceItem = DAFactory.Instance.CreateIDASourceItem(DOMAIN_NAME);
                            mySourceItem.LsmSerialNum.Value = oSourceItem.LsmSerialNum.Value;
                            mySourceItem.Num.Value = oSourceItem.Num.Value;
                            mySourceItem.Type.Value = CIPRemoteConstants.SourceItemType.RECORDINPUT;
                            if (mySourceItem.LoadFromDB(false) && (mySourceItem.Name.Value != oSourceItem.Name.Value))
                            {
                                mySourceItem.Name.Value = oSourceItem.Name.Value;
                                mySourceItem.UpdateInDB(false);
                                LogicStaticInternal.Instance.IpdpStatic.IpClientAssetItemNotify.BroadcastSourceItemUpdated(mySourceItem.SourceID.Value, mySourceItem.ID.Value);
                            }
                        }
                        if (rc == ReturnCode.OK)
                        {
                            //# #2 Insert into the media Item
                            oMediaItem.Name.Value = _clip.IPClipName.Value;
                            // Step #2 builds a clip media item. It is linked to the source item
                            // resolved in step #1 and to storageID, which may still be -1.
                            oMediaItem.Type.Value = (CIPRemoteConstants.MediaItemType)MediaItemType.CLIP;
                            oMediaItem.Status.Value = (CIPRemoteConstants.SQLStatus)SQLStatus.NEW;
                            oMediaItem.SourceItemID.Value = oSourceItem.ID.Value;
                            oMediaItem.StorageID.Value = storageID;
                            // From here on, oSourceItem is only a query object, no longer the
                            // loaded row. The first RECORDOUTPUT row for this serial number and
                            // camera supplies the media item's Online value.
                            oSourceItem = DAFactory.Instance.CreateIDASourceItem(DOMAIN_NAME);
                            oSourceItem.LsmSerialNum.Value = _clip.LsmSerialNum.Value;
                            oSourceItem.Type.Value = (CIPRemoteConstants.SourceItemType)SourceItemType.RECORDOUTPUT;
                            oSourceItem.Num.Value = MulticamUtilities.GetCameraID(_clip.Camera.Value);
                            ReturnCodeGeneric<List<IDASourceItem>> rcgListSourceItem = oSourceItem.SelectFromDB(false);
                            if (rcgListSourceItem == ReturnCode.OK)
                                lstSourceItem = rcgListSourceItem.ReturnValue;
                            else
                                lstSourceItem = null;
                            if (lstSourceItem != null)
                            {
                                // If the query matches no rows, the media item is OFFLINE. If the
                                // query itself fails, its code goes into rc and the media writes
                                // below are skipped.
                                if (lstSourceItem.Count != 0)
                                    oMediaItem.Online.Value = (CIPRemoteConstants.OnlineStatus)lstSourceItem[0].Online;
                                else
                                    oMediaItem.Online.Value = (CIPRemoteConstants.OnlineStatus)OnlineStatus.OFFLINE;
                            }
                            else
                                rc = new ReturnCodeGeneric<ILogicClipSaveIntoDBReturnValue>((ReturnCode)rcgListSourceItem, null);
                            if (rc == ReturnCode.OK)
                            {
                                // This status call on the clip media items for this serial number,
                                // LsmID and camera runs before this media item is written. The
                                // Online value set above is therefore applied afterwards by
                                // UpdateInDB.
                                DAStatic.Instance.MediaItemStatic.SetOnlineStatus(_clip.LsmSerialNum.Value, _clip.LsmID.Value, _clip.Camera.Value, (CIPRemoteConstants.OnlineStatus)OnlineStatus.ONLINE, (CIPRemoteConstants.MediaItemType)MediaItemType.CLIP, (CIPRemoteConstants.OnlineStatus)OnlineStatus.OFFLINE);
                                oMediaItem.LsmSerialNum.Value = _clip.LsmSerialNum.Value;
                                oMediaItem.LsmID.Value = _clip.LsmID.Value;
                                oMediaItem.Camera.Value = _clip.Camera.Value;
                                oMediaItem.MaterialID.Value = _clip.ClipMaterialID.Value;
                                oMediaItem.LouthID.Value = _clip.ClipLouthID.Value;
                                oMediaItem.Type.Value = (CIPRemoteConstants.MediaItemType)MediaItemType.CLIP;
                                // Same update-first pattern as for the source item. On failure,
                                // the media item is found by ClipLouthID and the update retried.
                                // If that also fails, a media row is found or created and a new
                                // media item is inserted under it.
                                ReturnCode rcmI = oMediaItem.UpdateInDB(false);
                                if (rcmI != ReturnCode.OK)
                                {
                                    ReturnCodeGeneric<IDAIDName> rcgmI = DAStatic.Instance.MediaItemStatic.GetIDName(_clip.ClipLouthID.Value, (CIPRemoteConstants.MediaItemType)MediaItemType.CLIP);
                                    if (((ReturnCode)rcgmI) && (rcgmI.ReturnValue != null))
                                    {
                                        oMediaItem.ID.Value = rcgmI.ReturnValue.ID;
                                        rcmI = oMediaItem.UpdateInDB(false);
                                    }

                                    if (rcmI != ReturnCode.OK)
                                    {
                                        // Media rows are matched by serial number, camera ID,
                                        // RECORDOUTPUT, clip name and CLIP type. A failed lookup
                                        // counts as an empty list, so a new media row is inserted.
                                        ReturnCodeGeneric<List<IDAMedia>> rcgmed = DAStatic.Instance.MediaStatic.GetAll(_clip.LsmSerialNum.Value, MulticamUtilities.GetCameraID(_clip.Camera.Value), (CIPRemoteConstants.SourceItemType)SourceItemType.RECORDOUTPUT, _clip.IPClipName.Value, (CIPRemoteConstants.MediaItemType)MediaItemType.CLIP);
                                        List<IDAMedia> lstMedia;
                                        if (rcgmed == ReturnCode.OK && rcgmed.ReturnValue != null)
                                            lstMedia = rcgmed.ReturnValue;
                                        else
                                            lstMedia = new List<IDAMedia>();
                                        // The first match is reused. With no match, the blank
                                        // object created at the top is given the clip name and
                                        // inserted, which produces the ID linked at 302.
                                        if (lstMedia.Count > 0)
                                            oMedia = lstMedia[0];
                                        else
                                            oMedia.Name.Value = _clip.IPClipName.Value;

                                        // ### Update Media Table ###
                                        //# mediaitem.mediaid if idmedia is not well init
                                        if (lstMedia.Count == 0)
                                        {
                                            ReturnCode rcmed = oMedia.InsertInDB(false);
                                            if (rcmed != ReturnCode.OK)
                                            {
                                                rc = new ReturnCodeGeneric<ILogicClipSaveIntoDBReturnValue>(rcmed, null);
                                                // Jumps past the media item insert with rc already
                                                // set to the failure. The rename block after GetLin
                                                // still runs, but step 3 is skipped.
                                                goto GetLin;
                                            }
                                        }
                                        oMediaItem.MediaID.Value = oMedia.ID.Value;
                                        // ### Update OMediaItem Table ###
                                        ReturnCode rcmId = oMediaItem.InsertInDB(false);
                                        if (rcmId != ReturnCode.OK)
                                            rc = new ReturnCodeGeneric<ILogicClipSaveIntoDBReturnValue>(rcmId, null);
                                    }
                                }
                            }
                        }
                    // Reached by falling through or from the goto above, so this block runs
                    // whether or not the media steps succeeded.
                    GetLin:
                        //## Only voice recorder clips
                        if (sourceItemMode == default(CIPRemoteConstants.Mode))
                        {
                            // When the media item was saved by update, MediaID is not set here. In
                            // that case it is looked up by serial number, camera and CLIP type,
                            // and -1 means no match. The media row is then renamed to the clip
                            // name, and the result of that rename is not checked.
                            if (oMediaItem.MediaID.IsNull)
                            {
                                //# Updates im_media (update clips/transfers names)                               
                                ReturnCodeGeneric<Int32> rcgMid = DAStatic.Instance.MediaItemStatic.GetMediaID(oMediaItem.LsmSerialNum.Value, null, oMediaItem.Camera.Value, (byte)MediaItemType.CLIP);
                                if (rcgMid == ReturnCode.OK && rcgMid.ReturnValue != -1)
                                {
                                    oMediaItem.MediaID.Value = rcgMid.ReturnValue;
                                }
                            }
                            oMedia = DAFactory.Instance.CreateIDAMedia(DOMAIN_NAME);
                            oMedia.ID.Value = oMediaItem.MediaID.Value;
                            oMedia.Name.Value = _clip.IPClipName.Value;
                            oMedia.UpdateInDB(false);
                        }
                    }
                    // updates AssetItem from idp client
                    if (rc == ReturnCode.OK)
                    {
                        //# 3 - Link with AssetItem
                        int assetItemId = -1;
                        // assetItemId holds a direct match, either by IPClipID or by location.
                        // linkedAssetItemId holds a match by ClipLouthID and ClipMaterialID. When
                        // both are set, assetItemId wins at 510.
                        int linkedAssetItemId = -1;

                        // #a : new item link
                        if (assetItemId == -1)
                        {
                            // IPClipID is used as an asset item ID, and that ID is kept only if
                            // such a row exists.
                            if (!_clip.IPClipID.IsNull)
                            {
                                oAssetItem = DAFactory.Instance.CreateIDAAssetItem(DOMAIN_NAME);
                                oAssetItem.ID.Value = _clip.IPClipID.Value;
                                if (_clip.LsmID.Value == 0)
                                {
                                    if (!_fromUpdateOperation)
                                    {
                                        oAssetItem.Online.Value = (_clip.TrainValid.Value == 1) ? (CIPRemoteConstants.OnlineStatus)OnlineStatus.ONLINE : (CIPRemoteConstants.OnlineStatus)OnlineStatus.OFFLINE;
                                        InfraStaticPublic.Instance.Log.AddLog(m_LogType, _clip.LsmSerialNum.Value + "." + _clip.LsmID.Value + _clip.Camera.Value + " Train Valid  = " + _clip.TrainValid.Value);
                                    }
                                    else
                                    {
                                        oAssetItem.Online.Value = (CIPRemoteConstants.OnlineStatus)OnlineStatus.ONLINE;
                                    }
                                }
                                else if (_fromUpdateOperation)
                                {
                                    oAssetItem.Online.Value = (CIPRemoteConstants.OnlineStatus)OnlineStatus.ONLINE;
                                }

                                ReturnCodeGeneric<bool> rcgAssetExist = oAssetItem.ExistInDB(false);
                                if ((rcgAssetExist == ReturnCode.OK) && (rcgAssetExist.ReturnValue))
                                {
                                    assetItemId = oAssetItem.ID.Value;
                                }
                            }
                            // The fallback looks up clip asset items by serial number, LsmID and
                            // camera in NORMAL mode, and takes the first result's ID and name.
                            if (assetItemId == -1 && !_clip.LsmSerialNum.IsNull && !_clip.LsmID.IsNull && !_clip.Camera.IsNull)
                            {
                                ReturnCodeGeneric<List<IDAIDName>> rcgIDName = new ReturnCodeGeneric<List<IDAIDName>>(null);

                                string oldClipName = null;
                                // When LsmID is 0, the current values are used and ClipLouthID is
                                // passed as the name filter. The current values are also used when
                                // there is no usable old clip. Otherwise the old clip's serial
                                // number, LsmID and camera are used, so the lookup finds the item
                                // by its location before this save.
                                if (_clip.LsmID.Value == 0 || _OldClip == null || _OldClip.LsmSerialNum.IsNull || _OldClip.LsmID.IsNull || _OldClip.Camera.IsNull)
                                {
                                    if (_clip.LsmID.Value == 0)
                                        oldClipName = _clip.ClipLouthID.Value;

                                    rcgIDName = DAStatic.Instance.AssetItemStatic.GetIDName(_clip.LsmSerialNum.Value,
                                        _clip.LsmID.Value,
                                        _clip.Camera.Value,
                                        (CIPRemoteConstants.AssetItemType)AssetItemType.CLIP, // getID uses like on clip name
                                        oldClipName,
                                        (int)AssetItemMode.NORMAL);
                                }
                                else
                                {
                                    rcgIDName = DAStatic.Instance.AssetItemStatic.GetIDName(_OldClip.LsmSerialNum.Value,
                                        _OldClip.LsmID.Value,
                                        _OldClip.Camera.Value,
                                        (CIPRemoteConstants.AssetItemType)AssetItemType.CLIP, // getID uses like on clip name
                                        null,
                                        (int)AssetItemMode.NORMAL);
                                }

                                if ((rcgIDName == ReturnCode.OK) && (rcgIDName.ReturnValue != null) && (rcgIDName.ReturnValue.Count > 0))
                                {
                                    IDAIDName _newCumulClip = rcgIDName.ReturnValue[0];

                                    if (_newCumulClip != null)
                                    {
                                        assetItemId = _newCumulClip.ID;
                                        if (_newCumulClip.Name != null)
                                        {
                                            parentAssetName = _newCumulClip.Name;
                                        }
                                    }
                                }
                            }
                        }

                        // #b : get asset item id according to clipname and ClipMaterialID (when TORBETORClient create the clip)
                        if (assetItemId == -1 && !_clip.ClipLouthID.IsNull && !_clip.ClipMaterialID.IsNull)
                        {
                            // no more list in TORBETORClient create - but asset ref can already exist
                            oAssetItem = DAFactory.Instance.CreateIDAAssetItem(DOMAIN_NAME);
                            oAssetItem.ClipLouthID.Value = _clip.ClipLouthID.Value;
                            oAssetItem.ClipMaterialID.Value = _clip.ClipMaterialID.Value;
                            oAssetItem.Type.Value = (CIPRemoteConstants.AssetItemType)AssetItemType.CLIP;

                            ReturnCodeGeneric<List<IDAAssetItemAssetLsmIDLsmSerialNumCamera>> rcgAsset = DAStatic.Instance.AssetItemStatic.GetIDAssetIDLsmIDLsmSerialNumCamera(_clip.ClipLouthID.Value,
                                _clip.ClipMaterialID.Value,
                                (CIPRemoteConstants.AssetItemType)AssetItemType.CLIP,
                                LogicStaticInternal.Instance.AssetItem.GetStorageMode(_clip.LsmSerialNum.Value));

                            if ((rcgAsset == ReturnCode.OK) && (rcgAsset.ReturnValue != null))
                            {
                                lstAsseItem = new List<IDAAssetItem>();
                                foreach (IDAAssetItemAssetLsmIDLsmSerialNumCamera assetInfo in rcgAsset.ReturnValue)
                                {
                                    IDAAssetItem itemHelp1 = DAFactory.Instance.CreateIDAAssetItem(DOMAIN_NAME);
                                    itemHelp1.ID.Value = assetInfo.AssetItemID;
                                    itemHelp1.AssetID.Value = assetInfo.AssetID;
                                    itemHelp1.LsmID.Value = assetInfo.LsmID;
                                    itemHelp1.LsmSerialNum.Value = assetInfo.LsmSerialNum;
                                    itemHelp1.Camera.Value = assetInfo.Camera;
                                    lstAsseItem.Add(itemHelp1);
                                }
                            }
                            else
                            {
                                lstAsseItem = null;
                            }
                            if (lstAsseItem != null)
                            {
                                if (lstAsseItem.Count != 0)
                                {
                                    // A single candidate is linked outright. With several
                                    // candidates, the first one whose serial number, LsmID and
                                    // camera all equal the clip's is linked. If none does, nothing
                                    // is linked, and AssetID is left as it was.
                                    if (lstAsseItem.Count == 1)
                                    {
                                        linkedAssetItemId = lstAsseItem[0].ID.Value;
                                        _clip.AssetID.Value = lstAsseItem[0].AssetID.Value;
                                    }
                                    else
                                    {
                                        if (!_clip.LsmSerialNum.IsNull && !_clip.LsmID.IsNull && !_clip.Camera.IsNull)
                                        {
                                            foreach (IDAAssetItem item in lstAsseItem)
                                            {
                                                if (!item.LsmSerialNum.IsNull && !item.LsmID.IsNull && !item.Camera.IsNull && item.LsmSerialNum.Value == _clip.LsmSerialNum.Value && item.LsmID.Value == _clip.LsmID.Value && item.Camera.Value == _clip.Camera.Value)
                                                {
                                                    linkedAssetItemId = item.ID.Value;
                                                    _clip.AssetID.Value = item.AssetID.Value;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    //if came from removables,when an item already exists for another room, LsmId is not known so new item
                                    //      is created without room info, then SaveIntoDB wants to do same and finds the first one non room related
                                    oAssetItem = DAFactory.Instance.CreateIDAAssetItem(DOMAIN_NAME);
                                    oAssetItem.ClipLouthID.Value = _clip.ClipLouthID.Value;
                                    oAssetItem.ClipMaterialID.Value = _clip.ClipMaterialID.Value;
                                    oAssetItem.SourceLouthID.Value = _clip.SourceLouthID.Value;
                                    oAssetItem.AssetItemTodTCIn.Value = _clip.TCInTOD.Value;
                                    oAssetItem.AssetItemTodTCOut.Value = _clip.TCOutTOD.Value;
                                    ReturnCodeGeneric<List<IDAAssetItem>> rcgAsseItem = oAssetItem.SelectFromDB(false);
                                    if (rcgAsseItem == ReturnCode.OK)
                                        lstAsseItem = rcgAsseItem.ReturnValue;
                                    else
                                        lstAsseItem = null;
                                    if (lstAsseItem != null && lstAsseItem.Count != 0 && lstAsseItem.Count == 1)
                                    {
                                        _clip.AssetID.Value = lstAsseItem[0].AssetID.Value;
                                        if (String.IsNullOrEmpty(parentAssetName))
                                            parentAssetName = lstAsseItem[0].Name.Value;
                                    }
                                }
                            }
                            else
                                rc = new ReturnCodeGeneric<ILogicClipSaveIntoDBReturnValue>((ReturnCode)rcgAsset, null);
                        }

                        if (rc == ReturnCode.OK)
                        {
                            // A changed IPClipName is replaced by the parent asset's name when the
                            // data layer reports, for the parent name and the new name, that the
                            // clip name has not changed.
                            if (_clip.IPClipName.WasChanged && parentAssetName != null && !_clip.IPClipName.IsNull && !DAStatic.Instance.ClipStatic.HasClipNameChanged(parentAssetName, _clip.IPClipName.Value))
                            {
                                _clip.IPClipName.Value = parentAssetName;
                            }
                            //# Call internal logic to update the ip api clip specific tables
                            oAssetItem = DAFactory.Instance.CreateIDAAssetItem(DOMAIN_NAME);
                            if (_clip.LsmID.Value == 0)
                            {
                                oAssetItem.Mode.Value = sourceItemMode;
                            }
                            oAssetItem.IsLight.SetToNull();
                            oAssetItem.IsLight.WasChanged = true;
                            oAssetItem.SourceAssetItemID.SetToNull();
                            oAssetItem.SourceAssetItemID.WasChanged = true;
                            if (assetItemId != -1)
                            {
                                oAssetItem.ID.Value = assetItemId;
                            }
                            else if (linkedAssetItemId != -1)
                            {
                                oAssetItem.ID.Value = linkedAssetItemId;
                            }

                            oAssetItem.Type.Value = (CIPRemoteConstants.AssetItemType)AssetItemType.CLIP;

                            // The clip, the user and the published groups are passed along with
                            // the asset item. The asset item logic performs the asset save, and
                            // its change flags are copied into the clip's return value.
                            ReturnCodeGeneric<ILogicAssetItemStaticSaveIntoDBReturnValue> rcgSave = LogicStaticInternal.Instance.AssetItem.SaveIntoDB(oAssetItem, _clip, _lsmUserNetNbr, _userID, _groupsPublished);

                            ILogicClipSaveIntoDBReturnValue clipRetVal = null;
                            if (rcgSave == ReturnCode.OK && rcgSave.ReturnValue != null)
                            {
                                ILogicAssetItemStaticSaveIntoDBReturnValue aisSaveIntoDBReturnValue = rcgSave.ReturnValue;
                                clipRetVal = LogicFactoryInternal.Instance.CreateClipSaveIntoDBReturnValue(m_LogType,
                                    aisSaveIntoDBReturnValue.AssetID,
                                    aisSaveIntoDBReturnValue.AssetItemId,
                                    aisSaveIntoDBReturnValue.LinkedAssetItems,
                                    aisSaveIntoDBReturnValue.ModifyTcIn,
                                    aisSaveIntoDBReturnValue.TCRestripped,
                                    aisSaveIntoDBReturnValue.VarIDChanged,
                                    aisSaveIntoDBReturnValue.ClipRetrimmed,
                                    aisSaveIntoDBReturnValue.FillAndKeyTypeChanged,
                                    aisSaveIntoDBReturnValue.LimitInChanged,
                                    aisSaveIntoDBReturnValue.IPClipNameChanged,
                                    aisSaveIntoDBReturnValue.ClipLouthIDChanged);
                            }
                            // The return code is always taken from the asset save. The value is
                            // null whenever that save failed or returned no value.
                            rc = new ReturnCodeGeneric<ILogicClipSaveIntoDBReturnValue>(rcgSave, clipRetVal);

                            if (rc == ReturnCode.OK)
                            {
                                // The media material ID check runs only after a successful asset
                                // save, using the asset item object passed to that save.
                                DAStatic.Instance.ClipStatic.CheckAssetItemWithMediaMatID(oAssetItem);
                            }
                        }
                    }
                    //# End of Update of AssetItem management
                }
                catch (Exception e)
                {
                    // Any exception thrown anywhere in the steps above is logged under m_LogType
                    // and reported as NOT_OK with no value. Writes already done before the
                    // exception are not undone here.
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                    rc = new ReturnCodeGeneric<ILogicClipSaveIntoDBReturnValue>(ReturnCode.NOT_OK, null);
                }
            }

            // Returns OK with a value only when every stage up to the asset save succeeded.
            return rc;
        }

        #endregion     

    }
}

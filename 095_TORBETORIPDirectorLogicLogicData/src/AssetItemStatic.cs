using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using static RenlaNix.CIPRemoteConstants;

using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DACodecManager;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Logic.LogicUtilities;
using TORBETOR.IPDirector.Logic.LogicPlaylist.IPDirectorPlaylist;
using TORBETOR.IPDirector.Logic.LogicTimeline;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    //Thread-safe class
    internal class AssetItemStatic : ILogicAssetItemStatic
    {
        #region Public methods (these methods have to be thread-safe)
        public ReturnCodeGeneric<ILogicAssetItemStaticSaveIntoDBReturnValue> SaveIntoDB(IDAAssetItem _assetItem, 
                                                                                        IDAClip _clip,
                                                                                        byte _lsmUserNetNbr,
                                                                                        int _userID,
                                                                                        int[] _groupsPublished)
        {
            string mediaItemName = null;
            char cam = ' ';

            ReturnCodeGeneric<ILogicAssetItemStaticSaveIntoDBReturnValue> rc = new ReturnCodeGeneric<ILogicAssetItemStaticSaveIntoDBReturnValue>(ReturnCode.OK, null);
            string varID = string.Empty;

            TimeCode tcInTOD = TimeCode.Empty, tcInUSR = TimeCode.Empty;
            uint protectOut = 0, borneIn = 0, borneOut = 0;

            int assetID = -1;
            int assetItemID = -1;

            List<IDAAssetItem> assetItemToRefreshEvents = new List<IDAAssetItem>();

            bool lostTones = false;
            bool trimIn = false;
            bool offSetIn = false;
            bool associationVarIDWasChanged = false;

            bool mustCheckAndResetVirtualClip = false;
            bool bLimitInWasDifferent = false;
            bool bClipNameWasDifferent = false;
            bool bClipLouthIDWasDifferent = false;

            // One static lock serialises every save, so the caches MediaItemLouthIDHistory and
            // StorageModeHistory are only read and written under it here; GetStorageMode outside
            // this lock is not covered by it.
            lock (s_Lock)
            {
                try
                {
                    IDAAsset asset = DAFactory.Instance.CreateIDAAsset("LogicData");
                    IDAMediaItem mediaItem = DAFactory.Instance.CreateIDAMediaItem("LogicData");
                    IDAMedia media = DAFactory.Instance.CreateIDAMedia("LogicData");

                    List<IDAMediaItem> listMediaItemRestore = new List<IDAMediaItem>();

                    if (!_assetItem.ID.IsNull)
                    {
                        ReturnCodeGeneric<IDAAssetIDVarIDFKIDFKTypeFKPosTCInTcOut> rcGetIDAAssetIDVarIDFKIDFKTypeFKPosTCInTcOut = DAStatic.Instance.AssetItemStatic.GetIDAAssetIDVarIDFKIDFKTypeFKPosTCInTcOut(_assetItem.ID.Value);
                        if (rcGetIDAAssetIDVarIDFKIDFKTypeFKPosTCInTcOut == ReturnCode.OK && rcGetIDAAssetIDVarIDFKIDFKTypeFKPosTCInTcOut.ReturnValue != null)
                        {
                            _assetItem.AssetID.Value = rcGetIDAAssetIDVarIDFKIDFKTypeFKPosTCInTcOut.ReturnValue.AssetID.Value;
                            _assetItem.AssetID.WasChanged = false;
                            asset.ID.Value = rcGetIDAAssetIDVarIDFKIDFKTypeFKPosTCInTcOut.ReturnValue.AssetID.Value;

                            if (rcGetIDAAssetIDVarIDFKIDFKTypeFKPosTCInTcOut.ReturnValue.VarID != null)
                            {
                                varID = rcGetIDAAssetIDVarIDFKIDFKTypeFKPosTCInTcOut.ReturnValue.VarID.Trim();
                            }
                            if (rcGetIDAAssetIDVarIDFKIDFKTypeFKPosTCInTcOut.ReturnValue.FillAndKeyID != null)
                            {
                                asset.FillKeyID.Value = rcGetIDAAssetIDVarIDFKIDFKTypeFKPosTCInTcOut.ReturnValue.FillAndKeyID.Value;
                            }
                            if (rcGetIDAAssetIDVarIDFKIDFKTypeFKPosTCInTcOut.ReturnValue.FillAndKeyType != null)
                            {
                                if (!_clip.FillAndKeyType.IsNull)
                                {
                                    if (_clip.FillAndKeyType.Value != (int)rcGetIDAAssetIDVarIDFKIDFKTypeFKPosTCInTcOut.ReturnValue.FillAndKeyType.Value)
                                    {
                                        mustCheckAndResetVirtualClip = true;
                                    }
                                }
                                asset.FillAndKeyType.Value = rcGetIDAAssetIDVarIDFKIDFKTypeFKPosTCInTcOut.ReturnValue.FillAndKeyType.Value;
                            }
                            if (rcGetIDAAssetIDVarIDFKIDFKTypeFKPosTCInTcOut.ReturnValue.FillAndKeyPos != null)
                            {
                                asset.FillKeyPos.Value = rcGetIDAAssetIDVarIDFKIDFKTypeFKPosTCInTcOut.ReturnValue.FillAndKeyPos.Value;
                            }
                            if (rcGetIDAAssetIDVarIDFKIDFKTypeFKPosTCInTcOut.ReturnValue.AssetItemTodTCIn != null)
                            {
                                tcInTOD = rcGetIDAAssetIDVarIDFKIDFKTypeFKPosTCInTcOut.ReturnValue.AssetItemTodTCIn;
                            }
                            if (rcGetIDAAssetIDVarIDFKIDFKTypeFKPosTCInTcOut.ReturnValue.AssetItemUserTCIn != null)
                            {
                                tcInUSR = rcGetIDAAssetIDVarIDFKIDFKTypeFKPosTCInTcOut.ReturnValue.AssetItemUserTCIn;
                            }
                            if (rcGetIDAAssetIDVarIDFKIDFKTypeFKPosTCInTcOut.ReturnValue.AssetItemProtectOut != null)
                            {
                                protectOut = (uint)rcGetIDAAssetIDVarIDFKIDFKTypeFKPosTCInTcOut.ReturnValue.AssetItemProtectOut.Value;
                            }
                            if (rcGetIDAAssetIDVarIDFKIDFKTypeFKPosTCInTcOut.ReturnValue.AssetItemBorneIn != null)
                            {
                                borneIn = (uint)rcGetIDAAssetIDVarIDFKIDFKTypeFKPosTCInTcOut.ReturnValue.AssetItemBorneIn.Value;
                            }
                            if (rcGetIDAAssetIDVarIDFKIDFKTypeFKPosTCInTcOut.ReturnValue.AssetItemBorneOut != null)
                            {
                                borneOut = (uint)rcGetIDAAssetIDVarIDFKIDFKTypeFKPosTCInTcOut.ReturnValue.AssetItemBorneOut.Value;
                            }
                            if (rcGetIDAAssetIDVarIDFKIDFKTypeFKPosTCInTcOut.ReturnValue.AssetLimitIn != null)
                            {
                                if (!_clip.LimitIn.IsNull && _clip.LimitIn != rcGetIDAAssetIDVarIDFKIDFKTypeFKPosTCInTcOut.ReturnValue.AssetLimitIn)
                                {
                                    bLimitInWasDifferent = true;
                                }
                            }
                            if (rcGetIDAAssetIDVarIDFKIDFKTypeFKPosTCInTcOut.ReturnValue.ClipName != null)
                            {
                                if (!_clip.IPClipName.IsNull && _clip.IPClipName != rcGetIDAAssetIDVarIDFKIDFKTypeFKPosTCInTcOut.ReturnValue.ClipName)
                                {
                                    bClipNameWasDifferent = true;
                                }
                            }
                            if (rcGetIDAAssetIDVarIDFKIDFKTypeFKPosTCInTcOut.ReturnValue.ClipLouthID != null)
                            {
                                if (!_clip.ClipLouthID.IsNull && _clip.ClipLouthID.Value != rcGetIDAAssetIDVarIDFKIDFKTypeFKPosTCInTcOut.ReturnValue.ClipLouthID)
                                {
                                    bClipLouthIDWasDifferent = true;
                                }
                            }
                        }

                        if (!_clip.DiffStatus.IsNull)
                        {
                            if (_clip.DiffStatus.WasChanged)
                            {
                                // Leaving the new state with a limit-out that differs from the
                                // stored one breaks coherence with the asset; an unset stored
                                // limit-out only counts when the incoming one is not empty.
                                if (_assetItem.DiffStatus.Value == (int)LsmClipStatus.LSM_CLIP_NEW &&
                                    _clip.DiffStatus.Value != LsmClipStatus.LSM_CLIP_NEW)
                                {
                                    if (_assetItem.AssetItemTodLimitOut.IsNull)
                                    {
                                        if (_clip.LimitOutTOD.Value != TimeCode.Empty)
                                        {
                                            _assetItem.BreakAssetCoherence(true);
                                        }
                                    }
                                    else if (_clip.LimitOutTOD.Value != _assetItem.AssetItemTodLimitOut.Value)
                                    {
                                        _assetItem.BreakAssetCoherence(true);
                                    }
                                }
                            }
                        }

                        // For a clip still new on the server, playlist elements using this item
                        // get the new borne-out when protect-out shrank or was never stored (zero
                        // means unset).
                        if (_clip.DiffStatus.Value == LsmClipStatus.LSM_CLIP_NEW)
                        {
                            if (_clip.ProtectOut.Value < protectOut || protectOut == 0)
                            {
                                LogicStaticInternal.Instance.PlaylistManagerStatic.UpdateBornesElemPlWithThisAssetItemID(_assetItem.ID.Value, _clip.BorneOut.Value);
                            }
                        }
                    }

                    // LsmID zero is a recording train (source); its asset is looked up by server,
                    // camera and clip name, then by server and camera alone, and only a single
                    // match is taken. No match keeps the fresh unsaved asset.
                    if (_clip.LsmID.Value == 0)
                    {
                        ReturnCodeGeneric<List<IDAAsset>> rcGetAll = DAStatic.Instance.AssetStatic.GetAll(_clip.LsmSerialNum.Value, MulticamUtilities.GetCameraID(_clip.Camera.Value), SourceItemType.SOURCEITEM_TYPE_REC, _clip.IPClipName.Value);
                        if (rcGetAll == ReturnCode.OK && rcGetAll.ReturnValue != null && rcGetAll.ReturnValue.Count == 1)
                        {
                            asset = rcGetAll.ReturnValue[0];
                        }
                        else
                        {
                            rcGetAll = DAStatic.Instance.AssetStatic.GetAll(_clip.LsmSerialNum.Value, MulticamUtilities.GetCameraID(_clip.Camera.Value), SourceItemType.SOURCEITEM_TYPE_REC, null);
                            if (rcGetAll == ReturnCode.OK && rcGetAll.ReturnValue != null && rcGetAll.ReturnValue.Count == 1)
                            {
                                asset = rcGetAll.ReturnValue[0];
                            }
                        }
                    }
                    else
                    {
                        // Clips reuse the asset found through the existing item; otherwise an
                        // online record asset with the same Louth and material IDs is reused if
                        // exactly one exists. When that lookup fails, the fresh asset from above
                        // is kept.
                        if (asset.ID.IsNull)
                        {
                            if (!_clip.ClipLouthID.IsNull && !_clip.ClipMaterialID.IsNull)
                            {
                                ReturnCodeGeneric<List<IDAAsset>> rcGetAll = DAStatic.Instance.AssetStatic.GetAll(AssetItemType.ASSETITEM_REC, OnlineStatus.ONLINESTATUS_ON, _clip.ClipLouthID.Value, _clip.ClipMaterialID.Value);
                                if (rcGetAll == ReturnCode.OK)
                                {
                                    if (rcGetAll.ReturnValue != null && rcGetAll.ReturnValue.Count == 1)
                                    {
                                        asset = rcGetAll.ReturnValue[0];
                                    }
                                    else
                                    {
                                        asset = DAFactory.Instance.CreateIDAAsset("LogicData");
                                    }
                                }
                            }
                            else
                            {
                                asset = DAFactory.Instance.CreateIDAAsset("LogicData");
                            }
                        }
                    }

                    // Virtual keyword strings are rebuilt from scratch from the five keyword
                    // slots, joined with "; ".
                    asset.VirtualKeywords.Value = string.Empty;
                    asset.VirtualParticipantKeywords.Value = string.Empty;
                    bool hasKeywords = false;
                    for (int i = 0; i < _clip.Keywords.Length; i++)
                    {
                        if (!_clip.Keywords[i].IsNull)
                        {
                            int kwID = -1;
                            if (_clip.Keywords[i].Value.Trim() != "")
                            {
                                ReturnCodeGeneric<IDAKeywordIDType> rcGetIDType = DAStatic.Instance.KeywordStatic.GetIDType(_clip.Keywords[i].Value);
                                if (rcGetIDType == ReturnCode.OK && rcGetIDType.ReturnValue != null)
                                {
                                    kwID = rcGetIDType.ReturnValue.ID;
                                    if (rcGetIDType.ReturnValue.Type == KeywordType.KEYWORD_CLIP)
                                    {
                                        if (asset.VirtualKeywords.Value == string.Empty)
                                        {
                                            asset.VirtualKeywords.Value = _clip.Keywords[i].Value.Trim();
                                        }
                                        else
                                        {
                                            asset.VirtualKeywords.Value = asset.VirtualKeywords.Value + "; " + _clip.Keywords[i].Value.Trim();
                                        }
                                    }
                                    else
                                    {
                                        if (asset.VirtualParticipantKeywords.Value == string.Empty)
                                        {
                                            asset.VirtualParticipantKeywords.Value = _clip.Keywords[i].Value.Trim();
                                        }
                                        else
                                        {
                                            asset.VirtualParticipantKeywords.Value = asset.VirtualParticipantKeywords.Value + "; " + _clip.Keywords[i].Value.Trim();
                                        }
                                    }
                                }

                                // An unknown keyword is created as a clip keyword; if the insert
                                // fails kwID stays -1 and the slot is cleared below, though the
                                // text still goes into the virtual string.
                                if (kwID == -1)
                                {
                                    KeywordType type = KeywordType.KEYWORD_CLIP;

                                    IDAKeyword keyword = DAFactory.Instance.CreateIDAKeyword("LogicData");
                                    keyword.Value.Value = _clip.Keywords[i].Value.Trim();
                                    keyword.Type.Value = type;
                                    if (keyword.InsertInDB(true) == ReturnCode.OK)
                                    {
                                        kwID = keyword.ID.Value;
                                    }
                                    if (type == KeywordType.KEYWORD_CLIP)
                                    {
                                        if (asset.VirtualKeywords.Value == string.Empty)
                                        {
                                            asset.VirtualKeywords.Value = _clip.Keywords[i].Value;
                                        }
                                        else
                                        {
                                            asset.VirtualKeywords.Value = asset.VirtualKeywords.Value + "; " + _clip.Keywords[i].Value.Trim();
                                        }
                                    }
                                    else
                                    {
                                        if (asset.VirtualParticipantKeywords.Value == string.Empty)
                                        {
                                            asset.VirtualParticipantKeywords.Value = _clip.Keywords[i].Value;
                                        }
                                        else
                                        {
                                            asset.VirtualParticipantKeywords.Value = asset.VirtualParticipantKeywords.Value + "; " + _clip.Keywords[i].Value;
                                        }
                                    }
                                }
                            }

                            // Slot index maps to KWID1..KWID5; keywords beyond the fifth are only
                            // added to the virtual strings. A null or blank keyword clears its
                            // slot, and marks it changed only when the clip field changed, so an
                            // untouched empty slot is not written.
                            switch (i)
                            {
                                case 0:
                                    if (kwID != -1)
                                    {
                                        asset.KWID1.Value = kwID;
                                        hasKeywords = true;
                                    }
                                    else
                                    {
                                        asset.KWID1.SetToNull();
                                        if (_clip.Keywords[i].WasChanged)
                                        {
                                            hasKeywords = true;
                                            asset.KWID1.WasChanged = true;
                                        }
                                    }
                                    break;
                                case 1:
                                    if (kwID != -1)
                                    {
                                        asset.KWID2.Value = kwID;
                                        hasKeywords = true;
                                    }
                                    else
                                    {
                                        asset.KWID2.SetToNull();
                                        if (_clip.Keywords[i].WasChanged)
                                        {
                                            hasKeywords = true;
                                            asset.KWID2.WasChanged = true;
                                        }
                                    }
                                    break;
                                case 2:
                                    if (kwID != -1)
                                    {
                                        asset.KWID3.Value = kwID;
                                        hasKeywords = true;
                                    }
                                    else
                                    {
                                        asset.KWID3.SetToNull();
                                        if (_clip.Keywords[i].WasChanged)
                                        {
                                            hasKeywords = true;
                                            asset.KWID3.WasChanged = true;
                                        }
                                    }
                                    break;
                                case 3:
                                    if (kwID != -1)
                                    {
                                        asset.KWID4.Value = kwID;
                                        hasKeywords = true;
                                    }
                                    else
                                    {
                                        asset.KWID4.SetToNull();
                                        if (_clip.Keywords[i].WasChanged)
                                        {
                                            hasKeywords = true;
                                            asset.KWID4.WasChanged = true;
                                        }
                                    }
                                    break;
                                case 4:
                                    if (kwID != -1)
                                    {
                                        asset.KWID5.Value = kwID;
                                        hasKeywords = true;
                                    }
                                    else
                                    {
                                        asset.KWID5.SetToNull();
                                        if (_clip.Keywords[i].WasChanged)
                                        {
                                            hasKeywords = true;
                                            asset.KWID5.WasChanged = true;
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                    // An empty virtual string becomes null; it is written only when some keyword
                    // slot was set or changed, otherwise it is left out of the update.
                    if (hasKeywords)
                    {
                        if (asset.VirtualKeywords.Value == string.Empty)
                        {
                            asset.VirtualKeywords.SetToNull();
                            asset.VirtualKeywords.WasChanged = true;
                        }
                        if (asset.VirtualParticipantKeywords.Value == string.Empty)
                        {
                            asset.VirtualParticipantKeywords.SetToNull();
                            asset.VirtualParticipantKeywords.WasChanged = true;
                        }
                    }
                    else
                    {
                        if (asset.VirtualKeywords.Value == string.Empty)
                        {
                            asset.VirtualKeywords.SetToNull();
                            asset.VirtualKeywords.WasChanged = false;
                        }
                        if (asset.VirtualParticipantKeywords.Value == string.Empty)
                        {
                            asset.VirtualParticipantKeywords.SetToNull();
                            asset.VirtualParticipantKeywords.WasChanged = false;
                        }
                    }

                    if (_clip.LsmID.Value == 0)
                    {
                        // if we are a source, TrainInvalid is relative to the source and not to the clip
                        _assetItem.Online.Value = (_clip.TrainValid.Value == 1 ? OnlineStatus.ONLINESTATUS_ON : OnlineStatus.ONLINESTATUS_OFF);

                        ReturnCodeGeneric<Mode?> rcGetMode = DAStatic.Instance.SourceItemStatic.GetMode(_clip.LsmSerialNum.Value, _clip.Camera.Value);
                        if (rcGetMode == ReturnCode.OK)
                        {
                            if (rcGetMode.ReturnValue.HasValue)
                            {
                                _assetItem.Mode.Value = rcGetMode.ReturnValue.Value;
                            }
                        }
                    }
                    else
                    {
                        _assetItem.Mode.Value = GetStorageMode(_clip.LsmSerialNum.Value);
                        _assetItem.Online.Value = OnlineStatus.ONLINESTATUS_ON;
                    }

                    // Zero list ID and empty gang GUID from the server mean none, so both clip and
                    // asset get null instead of a zero key.
                    if (!_clip.MSListID.IsNull && _clip.MSListID.Value == 0)
                    {
                        _clip.MSListID.SetToNull();
                        asset.MSListID.SetToNull();
                        if (!_clip.MSListPos.IsNull && _clip.MSListPos.Value == 0)
                        {
                            _clip.MSListPos.SetToNull();
                            asset.MSListPos.SetToNull();
                        }
                    }
                    if (!_clip.GangGuid.IsNull && _clip.GangGuid.Value == Guid.Empty)
                    {
                        _clip.GangGuid.SetToNull();
                        asset.GangGuid.SetToNull();
                    }

                    if (!_clip.IPClipName.IsNull)
                    {
                        // A source only renames the asset in play mode; clips always do.
                        if (_clip.LsmID.Value != 0 || (_assetItem.Mode.Value == Mode.PLAY))
                        {
                            asset.Name.Value = _clip.IPClipName.Value;
                        }
                    }
                    if (!_clip.ThumbnailTCRefPath.IsNull)
                    {
                        asset.ThumbnailTCRefPath.Value = _clip.ThumbnailTCRefPath.Value;
                    }
                    if (!_clip.GangGuid.IsNull)
                    {
                        asset.GangGuid.Value = _clip.GangGuid.Value;
                    }
                    if (!_clip.FillAndKeyGuid.IsNull)
                    {
                        asset.FillKeyGuid.Value = _clip.FillAndKeyGuid.Value;
                    }
                    if (!_clip.MSListID.IsNull)
                    {
                        asset.MSListID.Value = _clip.MSListID.Value;
                    }
                    if (!_clip.MSListPos.IsNull)
                    {
                        asset.MSListPos.Value = _clip.MSListPos.Value;
                    }
                    if (!_clip.InterestLevel.IsNull)
                    {
                        asset.InterestLevel.Value = _clip.InterestLevel.Value;
                    }
                    if (!_clip.PrimaryType.IsNull)
                    {
                        asset.PrimaryType.Value = _clip.PrimaryType.Value;
                    }
                    if (!_clip.ProfileID.IsNull)
                    {
                        asset.ProfileID.Value = _clip.ProfileID.Value;
                    }
                    if (!_clip.TapeID.IsNull)
                    {
                        asset.TapeID.Value = _clip.TapeID.Value;
                    }
                    // The asset timecodes follow the clip's primary timecode: TOD for TC1, user
                    // timecode otherwise.
                    if (_clip.PrimaryType.Value == TC_PRIMARY.TC_PRIMARY_TC1)
                    {
                        if (!_clip.TCInTOD.IsNull)
                        {
                            asset.TCIn.Value = _clip.TCInTOD.Value;
                        }
                        if (!_clip.TCOutTOD.IsNull)
                        {
                            asset.TCOut.Value = _clip.TCOutTOD.Value;
                        }
                        if (!_clip.LimitInTOD.IsNull)
                        {
                            asset.LimitIn.Value = _clip.LimitInTOD.Value;
                        }
                        if (!_clip.LimitOutTOD.IsNull)
                        {
                            asset.LimitOut.Value = _clip.LimitOutTOD.Value;
                        }
                    }
                    else
                    {
                        if (!_clip.TCInUSR.IsNull)
                        {
                            asset.TCIn.Value = _clip.TCInUSR.Value;
                        }
                        if (!_clip.TCOutUSR.IsNull)
                        {
                            asset.TCOut.Value = _clip.TCOutUSR.Value;
                        }
                        if (!_clip.LimitInUSR.IsNull)
                        {
                            asset.LimitIn.Value = _clip.LimitInUSR.Value;
                        }
                        if (!_clip.LimitOutUSR.IsNull)
                        {
                            asset.LimitOut.Value = _clip.LimitOutUSR.Value;
                        }
                    }

                    if (!_clip.TCDuration.IsNull)
                    {
                        asset.TCDuration.Value = _clip.TCDuration.Value;
                    }
                    if (!_clip.LimitDuration.IsNull)
                    {
                        asset.LimitDuration.Value = _clip.LimitDuration.Value;
                    }

                    if (!_clip.VideoFormat.IsNull)
                    {
                        asset.VideoFormat.Value = _clip.VideoFormat.Value;
                    }
                    if (!_clip.MaterialCreationDate.IsNull)
                    {
                        asset.CreationDate.Value = _clip.MaterialCreationDate.Value;
                    }
                    // The type reported by the clip is applied only when the asset has no
                    // fill-and-key partner yet; a linked pair keeps its stored type.
                    if (asset.FillKeyID.IsNull || asset.FillKeyID.Value <= 0)
                    {
                        if (_clip.FillAndKeyType.WasChanged)
                        {
                            if ((int)asset.FillAndKeyType.Value != _clip.FillAndKeyType.Value)
                            {
                                asset.FillAndKeyType.Value = (FillAndKeyType)_clip.FillAndKeyType.Value;
                            }
                        }
                    }
                    // A null type ends up as none; reading Value while null may throw, which the
                    // catch also turns into none.
                    if (asset.FillAndKeyType.IsNull)
                    {
                        try
                        {
                            if (asset.FillAndKeyType.Value == FillAndKeyType.LSM_KEER_FILLANDKEY_SDK)
                            {
                                asset.FillAndKeyType.Value = FillAndKeyType.LSM_KEER_FILLANDKEY_SDK;
                            }
                            else if (asset.FillAndKeyType.Value == FillAndKeyType.LSM_KEER_FILLANDKEY_INFRA)
                            {
                                asset.FillAndKeyType.Value = FillAndKeyType.LSM_KEER_FILLANDKEY_INFRA;
                            }
                            else
                            {
                                asset.FillAndKeyType.Value = FillAndKeyType.IPD_KEER_FILLANDKEY_NONE;
                            }
                        }
                        catch
                        {
                            asset.FillAndKeyType.Value = FillAndKeyType.IPD_KEER_FILLANDKEY_NONE;
                        }
                    }

                    // Fill And Key are not sent by AOI, except for the first notification on cleared Asset, so we have to play with IPD, but superevs competitor can't do that
                    if (_clip.LsmID.Value != 0 && _clip.FillAndKeyLouthID.WasChanged)
                    {
                        if (!_clip.FillAndKeyLouthID.IsNull && _clip.FillAndKeyLouthID.Value.Trim() != "")
                        {
                            ReturnCodeGeneric<List<IDAAssetItem>> rcSetFillAndKey = DAStatic.Instance.AssetItemStatic.SetFillAndKey(_clip, asset);
                            if (rcSetFillAndKey)
                            {
                                assetItemToRefreshEvents.AddRange(rcSetFillAndKey.ReturnValue);
                            }
                        }
                        else  if (!asset.FillKeyID.IsNull && asset.FillAndKeyType.Value != FillAndKeyType.LSM_KEER_FILLANDKEY_SDK)
                        {
                            // SDK Fill&Key must not be unlinked as the xt do not send an update when the clip is cleared.
                            // The clean is made in DAAssetItem.CleanFillAndKeys
                            ReturnCodeGeneric<List<IDAAssetItem>> rcUnlinkFill = DAStatic.Instance.AssetItemStatic.UnlinkFillKey(_clip, asset);
                            if (rcUnlinkFill)
                            {
                                assetItemToRefreshEvents.AddRange(rcUnlinkFill.ReturnValue);
                            }
                        }
                    }

                    // we don't want that Record update these fields.
                    asset.ExcludeAssociationLog.Value = false;
                    asset.ExcludeAssociationVarID.Value = false;
                    asset.ExcludeBinRules.Value = false;

                    // -1 is the "not found" marker, so the ID is reset to let the asset insert as
                    // new.
                    if (asset.ID.Value == -1)
                    {
                        asset.ID.Reset();
                    }
                    // A failed save is retried once as an insert with a reset ID, which covers an
                    // asset row that no longer exists.
                    if (asset.SaveIntoDB(false) != ReturnCode.OK)
                    {
                        asset.ID.Reset();
                        if (asset.SaveIntoDB(false) != ReturnCode.OK)
                        {
                            rc = new ReturnCodeGeneric<ILogicAssetItemStaticSaveIntoDBReturnValue>(ReturnCode.NOT_OK, null);
                        }
                    }

                    if (rc == ReturnCode.OK)
                    {
                        _assetItem.AssetID.Value = asset.ID.Value;
                        // For a new item the asset ID is still sent on its insert; for an existing
                        // item the change flag set here leaves it to the item save.
                        if (_assetItem.ID.IsNull)
                        {
                            _assetItem.AssetID.WasChanged = false;
                        }
                        assetID = asset.ID.Value;
                    }

                    if (rc == ReturnCode.OK && !_clip.LsmID.IsNull)
                    {
                        // A screenshot media item is needed: clips are keyed by source Louth ID
                        // and source name, trains by their own Louth ID and clip name. Without
                        // these a new item fails while an existing one is kept.
                        if ((!_clip.SourceLouthID.IsNull && !_clip.SourceName.IsNull && _clip.LsmID.Value != 0)
                                    || (!_clip.ClipLouthID.IsNull && !_clip.IPClipName.IsNull && _clip.LsmID.Value == 0))
                        {
                            //Peut etre on n'a pas trouve le creenshotID ??
                            if ((listMediaItemRestore == null) || (listMediaItemRestore.Count == 0))
                            {
                                string historicLouthID = "";
                                if (_clip.LsmID.Value == 0)
                                {
                                    historicLouthID = _clip.ClipLouthID.Value;
                                }
                                else
                                {
                                    historicLouthID = _clip.SourceLouthID.Value;
                                }
                                // Louth ID lookups are cached for the life of the process; a found
                                // media item is added once and reused by later saves.
                                if (DAStatic.Instance.AssetItemStatic.MediaItemLouthIDHistory.ContainsKey(historicLouthID))
                                {
                                    _assetItem.MediaItemID.Value = DAStatic.Instance.AssetItemStatic.MediaItemLouthIDHistory[historicLouthID].ID.Value;
                                    mediaItemName = DAStatic.Instance.AssetItemStatic.MediaItemLouthIDHistory[historicLouthID].Name.Value;
                                    cam = DAStatic.Instance.AssetItemStatic.MediaItemLouthIDHistory[historicLouthID].Camera.Value;
                                }
                                else
                                {
                                    ReturnCodeGeneric<IDAIDName> rcGetIDName;
                                    if (_clip.LsmID.Value == 0)
                                    {
                                        // Trains match the screenshot on server, record type and
                                        // 1-based camera index.
                                        rcGetIDName = DAStatic.Instance.MediaItemStatic.GetIDName(historicLouthID, MediaItemType.MEDIAITEM_TYPE_SCREENSHOT, _clip.LsmSerialNum.Value, SourceItemType.SOURCEITEM_TYPE_REC, (byte)(MulticamUtilities.GetCameraIndex(_clip.Camera.Value) + 1));
                                    }
                                    else
                                    {
                                        rcGetIDName = DAStatic.Instance.MediaItemStatic.GetIDName(historicLouthID, MediaItemType.MEDIAITEM_TYPE_SCREENSHOT);
                                    }
                                    if (rcGetIDName == ReturnCode.OK && rcGetIDName.ReturnValue != null)
                                    {
                                        mediaItem = DAFactory.Instance.CreateIDAMediaItem("LogicData");
                                        mediaItem.ID.Value = rcGetIDName.ReturnValue.ID;
                                        if (rcGetIDName.ReturnValue.Name != null)
                                        {
                                            mediaItem.Name.Value = rcGetIDName.ReturnValue.Name;
                                        }
                                        if (rcGetIDName.ReturnValue.Cam != ' ')
                                        {
                                            mediaItem.Camera.Value = rcGetIDName.ReturnValue.Cam;
                                        }
                                        _assetItem.MediaItemID.Value = rcGetIDName.ReturnValue.ID;

                                        DAStatic.Instance.AssetItemStatic.MediaItemLouthIDHistory.Add(historicLouthID, mediaItem);
                                        mediaItemName = mediaItem.Name.Value;
                                        cam = mediaItem.Camera.Value;
                                    }
                                }
                            }

                            // No screenshot found: the media is reused by name for trains, else
                            // created, then a screenshot media item is inserted. Any failure makes
                            // the whole save NOT_OK after the asset was already written.
                            if (_assetItem.MediaItemID.IsNull)
                            {
                                if (!_clip.SourceName.IsNull && !_clip.SourceLouthID.IsNull)
                                {
                                    media = DAFactory.Instance.CreateIDAMedia("LogicData");

                                    List<IDAMedia> listMedia = new List<IDAMedia>();
                                    if (_clip.LsmID.Value == 0)
                                    {
                                        ReturnCodeGeneric<List<IDAMedia>> rcGetAll = DAStatic.Instance.MediaStatic.GetAll(_clip.LsmSerialNum.Value, MulticamUtilities.GetCameraID(_clip.Camera.Value), SourceItemType.SOURCEITEM_TYPE_REC, _clip.IPClipName.Value);
                                        if (rcGetAll == ReturnCode.OK && rcGetAll.ReturnValue != null)
                                        {
                                            listMedia = rcGetAll.ReturnValue;
                                        }
                                    }

                                    if (listMedia.Count > 0)
                                    {
                                        media = listMedia[0];
                                    }
                                    else
                                    {
                                        if (_clip.LsmID.Value == 0)
                                        {
                                            media.Name.Value = _clip.IPClipName.Value;
                                        }
                                        else
                                        {
                                            media.Name.Value = _clip.SourceName.Value;
                                        }
                                    }

                                    if (listMedia.Count > 0 || media.InsertInDB(false) == ReturnCode.OK)
                                    {
                                        mediaItem = DAFactory.Instance.CreateIDAMediaItem("LogicData");
                                        mediaItem.MediaID.Value = media.ID.Value;
                                        mediaItem.Online.Value = _assetItem.Online.Value;
                                        mediaItem.Type.Value = MediaItemType.MEDIAITEM_TYPE_SCREENSHOT;
                                        mediaItem.Status.Value = SQLStatus.SAVED;
                                        if (_clip.LsmID.Value == 0)
                                        {
                                            mediaItem.LouthID.Value = _clip.ClipLouthID.Value;
                                        }
                                        else
                                        {
                                            mediaItem.LouthID.Value = _clip.SourceLouthID.Value;
                                        }
                                        if (_clip.LsmID.Value == 0)
                                        {
                                            mediaItem.Name.Value = _clip.IPClipName.Value;
                                            mediaItem.Mode.Value = _assetItem.Mode.Value;
                                        }
                                        else
                                        {
                                            mediaItem.Name.Value = _clip.SourceName.Value;
                                        }

                                        if (mediaItem.InsertInDB(false) != ReturnCode.OK)
                                        {
                                            rc = new ReturnCodeGeneric<ILogicAssetItemStaticSaveIntoDBReturnValue>(ReturnCode.NOT_OK, null);
                                        }
                                        else
                                        {
                                            _assetItem.MediaItemID.Value = mediaItem.ID.Value;
                                        }
                                    }
                                    else
                                    {
                                        rc = new ReturnCodeGeneric<ILogicAssetItemStaticSaveIntoDBReturnValue>(ReturnCode.NOT_OK, null);
                                    }
                                }
                                else
                                {
                                    rc = new ReturnCodeGeneric<ILogicAssetItemStaticSaveIntoDBReturnValue>(ReturnCode.NOT_OK, null);
                                }
                            }
                            else
                            {
                                // An existing train screenshot is re-pointed to the current media
                                // and mode.
                                if (_clip.LsmID.Value == 0)
                                {
                                    ReturnCodeGeneric<List<IDAMedia>> rcGetAll = DAStatic.Instance.MediaStatic.GetAll(_clip.LsmSerialNum.Value, MulticamUtilities.GetCameraID(_clip.Camera.Value), SourceItemType.SOURCEITEM_TYPE_REC, _clip.IPClipName.Value);
                                    mediaItem = DAFactory.Instance.CreateIDAMediaItem("LogicData");
                                    mediaItem.ID.Value = _assetItem.MediaItemID.Value;
                                    mediaItem.Mode.Value = _assetItem.Mode.Value;
                                    if (rcGetAll == ReturnCode.OK && rcGetAll.ReturnValue != null && rcGetAll.ReturnValue.Count > 0)
                                    {
                                        mediaItem.MediaID.Value = rcGetAll.ReturnValue[0].ID.Value;
                                    }
                                    mediaItem.UpdateInDB(true);
                                }
                            }
                        }
                        else
                        {
                            if (_assetItem.ID.IsNull)
                            {
                                rc = new ReturnCodeGeneric<ILogicAssetItemStaticSaveIntoDBReturnValue>(ReturnCode.NOT_OK, null);
                            }
                        }
                    }
                    //on update si le move a reussi
                    if (rc == ReturnCode.OK)
                    {
                        ReturnCodeGeneric<int?> rcGetID = DAStatic.Instance.StorageStatic.GetID(_clip.LsmSerialNum.Value);
                        if (rcGetID == ReturnCode.OK)
                        {
                            if (rcGetID.ReturnValue != null)
                            {
                                _assetItem.StorageID.Value = rcGetID.ReturnValue.Value;
                            }
                        }
                    }

                    if (rc == ReturnCode.OK)
                    {
                        _assetItem.Type.Value = AssetItemType.ASSETITEM_REC;
                        if (!_clip.IPClipName.IsNull)
                        {
                            _assetItem.Name.Value = _clip.IPClipName.Value;
                        }
                        if (!_clip.LsmSerialNum.IsNull)
                        {
                            _assetItem.LsmSerialNum.Value = _clip.LsmSerialNum.Value;
                        }
                        _assetItem.LsmNum.Value = _lsmUserNetNbr;
                        if (!_clip.LsmID.IsNull)
                        {
                            _assetItem.LsmID.Value = _clip.LsmID.Value;
                        }
                        if (!_clip.Camera.IsNull)
                        {
                            _assetItem.Camera.Value = _clip.Camera.Value;
                        }
                        if (!_clip.ClipLouthID.IsNull)
                        {
                            _assetItem.ClipLouthID.Value = _clip.ClipLouthID.Value;
                        }
                        if (!_clip.ClipMaterialID.IsNull)
                        {
                            _assetItem.ClipMaterialID.Value = _clip.ClipMaterialID.Value;
                        }
                        if (!_clip.CameraPref.IsNull)
                        {
                            _assetItem.CameraPref.Value = _clip.CameraPref.Value;
                        }
                        if (!_clip.SourceLouthID.IsNull)
                        {
                            _assetItem.SourceLouthID.Value = _clip.SourceLouthID.Value;
                        }

                        // this code is buggy if the camera is changed for a source in the LSM
                        if (!_clip.SourceName.IsNull && _clip.SourceName.Value.Trim() != "")
                        {
                            // if the source had a default source name and its camera has changed
                            if (cam != ' ')
                            {
                                // A default source name such as "REC" plus camera ID is replaced
                                // with the screenshot's name, so a renamed camera source keeps its
                                // real name.
                                if ((_clip.SourceName.Value.Trim() == "") || (_clip.SourceName.Value.Trim() == ("REC" + MulticamUtilities.GetCameraID(cam))))
                                {
                                    _assetItem.SourceName.Value = mediaItemName.TrimEnd();
                                }
                                else
                                {
                                    _assetItem.SourceName.Value = _clip.SourceName.Value.TrimEnd();
                                }
                            }
                            else
                            {
                                _assetItem.SourceName.Value = _clip.SourceName.Value.TrimEnd();
                            }
                        }
                        else
                        {
                            if (_assetItem.LsmID.Value != 0)
                            {
                                if (mediaItemName != null)
                                {
                                    _assetItem.SourceName.Value = mediaItemName;
                                }
                            }
                        }
                        // A train is its own source, so its source Louth ID is its clip Louth ID.
                        if (!_clip.ClipLouthID.IsNull && _assetItem.LsmID.Value == 0)
                        {
                            _assetItem.SourceLouthID.Value = _clip.ClipLouthID.Value;
                        }
                        if (!_clip.VarID.IsNull)
                        {
                            _assetItem.VarID.Value = _clip.VarID.Value;
                        }
                        if (!_clip.CreatedForTimeLine.IsNull)
                        {
                            _assetItem.CreatedForTimeLine.Value = _clip.CreatedForTimeLine.Value;
                        }
                        if (!_clip.MaterialCreationDate.IsNull)
                        {
                            _assetItem.MaterialCreationDate.Value = _clip.MaterialCreationDate.Value;
                        }
                        if (!_clip.ProtectIn.IsNull)
                        {
                            _assetItem.ProtectIn.Value = _clip.ProtectIn.Value;
                        }
                        if (!_clip.ProtectOut.IsNull)
                        {
                            _assetItem.ProtectOut.Value = _clip.ProtectOut.Value;
                        }
                        if (!_clip.BorneIn.IsNull)
                        {
                            _assetItem.BorneIn.Value = _clip.BorneIn.Value;
                        }
                        if (!_clip.BorneOut.IsNull)
                        {
                            _assetItem.BorneOut.Value = _clip.BorneOut.Value;
                        }
                        if (!_clip.FillAndKeyLouthID.IsNull)
                        {
                            _assetItem.FillAndKeyLouthID.Value = _clip.FillAndKeyLouthID.Value;
                        }
                        if (!_clip.NbChannelAV.IsNull)
                        {
                            _assetItem.NbChannelAV.Value = _clip.NbChannelAV.Value;
                        }
                        if (!_clip.AudioMode.IsNull)
                        {
                            _assetItem.AudioMode.Value = _clip.AudioMode.Value;
                        }

                        // Codec fields are copied only when the converter flags them changed,
                        // leaving stored values otherwise.
                        IDAIpDirectorCodecManagerDataOject dAUpdatableCodecManagerDataObject = DAStatic.Instance.CodecManager.GetFromXt(DAFactory.Instance.CreateIDAXtCodecManagerDataObject("LogicData", _clip));
                        if (dAUpdatableCodecManagerDataObject.AspectRatioWasChanged)
                        {
                            _assetItem.AspectRatio.Value = (int)dAUpdatableCodecManagerDataObject.AspectRatio;
                        }
                        if (dAUpdatableCodecManagerDataObject.VideoFormatWasChanged)
                        {
                            _assetItem.VideoFormat.Value = (byte)dAUpdatableCodecManagerDataObject.VideoFormat;
                        }
                        if (dAUpdatableCodecManagerDataObject.IpdVideoFormatWasChanged)
                        {
                            _assetItem.IpdVideoFormat.Value = (int)dAUpdatableCodecManagerDataObject.IpdVideoFormat;
                        }
                        if (dAUpdatableCodecManagerDataObject.VideoFrequencyWasChanged)
                        {
                            _assetItem.VideoFrequency.Value = (byte)dAUpdatableCodecManagerDataObject.VideoFrequency;
                        }
                        if (dAUpdatableCodecManagerDataObject.VideoCodecWasChanged)
                        {
                            _assetItem.VideoCompressionType.Value = (byte)dAUpdatableCodecManagerDataObject.VideoCodec;
                        }
                        if (dAUpdatableCodecManagerDataObject.VideoBitRateWasChanged)
                        {
                            _assetItem.VideoCompressionRate.Value = (ushort)dAUpdatableCodecManagerDataObject.VideoBitRate;
                        }
                        if (dAUpdatableCodecManagerDataObject.AudioTypeWasChanged)
                        {
                            _assetItem.AudioType.Value = (byte)dAUpdatableCodecManagerDataObject.AudioType;
                        }
                        if (dAUpdatableCodecManagerDataObject.VideoModeWasChanged)
                        {
                            _assetItem.VideoMode.Value = (int)dAUpdatableCodecManagerDataObject.VideoMode;
                        }
                        if (dAUpdatableCodecManagerDataObject.VideoWrapperWasChanged)
                        {
                            _assetItem.VideoWrapper.Value = (int)dAUpdatableCodecManagerDataObject.VideoWrapper;
                        }
                        if (dAUpdatableCodecManagerDataObject.Is3DWasChanged)
                        {
                            _assetItem.Is3D.Value = dAUpdatableCodecManagerDataObject.Is3D;
                        }
                        if (dAUpdatableCodecManagerDataObject.IsAudioCodecWasChanged)
                        {
                            _assetItem.AudioCodec.Value = (byte)dAUpdatableCodecManagerDataObject.AudioCodec;
                        }

                        if (!_clip.VBI.IsNull)
                        {
                            _assetItem.VBI.Value = _clip.VBI.Value;
                        }
                        if (!_clip.DisplayLsmKey.IsNull)
                        {
                            _assetItem.DisplayLsmKey.Value = _clip.DisplayLsmKey.Value;
                        }
                        if (!_clip.SortLsmKey1.IsNull)
                        {
                            _assetItem.SortLsmKey1.Value = _clip.SortLsmKey1.Value;
                        }
                        if (!_clip.DiffStatus.IsNull)
                        {
                            _assetItem.DiffStatus.Value = (byte)_clip.DiffStatus.Value;
                        }
                        if (!_clip.ProtectedStatus.IsNull)
                        {
                            _assetItem.ProtectedStatus.Value = (Int16)_clip.ProtectedStatus.Value;
                        }
                        if (!_clip.CClipVersion.IsNull)
                        {
                            _assetItem.CClipVersion.Value = _clip.CClipVersion.Value;
                        }
                        if (!_clip.XFileStatus.IsNull)
                        {
                            _assetItem.XFileStatus.Value = _clip.XFileStatus.Value;
                        }
                        if (!_clip.LastCreationRequest.IsNull)
                        {
                            _assetItem.LastCreationRequest.Value = _clip.LastCreationRequest.Value;
                        }
                        if (!_clip.RetryCounter.IsNull)
                        {
                            _assetItem.RetryCounter.Value = _clip.RetryCounter.Value;
                        }

                        if (_clip.LsmID.WasChanged && !_clip.LsmID.IsNull)
                        {
                            if (_clip.LsmID.Value == 0)
                            {
                                _assetItem.IsTrain.Value = true;
                            }
                            else
                            {
                                _assetItem.IsTrain.Value = false;
                            }
                        }

                        if (!_clip.ThirdParty_ID.IsNull)
                        {
                            _assetItem.ThirdParty_ID.Value = _clip.ThirdParty_ID.Value;
                        }
                        if (!_clip.FileName.IsNull)
                        {
                            _assetItem.Filename.Value = _clip.FileName.Value;
                        }
                        if (!_clip.TCInUSR.IsNull)
                        {
                            _assetItem.AssetItemUserTCIn.Value = _clip.TCInUSR.Value;
                        }
                        if (!_clip.TCOutUSR.IsNull)
                        {
                            _assetItem.AssetItemUserTCOut.Value = _clip.TCOutUSR.Value;
                        }
                        if (!_clip.LimitInUSR.IsNull)
                        {
                            _assetItem.AssetItemUserLimitIn.Value = _clip.LimitInUSR.Value;
                        }
                        if (!_clip.LimitOutUSR.IsNull)
                        {
                            _assetItem.AssetItemUserLimitOut.Value = _clip.LimitOutUSR.Value;
                        }

                        if (!_clip.TCInTOD.IsNull)
                        {
                            _assetItem.AssetItemTodTCIn.Value = _clip.TCInTOD.Value;
                        }
                        if (!_clip.TCOutTOD.IsNull)
                        {
                            _assetItem.AssetItemTodTCOut.Value = _clip.TCOutTOD.Value;
                        }
                        if (!_clip.LimitInTOD.IsNull)
                        {
                            _assetItem.AssetItemTodLimitIn.Value = _clip.LimitInTOD.Value;
                        }
                        if (!_clip.LimitOutTOD.IsNull)
                        {
                            _assetItem.AssetItemTodLimitOut.Value = _clip.LimitOutTOD.Value;
                        }

                        if (!_clip.TCSourceTOD.IsNull)
                        {
                            _assetItem.TCSourceTOD.Value = _clip.TCSourceTOD.Value;
                        }
                        if (!_clip.TCSourceUSR.IsNull)
                        {
                            _assetItem.TCSourceUSR.Value = _clip.TCSourceUSR.Value;
                        }

                        if (!_clip.PrimaryTypeTCSource.IsNull)
                        {
                            _assetItem.PrimaryTypeTCSource.Value = _clip.PrimaryTypeTCSource.Value;
                        }

                        if (!_clip.Mode.IsNull)
                        {
                            _assetItem.Mode.Value = _clip.Mode.Value;
                        }

                        // An archived item keeps its status: Status is nulled and unflagged so the
                        // save does not overwrite it. A failed status read counts as not archived.
                        if (_assetItem.ID.Value > 0)
                        {
                            ReturnCodeGeneric<SQLStatus> rcGetAssetItemStatus = DAStatic.Instance.AssetItemStatic.GetAssetItemStatus(_assetItem.ID.Value);
                            if (!rcGetAssetItemStatus || rcGetAssetItemStatus.ReturnValue != SQLStatus.ARCHIVED)
                            {
                                _assetItem.Status.Value = SQLStatus.SAVED;
                            }
                            else
                            {
                                _assetItem.Status.SetToNull();
                                _assetItem.Status.WasChanged = false;
                            }
                        }
                        else
                        {
                            _assetItem.Status.Value = SQLStatus.SAVED;
                        }

                        if (!_clip.DiffStatus.IsNull)
                        {
                            _assetItem.DiffStatus.Value = (byte)(_clip.DiffStatus);
                            // A multi-import clip drops its group GUID.
                            if (_clip.DiffStatus.Value == LsmClipStatus.LSM_CLIP_MULTIMP)
                            {
                                _assetItem.GroupGuid.SetToNull();
                            }
                        }
                        if (_assetItem.SaveIntoDB(false) != ReturnCode.OK)
                        {
                            rc = new ReturnCodeGeneric<ILogicAssetItemStaticSaveIntoDBReturnValue>(ReturnCode.NOT_OK, null);
                        }
                        else
                        {
                            assetItemID = _assetItem.ID.Value;
                        }
                    }

                    // Owner access is added only for a real user ID and after a successful item
                    // save.
                    if (rc == ReturnCode.OK && _userID > 0)
                    {
                        IDAAssetItemAccess assetItemAccess = DAFactory.Instance.CreateIDAAssetItemAccess("LogicData");
                        assetItemAccess.UserID.Value = _userID;
                        assetItemAccess.AssetItemID.Value = assetItemID;
                        assetItemAccess.IsProprio.Value = true;
                        assetItemAccess.InsertInDB(false);
                    }

                    if (rc == ReturnCode.OK && _groupsPublished != null && _groupsPublished.Length > 0)
                    {
                        for (int i = 0; i < _groupsPublished.Length; i++)
                        {
                            IDAAssetItemAccess assetItemAccess = DAFactory.Instance.CreateIDAAssetItemAccess("LogicData");
                            assetItemAccess.AssetItemID.Value = _assetItem.ID.Value;
                            assetItemAccess.UserID.Value = _groupsPublished[i];
                            assetItemAccess.IsProprio.Value = false;
                            assetItemAccess.InsertInDB(true);
                        }
                    }

                    // test fenetre temporelle dans une TR uniquement si on n'est pas une virtuelle
                    if (_assetItem.LsmID.Value != 0)
                    {
                        if (asset.FillAndKeyType.Value == FillAndKeyType.LSM_KEER_FILLANDKEY_SDK
                            && _clip.ClipLouthID.WasChanged
                            && _clip.ClipLouthID.Value.Trim() != "")
                        {
                            ReturnCodeGeneric<List<int>> rcGetID = DAStatic.Instance.AssetItemStatic.GetID(AssetItemType.ASSETITEM_REC, 0, OnlineStatus.ONLINESTATUS_ON, _clip.ClipLouthID.Value);
                            if (rcGetID == ReturnCode.OK)
                            {
                                foreach (int ipClipId in rcGetID.ReturnValue)
                                {
                                    IDAClip virtualClip = DAFactory.Instance.CreateIDAClip("LogicData");
                                    virtualClip.IPClipID.Value = ipClipId;
                                    if (virtualClip.LoadFromDB(false) == ReturnCode.OK)
                                    {
                                        IDAAsset virtualAsset = DAFactory.Instance.CreateIDAAsset("LogicData");
                                        virtualAsset.ID.Value = virtualClip.AssetID.Value;
                                        if (virtualAsset.LoadFromDB(false) == ReturnCode.OK)
                                        {
                                            ReturnCodeGeneric<List<IDAAssetItem>> rcSetFillAndKey = DAStatic.Instance.AssetItemStatic.SetFillAndKey(virtualClip, virtualAsset);
                                            if (rcSetFillAndKey)
                                            {
                                                assetItemToRefreshEvents.AddRange(rcSetFillAndKey.ReturnValue);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // update of the var_id in the databse
                    if (_assetItem.VarID.Value != null && varID.Trim() != "" && varID != null)
                    {
                        if (rc == ReturnCode.OK && varID.Trim() != _assetItem.VarID.Value.Trim())
                        {
                            if (_assetItem.ID.Value > 0)
                            {
                                AssociationClipElemType assType = 0;
                                assType = (AssociationClipElemType)DAStatic.Instance.DbParamManager.AssociationClipElemType;

                                if (assType == AssociationClipElemType.ASSOCIATION_CLIP_ELEM_SAME_VAR_ID)
                                {
                                    ReturnCodeGeneric<int> rcUpdateVarID = DAStatic.Instance.IdentifiantPlaylistElemStatic.UpdateVarID(asset.ID.Value, _assetItem.VarID.Value);
                                    if (rcUpdateVarID == ReturnCode.OK)
                                    {
                                        if (rcUpdateVarID.ReturnValue > 0)
                                        {
                                            DAStatic.Instance.IpdBasedPlaylistElemStatic.UpdateVarID(asset.ID.Value, _assetItem.VarID.Value);
                                        }
                                    }
                                }
                                else
                                {
                                    DAStatic.Instance.IpdBasedPlaylistElemStatic.UpdateBoundariesMode(BoundariesMode.BOUNDARIES_ADJUST_WITH_ASSET, asset.ID.Value, BoundariesMode.BOUNDARIES_USE_INITIAL_DEFINITION);
                                    DAStatic.Instance.IdentifiantPlaylistElemStatic.UpdateAssetGuid(asset.ID.Value, Guid.Empty, string.Empty);
                                }
                                associationVarIDWasChanged = true;
                            }
                        }
                    }

                    // Trim detection uses the TOD and user TC-in loaded before the save; on a new
                    // item they stay TimeCode.Empty and the item ID check below keeps trimIn
                    // false.
                    if (tcInTOD != null && rc == ReturnCode.OK)
                    {
                        if (tcInTOD != _assetItem.AssetItemTodTCIn.Value || tcInUSR != _assetItem.AssetItemUserTCIn.Value)
                        {
                            //on check si on n'a pas le protect out et le born in, bien sur si on est un rec
                            if ((int)_assetItem.ID > 0)
                            {
                                trimIn = true;
                                // Same borne-in after the TC-in moved means the bornes no longer
                                // follow the new in point, which is reported as lost tones.
                                if (borneIn == _assetItem.BorneIn)
                                {
                                    lostTones = true;
                                }
                            }
                        }
                    }
                    // Offset detection compares the stored protect-out with the new one, read from
                    // the row before the save; a changed borne with an unchanged protect-out means
                    // the clip moved rather than trimmed, unless a trim already reported lost
                    // tones.
                    if (_assetItem.ProtectOut == protectOut)
                    {
                        if (borneIn != _assetItem.BorneIn || borneOut != _assetItem.BorneOut)
                        {
                            if (!trimIn || (trimIn && !lostTones))
                            {
                                offSetIn = true;
                            }
                        }
                    }

                    // The result is built even after NOT_OK, so callers get the flags with the
                    // failure code; an exception instead yields a null value.
                    rc.ReturnValue = FactoryPrivate.Instance.CreateAssetItemStaticSaveIntoDBReturnValue(assetID,
                                                                                                        assetItemID,
                                                                                                        assetItemToRefreshEvents,
                                                                                                        lostTones,
                                                                                                        trimIn,
                                                                                                        associationVarIDWasChanged,
                                                                                                        offSetIn,
                                                                                                        mustCheckAndResetVirtualClip,
                                                                                                        bLimitInWasDifferent,
                                                                                                        bClipNameWasDifferent,
                                                                                                        bClipLouthIDWasDifferent);
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                    rc = new ReturnCodeGeneric<ILogicAssetItemStaticSaveIntoDBReturnValue>(ReturnCode.NOT_OK, null);
                }
            }

            return rc;
        }

        /// <summary>
        /// Returns the storage mode of a server, cached per serial number; an unknown server or a
        /// lookup error falls back to PLAY without caching.
        /// </summary>
        public Mode GetStorageMode(uint _lsmSerialNum)
        {
            try
            {
                Dictionary<uint, Mode> storageModeHistory = DAStatic.Instance.AssetItemStatic.StorageModeHistory;
                if (storageModeHistory.ContainsKey(_lsmSerialNum))
                {
                    return storageModeHistory[_lsmSerialNum];
                }

                ReturnCodeGeneric<Mode?> rcGetMode = DAStatic.Instance.StorageStatic.GetMode(_lsmSerialNum);
                if (rcGetMode == ReturnCode.OK)
                {
                    if (rcGetMode.ReturnValue.HasValue)
                    {
                        storageModeHistory.Add(_lsmSerialNum, rcGetMode.ReturnValue.Value);
                        return rcGetMode.ReturnValue.Value;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            
            return Mode.PLAY;
        }
        #endregion

        #region Private attributes
        private static object s_Lock = new object();

        protected static string m_LogType = "LogicTimeline";
        #endregion
    }
}

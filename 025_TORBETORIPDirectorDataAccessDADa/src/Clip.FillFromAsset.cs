/*
 * Copies metadata from an asset and one of its asset items onto this clip's field wrappers, one
 * field at a time, inside a single method. A field is written only when its source is not null, so
 * a null source keeps whatever the clip already held, while a few fields are always reset to fixed
 * values. When _setWasChanged is false, the WasChanged flag of most fields is cleared right after
 * the write, so those fields then report no change. The over-two-days flag and the day counts are
 * computed after the limits, timecodes and video format they read have been filled. Any exception
 * is logged and reported as ReturnCode.NOT_OK.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal partial class Clip: DataObjectBase<IDAClip, Clip>, IDAClip
    {
        #region "DATA"

        #endregion
        #region "Method"

        /// <summary>
        /// FillClipFromAssetAndAssetItem.
        /// Fill Clip From Asset And AssetItem.
        /// </summary>
        /// <param name="asset">The Asset providing Metadata.</param>
        /// <param name="assetItem">The Asset Item providing Metadata.</param>
        /// <param name="_keywords">The keywords to add to the clip.</param>
        /// <param name="_setWasChanged">Flag to set if the field has been changed.</param>
        /// <returns>Returns the resulting return Code from the method.</returns>
        public ReturnCode FillClipFromAssetAndAssetItem(IDAAsset asset, IDAAssetItem assetItem, List<string> _keywords, bool _setWasChanged)
        {

            // The result starts as NOT_OK and becomes OK only after the last copy succeeds. A
            // caller therefore sees NOT_OK for any failure along the way, never a partial OK.
            ReturnCode _retCode = ReturnCode.NOT_OK;

            // One try block covers every copy. A null asset or assetItem throws at its first
            // member access, and the catch below handles it. Values already assigned before a
            // failure stay on the clip, so after NOT_OK the clip may be partly filled.
            try
            {
                // AssetID is copied first, and its WasChanged flag is cleared like the others
                // when _setWasChanged is false.
                if (!assetItem.AssetID.IsNull)
                    AssetID.Value = assetItem.AssetID.Value;
                // In this pattern the value is copied only when the source is not null, but the
                // flag is cleared either way. With _setWasChanged false, the field reports
                // WasChanged false whether or not anything was copied.
                if (!_setWasChanged)
                    AssetID.WasChanged = false;
                // The clip's own ID comes from the asset item, not from the asset.
                if (!assetItem.ID.IsNull)
                    IPClipID.Value = assetItem.ID.Value;
                if (!_setWasChanged)
                    IPClipID.WasChanged = false;

                // The explicit byte cast narrows the item's aspect ratio, so the source value must
                // lie between 0 and 255 to keep its meaning.
                if (!assetItem.AspectRatio.IsNull)
                    AspectRatio.Value = (byte)assetItem.AspectRatio.Value;
                if (!_setWasChanged)
                    AspectRatio.WasChanged = false;
                if (!assetItem.AudioType.IsNull)
                    AudioType.Value = assetItem.AudioType.Value;
                if (!_setWasChanged)
                    AudioType.WasChanged = false;

                // Guid here is the item's guid. The asset's guid goes to AssetGuid further down.
                if (!assetItem.Guid.IsNull)
                    Guid.Value = assetItem.Guid.Value;
                if (!_setWasChanged)
                    Guid.WasChanged = false;

                // Unlike most fields, the flags in this block are cleared only when the source is
                // present. A null BorneIn leaves the value, the backup and EditIn, and their
                // flags, exactly as they were. When it is present, the backup gets the same value
                // and EditIn is reset to false.
                if (!assetItem.BorneIn.IsNull)
                {
                    BorneIn.Value = assetItem.BorneIn.Value;
                    if (!_setWasChanged)
                        BorneIn.WasChanged = false;
                    BorneInBackUp.Value = assetItem.BorneIn.Value;
                    if (!_setWasChanged)
                        BorneInBackUp.WasChanged = false;
                    EditIn.Value = false;
                    if (!_setWasChanged)
                        EditIn.WasChanged = false;
                }
                // The out point follows the same rule as the in point: value, backup copy and
                // EditOut reset, all skipped together when the item's BorneOut is null.
                if (!assetItem.BorneOut.IsNull)
                {
                    BorneOut.Value = assetItem.BorneOut.Value;
                    if (!_setWasChanged)
                        BorneOut.WasChanged = false;
                    BorneOutBackUp.Value = assetItem.BorneOut.Value;
                    if (!_setWasChanged)
                        BorneOutBackUp.WasChanged = false;
                    EditOut.Value = false;
                    if (!_setWasChanged)
                        EditOut.WasChanged = false;
                }
                if (!assetItem.Camera.IsNull)
                    Camera.Value = assetItem.Camera.Value;
                if (!_setWasChanged)
                    Camera.WasChanged = false;
                if (!assetItem.CameraPref.IsNull)
                    CameraPref.Value = assetItem.CameraPref.Value;
                if (!_setWasChanged)
                    CameraPref.WasChanged = false;
                if (!assetItem.CClipVersion.IsNull)
                    CClipVersion.Value = assetItem.CClipVersion.Value;
                if (!_setWasChanged)
                    CClipVersion.WasChanged = false;

                if (!assetItem.ClipLouthID.IsNull)
                    ClipLouthID.Value = assetItem.ClipLouthID.Value;
                if (!_setWasChanged)
                    ClipLouthID.WasChanged = false;
                if (!assetItem.ClipMaterialID.IsNull)
                    ClipMaterialID.Value = assetItem.ClipMaterialID.Value;
                if (!_setWasChanged)
                    ClipMaterialID.WasChanged = false;
                // The redundancy count is not read from either source. Every fill sets it to -1.
                ClipRedundancyCount.Value = -1;
                if (!_setWasChanged)
                    ClipRedundancyCount.WasChanged = false;
                // The raw item status is cast to the LsmClipStatus enum without any range check,
                // so unknown numbers pass through as unnamed enum values.
                if (!assetItem.DiffStatus.IsNull)
                    DiffStatus.Value = (CIPRemoteConstants.LsmClipStatus)assetItem.DiffStatus.Value;
                if (!_setWasChanged)
                    DiffStatus.WasChanged = false;
                if (!assetItem.DisplayLsmKey.IsNull)
                    DisplayLsmKey.Value = assetItem.DisplayLsmKey.Value;
                if (!_setWasChanged)
                    DisplayLsmKey.WasChanged = false;
                if (!assetItem.FillAndKeyLouthID.IsNull)
                    FillAndKeyLouthID.Value = assetItem.FillAndKeyLouthID.Value;
                if (!_setWasChanged)
                    FillAndKeyLouthID.WasChanged = false;
                // The fill-and-key type comes from the asset, not the item, and is narrowed to
                // byte.
                if (!asset.FillAndKeyType.IsNull)
                    FillAndKeyType.Value = (byte)asset.FillAndKeyType.Value;
                if (!_setWasChanged)
                    FillAndKeyType.WasChanged = false;
                // The asset member is named FillKeyGuid, while the clip field is FillAndKeyGuid.
                if (!asset.FillKeyGuid.IsNull)
                    FillAndKeyGuid.Value = asset.FillKeyGuid.Value;
                if (!_setWasChanged)
                    FillAndKeyGuid.WasChanged = false;
                // The HiLo fields are always reset on each fill: the Louth ID to an empty string,
                // and the type to 0 just below.
                HiLoLouthID.Value = "";
                if (!_setWasChanged)
                    HiLoLouthID.WasChanged = false;
                HiLoType.Value = 0;
                if (!_setWasChanged)
                    HiLoType.WasChanged = false;

                // From here on, fields alternate between the asset and the asset item as their
                // source. InterestLevel comes from the asset.
                if (!asset.InterestLevel.IsNull)
                    InterestLevel.Value = asset.InterestLevel.Value;
                if (!_setWasChanged)
                    InterestLevel.WasChanged = false;
                if (!assetItem.Name.IsNull)
                    IPClipName.Value = assetItem.Name.Value;
                if (!_setWasChanged)
                    IPClipName.WasChanged = false;
                if (!assetItem.IsTrain.IsNull)
                    IsTrain.Value = assetItem.IsTrain.Value;
                if (!_setWasChanged)
                    IsTrain.WasChanged = false;
                if (!asset.ProfileID.IsNull)
                    ProfileID.Value = asset.ProfileID.Value;
                if (!_setWasChanged)
                    ProfileID.WasChanged = false;
                if (!assetItem.PurgeDate.IsNull)
                    PurgeDate.Value = assetItem.PurgeDate.Value;
                if (!_setWasChanged)
                    PurgeDate.WasChanged = false;
                // GroupGuid is copied only when the item's guid is present and the item's
                // GroupType value is not 1. For example, GroupType 1 with a non-null GroupGuid
                // leaves the clip's GroupGuid untouched. The test reads the item's GroupType
                // before the clip's GroupType is assigned just below.
                if ((assetItem.GroupGuid.IsNull == false) && (assetItem.GroupType.Value != 1))
                    GroupGuid.Value = assetItem.GroupGuid.Value;
                if (!_setWasChanged)
                    GroupGuid.WasChanged = false;
                if (!assetItem.GroupType.IsNull)
                    GroupType.Value = assetItem.GroupType.Value;
                if (!_setWasChanged)
                    GroupType.WasChanged = false;

                if (!asset.Category.IsNull)
                    Category.Value = asset.Category.Value;
                if (!_setWasChanged)
                    Category.WasChanged = false;
                if (!asset.FromChannelExplorer.IsNull)
                    FromChannelExplorer.Value = asset.FromChannelExplorer.Value;
                if (!_setWasChanged)
                    FromChannelExplorer.WasChanged = false;
                if (!assetItem.Owner.IsNull)
                    Owner.Value = assetItem.Owner.Value;
                if (!_setWasChanged)
                    Owner.WasChanged = false;
                if (!asset.TapeID.IsNull)
                    TapeID.Value = asset.TapeID.Value;
                if (!_setWasChanged)
                    TapeID.WasChanged = false;

                // The item's mode is cast straight to the CIPRemoteConstants.Mode enum.
                if (!assetItem.Mode.IsNull)
                    Mode.Value = (CIPRemoteConstants.Mode)assetItem.Mode.Value;
                if (!_setWasChanged)
                    Mode.WasChanged = false;
                if (!assetItem.Filename.IsNull)
                    FileName.Value = assetItem.Filename.Value;
                if (!_setWasChanged)
                    FileName.WasChanged = false;
                if (!assetItem.ThirdParty_ID.IsNull)
                    ThirdParty_ID.Value = assetItem.ThirdParty_ID.Value;
                if (!_setWasChanged)
                    ThirdParty_ID.WasChanged = false;
                // VarID is the only plain string copy here that loses its trailing whitespace.
                // Other strings are copied as they are.
                if (!assetItem.VarID.IsNull)
                    VarID.Value = assetItem.VarID.Value.TrimEnd();
                if (!_setWasChanged)
                    VarID.WasChanged = false;
                if (!assetItem.IsLight.IsNull)
                    IsLight.Value = assetItem.IsLight.Value;
                if (!_setWasChanged)
                    IsLight.WasChanged = false;
                // Keywords are written by position: entry i of the list goes to Keywords[i],
                // trimmed on both ends. A null list skips this step. Entries past the list's
                // length are left as they were, and no keyword WasChanged flag is cleared here.
                if(_keywords != null)
                    for (int i = 0; i < _keywords.Count; i++)
                        Keywords[i].Value = _keywords[i].Trim();
                if (!asset.PrimaryType.IsNull)
                    PrimaryType.Value = asset.PrimaryType.Value;
                if (!_setWasChanged)
                    PrimaryType.WasChanged = false;

                // The eight limit and timecode blocks that follow copy a value and clear its flag
                // only when the source is present. A null source keeps the clip's earlier value,
                // which the over-two-days test below then uses.
                if (!assetItem.AssetItemTodLimitIn.IsNull)
                {
                    LimitInTOD.Value = assetItem.AssetItemTodLimitIn.Value;
                    if (!_setWasChanged)
                        LimitInTOD.WasChanged = false;
                }
                if (!assetItem.AssetItemTodLimitOut.IsNull)
                {
                    LimitOutTOD.Value = assetItem.AssetItemTodLimitOut.Value;
                    if (!_setWasChanged)
                        LimitOutTOD.WasChanged = false;
                }
                // TCOutTOD, filled a few lines below, is also the input of the NbDaysTOD
                // calculation further down.
                if (!assetItem.AssetItemTodTCIn.IsNull)
                {
                    TCInTOD.Value = assetItem.AssetItemTodTCIn.Value;
                    if (!_setWasChanged)
                        TCInTOD.WasChanged = false;
                }
                if (!assetItem.AssetItemTodTCOut.IsNull)
                {
                    TCOutTOD.Value = assetItem.AssetItemTodTCOut.Value;
                    if (!_setWasChanged)
                        TCOutTOD.WasChanged = false;
                }
                if (!assetItem.AssetItemUserLimitIn.IsNull)
                {
                    LimitInUSR.Value = assetItem.AssetItemUserLimitIn.Value;
                    if (!_setWasChanged)
                        LimitInUSR.WasChanged = false;
                }
                if (!assetItem.AssetItemUserLimitOut.IsNull)
                {
                    LimitOutUSR.Value = assetItem.AssetItemUserLimitOut.Value;
                    if (!_setWasChanged)
                        LimitOutUSR.WasChanged = false;
                }
                if (!assetItem.AssetItemUserTCIn.IsNull)
                {
                    TCInUSR.Value = assetItem.AssetItemUserTCIn.Value;
                    if (!_setWasChanged)
                        TCInUSR.WasChanged = false;
                }
                if (!assetItem.AssetItemUserTCOut.IsNull)
                {
                    TCOutUSR.Value = assetItem.AssetItemUserTCOut.Value;
                    if (!_setWasChanged)
                        TCOutUSR.WasChanged = false;
                }

                // LimitDuration is taken from the asset, while the individual limits above come
                // from the item.
                if (!asset.LimitDuration.IsNull)
                    LimitDuration.Value = asset.LimitDuration.Value;
                if (!_setWasChanged)
                    LimitDuration.WasChanged = false;

                if (!assetItem.LsmID.IsNull)
                    LsmID.Value = assetItem.LsmID.Value;
                if (!_setWasChanged)
                    LsmID.WasChanged = false;
                if (!assetItem.LsmSerialNum.IsNull)
                    LsmSerialNum.Value = assetItem.LsmSerialNum.Value;
                if (!_setWasChanged)
                    LsmSerialNum.WasChanged = false;
                if (!assetItem.MaterialCreationDate.IsNull)
                    MaterialCreationDate.Value = assetItem.MaterialCreationDate.Value;
                if (!_setWasChanged)
                    MaterialCreationDate.WasChanged = false;
                // This step writes the m_GangGuid backing field directly, where its neighbours go
                // through properties. Its flag is cleared on the same field.
                if (!asset.GangGuid.IsNull)
                    m_GangGuid.Value = asset.GangGuid.Value;
                if (!_setWasChanged)
                    m_GangGuid.WasChanged = false;
                if (!asset.MSListID.IsNull)
                    MSListID.Value = asset.MSListID.Value;
                if (!_setWasChanged)
                    MSListID.WasChanged = false;
                if (!asset.MSListPos.IsNull)
                    MSListPos.Value = asset.MSListPos.Value;
                if (!_setWasChanged)
                    MSListPos.WasChanged = false;
                if (!assetItem.NbChannelAV.IsNull)
                    NbChannelAV.Value = assetItem.NbChannelAV.Value;
                if (!_setWasChanged)
                    NbChannelAV.WasChanged = false;
                if (!assetItem.OperationPending.IsNull)
                    OperationPending.Value = assetItem.OperationPending.Value;
                if (!_setWasChanged)
                    OperationPending.WasChanged = false;
                if (!assetItem.ProtectedStatus.IsNull)
                    ProtectedStatus.Value = (CIPRemoteConstants.LsmClipProtectedStatus)assetItem.ProtectedStatus.Value;
                if (!_setWasChanged)
                    ProtectedStatus.WasChanged = false;
                if (!assetItem.AudioMode.IsNull)
                    AudioMode.Value = assetItem.AudioMode.Value;
                if (!_setWasChanged)
                    AudioMode.WasChanged = false;
                if (!assetItem.ProtectIn.IsNull)
                    ProtectIn.Value = assetItem.ProtectIn.Value;
                if (!_setWasChanged)
                    ProtectIn.WasChanged = false;
                if (!assetItem.ProtectOut.IsNull)
                    ProtectOut.Value = assetItem.ProtectOut.Value;
                if (!_setWasChanged)
                    ProtectOut.WasChanged = false;
                // The protocol status is always reset to 0, whatever the sources hold.
                ProtocolStatus.Value = 0;
                if (!_setWasChanged)
                    ProtocolStatus.WasChanged = false;
                if (!assetItem.SortLsmKey1.IsNull)
                    SortLsmKey1.Value = assetItem.SortLsmKey1.Value;
                if (!_setWasChanged)
                    SortLsmKey1.WasChanged = false;
                if (!assetItem.SortLsmKey2.IsNull)
                    SortLsmKey2.Value = assetItem.SortLsmKey2.Value;
                if (!_setWasChanged)
                    SortLsmKey2.WasChanged = false;
                if (!assetItem.SortLsmKey3.IsNull)
                    SortLsmKey3.Value = assetItem.SortLsmKey3.Value;
                if (!_setWasChanged)
                    SortLsmKey3.WasChanged = false;
                if (!assetItem.SortLsmKey4.IsNull)
                    SortLsmKey4.Value = assetItem.SortLsmKey4.Value;
                if (!_setWasChanged)
                    SortLsmKey4.WasChanged = false;
                if (!assetItem.SourceLouthID.IsNull)
                    SourceLouthID.Value = assetItem.SourceLouthID.Value;
                if (!_setWasChanged)
                    SourceLouthID.WasChanged = false;
                // The source name is always reset to an empty string. SourceLouthID above is the
                // only source field the item supplies.
                SourceName.Value = "";
                if (!_setWasChanged)
                    SourceName.WasChanged = false;
                // The item's Status fills SQLStatus, narrowed to byte.
                if (!assetItem.Status.IsNull)
                    SQLStatus.Value = (byte)assetItem.Status.Value;
                if (!_setWasChanged)
                    SQLStatus.WasChanged = false;
                if (!asset.TCDuration.IsNull)
                    TCDuration.Value = asset.TCDuration.Value;
                if (!_setWasChanged)
                    TCDuration.WasChanged = false;
                // TCNoDrop is always reset to 0 on each fill.
                TCNoDrop.Value = 0;
                if (!_setWasChanged)
                    TCNoDrop.WasChanged = false;
                if (!asset.ThumbnailTCRefPath.IsNull)
                    ThumbnailTCRefPath.Value = asset.ThumbnailTCRefPath.Value;
                if (!_setWasChanged)
                    ThumbnailTCRefPath.WasChanged = false;
                // TrainValid is always reset to 0, even though IsTrain above is copied from the
                // item.
                TrainValid.Value = 0;
                if (!_setWasChanged)
                    TrainValid.WasChanged = false;
                if (!assetItem.VBI.IsNull)
                    VBI.Value = assetItem.VBI.Value;
                if (!_setWasChanged)
                    VBI.WasChanged = false;
                if (!assetItem.VideoCompressionRate.IsNull)
                    VideoCompressionRate.Value = assetItem.VideoCompressionRate.Value;
                if (!_setWasChanged)
                    VideoCompressionRate.WasChanged = false;
                if (!assetItem.VideoCompressionType.IsNull)
                    VideoCompressionType.Value = assetItem.VideoCompressionType.Value;
                if (!_setWasChanged)
                    VideoCompressionType.WasChanged = false;
                if (!assetItem.IpdVideoFormat.IsNull)
                    IpdVideoFormat.Value = assetItem.IpdVideoFormat.Value;
                if (!_setWasChanged)
                    IpdVideoFormat.WasChanged = false;
                if (!assetItem.VideoFormat.IsNull)
                    VideoFormat.Value = assetItem.VideoFormat.Value;
                if (!_setWasChanged)
                    VideoFormat.WasChanged = false;
                if (!assetItem.VideoFrequency.IsNull)
                    VideoFrequency.Value = assetItem.VideoFrequency.Value;
                if (!_setWasChanged)
                    VideoFrequency.WasChanged = false;

                if (!assetItem.XFileStatus.IsNull)
                    XFileStatus.Value = assetItem.XFileStatus.Value;
                if (!_setWasChanged)
                    XFileStatus.WasChanged = false;
                if (!assetItem.RetryCounter.IsNull)
                    RetryCounter.Value = assetItem.RetryCounter.Value;
                if (!_setWasChanged)
                    RetryCounter.WasChanged = false;

                if (!assetItem.LastCreationRequest.IsNull)
                    LastCreationRequest.Value = assetItem.LastCreationRequest.Value;
                if (!_setWasChanged)
                    LastCreationRequest.WasChanged = false;
                // AssetGuid holds the parent asset's guid, kept apart from the clip's own Guid.
                if (!asset.Guid.IsNull)
                    AssetGuid.Value = asset.Guid.Value;
                if (!_setWasChanged)
                    AssetGuid.WasChanged = false;
                if (!assetItem.Type.IsNull)
                    AssetItemType.Value = assetItem.Type.Value;
                if (!_setWasChanged)
                    AssetItemType.WasChanged = false;
                // The comparison uses the backing fields set by the limit blocks above, so it must
                // come after them. A limit-in above its limit-out, on either the time-of-day or
                // the user timecode, marks the clip as spanning two days. When a source limit is
                // null, the value already on the clip is compared instead. ClipOverTwoDays is
                // never cleared from WasChanged, even when _setWasChanged is false.
                if (m_LimitInTOD.Value > m_LimitOutTOD.Value || m_LimitInUSR.Value > m_LimitOutUSR.Value)
                    ClipOverTwoDays.Value = true;
                else
                    ClipOverTwoDays.Value = false;
                // The number of whole days covered by the out timecode is the out timecode
                // converted with ToIRQ, divided by the frames in one day for the video format
                // filled above, then converted to int. For example, a TCOut equal to exactly two
                // days of frames gives 2. VideoFormat must already be set, which is why this line
                // sits after it. NbDaysTOD's WasChanged flag is never cleared here.
                NbDaysTOD.Value = Convert.ToInt32(TCOutTOD.Value.ToIRQ() / TimeCode.GetFrameInADay(VideoFormat.Value));
                // This repeats the day count for the user timecode, using the same divisor taken
                // from the video format.
                NbDaysUSR.Value = Convert.ToInt32(TCOutUSR.Value.ToIRQ() / TimeCode.GetFrameInADay(VideoFormat.Value));

                // The Virtual fields that follow all come from the asset, each under the usual
                // null check and flag rule.
                if (!asset.VirtualCamera.IsNull)
                    VirtualCamera.Value = asset.VirtualCamera.Value;
                if (!_setWasChanged)
                    VirtualCamera.WasChanged = false;
                if (!asset.VirtualLsmID.IsNull)
                    VirtualLsmID.Value = asset.VirtualLsmID.Value;
                if (!_setWasChanged)
                    VirtualLsmID.WasChanged = false;
                if (!asset.VirtualLsmSerialNum.IsNull)
                    VirtualLsmSerialNum.Value = asset.VirtualLsmSerialNum.Value;
                if (!_setWasChanged)
                    VirtualLsmSerialNum.WasChanged = false;
                if (!asset.VirtualDisplayLsmKey.IsNull)
                    VirtualDisplayLsmKey.Value = asset.VirtualDisplayLsmKey.Value;
                if (!_setWasChanged)
                    VirtualDisplayLsmKey.WasChanged = false;
                if (!asset.VirtualSortLsmKey1.IsNull)
                    VirtualSortLsmKey1.Value = asset.VirtualSortLsmKey1.Value;
                if (!_setWasChanged)
                    VirtualSortLsmKey1.WasChanged = false;
                if (!asset.VirtualSortLsmKey2.IsNull)
                    VirtualSortLsmKey2.Value = asset.VirtualSortLsmKey2.Value;
                if (!_setWasChanged)
                    VirtualSortLsmKey2.WasChanged = false;
                if (!asset.VirtualSortLsmKey3.IsNull)
                    VirtualSortLsmKey3.Value = asset.VirtualSortLsmKey3.Value;
                if (!_setWasChanged)
                    VirtualSortLsmKey3.WasChanged = false;
                if (!asset.VirtualSortLsmKey4.IsNull)
                    VirtualSortLsmKey4.Value = asset.VirtualSortLsmKey4.Value;
                if (!_setWasChanged)
                    VirtualSortLsmKey4.WasChanged = false;
                // OffsetTC is the last field copied, and it comes from the asset item.
                if (!assetItem.OffsetTC.IsNull)
                    OffsetTC.Value = assetItem.OffsetTC.Value;
                if (!_setWasChanged)
                    OffsetTC.WasChanged = false;
                // This line is reached only when every copy and calculation above ran without
                // throwing.
                _retCode = ReturnCode.OK;
            }
            catch (Exception ex)
            {
                // The exception is logged under this object's log type and not rethrown. The
                // method returns NOT_OK, with whatever fields were set before the failure still on
                // the clip.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            // The return code is the only failure signal the caller receives.
            return _retCode;
        }
        #endregion

    }

}

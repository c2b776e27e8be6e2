/*
 * Contract for one IpdBasedPlaylist element, built on IDANestedSet with itself as type argument,
 * so elements also carry that base's members. Almost every member is read-only: DataPrimitif for
 * scalar values, DataObject<TimeCode> for timecodes and DataEnum<E, byte> for CIPRemoteConstants
 * enums. IdentifiantPlaylistElems and Tags are the two settable plain lists. Video, audio, train
 * and limit timecodes repeat in LTC, Primary and USR (or USER) variants, so a change to one
 * variant usually needs matching members in the others.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    interface IDAIpdBasedPlaylistElem : IDANestedSet<IDAIpdBasedPlaylistElem>
    {
        DataPrimitif<int> AssetItemID { get; }
        DataPrimitif<uint> AudioBorneIn { get; }
        DataPrimitif<uint> AudioBorneOut { get; }
        DataPrimitif<short> AudioEffectDuration { get; }
        DataPrimitif<byte> AudioEffectType { get; }
        /// <summary>
        /// Every DataEnum member names a CIPRemoteConstants enum with byte as its second type
        /// argument, so changing either argument changes the contract for all implementers.
        /// </summary>
        DataEnum<CIPRemoteConstants.BoundariesMode, byte> BoundariesMode { get; }
        DataPrimitif<string> ClipLouthID { get; }
        DataEnum<CIPRemoteConstants.ClipStatus, byte> ClipStatus { get; }
        DataPrimitif<string> Comment { get; }
        /// <summary>
        /// Six numbered free-text slots, each its own string wrapper, are declared from here down
        /// to CustomField6.
        /// </summary>
        DataPrimitif<string> CustomField1 { get; }
        DataPrimitif<string> CustomField2 { get; }
        DataPrimitif<string> CustomField3 { get; }
        DataPrimitif<string> CustomField4 { get; }
        DataPrimitif<string> CustomField5 { get; }
        DataPrimitif<string> CustomField6 { get; }
        /// <summary>
        /// ElemGuid and Guid are two distinct Guid members that this interface does not relate, so
        /// check implementers before using one for the other.
        /// </summary>
        DataPrimitif<Guid> ElemGuid { get; }
        DataEnum<CIPRemoteConstants.ElemPlsType, byte> ElemType { get; }
        DataEnum<CIPRemoteConstants.ElemFreezeMode, byte> FreezeMode { get; }
        DataPrimitif<Guid> Guid { get; }
        /// <summary>
        /// Settable as a whole list, unlike the wrapped members, so assigning it replaces the
        /// reference rather than editing entries.
        /// </summary>
        List<IDAIdentifiantPlaylistElem> IdentifiantPlaylistElems { get; set; }
        /// <summary>
        /// INVirtual, NameVirtual and OUTVirtual form a virtual set next to the real IN/OUT
        /// timecodes declared later.
        /// </summary>
        DataObject<TimeCode> INVirtual { get; }
        DataPrimitif<string> NameVirtual { get; }
        DataPrimitif<ushort> NbRunLoop { get; }
        DataObject<TimeCode> OUTVirtual { get; }
        DataPrimitif<int> PlaylistElemNum { get; }
        DataPrimitif<int> IpdBasedPlaylistItemID { get; }
        DataPrimitif<bool> RecreateThumbnail { get; }
        /// <summary>
        /// SpeedD and SpeedN are two separate signed short values.
        /// </summary>
        DataPrimitif<short> SpeedD { get; }
        DataPrimitif<short> SpeedN { get; }
        DataEnum<CIPRemoteConstants.SQLStatus, byte> SQLStatus { get; }
        DataEnum<CIPRemoteConstants.ElemPlsStartMode, byte> StartMode { get; }
        DataPrimitif<byte> StartModeGPI { get; }
        DataObject<TimeCode> StartModeTime { get; }
        DataEnum<CIPRemoteConstants.ElemPlsStillMode, byte> StillMode { get; }
        DataPrimitif<string> ThirdPartyID { get; }
        DataPrimitif<DateTime> ThumbnailLastQuery { get; }
        DataPrimitif<string> ThumbnailTCRefPath { get; }
        /// <summary>
        /// Train timecodes are split by audio and video and by IN and OUT, with Primary and USR
        /// variants declared further down.
        /// </summary>
        DataObject<TimeCode> TrainAudioTCIN { get; }
        DataObject<TimeCode> TrainAudioTCOUT { get; }
        DataPrimitif<bool> AskForThumbnail { get; }
        DataPrimitif<uint> TrainDelay { get; }
        DataPrimitif<uint> TrainDelayDuration { get; }
        DataObject<TimeCode> TrainVideoTCIN { get; }
        DataObject<TimeCode> TrainVideoTCOUT { get; }
        DataPrimitif<short> TransitionTimer { get; }
        DataEnum<CIPRemoteConstants.ElemPlsTypeBorneIn, byte> TypeBorneIn { get; }
        DataEnum<CIPRemoteConstants.ElemPlsTypeBorneOut, byte> TypeBorneOut { get; }
        DataPrimitif<string> VarID { get; }
        DataPrimitif<uint> VideoBorneIn { get; }
        DataPrimitif<uint> VideoBorneOut { get; }
        DataPrimitif<short> VideoEffectDuration { get; }
        DataPrimitif<byte> VideoEffectType { get; }
        /// <summary>
        /// Back and fore colours are split into byte channels, each from 0 to 255, listed B, G, R
        /// for each.
        /// </summary>
        DataPrimitif<byte> BackColor_B { get; }
        DataPrimitif<byte> BackColor_G { get; }
        DataPrimitif<byte> BackColor_R { get; }
        DataPrimitif<byte> ForeColor_B { get; }
        DataPrimitif<byte> ForeColor_G { get; }
        DataPrimitif<byte> ForeColor_R { get; }
        DataEnum<CIPRemoteConstants.PlsOperationType, byte> OperationType { get; }
        DataPrimitif<bool> IsTrain { get; }
        /// <summary>
        /// Opens the video TC family: In and Out, each in LTC, Primary and USR forms, declared
        /// across the lines below.
        /// </summary>
        DataObject<TimeCode> VideoTCInLTC { get; }
        DataPrimitif<uint> ProtectIn { get; }
        DataPrimitif<uint> ProtectOut { get; }
        DataPrimitif<uint> LsmSerialNum { get; }
        DataPrimitif<bool> IsVirtualClip { get; }
        DataObject<TimeCode> TrainVideoTCINPrimary { get; }
        DataObject<TimeCode> TrainVideoTCINUSR { get; }
        DataObject<TimeCode> TrainVideoTCOUTPrimary { get; }
        DataObject<TimeCode> TrainVideoTCOUTUSR { get; }
        DataPrimitif<int> AssetID { get; }
        DataObject<TimeCode> VideoTCInPrimary { get; }
        DataObject<TimeCode> VideoTCInUSR { get; }
        DataObject<TimeCode> VideoTCOutLTC { get; }
        DataObject<TimeCode> TrainAudioTCINUSR { get; }
        DataPrimitif<byte> VideoFormat { get; }
        DataObject<TimeCode> VideoTCOutPrimary { get; }
        DataObject<TimeCode> VideoTCOutUSR { get; }

        /// <summary>
        /// The TC_PRIMARY enum is stored as a byte and uses the same DataEnum pattern as the other
        /// enums.
        /// </summary>
        DataEnum<CIPRemoteConstants.TC_PRIMARY, byte> AssetItemPrimaryType { get; }

        /// <summary>
        /// The audio TC family mirrors the video one, with LTC, Primary and USR forms for In and
        /// Out.
        /// </summary>
        DataObject<TimeCode> AudioTCInLTC { get; }

        DataObject<TimeCode> AudioTCInPrimary { get; }

        DataObject<TimeCode> AudioTCInUSR { get; }

        DataObject<TimeCode> AudioTCOutLTC { get; }

        DataObject<TimeCode> AudioTCOutPrimary { get; }

        DataObject<TimeCode> AudioTCOutUSR { get; }

        DataPrimitif<bool> IsBlackClip { get; }

        DataPrimitif<string> AssetItemCamera { get; }

        DataPrimitif<string> ClipName { get; }

        /// <summary>
        /// The four offsets are signed ints, so negative values fit; the video and audio, In and
        /// Out pairs are kept symmetric.
        /// </summary>
        DataPrimitif<int> VideoOffsetTCIn { get; }

        DataPrimitif<int> VideoOffsetTCOut { get; }

        DataPrimitif<int> AudioOffsetTCIn { get; }

        DataPrimitif<int> AudioOffsetTCOut { get; }
        /// <summary>
        /// The limit timecodes use USER, not USR, for their user variant; implementers must match
        /// this spelling exactly.
        /// </summary>
        DataObject<TimeCode> LimitINPrimary { get; }
        DataObject<TimeCode> LimitOUTPrimary { get; }
        DataObject<TimeCode> LimitInLTC { get; }
        DataObject<TimeCode> LimitInUSER { get; }
        DataObject<TimeCode> LimitOutLTC { get; }
        DataObject<TimeCode> LimitOutUSER { get; }
        /// <summary>
        /// The counts use mixed casing, with NbFileLOOffline next to NbFileHiOffline, and the exact
        /// names must be kept.
        /// </summary>
        DataPrimitif<int> NbFileHI { get; }
        DataPrimitif<int> NbFileLO { get; }
        DataPrimitif<int> NbXTHI { get; }
        DataPrimitif<int> NbXTLO { get; }
        DataPrimitif<int> NbFileLOOffline { get; }
        DataPrimitif<int> NbFileHiOffline { get; }
        DataPrimitif<bool> AssetItemIsTrain { get; }
        DataPrimitif<string> AssetItemDisplayLsmKey { get; }
        DataEnum<CIPRemoteConstants.FillAndKeyType, byte> FillKeyType { get; }

        DataEnum<CIPRemoteConstants.ElemPlsStatus, byte> Status { get; }
        /// <summary>
        /// Durations are TimeCode objects, not integer counts.
        /// </summary>
        DataObject<TimeCode> AudioTCDuration { get; }
        DataObject<TimeCode> VideoTCDuration { get; }
        DataObject<TimeCode> OnAirTime { get; }
        DataPrimitif<string> UmID { get; }
        DataPrimitif<string> VirtualVarID { get; }
        /// <summary>
        /// The remaining TrainAudio variants are declared here, apart from TrainAudioTCINUSR
        /// further up.
        /// </summary>
        DataObject<TimeCode> TrainAudioTCOUTPrimary { get; }
        DataObject<TimeCode> TrainAudioTCOUTUSR { get; }
        DataObject<TimeCode> TrainAudioTCINPrimary { get; }
        /// <summary>
        /// The AssetItem-prefixed members are scattered through the interface; Mode and
        /// OnlineStatus are byte-stored enums.
        /// </summary>
        DataEnum<CIPRemoteConstants.Mode, byte> AssetItemMode { get; }
        DataPrimitif<int> AssetItemLsmID { get; }
        DataPrimitif<string> AssetItemCameraName { get; }
        DataEnum<CIPRemoteConstants.OnlineStatus, byte> AssetItemOnlineStatus { get; } 

        /// <summary>
        /// Settable like IdentifiantPlaylistElems, and assigning it replaces the whole list.
        /// </summary>
        List<IDAIpdBasedPlaylistTag> Tags { get; set; }

        /// <summary>
        /// An int Channel, read-only and wrapped like the other scalar members.
        /// </summary>
        DataPrimitif<int> Channel { get; }

        /// <summary>
        /// To indicate if the clip is moved.
        /// </summary>
        DataPrimitif<bool> IsMoved { get; }
    }
}

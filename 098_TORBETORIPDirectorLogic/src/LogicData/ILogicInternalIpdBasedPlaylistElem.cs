/*
 * Declares the full field set of one playlist element: identity, clip and asset references,
 * timecode windows of several kinds, and effect, speed, train and display settings, plus child
 * identifiers and tags. Most members are get-only wrappers, so callers cannot replace the wrapper
 * instance through this interface. Five members can be replaced: the two lists, the table name,
 * the operation type and the as-will-run air time. From fills the element from a data-access
 * element, To produces one, and ConvertElemDataToGridData renders a single column as text.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What IpdBasedPlaylistElem offers through this interface.
    /// </summary>
    internal interface ILogicInternalIpdBasedPlaylistElem : ILogicIpdBasedPlaylistElem
    {
        DataPrimitif<int> AssetItemID { get; }
        /// <summary>
        /// Audio and video bounds are uint, so they hold no negative value. An unchecked cast of a
        /// signed -1 stores 4294967295 instead.
        /// </summary>
        DataPrimitif<uint> AudioBorneIn { get; }
        DataPrimitif<uint> AudioBorneOut { get; }
        DataPrimitif<short> AudioEffectDuration { get; }
        DataPrimitif<byte> AudioEffectType { get; }
        /// <summary>
        /// Each DataEnum here pairs an enum type from CIPRemoteConstants with byte as its second
        /// type argument.
        /// </summary>
        DataEnum<CIPRemoteConstants.BoundariesMode, byte> BoundariesMode { get; }
        DataPrimitif<string> ClipLouthID { get; }
        DataEnum<CIPRemoteConstants.ClipStatus, byte> ClipStatus { get; }
        DataPrimitif<string> Comment { get; }
        DataPrimitif<string> CustomField1 { get; }
        DataPrimitif<string> CustomField2 { get; }
        DataPrimitif<string> CustomField3 { get; }
        DataPrimitif<string> CustomField4 { get; }
        DataPrimitif<string> CustomField5 { get; }
        DataPrimitif<string> CustomField6 { get; }
        DataPrimitif<Guid> ElemGuid { get; }
        DataEnum<CIPRemoteConstants.ElemPlsType, byte> ElemType { get; }
        DataEnum<CIPRemoteConstants.ElemFreezeMode, byte> FreezeMode { get; }
        DataPrimitif<Guid> Guid { get; }
        DataPrimitif<int> ID { get; }
        /// <summary>
        /// This member has a setter, so the whole identifier list can be swapped, not only edited
        /// in place.
        /// </summary>
        ClonableList<ILogicIdentifiantPlaylistElem> IdentifiantPlaylistElems { get; set; }
        DataObject<TimeCode> INVirtual { get; }
        DataPrimitif<string> NameVirtual { get; }
        /// <summary>
        /// This is a ushort, 0 to 65535, while NbRunLoopToExecuted is an int. Copying an int of
        /// 70000 through an unchecked cast to ushort gives 4464.
        /// </summary>
        DataPrimitif<ushort> NbRunLoop { get; }
        DataObject<TimeCode> OUTVirtual { get; }
        DataPrimitif<int> PlaylistElemNum { get; }
        DataPrimitif<int> PlaylistItemID { get; }
        /// <summary>
        /// Position is a short, so it ranges from -32768 to 32767.
        /// </summary>
        DataPrimitif<short> Position { get; }
        DataPrimitif<bool> RecreateThumbnail { get; }
        DataPrimitif<short> SpeedD { get; }
        DataPrimitif<short> SpeedN { get; }
        DataEnum<CIPRemoteConstants.SQLStatus, byte> SQLStatus { get; }
        DataEnum<CIPRemoteConstants.ElemPlsStartMode, byte> StartMode { get; }
        DataPrimitif<byte> StartModeGPI { get; }
        DataObject<TimeCode> StartModeTime { get; }
        DataEnum<CIPRemoteConstants.ElemPlsStillMode, byte> StillMode { get; }
        /// <summary>
        /// TableName is a plain settable string, not a wrapper like the fields around it.
        /// </summary>
        string TableName { get; set; }
        DataPrimitif<string> ThirdPartyID { get; }
        DataPrimitif<DateTime> ThumbnailLastQuery { get; }
        DataPrimitif<string> ThumbnailTCRefPath { get; }
        DataObject<TimeCode> TrainAudioTCIN { get; }
        DataObject<TimeCode> TrainAudioTCOUT { get; }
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
        DataPrimitif<string> UmID { get; }
        DataPrimitif<bool> IsBlackClip { get; }
        DataPrimitif<string> VirtualVarID { get; }
        DataObject<TimeCode> OnAirTime { get; }
        DataPrimitif<bool> IsVirtualClip { get; }
        DataPrimitif<string> ClipName { get; }
        DataEnum<CIPRemoteConstants.ElemPlsStatus, byte> Status { get; }
        DataPrimitif<bool> IsTrain { get; }
        DataPrimitif<byte> VideoFormat { get; }
        /// <summary>
        /// Like IdentifiantPlaylistElems, the tag list can be replaced as a whole.
        /// </summary>
        ClonableList<ILogicIpdBasedPlaylistTag> Tags { get; set; }
        DataPrimitif<string> AssetItemCameraName { get; }
        DataPrimitif<string> AssetItemDisplayLsmKey { get; }
        DataEnum<CIPRemoteConstants.FillAndKeyType, byte> FillKeyType { get; }
        DataObject<TimeCode> TrainVideoTCOUTUSR { get; }
        DataObject<TimeCode> TrainVideoTCINPrimary { get; }
        DataObject<TimeCode> TrainVideoTCINUSR { get; }
        DataObject<TimeCode> TrainVideoTCOUTPrimary { get; }
        DataObject<TimeCode> VideoTCInLTC { get; }
        DataObject<TimeCode> VideoTCInPrimary { get; }
        DataObject<TimeCode> VideoTCInUSR { get; }
        DataObject<TimeCode> VideoTCOutLTC { get; }
        DataObject<TimeCode> VideoTCOutUSR { get; }
        DataObject<TimeCode> VideoTCOutPrimary { get; }
        /// <summary>
        /// Each colour channel, for both background and foreground, is a separate byte from 0 to
        /// 255.
        /// </summary>
        DataPrimitif<byte> BackColor_B { get; }
        DataPrimitif<byte> BackColor_G { get; }
        DataPrimitif<byte> BackColor_R { get; }
        DataPrimitif<byte> ForeColor_B { get; }
        DataPrimitif<byte> ForeColor_G { get; }
        DataPrimitif<byte> ForeColor_R { get; }
        DataPrimitif<uint> LsmSerialNum { get; }
        DataObject<TimeCode> AudioTCDuration { get; }
        DataObject<TimeCode> AudioTCInLTC { get; }
        DataObject<TimeCode> AudioTCInPrimary { get; }
        DataObject<TimeCode> AudioTCInUSR { get; }
        DataObject<TimeCode> AudioTCOutLTC { get; }
        DataObject<TimeCode> AudioTCOutPrimary { get; }
        DataObject<TimeCode> AudioTCOutUSR { get; }
        /// <summary>
        /// The four offset fields are signed ints, unlike the uint bounds, so they can hold
        /// negative offsets.
        /// </summary>
        DataPrimitif<int> VideoOffsetTCIn { get; }
        DataObject<TimeCode> VideoTCDuration { get; }
        DataEnum<CIPRemoteConstants.TC_PRIMARY, byte> AssetItemPrimaryType { get; }
        DataPrimitif<uint> ProtectIn { get; }
        DataPrimitif<uint> ProtectOut { get; }
        DataPrimitif<int> AssetID { get; }
        DataObject<TimeCode> LimitINPrimary { get; }
        DataObject<TimeCode> LimitOUTPrimary { get; }
        DataObject<TimeCode> LimitInLTC { get; }
        DataObject<TimeCode> LimitOutLTC { get; }
        DataPrimitif<string> AssetItemCamera { get; }
        DataPrimitif<bool> AssetItemIsTrain { get; }
        DataPrimitif<int> VideoOffsetTCOut { get; }
        DataPrimitif<int> AudioOffsetTCIn { get; }
        DataPrimitif<int> AudioOffsetTCOut { get; }
        DataObject<TimeCode> TrainAudioTCOUTPrimary { get; }
        DataObject<TimeCode> TrainAudioTCOUTUSR { get; }
        DataObject<TimeCode> TrainAudioTCINPrimary { get; }
        DataObject<TimeCode> TrainAudioTCINUSR { get; }
        DataPrimitif<int> NbFileHI { get; }
        DataPrimitif<int> NbFileLO { get; }
        DataPrimitif<int> NbXTHI { get; }
        DataPrimitif<int> NbXTLO { get; }
        DataPrimitif<int> NbFileLOOffline { get; }
        DataPrimitif<int> NbFileHiOffline { get; }
        DataEnum<CIPRemoteConstants.Mode, byte> AssetItemMode { get; }
        DataObject<TimeCode> LimitInUSR { get; }
        DataObject<TimeCode> LimitOutUSR { get; }
        DataPrimitif<int> AssetItemLsmID { get; }
        DataEnum<CIPRemoteConstants.OnlineStatus, byte> AssetItemOnlineStatus { get; }
        /// <summary>
        /// OperationType and OnAirTimeAsWillRunLog are the only wrapper properties with setters, so
        /// callers can replace the wrapper itself.
        /// </summary>
        DataEnum<CIPRemoteConstants.PlsOperationType, byte> OperationType { get; set; }
        DataObject<TimeCode> OnAirTimeAsWillRunLog { get; set; }
        DataPrimitif<int> NbRunLoopToExecuted { get; }
        DataPrimitif<string> Channel { get; }
        DataPrimitif<int> Left { get; }
        /// <summary>
        /// Takes one column type and returns this element's value for that column as a string.
        /// </summary>
        string ConvertElemDataToGridData(CIPRemoteConstants.PlaylistColumnsType _columnType);
        void From(IDAIpdBasedPlaylistElem _obj);
        IDAIpdBasedPlaylistElem To();
        /// <summary>
        /// Returns object, so callers cast the copy back to the interface they need.
        /// </summary>
        object Clone();
        /// <summary>
        /// This typed overload is picked over object.Equals only when the argument's static type is
        /// ILogicIpdBasedPlaylistElem.
        /// </summary>
        bool Equals(ILogicIpdBasedPlaylistElem other);
    }
}

/*
 * Public contract for one playlist element, mixing the display state of a grid row with the
 * element's stored data. The display part has four read-only brushes, a read-only global status,
 * row height, font size, and group, collapse, selection and loop-detail flags. The stored part
 * covers clip and asset identity, video and audio timecodes in Primary, LTC and USR forms, train
 * and limit timecodes, effects, speed, start and still modes, custom fields, tags and file counts.
 * Nearly every member is settable; GlobalStatus, NbAssetItem, Channel and the brushes are
 * read-only, so only the implementation supplies them.
 */
using System;
using System.Windows.Media;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Windows;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    public interface ICtrlIpdBasedPlaylistElem
	{
        //Additional
        CtrlIpdBasedPlaylistElemGlobalStatus GlobalStatus { get; }
        /// <summary>
        /// The brushes are get-only WPF SolidColorBrush values, so a view can bind to them but not
        /// assign them; the interface does not link them to the BackColor and ForeColor bytes
        /// further down.
        /// </summary>
        SolidColorBrush RowBackground { get; }
        SolidColorBrush RowForeground { get; }
        SolidColorBrush StatusBackground { get; }
        SolidColorBrush StatusForeground { get; }
        Boolean IsInGroup { get; set; }
        Boolean IsColapsed { get; set; }
        Boolean IsSelected { get; set; }
        Boolean ShowLoopDetails { get; set; }

        int AssetItemID { get; set; }
        String AssetItemCamera { get; set; }
        /// <summary>
        /// The Borne values here and for video are uint, so they cannot be negative; ProtectIn,
        /// ProtectOut, TrainDelay and TrainDelayDuration share that type.
        /// </summary>
        uint AudioBorneIn { get; set; }
        uint AudioBorneOut { get; set; }
        /// <summary>
        /// Each effect duration exists twice, as an Int16 and as a String; the interface does not
        /// keep the pair consistent, so code that updates one must handle the other itself.
        /// </summary>
        Int16 AudioEffectDuration { get; set; }
        String AudioEffectDurationStr { get; set; }
        CIPRemoteConstants.AudioFX AudioEffectType { get; set; }
        CIPRemoteConstants.BoundariesMode BoundariesMode { get; set; }
        String ClipLouthID { get; set; }
        CIPRemoteConstants.ClipStatus ClipStatus { get; set; }
        String Comment { get; set; }
        String CustomField1 { get; set; }
        String CustomField2 { get; set; }
        String CustomField3 { get; set; }
        String CustomField4 { get; set; }
        String CustomField5 { get; set; }
        String CustomField6 { get; set; }
        /// <summary>
        /// ElemGuid and Guid are two separate Guid properties, so code matching elements has to
        /// choose which one it compares.
        /// </summary>
        Guid ElemGuid { get; set; }
        CIPRemoteConstants.ElemPlsType ElemType { get; set; }
        CIPRemoteConstants.ElemFreezeMode FreezeMode { get; set; }
        Guid Guid { get; set; }
        TimeCode INVirtual { get; set; }
        String NameVirtual { get; set; }
        /// <summary>
        /// NbRunLoop is a UInt16, ranging 0 to 65535.
        /// </summary>
        UInt16 NbRunLoop { get; set; }
        TimeCode OUTVirtual { get; set; }
        Boolean RecreateThumbnail { get; set; }
        Int16 SpeedD { get; set; }
        Int16 SpeedN { get; set; }
        CIPRemoteConstants.SQLStatus SQLStatus { get; set; }
        CIPRemoteConstants.ElemPlsStartMode StartMode { get; set; }
        Byte StartModeGPI { get; set; }
        TimeCode StartModeTime { get; set; }
        CIPRemoteConstants.ElemPlsStillMode StillMode { get; set; }
        DateTime ThumbnailLastQuery { get; set; }
        String ThumbnailTCRefPath { get; set; }
        TimeCode TrainAudioTCIN { get; set; }
        TimeCode TrainAudioTCOUT { get; set; }
        uint TrainDelay { get; set; }
        uint TrainDelayDuration { get; set; }
        TimeCode TrainVideoTCIN { get; set; }
        TimeCode TrainVideoTCOUT { get; set; }
        Int16 TransitionTimer { get; set; }
        CIPRemoteConstants.ElemPlsTypeBorneIn TypeBorneIn { get; set; }
        CIPRemoteConstants.ElemPlsTypeBorneOut TypeBorneOut { get; set; }
        String VarID { get; set; }
        uint VideoBorneIn { get; set; }
        uint VideoBorneOut { get; set; }
        Int16 VideoEffectDuration { get; set; }
        String VideoEffectDurationStr { get; set; }
        CIPRemoteConstants.VideoFX VideoEffectType { get; set; }
        String UmID { get; set; }
        Boolean IsBlackClip { get; set; }
        String VirtualVarID { get; set; }
        TimeCode OnAirTime { get; set; }
        Boolean IsVirtualClip { get; set; }
        string ClipName { get; set; }
        CIPRemoteConstants.ElemPlsStatus Status { get; set; }
        Boolean IsTrain { get; set; }
        Byte VideoFormat { get; set; }
        /// <summary>
        /// Colours are kept as separate B, G and R bytes, each 0 to 255; for example B 255, G 0, R
        /// 0 gives pure blue.
        /// </summary>
        Byte BackColor_B { get; set; }
        Byte BackColor_G { get; set; }
        Byte BackColor_R { get; set; }
        Byte ForeColor_B { get; set; }
        Byte ForeColor_G { get; set; }
        Byte ForeColor_R { get; set; }
        TimeCode VideoTCInLTC { get; set; }
        TimeCode VideoTCInPrimary { get; set; }
        TimeCode VideoTCInUSR { get; set; }
        TimeCode VideoTCOutLTC { get; set; }
        TimeCode VideoTCOutPrimary { get; set; }
        TimeCode VideoTCOutUSR { get; set; }
        uint LsmSerialNum { get; set; }
        TimeCode AudioTCDuration { get; set; }
        TimeCode AudioTCInLTC { get; set; }
        TimeCode AudioTCInPrimary { get; set; }
        TimeCode AudioTCInUSR { get; set; }
        TimeCode AudioTCOutLTC { get; set; }
        TimeCode AudioTCOutPrimary { get; set; }
        TimeCode AudioTCOutUSR { get; set; }
        /// <summary>
        /// Tags is settable, so a caller can replace the whole collection as well as edit its
        /// contents.
        /// </summary>
        ObservableCollection<ICtrlIpdBasedPlaylistTag> Tags { get; set; }
        TimeCode TrainVideoTCINPrimary { get; set; }
        TimeCode TrainVideoTCINUSR { get; set; }
        TimeCode TrainVideoTCOUTPrimary { get; set; }
        TimeCode TrainVideoTCOUTUSR { get; set; }
        /// <summary>
        /// The offset properties here and for audio are signed ints, so unlike the uint bounds they
        /// can hold negative values.
        /// </summary>
        int VideoOffsetTCIn { get; set; }
        TimeCode VideoTCDuration { get; set; }
        String AssetItemDisplayLsmKey { get; set; }
        uint ProtectIn { get; set; }
        uint ProtectOut { get; set; }
        int AssetID { get; set; }
        TimeCode LimitINPrimary { get; set; }
        TimeCode LimitOUTPrimary { get; set; }
        TimeCode LimitInLTC { get; set; }
        TimeCode LimitOutLTC { get; set; }
        int AudioOffsetTCIn { get; set; }
        int AudioOffsetTCOut { get; set; }
        TimeCode TrainAudioTCOUTPrimary { get; set; }
        TimeCode TrainAudioTCOUTUSR { get; set; }
        TimeCode TrainAudioTCINPrimary { get; set; }
        TimeCode TrainAudioTCINUSR { get; set; }
        Boolean AssetItemIsTrain { get; set; }
        /// <summary>
        /// File and XT counts are split into HI and LO, plus offline variants, as separate ints;
        /// the interface does not relate them to the read-only NbAssetItem.
        /// </summary>
        int NbFileHI { get; set; }
        int NbFileLO { get; set; }
        int NbXTHI { get; set; }
        int NbXTLO { get; set; }
        int NbFileLOOffline { get; set; }
        int NbFileHiOffline { get; set; }
        int NbAssetItem { get; }
        CIPRemoteConstants.FillAndKeyType FillKeyType { get; set; }
        CIPRemoteConstants.Mode AssetItemMode { get; set; }
        TimeCode LimitInUSR { get; set; }
        TimeCode LimitOutUSR { get; set; }
        int AssetItemLsmID { get; set; }
        string AssetItemCameraName { get; set; }
        CIPRemoteConstants.OnlineStatus AssetItemOnlineStatus { get; set; }
        int PlaylistElemNum { get; set; }
        TimeCode OnAirTimeAsWillRunLog { get; set; }
        /// <summary>
        /// Declared as int while NbRunLoop is UInt16, so copying a value below 0 or above 65535
        /// into NbRunLoop needs an explicit cast and a range check.
        /// </summary>
        int NbRunLoopToExecuted { get; set; } // CT-2178
        /// <summary>
        /// An int with no range set by the interface, next to two Boolean progress flags.
        /// </summary>
        int RestoreProgressStatus { get; set; }
	bool OperationInProgress { get; set; }
        bool RestoreInProgress { get; set; }
        /// <summary>
        /// Channel is a read-only String, so callers cannot assign it through this interface.
        /// </summary>
        String Channel { get; }
        TimeCode OnAirDuration { get; set; }
        /// <summary>
        /// IsCumulativeDurationEnabled is a separate flag, and CumulativeDuration is a String while
        /// OnAirDuration is a TimeCode, so converting between them is left to the implementation.
        /// </summary>
        Boolean IsCumulativeDurationEnabled { get; set; }
        String CumulativeDuration { get; set; }
	/// <summary>
	/// RowHeight and FontSize are doubles, matching the unit type WPF uses for sizes.
	/// </summary>
	double RowHeight { get; set; }
    double FontSize { get; set; }
	}
}

/*
 * Holds one playlist element of the logic layer as wrapped fields (DataPrimitif, DataEnum,
 * DataObject) plus two ClonableList collections, and converts it to and from the data-access shape
 * and grid text. Data comes in from an IDAIpdBasedPlaylistElem through the copying constructor or
 * From, and both depend on InitField having created every wrapper first. To builds a fresh
 * data-access object, and Clone copies field by field into a factory-made instance.
 * ConvertElemDataToGridData turns fields into one string per grid column, using the
 * s_TcToDoToString scratch TimeCode as shared working state. Exceptions are logged under m_LogType
 * and swallowed, so callers receive partly filled results rather than errors.
 */
using System;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Text;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Declared without an access modifier, so the class is internal to its assembly. Other code
    /// reaches it through ILogicInternalIpdBasedPlaylistElem, which is the interface Clone and the
    /// typed Equals cast to when they need the settable members of another instance.
    /// </summary>
    class IpdBasedPlaylistElem : ILogicInternalIpdBasedPlaylistElem
    {
        /// <summary>
        /// Each data property holds a wrapper object rather than a raw value. Because the setters
        /// are private, only InitField replaces the wrappers, and every other method in this class
        /// changes their contents in place through CopyFrom or Value. Code that caches a wrapper
        /// reference therefore keeps seeing later updates.
        /// </summary>
        public DataPrimitif<int> AssetItemID { get; private set; }
        public DataPrimitif<uint> AudioBorneIn { get; private set; }
        public DataPrimitif<uint> AudioBorneOut { get; private set; }
        public DataPrimitif<short> AudioEffectDuration { get; private set; }
        public DataPrimitif<byte> AudioEffectType { get; private set; }
        /// <summary>
        /// DataEnum pairs the enum type with byte as its second type argument, and the other
        /// DataEnum fields in this class follow the same pattern. The grid code compares several of
        /// them against Convert.ToByte of an enum member, so these comparisons are made on the byte
        /// form.
        /// </summary>
        public DataEnum<CIPRemoteConstants.BoundariesMode, byte> BoundariesMode { get; private set; }
        /// <summary>
        /// Shown in place of the VARID and camera-name columns when IsBlackClip is set. For train
        /// elements, its value is also the key passed to GetTrainName when the clip-name column is
        /// built.
        /// </summary>
        public DataPrimitif<string> ClipLouthID { get; private set; }
        public DataEnum<CIPRemoteConstants.ClipStatus, byte> ClipStatus { get; private set; }
        public DataPrimitif<string> Comment { get; private set; }
        public DataPrimitif<string> CustomField1 { get; private set; }
        public DataPrimitif<string> CustomField2 { get; private set; }
        public DataPrimitif<string> CustomField3 { get; private set; }
        public DataPrimitif<string> CustomField4 { get; private set; }
        public DataPrimitif<string> CustomField5 { get; private set; }
        public DataPrimitif<string> CustomField6 { get; private set; }
        public DataPrimitif<Guid> ElemGuid { get; private set; }
        public DataEnum<CIPRemoteConstants.ElemPlsType, byte> ElemType { get; private set; }
        public DataEnum<CIPRemoteConstants.ElemFreezeMode, byte> FreezeMode { get; private set; }
        public DataPrimitif<Guid> Guid { get; private set; }
        public DataPrimitif<int> ID { get; private set; }
        /// <summary>
        /// Unlike most members, this list has a public setter, so outside code can replace it or
        /// set it to null. From and To therefore check it for null, and From recreates an empty
        /// list before appending converted entries.
        /// </summary>
        public ClonableList<ILogicIdentifiantPlaylistElem> IdentifiantPlaylistElems { get; set; }
        /// <summary>
        /// Used only for virtual clips, in the primary time-in column. Its emptiness, together with
        /// OUTVirtual, decides which ToString overload formats the value.
        /// </summary>
        public DataObject<TimeCode> INVirtual { get; private set; }
        /// <summary>
        /// Becomes the clip-name column for virtual clips and the camera-name column for train
        /// elements. The ClipName field is used for all other elements.
        /// </summary>
        public DataPrimitif<string> NameVirtual { get; private set; }
        public DataPrimitif<ushort> NbRunLoop { get; private set; }
        public DataObject<TimeCode> OUTVirtual { get; private set; }
        public DataPrimitif<int> PlaylistElemNum { get; private set; }
        public DataPrimitif<int> PlaylistItemID { get; private set; }
        public DataPrimitif<short> Position { get; private set; }
        public DataPrimitif<bool> RecreateThumbnail { get; private set; }
        /// <summary>
        /// Denominator of the playback speed. The speed column shows SpeedN * 100 / SpeedD as a
        /// whole percentage, and prints "Unk" when this value is zero.
        /// </summary>
        public DataPrimitif<short> SpeedD { get; private set; }
        /// <summary>
        /// Numerator of the playback speed. For example, SpeedN 3 with SpeedD 4 gives 300 / 4 = 75,
        /// shown as "75 %". Integer division drops any remainder.
        /// </summary>
        public DataPrimitif<short> SpeedN { get; private set; }
        public DataEnum<CIPRemoteConstants.SQLStatus, byte> SQLStatus { get; private set; }
        public DataEnum<CIPRemoteConstants.ElemPlsStartMode, byte> StartMode { get; private set; }
        public DataPrimitif<byte> StartModeGPI { get; private set; }
        public DataObject<TimeCode> StartModeTime { get; private set; }
        public DataEnum<CIPRemoteConstants.ElemPlsStillMode, byte> StillMode { get; private set; }
        /// <summary>
        /// Plain auto-property with a public setter. No method in this class reads or assigns it,
        /// and InitField, From, To and Clone all leave it untouched.
        /// </summary>
        public string TableName
        {
            get;
            set;
        }
        public DataPrimitif<string> ThirdPartyID { get; private set; }
        public DataPrimitif<DateTime> ThumbnailLastQuery { get; private set; }
        public DataPrimitif<string> ThumbnailTCRefPath { get; private set; }
        public DataObject<TimeCode> TrainAudioTCIN { get; private set; }
        public DataObject<TimeCode> TrainAudioTCOUT { get; private set; }
        /// <summary>
        /// In the duration column, this field is consulted after TrainDelayDuration. A nonzero
        /// value here with no usable delay duration makes the column show the localized UNKNOWN
        /// text.
        /// </summary>
        public DataPrimitif<uint> TrainDelay { get; private set; }
        /// <summary>
        /// Length in IRQ units added to a train's in-timecode to derive its out-timecode when the
        /// in-point is user-set and the out-point is a duration. It is also shown directly as the
        /// duration when it is nonzero.
        /// </summary>
        public DataPrimitif<uint> TrainDelayDuration { get; private set; }
        public DataObject<TimeCode> TrainVideoTCIN { get; private set; }
        public DataObject<TimeCode> TrainVideoTCOUT { get; private set; }
        public DataPrimitif<short> TransitionTimer { get; private set; }
        public DataEnum<CIPRemoteConstants.ElemPlsTypeBorneIn, byte> TypeBorneIn { get; private set; }
        public DataEnum<CIPRemoteConstants.ElemPlsTypeBorneOut, byte> TypeBorneOut { get; private set; }
        public DataPrimitif<string> VarID { get; private set; }
        /// <summary>
        /// In-point as an IRQ count. In duration mode for trains, the clip-name column compares it
        /// against a two-second threshold to choose between LIVE and DELAY. The layback and
        /// duration columns also subtract it from other points.
        /// </summary>
        public DataPrimitif<uint> VideoBorneIn { get; private set; }
        /// <summary>
        /// Out-point as an IRQ count. The value uint.MaxValue is never turned into a duration; the
        /// duration column shows UNKNOWN instead.
        /// </summary>
        public DataPrimitif<uint> VideoBorneOut { get; private set; }
        public DataPrimitif<short> VideoEffectDuration { get; private set; }
        public DataPrimitif<byte> VideoEffectType { get; private set; }
        public DataPrimitif<string> UmID { get; private set; }
        /// <summary>
        /// Checked first in most grid columns. A black clip short-circuits to ClipLouthID text, a
        /// dashed timecode or UNKNOWN, before any train or virtual logic runs.
        /// </summary>
        public DataPrimitif<bool> IsBlackClip { get; private set; }
        public DataPrimitif<string> VirtualVarID { get; private set; }
        public DataObject<TimeCode> OnAirTime { get; private set; }
        /// <summary>
        /// Checked right after IsBlackClip in the timecode and date columns. Virtual clips use
        /// INVirtual and OUTVirtual, or fixed placeholders, instead of the recorded timecodes.
        /// </summary>
        public DataPrimitif<bool> IsVirtualClip { get; private set; }
        public DataPrimitif<string> ClipName { get; private set; }
        /// <summary>
        /// Drives the clip-status column text. In the clip-name column, only the AVAILABLE_LOCAL
        /// and AVAILABLE_FROM_FILESERVER values lead to the train LIVE or DELAY decoration.
        /// </summary>
        public DataEnum<CIPRemoteConstants.ElemPlsStatus, byte> Status { get; private set; }
        /// <summary>
        /// Selects the train branch in the clip-name, camera-name, timecode and capture-date
        /// columns. Those branches read the TrainVideoTC* fields instead of the VideoTC* ones.
        /// </summary>
        public DataPrimitif<bool> IsTrain { get; private set; }
        /// <summary>
        /// Passed to every TimeCode formatting call in this class. In the time-in and time-out
        /// columns, a value of 4 makes the dashed placeholder "--:--:--;--" instead of
        /// "--:--:--:--".
        /// </summary>
        public DataPrimitif<byte> VideoFormat { get; private set; }
        /// <summary>
        /// Tag list read by the NBTAGS column, which counts tags by their Command value, and by
        /// GetAudioLevelValue, which reads the first tag whose Command is 18. Like
        /// IdentifiantPlaylistElems, it has a public setter and may be replaced or nulled from
        /// outside.
        /// </summary>
        public ClonableList<ILogicIpdBasedPlaylistTag> Tags { get; set; }
        public DataPrimitif<string> AssetItemCameraName { get; private set; }
        public DataPrimitif<string> AssetItemDisplayLsmKey { get; private set; }
        public DataEnum<CIPRemoteConstants.FillAndKeyType, byte> FillKeyType { get; private set; }
        public DataObject<TimeCode> TrainVideoTCOUTUSR { get; private set; }
        public DataObject<TimeCode> TrainVideoTCINPrimary { get; private set; }
        public DataObject<TimeCode> TrainVideoTCINUSR { get; private set; }
        public DataObject<TimeCode> TrainVideoTCOUTPrimary { get; private set; }
        /// <summary>
        /// Each recorded video point exists in LTC, USR and Primary variants. The grid groups
        /// TIMEIN, USRTIMEIN and PRIMARYTIMEIN (and the matching OUT and capture-date columns) pick
        /// exactly one of the three.
        /// </summary>
        public DataObject<TimeCode> VideoTCInLTC { get; private set; }
        public DataObject<TimeCode> VideoTCInPrimary { get; private set; }
        public DataObject<TimeCode> VideoTCInUSR { get; private set; }
        public DataObject<TimeCode> VideoTCOutLTC { get; private set; }
        public DataObject<TimeCode> VideoTCOutUSR { get; private set; }
        public DataObject<TimeCode> VideoTCOutPrimary { get; private set; }
        /// <summary>
        /// The colour components are copied by the constructor, From, To and Clone, but
        /// ConvertElemDataToGridData never reads them.
        /// </summary>
        public DataPrimitif<byte> BackColor_B { get; private set; }
        public DataPrimitif<byte> BackColor_G { get; private set; }
        public DataPrimitif<byte> BackColor_R { get; private set; }
        public DataPrimitif<byte> ForeColor_B { get; private set; }
        public DataPrimitif<byte> ForeColor_G { get; private set; }
        public DataPrimitif<byte> ForeColor_R { get; private set; }
        public DataPrimitif<uint> LsmSerialNum { get; private set; }
        public DataObject<TimeCode> AudioTCDuration { get; private set; }
        public DataObject<TimeCode> AudioTCInLTC { get; private set; }
        public DataObject<TimeCode> AudioTCInPrimary { get; private set; }
        public DataObject<TimeCode> AudioTCInUSR { get; private set; }
        public DataObject<TimeCode> AudioTCOutLTC { get; private set; }
        public DataObject<TimeCode> AudioTCOutPrimary { get; private set; }
        public DataObject<TimeCode> AudioTCOutUSR { get; private set; }
        public DataPrimitif<int> VideoOffsetTCIn { get; private set; }
        public DataObject<TimeCode> VideoTCDuration { get; private set; }
        public DataEnum<CIPRemoteConstants.TC_PRIMARY, byte> AssetItemPrimaryType { get; private set; }
        public DataPrimitif<uint> ProtectIn { get; private set; }
        public DataPrimitif<uint> ProtectOut { get; private set; }
        public DataPrimitif<int> AssetID { get; private set; }
        public DataObject<TimeCode> LimitINPrimary { get; private set; }
        public DataObject<TimeCode> LimitOUTPrimary { get; private set; }
        public DataObject<TimeCode> LimitInLTC { get; private set; }
        public DataObject<TimeCode> LimitOutLTC { get; private set; }
        public DataPrimitif<string> AssetItemCamera { get; private set; }
        public DataPrimitif<bool> AssetItemIsTrain { get; private set; }
        public DataPrimitif<int> VideoOffsetTCOut { get; private set; }
        public DataPrimitif<int> AudioOffsetTCIn { get; private set; }
        public DataPrimitif<int> AudioOffsetTCOut { get; private set; }
        public DataObject<TimeCode> TrainAudioTCOUTPrimary { get; private set; }
        public DataObject<TimeCode> TrainAudioTCOUTUSR { get; private set; }
        public DataObject<TimeCode> TrainAudioTCINPrimary { get; private set; }
        public DataObject<TimeCode> TrainAudioTCINUSR { get; private set; }
        public DataPrimitif<int> NbFileHI { get; private set; }
        public DataPrimitif<int> NbFileLO { get; private set; }
        public DataPrimitif<int> NbXTHI { get; private set; }
        public DataPrimitif<int> NbXTLO { get; private set; }
        public DataPrimitif<int> NbFileLOOffline { get; private set; }
        public DataPrimitif<int> NbFileHiOffline { get; private set; }
        public DataEnum<CIPRemoteConstants.Mode, byte> AssetItemMode { get; private set; }
        public DataObject<TimeCode> LimitInUSR { get; private set; }
        public DataObject<TimeCode> LimitOutUSR { get; private set; }
        public DataPrimitif<int> AssetItemLsmID { get; private set; }
        public DataEnum<CIPRemoteConstants.OnlineStatus, byte> AssetItemOnlineStatus { get; private set; }
        /// <summary>
        /// The only wrapper with a public setter among the enum fields. Clone copies it only when
        /// it is not null, so a clone otherwise keeps the fresh wrapper from its own InitField.
        /// </summary>
        public DataEnum<CIPRemoteConstants.PlsOperationType, byte> OperationType { get; set; }
        /// <summary>
        /// Category string passed with every exception that this class catches and logs. Changing
        /// it changes how those log entries are grouped.
        /// </summary>
        protected string m_LogType = "LogicData";
        /// <summary>
        /// Scratch TimeCode shared by the branches of ConvertElemDataToGridData. Some branches
        /// mutate it with SetVideoFormat and SetIRQ, and others replace it with a new instance or
        /// with the result of a TimeCode addition. After a call, it holds whatever the last branch
        /// taken left in it.
        /// </summary>
        private TimeCode s_TcToDoToString = new TimeCode(); // only to do the toString opération
        /// <summary>
        /// Public setter, created empty in InitField. Among the methods here, only Clone copies it,
        /// and neither From nor To carries it across.
        /// </summary>
        public DataObject<TimeCode> OnAirTimeAsWillRunLog { get; set; }
        /// <summary>
        /// Number of random repeat . EG if clip have nbRunLoop = 3, but played 1 time, this field content equal 2
        /// </summary>
        public DataPrimitif<int> NbRunLoopToExecuted { get; private set; }
        /// <summary>
        /// Holds a letter string, not a number. From fills it by converting the data-access channel
        /// number through MulticamUtilities.GetLetterForChannelMPlaylist, and Clone copies it.
        /// </summary>
        public DataPrimitif<string> Channel { get; private set; }
        /// <summary>
        /// Copied in every direction: by the constructor, From, To and Clone.
        /// </summary>
        public DataPrimitif<int> Left { get; private set; }

        /// <summary>
        /// Constructor of the IpdBasedPlaylistElem.
        /// </summary>
        public IpdBasedPlaylistElem()
        {
            // Must run before anything else, because every later CopyFrom or Value access targets
            // a wrapper that only InitField creates.
            InitField();
        }

        /// <summary>
        /// Second constructor of the IpdBasedPlaylistElem whose sets the fields with the fields of the IDAIpdBasedPlaylistElem object
        /// </summary>
        /// <param name="_obj">IDAIpdBasedPlaylistElem object containing the informations to use</param>
        public IpdBasedPlaylistElem(IDAIpdBasedPlaylistElem _obj)
        {
            // Any exception during the copy is logged and swallowed. The object is still
            // constructed, with the fields copied so far and InitField defaults for the rest.
            try
            {
                // Creates every wrapper, including empty IdentifiantPlaylistElems and Tags lists,
                // so the CopyFrom calls below have targets. Without it, the first CopyFrom would
                // throw NullReferenceException, which the catch would log, leaving every field
                // unset.
                InitField();
                Left.CopyFrom(_obj.Left);
                AssetItemID.CopyFrom(_obj.AssetItemID);
                AudioBorneIn.CopyFrom(_obj.AudioBorneIn);
                AudioBorneOut.CopyFrom(_obj.AudioBorneOut);
                AudioEffectDuration.CopyFrom(_obj.AudioEffectDuration);
                AudioEffectType.CopyFrom(_obj.AudioEffectType);
                BoundariesMode.CopyFrom(_obj.BoundariesMode);
                ClipLouthID.CopyFrom(_obj.ClipLouthID);
                ClipStatus.CopyFrom(_obj.ClipStatus);
                Comment.CopyFrom(_obj.Comment);
                CustomField1.CopyFrom(_obj.CustomField1);
                CustomField2.CopyFrom(_obj.CustomField2);
                CustomField3.CopyFrom(_obj.CustomField3);
                CustomField4.CopyFrom(_obj.CustomField4);
                CustomField5.CopyFrom(_obj.CustomField5);
                CustomField6.CopyFrom(_obj.CustomField6);
                ElemGuid.CopyFrom(_obj.ElemGuid);
                ElemType.CopyFrom(_obj.ElemType);
                FreezeMode.CopyFrom(_obj.FreezeMode);
                Guid.CopyFrom(_obj.Guid);
                ID.CopyFrom(_obj.ID);
                // A null source list leaves the empty list from InitField in place. A non-null
                // source is converted item by item rather than shared.
                if (_obj.IdentifiantPlaylistElems != null)
                {
                    if (IdentifiantPlaylistElems == null)
                    {
                        IdentifiantPlaylistElems = new ClonableList<ILogicIdentifiantPlaylistElem>();
                    }
                    foreach (IDAIdentifiantPlaylistElem elem in _obj.IdentifiantPlaylistElems)
                    {
                        // Each entry is built through LogicFactory and filled via its internal
                        // interface's From. The logic list therefore holds new logic objects
                        // rather than the data-access items themselves.
                        ILogicIdentifiantPlaylistElem tmp = LogicFactory.Instance.CreateILogicIdentifiantPlaylistElem("IpdBasedPlaylistElem");
                        (tmp as ILogicInternalIdentifiantPlaylistElem).From(elem);
                        IdentifiantPlaylistElems.Add(tmp);
                    }
                }
                INVirtual.CopyFrom(_obj.INVirtual);
                NameVirtual.CopyFrom(_obj.NameVirtual);
                NbRunLoop.CopyFrom(_obj.NbRunLoop);
                OUTVirtual.CopyFrom(_obj.OUTVirtual);
                PlaylistElemNum.CopyFrom(_obj.PlaylistElemNum);
                // The data-access member is named IpdBasedPlaylistItemID, while the logic member
                // is PlaylistItemID. To maps it back in the other direction.
                PlaylistItemID.CopyFrom(_obj.IpdBasedPlaylistItemID);
                RecreateThumbnail.CopyFrom(_obj.RecreateThumbnail);
                SpeedD.CopyFrom(_obj.SpeedD);
                SpeedN.CopyFrom(_obj.SpeedN);
                SQLStatus.CopyFrom(_obj.SQLStatus);
                StartMode.CopyFrom(_obj.StartMode);
                StartModeGPI.CopyFrom(_obj.StartModeGPI);
                StartModeTime.CopyFrom(_obj.StartModeTime);
                StillMode.CopyFrom(_obj.StillMode);
                ThirdPartyID.CopyFrom(_obj.ThirdPartyID);
                ThumbnailLastQuery.CopyFrom(_obj.ThumbnailLastQuery);
                ThumbnailTCRefPath.CopyFrom(_obj.ThumbnailTCRefPath);
                TrainAudioTCIN.CopyFrom(_obj.TrainAudioTCIN);
                TrainAudioTCOUT.CopyFrom(_obj.TrainAudioTCOUT);
                TrainDelay.CopyFrom(_obj.TrainDelay);
                TrainDelayDuration.CopyFrom(_obj.TrainDelayDuration);
                TrainVideoTCIN.CopyFrom(_obj.TrainVideoTCIN);
                TrainVideoTCOUT.CopyFrom(_obj.TrainVideoTCOUT);
                TransitionTimer.CopyFrom(_obj.TransitionTimer);
                TypeBorneIn.CopyFrom(_obj.TypeBorneIn);
                TypeBorneOut.CopyFrom(_obj.TypeBorneOut);
                VarID.CopyFrom(_obj.VarID);
                VideoBorneIn.CopyFrom(_obj.VideoBorneIn);
                VideoBorneOut.CopyFrom(_obj.VideoBorneOut);
                VideoEffectDuration.CopyFrom(_obj.VideoEffectDuration);
                VideoEffectType.CopyFrom(_obj.VideoEffectType);
                BackColor_B.CopyFrom(_obj.BackColor_B);
                BackColor_G.CopyFrom(_obj.BackColor_G);
                BackColor_R.CopyFrom(_obj.BackColor_R);
                ForeColor_B.CopyFrom(_obj.ForeColor_B);
                ForeColor_G.CopyFrom(_obj.ForeColor_G);
                ForeColor_R.CopyFrom(_obj.ForeColor_R);
                BackColor_B.CopyFrom(_obj.BackColor_B);
                BackColor_G.CopyFrom(_obj.BackColor_G);
                BackColor_R.CopyFrom(_obj.BackColor_R);
                ForeColor_B.CopyFrom(_obj.ForeColor_B);
                ForeColor_G.CopyFrom(_obj.ForeColor_G);
                ForeColor_R.CopyFrom(_obj.ForeColor_R);
                ProtectIn.CopyFrom(_obj.ProtectIn);
                ProtectOut.CopyFrom(_obj.ProtectOut);
                AssetItemPrimaryType.CopyFrom(_obj.AssetItemPrimaryType);
                LsmSerialNum.CopyFrom(_obj.LsmSerialNum);
                AudioTCDuration.CopyFrom(_obj.AudioTCDuration);
                AudioTCInLTC.CopyFrom(_obj.AudioTCInLTC);
                AudioTCInPrimary.CopyFrom(_obj.AudioTCInPrimary);
                AudioTCInUSR.CopyFrom(_obj.AudioTCInUSR);
                AudioTCOutLTC.CopyFrom(_obj.AudioTCOutLTC);
                AudioTCOutPrimary.CopyFrom(_obj.AudioTCOutPrimary);
                AudioTCOutUSR.CopyFrom(_obj.AudioTCOutUSR);
                VideoOffsetTCIn.CopyFrom(_obj.VideoOffsetTCIn);
                VideoTCDuration.CopyFrom(_obj.VideoTCDuration);
                UmID.CopyFrom(_obj.UmID);
                IsBlackClip.CopyFrom(_obj.IsBlackClip);
                VirtualVarID.CopyFrom(_obj.VirtualVarID);
                OnAirTime.CopyFrom(_obj.OnAirTime);
                IsVirtualClip.CopyFrom(_obj.IsVirtualClip);
                ClipName.CopyFrom(_obj.ClipName);
                Status.CopyFrom(_obj.Status);
                IsTrain.CopyFrom(_obj.IsTrain);
                VideoFormat.CopyFrom(_obj.VideoFormat);
                OperationType.CopyFrom(_obj.OperationType);
                // Tags follow the same pattern as IdentifiantPlaylistElems: each data-access tag
                // is turned into a new logic tag from LogicFactory and appended to the list.
                if (_obj.Tags != null)
                {
                    if (Tags == null)
                    {
                        Tags = new ClonableList<ILogicIpdBasedPlaylistTag>();
                    }
                    foreach (IDAIpdBasedPlaylistTag elem in _obj.Tags)
                    {
                        ILogicIpdBasedPlaylistTag tmp = LogicFactory.Instance.CreateILogicIpdBasedPlaylistTag("IpdBasedPlaylistElem");
                        (tmp as ILogicInternalIpdBasedPlaylistTag).From(elem);
                        Tags.Add(tmp);
                    }
                }
                AssetItemCamera.CopyFrom(_obj.AssetItemCamera);
                AssetItemCameraName.CopyFrom(_obj.AssetItemCameraName);
                AssetItemDisplayLsmKey.CopyFrom(_obj.AssetItemDisplayLsmKey);
                FillKeyType.CopyFrom(_obj.FillKeyType);
                TrainVideoTCOUTUSR.CopyFrom(_obj.TrainVideoTCOUTUSR);
                TrainVideoTCINPrimary.CopyFrom(_obj.TrainVideoTCINPrimary);
                TrainVideoTCINUSR.CopyFrom(_obj.TrainVideoTCINUSR);
                TrainVideoTCOUTPrimary.CopyFrom(_obj.TrainVideoTCOUTPrimary);
                VideoTCInLTC.CopyFrom(_obj.VideoTCInLTC);
                VideoTCInPrimary.CopyFrom(_obj.VideoTCInPrimary);
                VideoTCInUSR.CopyFrom(_obj.VideoTCInUSR);
                VideoTCOutLTC.CopyFrom(_obj.VideoTCOutLTC);
                VideoTCOutUSR.CopyFrom(_obj.VideoTCOutUSR);
                VideoTCOutPrimary.CopyFrom(_obj.VideoTCOutPrimary);
                LimitINPrimary.CopyFrom(_obj.LimitINPrimary);
                LimitOUTPrimary.CopyFrom(_obj.LimitOUTPrimary);
                AssetID.CopyFrom(_obj.AssetID);
                LimitInLTC.CopyFrom(_obj.LimitInLTC);
                LimitOutLTC.CopyFrom(_obj.LimitOutLTC);
                AssetItemIsTrain.CopyFrom(_obj.AssetItemIsTrain);
                VideoOffsetTCOut.CopyFrom(_obj.VideoOffsetTCOut);
                AudioOffsetTCIn.CopyFrom(_obj.AudioOffsetTCIn);
                AudioOffsetTCOut.CopyFrom(_obj.AudioOffsetTCOut);
                TrainAudioTCOUTPrimary.CopyFrom(_obj.TrainAudioTCOUTPrimary);
                TrainAudioTCOUTUSR.CopyFrom(_obj.TrainAudioTCOUTUSR);
                TrainAudioTCINPrimary.CopyFrom(_obj.TrainAudioTCINPrimary);
                TrainAudioTCINUSR.CopyFrom(_obj.TrainAudioTCINUSR);
                NbFileHI.CopyFrom(_obj.NbFileHI);
                NbFileLO.CopyFrom(_obj.NbFileLO);
                NbXTHI.CopyFrom(_obj.NbXTHI);
                NbXTLO.CopyFrom(_obj.NbXTLO);
                NbFileLOOffline.CopyFrom(_obj.NbFileLOOffline);
                NbFileHiOffline.CopyFrom(_obj.NbFileHiOffline);
                AssetItemMode.CopyFrom(_obj.AssetItemMode);
                // The data-access members are spelled LimitInUSER and LimitOutUSER, while the
                // logic members end in USR. To maps them back the same way.
                LimitInUSR.CopyFrom(_obj.LimitInUSER);
                LimitOutUSR.CopyFrom(_obj.LimitOutUSER);
                AssetItemLsmID.CopyFrom(_obj.AssetItemLsmID);
                AssetItemOnlineStatus.CopyFrom(_obj.AssetItemOnlineStatus);
            }
            catch (Exception e)
            {
                // Logs with the m_LogType category. Construction still completes, so a caller
                // cannot tell a partial copy from a full one by the return alone.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Initializes the fields of the IpdBasedPlaylistElem.
        /// </summary>
        private void InitField()
        {
            // A failure partway through leaves every later wrapper null. Later reads of such a
            // field would then throw in the caller, outside this catch.
            try
            {
                Left = new DataPrimitif<int>();
                // Starting with empty, non-null lists lets ConvertElemDataToGridData iterate Tags
                // without a null check, and lets From and the constructor append directly.
                IdentifiantPlaylistElems = new ClonableList<ILogicIdentifiantPlaylistElem>();
                AssetItemID = new DataPrimitif<int>();
                AudioBorneIn = new DataPrimitif<uint>();
                AudioBorneOut = new DataPrimitif<uint>();
                AudioEffectDuration = new DataPrimitif<short>();
                AudioEffectType = new DataPrimitif<byte>();
                BoundariesMode = new DataEnum<CIPRemoteConstants.BoundariesMode, byte>();
                ClipLouthID = new DataPrimitif<string>();
                ClipStatus = new DataEnum<CIPRemoteConstants.ClipStatus, byte>();
                Comment = new DataPrimitif<string>();
                CustomField1 = new DataPrimitif<string>();
                CustomField2 = new DataPrimitif<string>();
                CustomField3 = new DataPrimitif<string>();
                CustomField4 = new DataPrimitif<string>();
                CustomField5 = new DataPrimitif<string>();
                CustomField6 = new DataPrimitif<string>();
                ElemGuid = new DataPrimitif<Guid>();
                ElemType = new DataEnum<CIPRemoteConstants.ElemPlsType, byte>();
                FreezeMode = new DataEnum<CIPRemoteConstants.ElemFreezeMode, byte>();
                Guid = new DataPrimitif<Guid>();
                ID = new DataPrimitif<int>();
                INVirtual = new DataObject<TimeCode>();
                NameVirtual = new DataPrimitif<string>();
                NbRunLoop = new DataPrimitif<ushort>();
                OUTVirtual = new DataObject<TimeCode>();
                PlaylistElemNum = new DataPrimitif<int>();
                PlaylistItemID = new DataPrimitif<int>();
                Position = new DataPrimitif<short>();
                RecreateThumbnail = new DataPrimitif<bool>();
                SpeedD = new DataPrimitif<short>();
                SpeedN = new DataPrimitif<short>();
                SQLStatus = new DataEnum<CIPRemoteConstants.SQLStatus, byte>();
                StartMode = new DataEnum<CIPRemoteConstants.ElemPlsStartMode, byte>();
                StartModeGPI = new DataPrimitif<byte>();
                StartModeTime = new DataObject<TimeCode>();
                StillMode = new DataEnum<CIPRemoteConstants.ElemPlsStillMode, byte>();
                ThirdPartyID = new DataPrimitif<string>();
                // Unlike the other wrappers, this one starts with an explicit value: the DateTime
                // form of TimeCode.Empty. To applies the same value when it finds DateTime's
                // default, so both paths agree on what an unset thumbnail query time looks like.
                ThumbnailLastQuery = new DataPrimitif<DateTime>(TimeCode.Empty.ToDateTime());
                ThumbnailTCRefPath = new DataPrimitif<string>();
                TrainAudioTCIN = new DataObject<TimeCode>();
                TrainAudioTCOUT = new DataObject<TimeCode>();
                TrainDelay = new DataPrimitif<uint>();
                TrainDelayDuration = new DataPrimitif<uint>();
                TrainVideoTCIN = new DataObject<TimeCode>();
                TrainVideoTCOUT = new DataObject<TimeCode>();
                TransitionTimer = new DataPrimitif<short>();
                TypeBorneIn = new DataEnum<CIPRemoteConstants.ElemPlsTypeBorneIn, byte>();
                TypeBorneOut = new DataEnum<CIPRemoteConstants.ElemPlsTypeBorneOut, byte>();
                VarID = new DataPrimitif<string>();
                VideoBorneIn = new DataPrimitif<uint>();
                VideoBorneOut = new DataPrimitif<uint>();
                VideoEffectDuration = new DataPrimitif<short>();
                VideoEffectType = new DataPrimitif<byte>();
                BackColor_R = new DataPrimitif<byte>();
                BackColor_G = new DataPrimitif<byte>();
                BackColor_B = new DataPrimitif<byte>();
                ForeColor_R = new DataPrimitif<byte>();
                ForeColor_G = new DataPrimitif<byte>();
                ForeColor_B = new DataPrimitif<byte>();
                LsmSerialNum = new DataPrimitif<uint>();
                AudioTCDuration = new DataObject<TimeCode>();
                AudioTCInLTC = new DataObject<TimeCode>();
                AudioTCInPrimary = new DataObject<TimeCode>();
                AudioTCInUSR = new DataObject<TimeCode>();
                AudioTCOutLTC = new DataObject<TimeCode>();
                AudioTCOutPrimary = new DataObject<TimeCode>();
                AudioTCOutUSR = new DataObject<TimeCode>();
                UmID = new DataPrimitif<string>();
                IsBlackClip = new DataPrimitif<bool>();
                VirtualVarID = new DataPrimitif<string>();
                OnAirTime = new DataObject<TimeCode>();
                IsVirtualClip = new DataPrimitif<bool>();
                ClipName = new DataPrimitif<string>();
                Status = new DataEnum<CIPRemoteConstants.ElemPlsStatus, byte>();
                IsTrain = new DataPrimitif<bool>();
                VideoFormat = new DataPrimitif<byte>();
                // Tags starts as an empty list. The NBTAGS column then shows "0", and
                // GetAudioLevelValue returns 0, until tags are loaded.
                Tags = new ClonableList<ILogicIpdBasedPlaylistTag>();
                AssetItemCameraName = new DataPrimitif<string>();
                AssetItemDisplayLsmKey = new DataPrimitif<string>();
                FillKeyType = new DataEnum<CIPRemoteConstants.FillAndKeyType, byte>();
                TrainVideoTCOUTUSR = new DataObject<TimeCode>();
                TrainVideoTCINPrimary = new DataObject<TimeCode>();
                TrainVideoTCINUSR = new DataObject<TimeCode>();
                TrainVideoTCOUTPrimary = new DataObject<TimeCode>();
                VideoTCInLTC = new DataObject<TimeCode>();
                VideoTCInPrimary = new DataObject<TimeCode>();
                VideoTCInUSR = new DataObject<TimeCode>();
                VideoTCOutLTC = new DataObject<TimeCode>();
                VideoTCOutUSR = new DataObject<TimeCode>();
                VideoTCOutPrimary = new DataObject<TimeCode>();
                BackColor_B = new DataPrimitif<byte>();
                BackColor_G = new DataPrimitif<byte>();
                BackColor_R = new DataPrimitif<byte>();
                ForeColor_B = new DataPrimitif<byte>();
                ForeColor_G = new DataPrimitif<byte>();
                ForeColor_R = new DataPrimitif<byte>();
                LsmSerialNum = new DataPrimitif<uint>();
                AudioTCDuration = new DataObject<TimeCode>();
                AudioTCInLTC = new DataObject<TimeCode>();
                AudioTCInPrimary = new DataObject<TimeCode>();
                AudioTCInUSR = new DataObject<TimeCode>();
                AudioTCOutLTC = new DataObject<TimeCode>();
                AudioTCOutPrimary = new DataObject<TimeCode>();
                AudioTCOutUSR = new DataObject<TimeCode>();
                VideoOffsetTCIn = new DataPrimitif<int>();
                VideoTCDuration = new DataObject<TimeCode>();
                AssetItemPrimaryType = new DataEnum<CIPRemoteConstants.TC_PRIMARY, byte>();
                ProtectIn = new DataPrimitif<uint>();
                ProtectOut = new DataPrimitif<uint>();
                LimitINPrimary = new DataObject<TimeCode>();
                LimitOUTPrimary = new DataObject<TimeCode>();
                AssetID = new DataPrimitif<int>();
                LimitInLTC = new DataObject<TimeCode>();
                LimitOutLTC = new DataObject<TimeCode>();
                AssetItemCamera = new DataPrimitif<string>();
                AssetItemIsTrain = new DataPrimitif<bool>();
                VideoOffsetTCOut = new DataPrimitif<int>();
                AudioOffsetTCIn = new DataPrimitif<int>();
                AudioOffsetTCOut = new DataPrimitif<int>();
                TrainAudioTCOUTPrimary = new DataObject<TimeCode>();
                TrainAudioTCOUTUSR = new DataObject<TimeCode>();
                TrainAudioTCINPrimary = new DataObject<TimeCode>();
                TrainAudioTCINUSR = new DataObject<TimeCode>();
                NbFileHI = new DataPrimitif<int>();
                NbFileLO = new DataPrimitif<int>();
                NbXTHI = new DataPrimitif<int>();
                NbXTLO = new DataPrimitif<int>();
                NbFileLOOffline = new DataPrimitif<int>();
                NbFileHiOffline = new DataPrimitif<int>();
                AssetItemMode = new DataEnum<CIPRemoteConstants.Mode, byte>();
                LimitInUSR = new DataObject<TimeCode>();
                LimitOutUSR = new DataObject<TimeCode>();
                AssetItemLsmID = new DataPrimitif<int>();
                AssetItemOnlineStatus = new DataEnum<CIPRemoteConstants.OnlineStatus, byte>();
                // Created here, so Clone's IsNull check on OperationType reads a real wrapper even
                // when no source data was ever copied.
                OperationType = new DataEnum<CIPRemoteConstants.PlsOperationType, byte>();
                OnAirTimeAsWillRunLog = new DataObject<TimeCode>();
                NbRunLoopToExecuted = new DataPrimitif<int>();
                Channel = new DataPrimitif<string>();
            }
            catch (Exception e)
            {
                // Logged and swallowed, like the other catches. The constructor then continues
                // with whatever wrappers exist.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }


        /// <summary>
        /// Converts the Element Data field according to its type into a string field displayed in Playlist Grid
        /// </summary>
        /// <param name="_columnType">Column that contains ElemData field corresponding to the Element Data column</param>
        /// <returns>converted string</returns>
        public string ConvertElemDataToGridData(CIPRemoteConstants.PlaylistColumnsType _columnType)
        {
            // Start value returned for any column not handled by the switch, and for columns whose
            // branch threw before assigning a value.
            string convertedElemData = "";
            uint tmpVideoBorneOut;
            try
            {
                // Every branch ends with break, except the timecode and date branches for black or
                // virtual clips, which return immediately. Both paths hand back the same
                // convertedElemData variable.
                switch (_columnType)
                {
                    case CIPRemoteConstants.PlaylistColumnsType.PLAYLIST_UMID:
                        // Null wrapper, null string and empty string all give String.Empty.
                        // Otherwise, surrounding white space is trimmed, so "  X " shows as "X".
                        if (this.UmID.IsNull || this.UmID.Value == null || this.UmID.Value == "")
                        {
                            convertedElemData = String.Empty;
                        }
                        else
                        {
                            convertedElemData = this.UmID.Value.Trim();
                        }
                        break;
                    
                    case CIPRemoteConstants.PlaylistColumnsType.PLAYLIST_VARID:
                        // A black clip shows its ClipLouthID in the VARID column. Only non-black
                        // elements fall through to VirtualVarID, with the same null and empty
                        // handling as the UMID column.
                        if (this.IsBlackClip == true)
                        {
                            convertedElemData = this.ClipLouthID;
                        }
                        else if (this.VirtualVarID.IsNull || this.VirtualVarID.Value == null || this.VirtualVarID.Value == "")
                        {
                            convertedElemData = String.Empty;
                        }
                        else
                        {
                            convertedElemData = this.VirtualVarID.Value.Trim();
                        }
                        break;
                    
                    case CIPRemoteConstants.PlaylistColumnsType.PLAYLIST_ONAIRTIME:
                        // No null check is made here. The text is whatever the OnAirTime value's
                        // ToString produces, including the empty TimeCode.
                        convertedElemData = this.OnAirTime.Value.ToString();
                        break;
                    
                    case CIPRemoteConstants.PlaylistColumnsType.PLAYLIST_CLIPNAME:
                        // A virtual clip always shows NameVirtual. A null ClipName gives "". Only
                        // available elements (local or file server) go through the train
                        // decoration; every other status shows ClipName as stored.
                        if (this.IsVirtualClip == true)
                        {
                            convertedElemData = this.NameVirtual.Value.ToString();
                        }
                        else if (this.ClipName.IsNull || this.ClipName.Value == null)
                        {
                            convertedElemData = "";
                        }
                        else if ((this.Status == CIPRemoteConstants.ElemPlsStatus.AVAILABLE_LOCAL) || (this.Status == CIPRemoteConstants.ElemPlsStatus.AVAILABLE_FROM_FILESERVER))
                        {
                            if (this.IsTrain == false)
                            {
                                convertedElemData = this.ClipName;
                            }
                            else
                            {
                                //info for delayed
                                s_TcToDoToString = new TimeCode(this.VideoFormat);
                                // Builds a two-second TimeCode in the element's own VideoFormat.
                                // Its IRQ count is the threshold that separates LIVE from DELAY,
                                // so the threshold in IRQ units depends on the format.
                                s_TcToDoToString.SetDateTime(0, 0, 2, 0, false);// Default timecode of 2 seconds
                                // A duration-mode in-point at or below two seconds counts as LIVE.
                                // A larger duration, or any non-duration in-point type, counts as
                                // DELAY. For example, a VideoBorneIn equal to one second's IRQ
                                // count gives "<train name> - LIVE".
                                if (this.TypeBorneIn.Value == CIPRemoteConstants.ElemPlsTypeBorneIn.TBI_DURATION && this.VideoBorneIn <= s_TcToDoToString.ToIRQ())
                                {
                                    convertedElemData = DataAccess.DAStatic.Instance.IpdBasedPlaylistElemStatic.GetTrainName(this.ClipLouthID.Value).Trim() + " - LIVE";
                                }
                                else
                                {
                                    // The train name comes from DAStatic through the ClipLouthID,
                                    // trimmed, so a data-access lookup happens on every repaint of
                                    // this column for train elements.
                                    convertedElemData = DataAccess.DAStatic.Instance.IpdBasedPlaylistElemStatic.GetTrainName(this.ClipLouthID.Value).Trim() + " - DELAY";
                                    // Only duration-mode in-points append the delay length. The
                                    // scratch TimeCode, still in this element's format, is set to
                                    // VideoBorneIn and formatted, giving "<name> - DELAY
                                    // <timecode>". Other in-point types show the suffix alone.
                                    if (this.TypeBorneIn.Value == CIPRemoteConstants.ElemPlsTypeBorneIn.TBI_DURATION)
                                    {
                                        s_TcToDoToString.SetIRQ(this.VideoBorneIn.Value);
                                        convertedElemData += " " + s_TcToDoToString.ToString();
                                    }
                                }
                            }
                        }
                        else
                        {
                            convertedElemData = this.ClipName;
                        }
                        break;
                    
                    case CIPRemoteConstants.PlaylistColumnsType.PLAYLIST_DISPLAYLSMKEY:
                        // Same rule as UMID: text is shown only when the wrapper is not null and
                        // the string is neither null nor empty, and it is then trimmed.
                        if (this.AssetItemDisplayLsmKey.IsNull == false && this.AssetItemDisplayLsmKey.Value != null && this.AssetItemDisplayLsmKey.Value != "")
                        {
                            convertedElemData = this.AssetItemDisplayLsmKey.Value.Trim();
                        }
                        else
                        {
                            convertedElemData = "";
                        }
                        break;
                    
                    case CIPRemoteConstants.PlaylistColumnsType.PLAYLIST_CLIPSTATUS:
                        // Four fixed strings, not localized. Any status other than the three named
                        // ones, including values added to the enum later, shows "Local_Unavail".
                        if (this.Status == CIPRemoteConstants.ElemPlsStatus.AVAILABLE_LOCAL)
                        {
                            convertedElemData = "Local_Avail";
                        }
                        else if (this.Status == CIPRemoteConstants.ElemPlsStatus.AVAILABLE_FROM_FILESERVER)
                        {
                            convertedElemData = "Network_Avail";
                        }
                        else if (this.Status == CIPRemoteConstants.ElemPlsStatus.UNAVAILABLE_FROM_FILESERVER)
                        {
                            convertedElemData = "Network_Unavail";
                        }
                        else
                        {
                            convertedElemData = "Local_Unavail";
                        }
                        break;

                    case CIPRemoteConstants.PlaylistColumnsType.PLAYLIST_DURATION:
                        // When both bounds are user-set, the duration is VideoBorneOut minus
                        // VideoBorneIn. The train delay fields are not consulted at all on this
                        // path.
                        if (this.TypeBorneIn == CIPRemoteConstants.ElemPlsTypeBorneIn.TBI_USER
                            && this.TypeBorneOut == CIPRemoteConstants.ElemPlsTypeBorneOut.TBO_USER)
                        {
                            // The difference is computed in long so that an out-point below the
                            // in-point yields a negative number and falls to UNKNOWN, instead of
                            // wrapping to a huge uint. For example, in 500 and out 200 give -300,
                            // which shows UNKNOWN. A zero-length span also shows UNKNOWN.
                            if (this.VideoBorneOut.Value != uint.MaxValue && ((long)this.VideoBorneOut.Value - (long)this.VideoBorneIn.Value) > 0)
                            {
                                // Safe to subtract in uint here because the check above guarantees
                                // out is greater than in. For example, in 100 and out 250 give 150
                                // IRQ units, formatted in this element's VideoFormat.
                                uint durationIrq = this.VideoBorneOut.Value - this.VideoBorneIn.Value;
                                s_TcToDoToString.SetVideoFormat(this.VideoFormat);
                                s_TcToDoToString.SetIRQ(durationIrq);
                                convertedElemData = s_TcToDoToString.ToString();
                            }
                            else
                            {
                                convertedElemData = InfraStaticPublic.Instance.RessourceStringManagement.GetString("UNKNOWN");
                            }
                        }
                        else if (this.TrainDelayDuration.IsNull == false && this.TrainDelayDuration.Value != 0)
                        {
                            s_TcToDoToString.SetVideoFormat(this.VideoFormat);
                            s_TcToDoToString.SetIRQ(this.TrainDelayDuration.Value);
                            convertedElemData = s_TcToDoToString.ToString();
                        }
                        else if (this.TrainDelay.Value != 0)
                        {
                            convertedElemData = InfraStaticPublic.Instance.RessourceStringManagement.GetString("UNKNOWN");
                        }
                        else if (this.VideoBorneOut.Value != uint.MaxValue && ((long)this.VideoBorneOut.Value - (long)this.VideoBorneIn.Value) > 0)
                        {
                            tmpVideoBorneOut = this.VideoBorneOut.Value - this.VideoBorneIn.Value;
                            s_TcToDoToString.SetVideoFormat(this.VideoFormat);
                            s_TcToDoToString.SetIRQ(tmpVideoBorneOut);
                            convertedElemData = s_TcToDoToString.ToString();
                        }
                        else
                        {
                            convertedElemData = InfraStaticPublic.Instance.RessourceStringManagement.GetString("UNKNOWN");
                        }
                        break;
                    
                    case CIPRemoteConstants.PlaylistColumnsType.PLAYLIST_VIDEOTRANSITION:
                        // Each known video effect type maps to a resource-string key. Any other
                        // value, including unset, falls back to the CUT text.
                        if (this.VideoEffectType == Convert.ToByte(CIPRemoteConstants.VideoFX.VIDEOFX_TYPE_CUT))
                        {
                            convertedElemData = InfraStaticPublic.Instance.RessourceStringManagement.GetString("VDRPANEL_CUT");
                        }
                        else if (this.VideoEffectType == Convert.ToByte(CIPRemoteConstants.VideoFX.VIDEOFX_TYPE_MIX))
                        {
                            convertedElemData = InfraStaticPublic.Instance.RessourceStringManagement.GetString("VDRPANEL_MIX");
                        }
                        else if (this.VideoEffectType == Convert.ToByte(CIPRemoteConstants.VideoFX.VIDEOFX_TYPE_WIPELR))
                        {
                            convertedElemData = InfraStaticPublic.Instance.RessourceStringManagement.GetString("VDRPANEL_WIPELR");
                        }
                        else if (this.VideoEffectType == Convert.ToByte(CIPRemoteConstants.VideoFX.VIDEOFX_TYPE_WIPERL))
                        {
                            convertedElemData = InfraStaticPublic.Instance.RessourceStringManagement.GetString("VDRPANEL_WIPERL");
                        }
                        else if (this.VideoEffectType == Convert.ToByte(CIPRemoteConstants.VideoFX.VIDEOFX_TYPE_FADEFROMBLACK))
                        {
                            convertedElemData = InfraStaticPublic.Instance.RessourceStringManagement.GetString("VDR_PANEL_FADEFROMBLACK");
                        }
                        else if (this.VideoEffectType == Convert.ToByte(CIPRemoteConstants.VideoFX.VIDEOFX_TYPE_FADETOBLACK))
                        {
                            convertedElemData = InfraStaticPublic.Instance.RessourceStringManagement.GetString("VDR_PANEL_FADETOBLACK");
                        }
                        else if (this.VideoEffectType == Convert.ToByte(CIPRemoteConstants.VideoFX.VIDEOFX_TYPE_FADETOFROM_BLACK))
                        {
                            convertedElemData = InfraStaticPublic.Instance.RessourceStringManagement.GetString("VDR_PANEL_FADETOFROM_BLACK");
                        }
                        else
                        {
                            convertedElemData = InfraStaticPublic.Instance.RessourceStringManagement.GetString("VDRPANEL_CUT");
                        }
                        break;
                    
                    case CIPRemoteConstants.PlaylistColumnsType.PLAYLIST_VIDEOTRANSITIONDURATION:
                        // Formats the effect duration through
                        // TimeCode.TransformFieldTransitionToString in this element's VideoFormat.
                        // The audio column on the next case uses the video format too.
                        convertedElemData = TimeCode.TransformFieldTransitionToString(this.VideoEffectDuration, (byte)this.VideoFormat);
                        break;
                    
                    case CIPRemoteConstants.PlaylistColumnsType.PLAYLIST_AUDIOTRANSITIONDURATION:
                        convertedElemData = TimeCode.TransformFieldTransitionToString(this.AudioEffectDuration, (byte)this.VideoFormat);
                        break;
                    
                    case CIPRemoteConstants.PlaylistColumnsType.PLAYLIST_STILLMODE:
                        // Three still modes have fixed English labels. Any other value shows
                        // "NoStillMode".
                        if (this.StillMode == Convert.ToByte(CIPRemoteConstants.ElemPlsStillMode.STOP_FIRST))
                        {
                            convertedElemData = "Stop_First";
                        }
                        else if (this.StillMode == Convert.ToByte(CIPRemoteConstants.ElemPlsStillMode.STOP_LAST))
                        {
                            convertedElemData = "Stop_Last";
                        }
                        else if (this.StillMode == Convert.ToByte(CIPRemoteConstants.ElemPlsStillMode.STOP_TRANSITIONTIMER))
                        {
                            convertedElemData = "Stop_TransitionTimer";
                        }
                        else
                        {
                            convertedElemData = "NoStillMode";
                        }
                        break;
                    
                    case CIPRemoteConstants.PlaylistColumnsType.PLAYLIST_STARTMODE:
                        // Five start modes have fixed English labels. Any other value shows
                        // "NoStartMode". The TIME column below only shows a time for the two
                        // time-based modes.
                        if (this.StartMode == Convert.ToByte(CIPRemoteConstants.ElemPlsStartMode.ET_START_AUTO))
                        {
                            convertedElemData = "Automatic";
                        }
                        else if (this.StartMode == Convert.ToByte(CIPRemoteConstants.ElemPlsStartMode.ET_START_GPI))
                        {
                            convertedElemData = "On GPI";
                        }
                        else if (this.StartMode == Convert.ToByte(CIPRemoteConstants.ElemPlsStartMode.ET_START_MANUAL))
                        {
                            convertedElemData = "Manually";
                        }
                        else if (this.StartMode == Convert.ToByte(CIPRemoteConstants.ElemPlsStartMode.ET_START_TIME))
                        {
                            convertedElemData = "On Time";
                        }
                        else if (this.StartMode == Convert.ToByte(CIPRemoteConstants.ElemPlsStartMode.ET_START_JUMP_TIME))
                        {
                            convertedElemData = "Jump On Time";
                        }
                        else
                        {
                            convertedElemData = "NoStartMode";
                        }
                        break;
                    
                    case CIPRemoteConstants.PlaylistColumnsType.PLAYLIST_TIMER:
                        // The timer is shown only when the still mode is STOP_TRANSITIONTIMER. For
                        // every other still mode the cell stays empty, even if TransitionTimer
                        // holds a value.
                        if (this.StillMode == Convert.ToByte(CIPRemoteConstants.ElemPlsStillMode.STOP_TRANSITIONTIMER))
                        {
                            convertedElemData = TimeCode.TransformFieldTransitionToString((short)this.TransitionTimer, (byte)this.VideoFormat);
                        }
                        else
                        {
                            convertedElemData = "";
                        }
                        break;
                    
                    case CIPRemoteConstants.PlaylistColumnsType.PLAYLIST_TIME:
                        // StartModeTime is shown for ET_START_TIME and ET_START_JUMP_TIME. Manual,
                        // GPI and automatic starts leave the cell empty.
                        if (this.StartMode == Convert.ToByte(CIPRemoteConstants.ElemPlsStartMode.ET_START_TIME)
                            || this.StartMode == Convert.ToByte(CIPRemoteConstants.ElemPlsStartMode.ET_START_JUMP_TIME))
                        {
                            convertedElemData = this.StartModeTime.Value.ToString();
                        }
                        else
                        {
                            convertedElemData = "";
                        }
                        break;
                    
                    case CIPRemoteConstants.PlaylistColumnsType.PLAYLIST_SPEED:
                        // Guards the division below. A zero denominator shows "Unk" rather than
                        // throwing DivideByZeroException.
                        if (this.SpeedD != 0)
                        {
                            int speedResult = (this.SpeedN * 100) / this.SpeedD;
                            convertedElemData = speedResult.ToString() + " %";
                        }
                        else
                        {
                            convertedElemData = "Unk";
                        }
                        break;
                    
                    case CIPRemoteConstants.PlaylistColumnsType.PLAYLIST_LAYBACK:
                        // Layback is the video in-point minus the audio in-point, passed to
                        // TransformFieldTransitionToString in this element's VideoFormat.
                        convertedElemData = TimeCode.TransformFieldTransitionToString(this.VideoBorneIn - this.AudioBorneIn, this.VideoFormat);
                        break;
                    
                    case CIPRemoteConstants.PlaylistColumnsType.PLAYLIST_AUDIOTRANSITION:
                        // MIX and CUT_MIXING share the MIX text. Unlike the video column, an
                        // unrecognized audio effect falls back to MIX, not CUT.
                        if (this.AudioEffectType == Convert.ToByte(CIPRemoteConstants.AudioFX.AUDIOFX_TYPE_CUT))
                        {
                            convertedElemData = InfraStaticPublic.Instance.RessourceStringManagement.GetString("VDRPANEL_CUT");
                        }
                        else if (this.AudioEffectType == Convert.ToByte(CIPRemoteConstants.AudioFX.AUDIOFX_TYPE_MIX)
                            ||this.AudioEffectType == Convert.ToByte(CIPRemoteConstants.AudioFX.AUDIOFX_TYPE_CUT_MIXING))
                        {
                            convertedElemData = InfraStaticPublic.Instance.RessourceStringManagement.GetString("VDRPANEL_MIX");
                        }
                        else if (this.AudioEffectType == Convert.ToByte(CIPRemoteConstants.AudioFX.AUDIOFX_TYPE_FADEFROMMUTE))
                        {
                            convertedElemData = InfraStaticPublic.Instance.RessourceStringManagement.GetString("VDR_PANEL_FADE_FROM_MUTE");
                        }
                        else if (this.AudioEffectType == Convert.ToByte(CIPRemoteConstants.AudioFX.AUDIOFX_TYPE_FADETOFROM_MUTE))
                        {
                            convertedElemData = InfraStaticPublic.Instance.RessourceStringManagement.GetString("VDR_PANEL_FADETOFROM_MUTE");
                        }
                        else if (this.AudioEffectType == Convert.ToByte(CIPRemoteConstants.AudioFX.AUDIOFX_TYPE_FADETOMUTE))
                        {
                            convertedElemData = InfraStaticPublic.Instance.RessourceStringManagement.GetString("VDR_PANEL_FADETOMUTE");
                        }
                        else
                        {
                            convertedElemData = InfraStaticPublic.Instance.RessourceStringManagement.GetString("VDRPANEL_MIX");
                        }
                        break;
                    
                    case CIPRemoteConstants.PlaylistColumnsType.PLAYLIST_DATE:
                        // Both a null value and TimeCode.Empty give an empty cell. Otherwise, the
                        // date uses the "dd-MMM-yyyy" custom format, so the month abbreviation
                        // follows the current culture.
                        if (this.OnAirTime.Value.IsNull == false && this.OnAirTime.Value != TimeCode.Empty)
                        {
                            convertedElemData = this.OnAirTime.Value.ToDateTime().ToString("dd-MMM-yyyy");
                        }
                        else
                        {
                            convertedElemData = "";
                        }
                        break;
                    
                    case CIPRemoteConstants.PlaylistColumnsType.PLAYLIST_CAMERANAME:
                        // Order matters: black clips show ClipLouthID, trains show NameVirtual,
                        // and only the remaining elements show the trimmed camera name, or empty
                        // when that string is null.
                        if (this.IsBlackClip == true)
                        {
                            convertedElemData = this.ClipLouthID;
                        }
                        else if (this.IsTrain == true)
                        {
                            convertedElemData = this.NameVirtual;
                        }
                        else if (this.AssetItemCameraName.Value == null)
                        {
                            convertedElemData = String.Empty;
                        }
                        else
                        {
                            convertedElemData = this.AssetItemCameraName.Value.Trim();
                        }
                        break;
                    
                    case CIPRemoteConstants.PlaylistColumnsType.PLAYLIST_PLAYLISTNAME:
                        // This column is always empty at element level.
                        convertedElemData = "";
                        break;
                    
                    case CIPRemoteConstants.PlaylistColumnsType.PLAYLIST_NBTAGS:
                        #region == PLAYLIST_NBTAGS ==
                        // Counts only tags whose Command value is 1, 2, 3 or 17. Other commands,
                        // such as the 18 read by GetAudioLevelValue, are excluded. For example,
                        // tags with commands 1, 18 and 17 give "2".
                        int nbTags = 0;
                        foreach (ILogicIpdBasedPlaylistTag tag in this.Tags)
                        {
                            if (tag.Command.Value == 1 || tag.Command.Value == 3 || tag.Command.Value == 2 || tag.Command.Value == 17)
                            {
                                nbTags++;
                            }
                        }
                        convertedElemData = nbTags.ToString();
                        #endregion
                        break;
                    
                    case CIPRemoteConstants.PlaylistColumnsType.PLAYLIST_TIMEIN:
                        #region== PLAYLIST_TIMEIN ==
                        // Black and virtual clips return the colon placeholder at once, without
                        // consulting VideoFormat, so they never get the semicolon variant.
                        if (this.IsBlackClip == true || this.IsVirtualClip == true)
                        {
                            convertedElemData = "--:--:--:--";
                            return convertedElemData;
                        }
                        // A train with a user in-point shows its recorded TrainVideoTCIN. Any
                        // other in-point type has no fixed timecode, so a dashed placeholder is
                        // shown, and its separator depends on VideoFormat.
                        if (this.IsTrain.Value)
                        {
                            if (this.TypeBorneIn.Value == CIPRemoteConstants.ElemPlsTypeBorneIn.TBI_USER)
                            {
                                convertedElemData = this.TrainVideoTCIN.Value.ToString();
                            }
                            else
                            {
                                convertedElemData = "--:--:--:--";
                                if (this.VideoFormat == 4)
                                {
                                    convertedElemData = "--:--:--;--";
                                }
                                else
                                {
                                    convertedElemData = "--:--:--:--";
                                }
                            }

                        }
                        else if (this.VideoTCInLTC.IsNull == true)
                        {
                            convertedElemData = "--:--:--:--";
                        }
                        else
                        {
                            convertedElemData = this.VideoTCInLTC.ToString();
                        }
                        #endregion
                        break;
                    
                    case CIPRemoteConstants.PlaylistColumnsType.PLAYLIST_USRTIMEIN:
                        #region== PLAYLIST_USRTIMEIN ==
                        // Same structure as TIMEIN, but reads the USR variants: TrainVideoTCINUSR
                        // for user-bounded trains and VideoTCInUSR otherwise.
                        if (this.IsBlackClip == true || this.IsVirtualClip == true)
                        {
                            convertedElemData = "--:--:--:--";
                            return convertedElemData;
                        }
                        if (this.IsTrain.Value)
                        {
                            if (this.TypeBorneIn.Value == CIPRemoteConstants.ElemPlsTypeBorneIn.TBI_USER)
                            {
                                convertedElemData = this.TrainVideoTCINUSR.Value.ToString();
                            }
                            else
                            {
                                convertedElemData = "--:--:--:--";
                                if (this.VideoFormat == 4)
                                {
                                    convertedElemData = "--:--:--;--";
                                }
                                else
                                {
                                    convertedElemData = "--:--:--:--";
                                }
                            }
                        }
                        else if (this.VideoTCInUSR.IsNull == true)
                        {
                            convertedElemData = "--:--:--:--";
                        }
                        else
                        {
                            convertedElemData = this.VideoTCInUSR.ToString();
                        }
                        #endregion
                        break;
                    
                    case CIPRemoteConstants.PlaylistColumnsType.PLAYLIST_PRIMARYTIMEIN:
                        #region== PLAYLIST_PRIMARYTIMEIN ==
                        // Unlike TIMEIN, only black clips return a placeholder here. Virtual clips
                        // fall through to show their INVirtual value.
                        if (this.IsBlackClip == true)
                        {
                            convertedElemData = "--:--:--:--";
                            return convertedElemData;
                        }
                        if (this.IsVirtualClip == true)
                        {
                            // The ToString(true) overload is used only when INVirtual is empty
                            // while OUTVirtual is set. In every other combination, including both
                            // empty, the plain ToString is used.
                            if (this.INVirtual.Value == TimeCode.Empty && this.OUTVirtual.Value != TimeCode.Empty)
                            {
                                convertedElemData = this.INVirtual.Value.ToString(true);
                            }
                            else
                            {
                                convertedElemData = this.INVirtual.Value.ToString();
                            }
                            return convertedElemData;
                        }
                        // Trains read TrainVideoTCINPrimary when the in-point is user-set.
                        // Non-trains read VideoTCInPrimary and show the colon placeholder when it
                        // is null.
                        if (this.IsTrain.Value == true)
                        {
                            if (this.TypeBorneIn == CIPRemoteConstants.ElemPlsTypeBorneIn.TBI_USER)
                            {
                                convertedElemData = this.TrainVideoTCINPrimary.Value.ToString();
                            }
                            else
                            {
                                convertedElemData = "--:--:--:--";
                                if (this.VideoFormat == 4)
                                {
                                    convertedElemData = "--:--:--;--";
                                }
                                else
                                {
                                    convertedElemData = "--:--:--:--";
                                }
                            }
                        }
                        else if (this.VideoTCInPrimary.IsNull == true)
                        {
                            convertedElemData = "--:--:--:--";
                        }
                        else
                        {
                            convertedElemData = this.VideoTCInPrimary.ToString();
                        }
                        #endregion
                        break;

                    case CIPRemoteConstants.PlaylistColumnsType.PLAYLIST_TIMEOUT:
                        #region== PLAYLIST_TIMEOUT ==
                        if (this.IsBlackClip == true || this.IsVirtualClip == true)
                        {
                            convertedElemData = "--:--:--:--";
                            return convertedElemData;
                        }
                        // A user out-point shows TrainVideoTCOUT directly. With a user in-point
                        // and a duration out-point, the out time is derived as TrainVideoTCIN plus
                        // TrainDelayDuration. Any other combination has no out time to show.
                        if (this.IsTrain.Value)
                        {
                            if (this.TypeBorneOut.Value == CIPRemoteConstants.ElemPlsTypeBorneOut.TBO_USER)
                            {
                                convertedElemData = this.TrainVideoTCOUT.Value.ToString();
                            }
                            else if (this.TypeBorneIn.Value == CIPRemoteConstants.ElemPlsTypeBorneIn.TBI_USER
                                && this.TypeBorneOut.Value == CIPRemoteConstants.ElemPlsTypeBorneOut.TBO_DURATION)
                            {
                                s_TcToDoToString.SetVideoFormat(this.VideoFormat);
                                // Replaces the scratch field with the result of TimeCode's +
                                // operator with a long. For example, an in-timecode plus a
                                // TrainDelayDuration of 250 yields a timecode 250 IRQ units later.
                                s_TcToDoToString = this.TrainVideoTCIN.Value + (long)this.TrainDelayDuration;
                                convertedElemData = s_TcToDoToString.ToString();
                            }
                            else
                            {
                                convertedElemData = "--:--:--:--";
                                if (this.VideoFormat == 4)
                                {
                                    convertedElemData = "--:--:--;--";
                                }
                                else
                                {
                                    convertedElemData = "--:--:--:--";
                                }
                            }

                        }
                        else if (this.VideoTCOutLTC.IsNull == true)
                        {
                            convertedElemData = "--:--:--:--";
                        }
                        else
                        {
                            convertedElemData = this.VideoTCOutLTC.ToString();
                        }
                        #endregion
                        break;
                    
                    case CIPRemoteConstants.PlaylistColumnsType.PLAYLIST_USRTIMEOUT:
                        #region== PLAYLIST_USRTIMEOUT ==
                        // Mirror of TIMEOUT using the USR variants. The derived out time is
                        // TrainVideoTCINUSR plus TrainDelayDuration.
                        if (this.IsBlackClip == true || this.IsVirtualClip == true)
                        {
                            convertedElemData = "--:--:--:--";
                            return convertedElemData;
                        }
                        if (this.IsTrain.Value)
                        {
                            if (this.TypeBorneOut.Value == CIPRemoteConstants.ElemPlsTypeBorneOut.TBO_USER)
                            {
                                convertedElemData = this.TrainVideoTCOUTUSR.Value.ToString();
                            }
                            else if (this.TypeBorneIn.Value == CIPRemoteConstants.ElemPlsTypeBorneIn.TBI_USER
                                && this.TypeBorneOut.Value == CIPRemoteConstants.ElemPlsTypeBorneOut.TBO_DURATION)
                            {
                                s_TcToDoToString.SetVideoFormat(this.VideoFormat);
                                s_TcToDoToString = this.TrainVideoTCINUSR.Value + (long)this.TrainDelayDuration;
                                convertedElemData = s_TcToDoToString.ToString();
                            }
                            else
                            {
                                convertedElemData = "--:--:--:--";
                                if (this.VideoFormat == 4)
                                {
                                    convertedElemData = "--:--:--;--";
                                }
                                else
                                {
                                    convertedElemData = "--:--:--:--";
                                }
                            }
                        }
                        else if (this.VideoTCOutUSR.IsNull == true)
                        {
                            convertedElemData = "--:--:--:--";
                        }
                        else
                        {
                            convertedElemData = this.VideoTCOutUSR.ToString();
                        }
                        #endregion
                        break;
                    
                    case CIPRemoteConstants.PlaylistColumnsType.PLAYLIST_PRIMARYTIMEOUT:
                        #region== PLAYLIST_PRIMARYTIMEOUT ==
                        // Like PRIMARYTIMEIN, only black clips short-circuit. Virtual clips show
                        // OUTVirtual.
                        if (this.IsBlackClip == true)
                        {
                            convertedElemData = "--:--:--:--";
                            return convertedElemData;
                        }
                        if (this.IsVirtualClip == true)
                        {
                            // Mirrors the IN rule: ToString(true) only when OUTVirtual is empty
                            // and INVirtual is set.
                            if (this.OUTVirtual.Value == TimeCode.Empty && this.INVirtual.Value != TimeCode.Empty)
                            {
                                convertedElemData = this.OUTVirtual.Value.ToString(true);
                            }
                            else
                            {
                                convertedElemData = this.OUTVirtual.Value.ToString();
                            }
                            return convertedElemData;
                        }
                        // Mirror of TIMEOUT using the Primary variants. The derived out time is
                        // TrainVideoTCINPrimary plus TrainDelayDuration.
                        if (this.IsTrain == true)
                        {
                            if (this.TypeBorneOut == CIPRemoteConstants.ElemPlsTypeBorneOut.TBO_USER)
                            {
                                convertedElemData = this.TrainVideoTCOUTPrimary.Value.ToString();
                            }
                            else if (this.TypeBorneIn == CIPRemoteConstants.ElemPlsTypeBorneIn.TBI_USER
                                && this.TypeBorneOut == CIPRemoteConstants.ElemPlsTypeBorneOut.TBO_DURATION)
                            {
                                s_TcToDoToString.SetVideoFormat(this.VideoFormat);
                                s_TcToDoToString = this.TrainVideoTCINPrimary.Value + (long)this.TrainDelayDuration;
                                convertedElemData = s_TcToDoToString.ToString();
                            }
                            else
                            {
                                convertedElemData = "--:--:--:--";
                                if (this.VideoFormat == 4)
                                {
                                    convertedElemData = "--:--:--;--";
                                }
                                else
                                {
                                    convertedElemData = "--:--:--:--";
                                }
                            }
                        }
                        else if (this.VideoTCOutPrimary.IsNull == true)
                        {
                            convertedElemData = "--:--:--:--";
                        }
                        else
                        {
                            convertedElemData = this.VideoTCOutPrimary.ToString();
                        }
                        #endregion
                        break;
                    
                    case CIPRemoteConstants.PlaylistColumnsType.PLAYLIST_CAPTUREDATEIN:
                        #region== PLAYLIST_CAPTUREDATEIN ==
                        // Black and virtual clips have no capture date and return the localized
                        // UNKNOWN text immediately.
                        if (this.IsBlackClip == true || this.IsVirtualClip == true)
                        {
                            convertedElemData = InfraStaticPublic.Instance.RessourceStringManagement.GetString("UNKNOWN");
                            return convertedElemData;
                        }
                        // A null value, or a timecode whose year is 1970, is treated as having no
                        // date and shown as UNKNOWN. Any other year is formatted as "dd-MMM-yyyy".
                        if (this.VideoTCInLTC.Value.IsNull == false && this.VideoTCInLTC.Value.Year != 1970)
                        {
                            convertedElemData = this.VideoTCInLTC.Value.ToDateTime().ToString("dd-MMM-yyyy");
                        }
                        else
                        {
                            convertedElemData = InfraStaticPublic.Instance.RessourceStringManagement.GetString("UNKNOWN");
                        }
                        // For trains, the value just computed is overwritten. A date is shown only
                        // when TrainVideoTCIN is set and the in-point is user-set; otherwise
                        // UNKNOWN. The 1970 check is not applied on this path.
                        if (this.IsTrain == true)
                        {
                            if (this.TrainVideoTCIN.Value.IsNull == false && this.TypeBorneIn.Value == CIPRemoteConstants.ElemPlsTypeBorneIn.TBI_USER)
                            {
                                convertedElemData = this.TrainVideoTCIN.Value.ToDateTime().ToString("dd-MMM-yyyy");
                            }
                            else
                            {
                                convertedElemData = InfraStaticPublic.Instance.RessourceStringManagement.GetString("UNKNOWN");
                            }
                        }
                        #endregion
                        break;
                    
                    case CIPRemoteConstants.PlaylistColumnsType.PLAYLIST_CAPTUREDATEOUT:
                        #region== PLAYLIST_CAPTUREDATEOUT ==
                        if (this.IsBlackClip == true || this.IsVirtualClip == true)
                        {
                            convertedElemData = InfraStaticPublic.Instance.RessourceStringManagement.GetString("UNKNOWN");
                            return convertedElemData;
                        }
                        if (this.VideoTCOutLTC.Value.IsNull == false && this.VideoTCOutLTC.Value.Year != 1970)
                        {
                            convertedElemData = this.VideoTCOutLTC.Value.ToDateTime().ToString("dd-MMM-yyyy");
                        }
                        else
                        {
                            convertedElemData = InfraStaticPublic.Instance.RessourceStringManagement.GetString("UNKNOWN");
                        }
                        // For trains, a user out-point gives TrainVideoTCOUT's date. A user
                        // in-point with a duration out-point gives the date of TrainVideoTCIN plus
                        // TrainDelayDuration, so a delay that crosses midnight moves the date
                        // forward. Anything else gives UNKNOWN.
                        if (this.IsTrain == true)
                        {
                            if (this.TypeBorneOut.Value == CIPRemoteConstants.ElemPlsTypeBorneOut.TBO_USER && this.TrainVideoTCOUT.Value.IsNull == false)
                            {
                                convertedElemData = this.TrainVideoTCOUT.Value.ToDateTime().ToString("dd-MMM-yyyy");
                            }
                            else if (this.TypeBorneIn.Value == CIPRemoteConstants.ElemPlsTypeBorneIn.TBI_USER
                                && this.TypeBorneOut.Value == CIPRemoteConstants.ElemPlsTypeBorneOut.TBO_DURATION)
                            {
                                s_TcToDoToString.SetVideoFormat(this.VideoFormat);
                                s_TcToDoToString = this.TrainVideoTCIN.Value + (long)this.TrainDelayDuration;
                                convertedElemData = s_TcToDoToString.ToDateTime().ToString("dd-MMM-yyyy");
                            }
                            else
                            {
                                convertedElemData = InfraStaticPublic.Instance.RessourceStringManagement.GetString("UNKNOWN");
                            }
                        }
                        #endregion
                        break;

                    case CIPRemoteConstants.PlaylistColumnsType.PLAYLIST_USRCAPTUREDATEIN:
                        #region== PLAYLIST_USRCAPTUREDATEIN ==
                        // USR counterpart of CAPTUREDATEIN, with the same black or virtual, 1970
                        // and train override rules.
                        if (this.IsBlackClip == true || this.IsVirtualClip == true)
                        {
                            convertedElemData = InfraStaticPublic.Instance.RessourceStringManagement.GetString("UNKNOWN");
                            return convertedElemData;
                        }
                        if (this.VideoTCInUSR.Value.IsNull == false && this.VideoTCInUSR.Value.Year != 1970)
                        {
                            convertedElemData = this.VideoTCInUSR.Value.ToDateTime().ToString("dd-MMM-yyyy");
                        }
                        else
                        {
                            convertedElemData = InfraStaticPublic.Instance.RessourceStringManagement.GetString("UNKNOWN");
                        }
                        if (this.IsTrain == true)
                        {
                            if (this.TrainVideoTCINUSR.Value.IsNull == false && this.TypeBorneIn.Value == CIPRemoteConstants.ElemPlsTypeBorneIn.TBI_USER)
                            {
                                convertedElemData = this.TrainVideoTCINUSR.Value.ToDateTime().ToString("dd-MMM-yyyy");
                            }
                            else
                            {
                                convertedElemData = InfraStaticPublic.Instance.RessourceStringManagement.GetString("UNKNOWN");
                            }
                        }
                        #endregion
                        break;
                    
                    case CIPRemoteConstants.PlaylistColumnsType.PLAYLIST_USRCAPTUREDATEOUT:
                        #region== PLAYLIST_USRCAPTUREDATEOUT  ==
                        if (this.IsBlackClip == true || this.IsVirtualClip == true)
                        {
                            convertedElemData = InfraStaticPublic.Instance.RessourceStringManagement.GetString("UNKNOWN");
                            return convertedElemData;
                        }
                        // USR counterpart of CAPTUREDATEOUT. The derived train out date starts
                        // from TrainVideoTCINUSR.
                        if (this.VideoTCOutUSR.Value.IsNull == false && this.VideoTCOutUSR.Value.Year != 1970)
                        {
                            convertedElemData = this.VideoTCOutUSR.Value.ToDateTime().ToString("dd-MMM-yyyy");
                        }
                        else
                        {
                            convertedElemData = InfraStaticPublic.Instance.RessourceStringManagement.GetString("UNKNOWN");
                        }
                        if (this.IsTrain == true)
                        {
                            if (this.TypeBorneOut.Value == CIPRemoteConstants.ElemPlsTypeBorneOut.TBO_USER && this.TrainVideoTCOUTUSR.Value.IsNull == false)
                            {
                                convertedElemData = this.TrainVideoTCOUTUSR.Value.ToDateTime().ToString("dd-MMM-yyyy");
                            }
                            else if (this.TypeBorneIn.Value == CIPRemoteConstants.ElemPlsTypeBorneIn.TBI_USER
                                && this.TypeBorneOut.Value == CIPRemoteConstants.ElemPlsTypeBorneOut.TBO_DURATION)
                            {
                                s_TcToDoToString.SetVideoFormat(this.VideoFormat);
                                s_TcToDoToString = this.TrainVideoTCINUSR.Value + (long)this.TrainDelayDuration;
                                convertedElemData = s_TcToDoToString.ToDateTime().ToString("dd-MMM-yyyy");
                            }
                            else
                            {
                                convertedElemData = InfraStaticPublic.Instance.RessourceStringManagement.GetString("UNKNOWN");
                            }
                        }
                        #endregion
                        break;

                    case CIPRemoteConstants.PlaylistColumnsType.PLAYLIST_PRMCAPTUREDATEIN:
                        #region== PLAYLIST_PRMCAPTUREDATEIN ==
                        // Primary counterpart of CAPTUREDATEIN. The train override reads
                        // TrainVideoTCINPrimary.
                        if (this.IsBlackClip == true || this.IsVirtualClip == true)
                        {
                            convertedElemData = InfraStaticPublic.Instance.RessourceStringManagement.GetString("UNKNOWN");
                            return convertedElemData;
                        }
                        if (this.VideoTCInPrimary.Value.IsNull == false && this.VideoTCInPrimary.Value.Year != 1970)
                        {
                            convertedElemData = this.VideoTCInPrimary.Value.ToDateTime().ToString("dd-MMM-yyyy");
                        }
                        else
                        {
                            convertedElemData = InfraStaticPublic.Instance.RessourceStringManagement.GetString("UNKNOWN");
                        }
                        if (this.IsTrain == true)
                        {
                            if (this.TrainVideoTCINPrimary.Value.IsNull == false && this.TypeBorneIn.Value == CIPRemoteConstants.ElemPlsTypeBorneIn.TBI_USER)
                            {
                                convertedElemData = this.TrainVideoTCINPrimary.Value.ToDateTime().ToString("dd-MMM-yyyy");
                            }
                            else
                            {
                                convertedElemData = InfraStaticPublic.Instance.RessourceStringManagement.GetString("UNKNOWN");
                            }
                        }
                        #endregion
                        break;

                    case CIPRemoteConstants.PlaylistColumnsType.PLAYLIST_PRMCAPTUREDATEOUT:
                        #region== PLAYLIST_PRMCAPTUREDATEOUT ==
                        if (this.IsBlackClip == true || this.IsVirtualClip == true)
                        {
                            convertedElemData = InfraStaticPublic.Instance.RessourceStringManagement.GetString("UNKNOWN");
                            return convertedElemData;
                        }
                        // Primary counterpart of CAPTUREDATEOUT. The derived train out date starts
                        // from TrainVideoTCINPrimary.
                        if (this.VideoTCOutPrimary.Value.IsNull == false && this.VideoTCOutPrimary.Value.Year != 1970)
                        {
                            convertedElemData = this.VideoTCOutPrimary.Value.ToDateTime().ToString("dd-MMM-yyyy");
                        }
                        else
                        {
                            convertedElemData = InfraStaticPublic.Instance.RessourceStringManagement.GetString("UNKNOWN");
                        }
                        if (this.IsTrain == true)
                        {
                            if (this.TypeBorneOut.Value == CIPRemoteConstants.ElemPlsTypeBorneOut.TBO_USER && this.TrainVideoTCOUTPrimary.Value.IsNull == false)
                            {
                                convertedElemData = this.TrainVideoTCOUTPrimary.Value.ToDateTime().ToString("dd-MMM-yyyy");
                            }
                            else if (this.TypeBorneIn.Value == CIPRemoteConstants.ElemPlsTypeBorneIn.TBI_USER
                                && this.TypeBorneOut.Value == CIPRemoteConstants.ElemPlsTypeBorneOut.TBO_DURATION)
                            {
                                s_TcToDoToString.SetVideoFormat(this.VideoFormat);
                                s_TcToDoToString = this.TrainVideoTCINPrimary.Value + (long)this.TrainDelayDuration;
                                convertedElemData = s_TcToDoToString.ToDateTime().ToString("dd-MMM-yyyy");
                            }
                            else
                            {
                                convertedElemData = InfraStaticPublic.Instance.RessourceStringManagement.GetString("UNKNOWN");
                            }
                        }
                        #endregion
                        break;
                    
                    case CIPRemoteConstants.PlaylistColumnsType.PLAYLIST_KEYTYPE:
                        // Text comes from the FillKeyType wrapper's own ToString.
                        convertedElemData = this.FillKeyType.ToString();
                        break;

                    case CIPRemoteConstants.PlaylistColumnsType.PLAYLIST_AUDIOLEVEL:
                        // Delegates to GetAudioLevelValue, which yields 0 when no tag with Command
                        // 18 exists or when reading it fails.
                        convertedElemData = GetAudioLevelValue().ToString();
                        break;
                        

                    // Columns without a case, such as any added to PlaylistColumnsType later,
                    // return the initial empty string.
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                // A failure in any branch is logged. The method then returns whatever
                // convertedElemData held at that moment: empty or an earlier partial value.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return convertedElemData;
        }

        /// <summary>
        /// Gets the audio level value according to the tag commands 18
        /// </summary>
        private short GetAudioLevelValue()
        {
            // Returned unchanged when Tags is null or empty, when no tag has Command 18, or when
            // an exception is logged below.
            short audioLevelValue = 0;
            try
            {
                if (this.Tags != null && this.Tags.Count > 0)
                {
                    foreach (ILogicIpdBasedPlaylistTag tag in this.Tags)
                    {
                        // Only the first tag with Command 18 is used. The break after the
                        // conversion ignores any later ones.
                        if (tag.Command.Value == 18)
                        {
                            // A null Param string would throw on the Length read below. The catch
                            // logs it and the method returns 0.
                            string tmp = tag.Param.Value;
                            List<byte> param = new List<byte>();
                            byte[] tabParam = null;
                            // An empty string leaves tabParam null, so every one of the 32 bytes
                            // gathered below is zero.
                            if (tmp.Length > 0)
                            {
                                // Encoding.Unicode is UTF-16 little-endian, two bytes per
                                // character, so the buffer holds the low byte of each character at
                                // even indexes.
                                tabParam = new byte[tmp.Length * 2];
                                Encoding.Unicode.GetBytes(tmp, 0, tmp.Length, tabParam, 0);
                            }
                            // Gathers exactly 128 / 4 = 32 bytes: the low byte of each of the
                            // first 32 characters, padding with zeros when the string is shorter.
                            // For example, the string "AB" gives 0x41, 0x42 followed by 30 zeros.
                            // High bytes are dropped.
                            for (int idx = 0; idx < 128 / 4; ++idx)
                            {
                                if (tabParam != null && (idx * 2) < tabParam.Length)
                                {
                                    param.Add(tabParam[(idx * 2)]);
                                }
                                else
                                {
                                    param.Add(0);
                                }
                            }

                            // The 16-bit value read at index 0 of the gathered bytes is divided by
                            // 100 with integer truncation before the cast to short. For example,
                            // 250 becomes 2 and 99 becomes 0.
                            audioLevelValue = (short)(this.ByteParamToShort(param.ToArray(), 0) / 100);
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return audioLevelValue;
        }

        /// <summary>
        /// Short conversion of the value at position _mono of array byte
        /// </summary>
        /// <param name="_param">catch array byte</param>
        /// <param name="_mono">position</param>
        /// <returns>short corresponding</returns>
        private short ByteParamToShort(byte[] _param, int _mono)
        {
            try
            {
                // Byte offset of the _mono-th 16-bit value: _mono 0 starts at byte 0 and _mono 1
                // at byte 2.
                int position = _mono * 2;
                if (position < _param.Length)
                {
                    short result;
                    result = 0;
                    return result;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            // Reached when the offset lies at or beyond the end of _param, or after a logged
            // exception, such as from a null array.
            return Int16.MaxValue; //32767
        }

        /// <summary>
        /// Sets the fields with the values of _obj
        /// </summary>
        /// <param name="_obj">IpdBasedPlaylistElem object containing the informations to use</param>
        public void From(IDAIpdBasedPlaylistElem _obj)
        {
            // A null argument makes the call a silent no-op: nothing is copied and nothing is
            // logged. Unlike the constructor, this method has no try block, so an exception from
            // any copy reaches the caller.
            if (_obj != null)
            {
                ID.CopyFrom(_obj.ID);
                Left.CopyFrom(_obj.Left);
                AssetItemID.CopyFrom(_obj.AssetItemID);
                AudioBorneIn.CopyFrom(_obj.AudioBorneIn);
                AudioBorneOut.CopyFrom(_obj.AudioBorneOut);
                AudioEffectDuration.CopyFrom(_obj.AudioEffectDuration);
                AudioEffectType.CopyFrom(_obj.AudioEffectType);
                BoundariesMode.CopyFrom(_obj.BoundariesMode);
                ClipLouthID.CopyFrom(_obj.ClipLouthID);
                ClipStatus.CopyFrom(_obj.ClipStatus);
                Comment.CopyFrom(_obj.Comment);
                CustomField1.CopyFrom(_obj.CustomField1);
                CustomField2.CopyFrom(_obj.CustomField2);
                CustomField3.CopyFrom(_obj.CustomField3);
                CustomField4.CopyFrom(_obj.CustomField4);
                CustomField5.CopyFrom(_obj.CustomField5);
                CustomField6.CopyFrom(_obj.CustomField6);
                ElemGuid.CopyFrom(_obj.ElemGuid);
                ElemType.CopyFrom(_obj.ElemType);
                FreezeMode.CopyFrom(_obj.FreezeMode);
                Guid.CopyFrom(_obj.Guid);
                ID.CopyFrom(_obj.ID);
                // Converted entries are appended to whatever the list already holds, so calling
                // From again on the same object keeps the earlier entries as well.
                if (_obj.IdentifiantPlaylistElems != null)
                {
                    if (IdentifiantPlaylistElems == null)
                    {
                        IdentifiantPlaylistElems = new ClonableList<ILogicIdentifiantPlaylistElem>();
                    }
                    foreach (IDAIdentifiantPlaylistElem elem in _obj.IdentifiantPlaylistElems)
                    {
                        ILogicIdentifiantPlaylistElem tmp = LogicFactory.Instance.CreateILogicIdentifiantPlaylistElem("IpdBasedPlaylistElem");
                        (tmp as ILogicInternalIdentifiantPlaylistElem).From(elem);
                        IdentifiantPlaylistElems.Add(tmp);
                    }
                }

                // Only channel numbers from 0 to 254 are converted to a letter. A null, negative
                // or 255-and-above value leaves Channel as it was. For example, 255 leaves Channel
                // unchanged. The copying constructor does not set Channel at all.
                if (_obj.Channel.IsNull == false && _obj.Channel.Value > -1 && _obj.Channel.Value < 255)
                {
                    Channel.Value = MulticamUtilities.GetLetterForChannelMPlaylist(_obj.Channel.Value);
                }

                INVirtual.CopyFrom(_obj.INVirtual);
                NameVirtual.CopyFrom(_obj.NameVirtual);
                NbRunLoop.CopyFrom(_obj.NbRunLoop);
                OUTVirtual.CopyFrom(_obj.OUTVirtual);
                PlaylistItemID.CopyFrom(_obj.IpdBasedPlaylistItemID);
                RecreateThumbnail.CopyFrom(_obj.RecreateThumbnail);
                SpeedD.CopyFrom(_obj.SpeedD);
                SpeedN.CopyFrom(_obj.SpeedN);
                SQLStatus.CopyFrom(_obj.SQLStatus);
                StartMode.CopyFrom(_obj.StartMode);
                StartModeGPI.CopyFrom(_obj.StartModeGPI);
                StartModeTime.CopyFrom(_obj.StartModeTime);
                StillMode.CopyFrom(_obj.StillMode);
                ThirdPartyID.CopyFrom(_obj.ThirdPartyID);
                ThumbnailLastQuery.CopyFrom(_obj.ThumbnailLastQuery);
                ThumbnailTCRefPath.CopyFrom(_obj.ThumbnailTCRefPath);
                TrainAudioTCIN.CopyFrom(_obj.TrainAudioTCIN);
                TrainAudioTCOUT.CopyFrom(_obj.TrainAudioTCOUT);
                TrainDelay.CopyFrom(_obj.TrainDelay);
                TrainDelayDuration.CopyFrom(_obj.TrainDelayDuration);
                TrainVideoTCIN.CopyFrom(_obj.TrainVideoTCIN);
                TrainVideoTCOUT.CopyFrom(_obj.TrainVideoTCOUT);
                TransitionTimer.CopyFrom(_obj.TransitionTimer);
                TypeBorneIn.CopyFrom(_obj.TypeBorneIn);
                TypeBorneOut.CopyFrom(_obj.TypeBorneOut);
                VarID.CopyFrom(_obj.VarID);
                VideoBorneIn.CopyFrom(_obj.VideoBorneIn);
                VideoBorneOut.CopyFrom(_obj.VideoBorneOut);
                VideoEffectDuration.CopyFrom(_obj.VideoEffectDuration);
                VideoEffectType.CopyFrom(_obj.VideoEffectType);
                BackColor_B.CopyFrom(_obj.BackColor_B);
                BackColor_G.CopyFrom(_obj.BackColor_G);
                BackColor_R.CopyFrom(_obj.BackColor_R);
                ForeColor_B.CopyFrom(_obj.ForeColor_B);
                ForeColor_G.CopyFrom(_obj.ForeColor_G);
                ForeColor_R.CopyFrom(_obj.ForeColor_R);
                BackColor_B.CopyFrom(_obj.BackColor_B);
                BackColor_G.CopyFrom(_obj.BackColor_G);
                BackColor_R.CopyFrom(_obj.BackColor_R);
                ForeColor_B.CopyFrom(_obj.ForeColor_B);
                ForeColor_G.CopyFrom(_obj.ForeColor_G);
                ForeColor_R.CopyFrom(_obj.ForeColor_R);
                ProtectIn.CopyFrom(_obj.ProtectIn);
                ProtectOut.CopyFrom(_obj.ProtectOut);
                AssetItemPrimaryType.CopyFrom(_obj.AssetItemPrimaryType);
                LsmSerialNum.CopyFrom(_obj.LsmSerialNum);
                AudioTCDuration.CopyFrom(_obj.AudioTCDuration);
                AudioTCInLTC.CopyFrom(_obj.AudioTCInLTC);
                AudioTCInPrimary.CopyFrom(_obj.AudioTCInPrimary);
                AudioTCInUSR.CopyFrom(_obj.AudioTCInUSR);
                AudioTCOutLTC.CopyFrom(_obj.AudioTCOutLTC);
                AudioTCOutPrimary.CopyFrom(_obj.AudioTCOutPrimary);
                AudioTCOutUSR.CopyFrom(_obj.AudioTCOutUSR);
                VideoOffsetTCIn.CopyFrom(_obj.VideoOffsetTCIn);
                VideoTCDuration.CopyFrom(_obj.VideoTCDuration);
                UmID.CopyFrom(_obj.UmID);
                IsBlackClip.CopyFrom(_obj.IsBlackClip);
                VirtualVarID.CopyFrom(_obj.VirtualVarID);
                OnAirTime.CopyFrom(_obj.OnAirTime);
                IsVirtualClip.CopyFrom(_obj.IsVirtualClip);
                ClipName.CopyFrom(_obj.ClipName);
                Status.CopyFrom(_obj.Status);
                IsTrain.CopyFrom(_obj.IsTrain);
                VideoFormat.CopyFrom(_obj.VideoFormat);
                // Like the identifiant list, tags are appended rather than replaced, so a repeated
                // From call accumulates tags. That changes the NBTAGS count and which Command 18
                // tag GetAudioLevelValue finds first.
                if (_obj.Tags != null)
                {
                    if (Tags == null)
                    {
                        Tags = new ClonableList<ILogicIpdBasedPlaylistTag>();
                    }
                    foreach (IDAIpdBasedPlaylistTag elem in _obj.Tags)
                    {
                        ILogicIpdBasedPlaylistTag tmp = LogicFactory.Instance.CreateILogicIpdBasedPlaylistTag("IpdBasedPlaylistElem");
                        (tmp as ILogicInternalIpdBasedPlaylistTag).From(elem);
                        Tags.Add(tmp);
                    }
                }
                AssetItemCamera.CopyFrom(_obj.AssetItemCamera);
                AssetItemCameraName.CopyFrom(_obj.AssetItemCameraName);
                AssetItemDisplayLsmKey.CopyFrom(_obj.AssetItemDisplayLsmKey);
                FillKeyType.CopyFrom(_obj.FillKeyType);
                TrainVideoTCOUTUSR.CopyFrom(_obj.TrainVideoTCOUTUSR);
                TrainVideoTCINPrimary.CopyFrom(_obj.TrainVideoTCINPrimary);
                TrainVideoTCINUSR.CopyFrom(_obj.TrainVideoTCINUSR);
                TrainVideoTCOUTPrimary.CopyFrom(_obj.TrainVideoTCOUTPrimary);
                VideoTCInLTC.CopyFrom(_obj.VideoTCInLTC);
                VideoTCInPrimary.CopyFrom(_obj.VideoTCInPrimary);
                VideoTCInUSR.CopyFrom(_obj.VideoTCInUSR);
                VideoTCOutLTC.CopyFrom(_obj.VideoTCOutLTC);
                VideoTCOutUSR.CopyFrom(_obj.VideoTCOutUSR);
                VideoTCOutPrimary.CopyFrom(_obj.VideoTCOutPrimary);
                LimitINPrimary.CopyFrom(_obj.LimitINPrimary);
                LimitOUTPrimary.CopyFrom(_obj.LimitOUTPrimary);
                AssetID.CopyFrom(_obj.AssetID);
                LimitInLTC.CopyFrom(_obj.LimitInLTC);
                LimitOutLTC.CopyFrom(_obj.LimitOutLTC);
                AssetItemIsTrain.CopyFrom(_obj.AssetItemIsTrain);
                VideoOffsetTCOut.CopyFrom(_obj.VideoOffsetTCOut);
                AudioOffsetTCIn.CopyFrom(_obj.AudioOffsetTCIn);
                AudioOffsetTCOut.CopyFrom(_obj.AudioOffsetTCOut);
                TrainAudioTCOUTPrimary.CopyFrom(_obj.TrainAudioTCOUTPrimary);
                TrainAudioTCOUTUSR.CopyFrom(_obj.TrainAudioTCOUTUSR);
                TrainAudioTCINPrimary.CopyFrom(_obj.TrainAudioTCINPrimary);
                TrainAudioTCINUSR.CopyFrom(_obj.TrainAudioTCINUSR);
                NbFileHI.CopyFrom(_obj.NbFileHI);
                NbFileLO.CopyFrom(_obj.NbFileLO);
                NbXTHI.CopyFrom(_obj.NbXTHI);
                NbXTLO.CopyFrom(_obj.NbXTLO);
                NbFileLOOffline.CopyFrom(_obj.NbFileLOOffline);
                NbFileHiOffline.CopyFrom(_obj.NbFileHiOffline);
                AssetItemMode.CopyFrom(_obj.AssetItemMode);
                LimitInUSR.CopyFrom(_obj.LimitInUSER);
                LimitOutUSR.CopyFrom(_obj.LimitOutUSER);
                AssetItemLsmID.CopyFrom(_obj.AssetItemLsmID);
                AssetItemOnlineStatus.CopyFrom(_obj.AssetItemOnlineStatus);
                OperationType.CopyFrom(_obj.OperationType);
                // PlaylistElemNum is copied last here, while the constructor copies it among the
                // early fields. The order has no effect since each copy writes a separate wrapper.
                PlaylistElemNum.CopyFrom(_obj.PlaylistElemNum);
            }
        }

        /// <summary>
        /// Converts the IpdBasedPlaylistElem object into IDAIpdBasedPlaylistElem object
        /// </summary>
        /// <returns>IDAIpdBasedPlaylistElem object containing the informations to use</returns>
        public IDAIpdBasedPlaylistElem To()
        {
            // Created before the try, so a data-access object is always returned, even if a copy
            // below throws and the rest of its fields keep the factory's defaults.
            IDAIpdBasedPlaylistElem daElem = DAFactory.Instance.CreateIDAIpdBasedPlaylistElem("To");
            try
            {
                daElem.ID.CopyFrom(this.ID);
                daElem.Left.CopyFrom(this.Left);
                daElem.AssetItemID.CopyFrom(AssetItemID);
                daElem.AudioBorneIn.CopyFrom(AudioBorneIn);
                daElem.AudioBorneOut.CopyFrom(AudioBorneOut);
                daElem.AudioEffectDuration.CopyFrom(AudioEffectDuration);
                daElem.AudioEffectType.CopyFrom(AudioEffectType);
                daElem.BoundariesMode.CopyFrom(BoundariesMode);
                daElem.ClipLouthID.CopyFrom(ClipLouthID);
                daElem.ClipStatus.CopyFrom(ClipStatus);
                daElem.Comment.CopyFrom(Comment);
                daElem.CustomField1.CopyFrom(CustomField1);
                daElem.CustomField2.CopyFrom(CustomField2);
                daElem.CustomField3.CopyFrom(CustomField3);
                daElem.CustomField4.CopyFrom(CustomField4);
                daElem.CustomField5.CopyFrom(CustomField5);
                daElem.CustomField6.CopyFrom(CustomField6);
                daElem.ElemGuid.CopyFrom(ElemGuid);
                daElem.ElemType.CopyFrom(ElemType);
                daElem.FreezeMode.CopyFrom(FreezeMode);
                daElem.Guid.CopyFrom(Guid);
                daElem.ID.CopyFrom(ID);
                // A null logic list leaves the data-access list untouched. Otherwise, each entry
                // is converted through its internal interface's To and appended, which requires
                // every entry to implement ILogicInternalIdentifiantPlaylistElem.
                if (this.IdentifiantPlaylistElems != null)
                {
                    if (daElem.IdentifiantPlaylistElems == null)
                    {
                        daElem.IdentifiantPlaylistElems = new List<IDAIdentifiantPlaylistElem>();
                    }
                    foreach (ILogicIdentifiantPlaylistElem elem in this.IdentifiantPlaylistElems)
                    {
                        daElem.IdentifiantPlaylistElems.Add((elem as ILogicInternalIdentifiantPlaylistElem).To());
                    }
                }
                daElem.INVirtual.CopyFrom(INVirtual);
                daElem.NameVirtual.CopyFrom(NameVirtual);
                daElem.NbRunLoop.CopyFrom(NbRunLoop);
                daElem.OUTVirtual.CopyFrom(OUTVirtual);
                daElem.PlaylistElemNum.CopyFrom(PlaylistElemNum);
                daElem.IpdBasedPlaylistItemID.CopyFrom(PlaylistItemID);
                daElem.RecreateThumbnail.CopyFrom(RecreateThumbnail);
                daElem.SpeedD.CopyFrom(SpeedD);
                daElem.SpeedN.CopyFrom(SpeedN);
                daElem.SQLStatus.CopyFrom(SQLStatus);
                daElem.StartMode.CopyFrom(StartMode);
                daElem.StartModeGPI.CopyFrom(StartModeGPI);
                daElem.StartModeTime.CopyFrom(StartModeTime);
                daElem.StillMode.CopyFrom(StillMode);
                daElem.ThirdPartyID.CopyFrom(ThirdPartyID);
                daElem.ThumbnailLastQuery.CopyFrom(ThumbnailLastQuery);
                daElem.ThumbnailTCRefPath.CopyFrom(ThumbnailTCRefPath);
                // check the date
                if (daElem.ThumbnailLastQuery.Value == default(DateTime))
                {
                    daElem.ThumbnailLastQuery.Value = (DateTime)new DataPrimitif<DateTime>(TimeCode.Empty.ToDateTime());
                }
                daElem.TrainAudioTCIN.CopyFrom(TrainAudioTCIN);
                daElem.TrainAudioTCOUT.CopyFrom(TrainAudioTCOUT);
                daElem.TrainDelay.CopyFrom(TrainDelay);
                daElem.TrainDelayDuration.CopyFrom(TrainDelayDuration);
                daElem.TrainVideoTCIN.CopyFrom(TrainVideoTCIN);
                daElem.TrainVideoTCOUT.CopyFrom(TrainVideoTCOUT);
                daElem.TransitionTimer.CopyFrom(TransitionTimer);
                daElem.TypeBorneIn.CopyFrom(TypeBorneIn);
                daElem.TypeBorneOut.CopyFrom(TypeBorneOut);
                daElem.VarID.CopyFrom(VarID);
                daElem.VideoBorneIn.CopyFrom(VideoBorneIn);
                daElem.VideoBorneOut.CopyFrom(VideoBorneOut);
                daElem.VideoEffectDuration.CopyFrom(VideoEffectDuration);
                daElem.VideoEffectType.CopyFrom(VideoEffectType);
                daElem.BackColor_B.CopyFrom(BackColor_B);
                daElem.BackColor_G.CopyFrom(BackColor_G);
                daElem.BackColor_R.CopyFrom(BackColor_R);
                daElem.ForeColor_B.CopyFrom(ForeColor_B);
                daElem.ForeColor_G.CopyFrom(ForeColor_G);
                daElem.ForeColor_R.CopyFrom(ForeColor_R);
                daElem.BackColor_B.CopyFrom(BackColor_B);
                daElem.BackColor_G.CopyFrom(BackColor_G);
                daElem.BackColor_R.CopyFrom(BackColor_R);
                daElem.ForeColor_B.CopyFrom(ForeColor_B);
                daElem.ForeColor_G.CopyFrom(ForeColor_G);
                daElem.ForeColor_R.CopyFrom(ForeColor_R);
                daElem.ProtectIn.CopyFrom(ProtectIn);
                daElem.ProtectOut.CopyFrom(ProtectOut);
                daElem.AssetItemPrimaryType.CopyFrom(AssetItemPrimaryType);
                daElem.LsmSerialNum.CopyFrom(LsmSerialNum);
                daElem.AudioTCDuration.CopyFrom(AudioTCDuration);
                daElem.AudioTCInLTC.CopyFrom(AudioTCInLTC);
                daElem.AudioTCInPrimary.CopyFrom(AudioTCInPrimary);
                daElem.AudioTCInUSR.CopyFrom(AudioTCInUSR);
                daElem.AudioTCOutLTC.CopyFrom(AudioTCOutLTC);
                daElem.AudioTCOutPrimary.CopyFrom(AudioTCOutPrimary);
                daElem.AudioTCOutUSR.CopyFrom(AudioTCOutUSR);
                daElem.VideoOffsetTCIn.CopyFrom(VideoOffsetTCIn);
                daElem.VideoTCDuration.CopyFrom(VideoTCDuration);
                daElem.UmID.CopyFrom(UmID);
                daElem.IsBlackClip.CopyFrom(IsBlackClip);
                daElem.VirtualVarID.CopyFrom(VirtualVarID);
                daElem.OnAirTime.CopyFrom(OnAirTime);
                daElem.IsVirtualClip.CopyFrom(IsVirtualClip);
                daElem.ClipName.CopyFrom(ClipName);
                daElem.Status.CopyFrom(Status);
                daElem.IsTrain.CopyFrom(IsTrain);
                daElem.VideoFormat.CopyFrom(VideoFormat);
                daElem.AssetItemCamera.CopyFrom(AssetItemCamera);
                daElem.AssetItemCameraName.CopyFrom(AssetItemCameraName);
                daElem.AssetItemDisplayLsmKey.CopyFrom(AssetItemDisplayLsmKey);
                daElem.FillKeyType.CopyFrom(FillKeyType);
                daElem.TrainVideoTCOUTUSR.CopyFrom(TrainVideoTCOUTUSR);
                daElem.TrainVideoTCINPrimary.CopyFrom(TrainVideoTCINPrimary);
                daElem.TrainVideoTCINUSR.CopyFrom(TrainVideoTCINUSR);
                daElem.TrainVideoTCOUTPrimary.CopyFrom(TrainVideoTCOUTPrimary);
                daElem.VideoTCInLTC.CopyFrom(VideoTCInLTC);
                daElem.VideoTCInPrimary.CopyFrom(VideoTCInPrimary);
                daElem.VideoTCInUSR.CopyFrom(VideoTCInUSR);
                daElem.VideoTCOutLTC.CopyFrom(VideoTCOutLTC);
                daElem.VideoTCOutUSR.CopyFrom(VideoTCOutUSR);
                daElem.VideoTCOutPrimary.CopyFrom(VideoTCOutPrimary);
                daElem.LimitINPrimary.CopyFrom(LimitINPrimary);
                daElem.LimitOUTPrimary.CopyFrom(LimitOUTPrimary);
                daElem.AssetID.CopyFrom(AssetID);
                daElem.LimitInLTC.CopyFrom(LimitInLTC);
                daElem.LimitOutLTC.CopyFrom(LimitOutLTC);
                daElem.AssetItemIsTrain.CopyFrom(AssetItemIsTrain);
                daElem.VideoOffsetTCOut.CopyFrom(VideoOffsetTCOut);
                daElem.AudioOffsetTCIn.CopyFrom(AudioOffsetTCIn);
                daElem.AudioOffsetTCOut.CopyFrom(AudioOffsetTCOut);
                daElem.TrainAudioTCOUTPrimary.CopyFrom(TrainAudioTCOUTPrimary);
                daElem.TrainAudioTCOUTUSR.CopyFrom(TrainAudioTCOUTUSR);
                daElem.TrainAudioTCINPrimary.CopyFrom(TrainAudioTCINPrimary);
                daElem.TrainAudioTCINUSR.CopyFrom(TrainAudioTCINUSR);
                daElem.NbFileHI.CopyFrom(NbFileHI);
                daElem.NbFileLO.CopyFrom(NbFileLO);
                daElem.NbXTHI.CopyFrom(NbXTHI);
                daElem.NbXTLO.CopyFrom(NbXTLO);
                daElem.NbFileLOOffline.CopyFrom(NbFileLOOffline);
                daElem.NbFileHiOffline.CopyFrom(NbFileHiOffline);
                daElem.AssetItemMode.CopyFrom(AssetItemMode);
                daElem.LimitInUSER.CopyFrom(LimitInUSR);
                daElem.LimitOutUSER.CopyFrom(LimitOutUSR);
                daElem.AssetItemLsmID.CopyFrom(AssetItemLsmID);
                daElem.AssetItemOnlineStatus.CopyFrom(AssetItemOnlineStatus);
                // Tags are converted last, after all plain fields, so an exception from one tag's
                // To still leaves every scalar field already copied.
                if (this.Tags != null)
                {
                    if (daElem.Tags == null)
                    {
                        daElem.Tags = new List<IDAIpdBasedPlaylistTag>();
                    }
                    foreach (ILogicIpdBasedPlaylistTag elem in this.Tags)
                    {
                        daElem.Tags.Add((elem as ILogicInternalIpdBasedPlaylistTag).To());
                    }
                }
            }
            catch (Exception e)
            {
                // The exception is logged, and the partly filled daElem created above is still
                // returned.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            // Channel, OnAirTimeAsWillRunLog and NbRunLoopToExecuted have no counterpart copied in
            // this method, so they do not reach the data-access object.
            return daElem;
        }
        
        /// <summary>
        /// Returns a deep copy of ILogicIpdBasedPlaylistElem object
        /// </summary>
        /// <returns>Copied ILogicIpdBasedPlaylistElem object Object</returns>
        public object Clone()
        {
            // The new instance comes from LogicFactory and is cast to the internal interface so
            // that its wrappers can be written through CopyFrom. Each field is copied into the
            // clone's own wrapper, so later changes to one object's wrappers do not touch the
            // other.
            ILogicInternalIpdBasedPlaylistElem tmp = LogicFactory.Instance.CreateILogicIpdBasedPlaylistElem("IpdPlaylistElem - Clone") as ILogicInternalIpdBasedPlaylistElem;
            try
            {
                tmp.ID.CopyFrom(this.ID);
                tmp.AssetItemID.CopyFrom(this.AssetItemID);
                tmp.AudioBorneIn.CopyFrom(this.AudioBorneIn);
                tmp.AudioBorneOut.CopyFrom(this.AudioBorneOut);
                tmp.AudioEffectDuration.CopyFrom(this.AudioEffectDuration);
                tmp.AudioEffectType.CopyFrom(this.AudioEffectType);
                tmp.BoundariesMode.CopyFrom(this.BoundariesMode);
                tmp.ClipLouthID.CopyFrom(this.ClipLouthID);
                tmp.ClipStatus.CopyFrom(this.ClipStatus);
                tmp.Comment.CopyFrom(this.Comment);
                tmp.CustomField1.CopyFrom(this.CustomField1);
                tmp.CustomField2.CopyFrom(this.CustomField2);
                tmp.CustomField3.CopyFrom(this.CustomField3);
                tmp.CustomField4.CopyFrom(this.CustomField4);
                tmp.CustomField5.CopyFrom(this.CustomField5);
                tmp.CustomField6.CopyFrom(this.CustomField6);
                tmp.ElemGuid.CopyFrom(this.ElemGuid);
                tmp.ElemType.CopyFrom(this.ElemType);
                tmp.FreezeMode.CopyFrom(this.FreezeMode);
                tmp.Guid.CopyFrom(this.Guid);
                tmp.ID.CopyFrom(this.ID);
                tmp.INVirtual.CopyFrom(this.INVirtual);
                tmp.NameVirtual.CopyFrom(this.NameVirtual);
                tmp.NbRunLoop.CopyFrom(this.NbRunLoop);
                tmp.OUTVirtual.CopyFrom(this.OUTVirtual);
                tmp.PlaylistElemNum.CopyFrom(this.PlaylistElemNum);
                tmp.PlaylistItemID.CopyFrom(this.PlaylistItemID);
                tmp.RecreateThumbnail.CopyFrom(this.RecreateThumbnail);
                tmp.SpeedD.CopyFrom(this.SpeedD);
                tmp.SpeedN.CopyFrom(this.SpeedN);
                tmp.SQLStatus.CopyFrom(this.SQLStatus);
                tmp.StartMode.CopyFrom(this.StartMode);
                tmp.StartModeGPI.CopyFrom(this.StartModeGPI);
                tmp.StartModeTime.CopyFrom(this.StartModeTime);
                tmp.StillMode.CopyFrom(this.StillMode);
                tmp.ThirdPartyID.CopyFrom(this.ThirdPartyID);
                tmp.ThumbnailLastQuery.CopyFrom(this.ThumbnailLastQuery);
                tmp.ThumbnailTCRefPath.CopyFrom(this.ThumbnailTCRefPath);
                tmp.TrainAudioTCIN.CopyFrom(this.TrainAudioTCIN);
                tmp.TrainAudioTCOUT.CopyFrom(this.TrainAudioTCOUT);
                tmp.TrainDelay.CopyFrom(this.TrainDelay);
                tmp.TrainDelayDuration.CopyFrom(this.TrainDelayDuration);
                tmp.TrainVideoTCIN.CopyFrom(this.TrainVideoTCIN);
                tmp.TrainVideoTCOUT.CopyFrom(this.TrainVideoTCOUT);
                tmp.TransitionTimer.CopyFrom(this.TransitionTimer);
                tmp.TypeBorneIn.CopyFrom(this.TypeBorneIn);
                tmp.TypeBorneOut.CopyFrom(this.TypeBorneOut);
                tmp.VarID.CopyFrom(this.VarID);
                tmp.VideoBorneIn.CopyFrom(this.VideoBorneIn);
                tmp.VideoBorneOut.CopyFrom(this.VideoBorneOut);
                tmp.VideoEffectDuration.CopyFrom(this.VideoEffectDuration);
                tmp.VideoEffectType.CopyFrom(this.VideoEffectType);
                tmp.BackColor_B.CopyFrom(this.BackColor_B);
                tmp.BackColor_G.CopyFrom(this.BackColor_G);
                tmp.BackColor_R.CopyFrom(this.BackColor_R);
                tmp.ForeColor_B.CopyFrom(this.ForeColor_B);
                tmp.ForeColor_G.CopyFrom(this.ForeColor_G);
                tmp.ForeColor_R.CopyFrom(this.ForeColor_R);
                tmp.BackColor_B.CopyFrom(this.BackColor_B);
                tmp.BackColor_G.CopyFrom(this.BackColor_G);
                tmp.BackColor_R.CopyFrom(this.BackColor_R);
                tmp.ForeColor_B.CopyFrom(this.ForeColor_B);
                tmp.ForeColor_G.CopyFrom(this.ForeColor_G);
                tmp.ForeColor_R.CopyFrom(this.ForeColor_R);
                tmp.LsmSerialNum.CopyFrom(this.LsmSerialNum);
                tmp.AudioTCDuration.CopyFrom(this.AudioTCDuration);
                tmp.AudioTCInLTC.CopyFrom(this.AudioTCInLTC);
                tmp.AudioTCInPrimary.CopyFrom(this.AudioTCInPrimary);
                tmp.AudioTCInUSR.CopyFrom(this.AudioTCInUSR);
                tmp.AudioTCOutLTC.CopyFrom(this.AudioTCOutLTC);
                tmp.AudioTCOutPrimary.CopyFrom(this.AudioTCOutPrimary);
                tmp.AudioTCOutUSR.CopyFrom(this.AudioTCOutUSR);
                tmp.VideoOffsetTCIn.CopyFrom(this.VideoOffsetTCIn);
                tmp.VideoTCDuration.CopyFrom(this.VideoTCDuration);
                tmp.UmID.CopyFrom(this.UmID);
                tmp.IsBlackClip.CopyFrom(this.IsBlackClip);
                tmp.VirtualVarID.CopyFrom(this.VirtualVarID);
                tmp.OnAirTime.CopyFrom(this.OnAirTime);
                tmp.IsVirtualClip.CopyFrom(this.IsVirtualClip);
                tmp.ClipName.CopyFrom(this.ClipName);
                tmp.Status.CopyFrom(this.Status);
                tmp.IsTrain.CopyFrom(this.IsTrain);
                tmp.VideoFormat.CopyFrom(this.VideoFormat);
                // Both lists are copied through ClonableList.Clone rather than shared. If either
                // list is null here, the call throws, the catch logs it, and the fields after this
                // point keep the clone's defaults.
                tmp.Tags = this.Tags.Clone() as ClonableList<ILogicIpdBasedPlaylistTag>;
                tmp.IdentifiantPlaylistElems = this.IdentifiantPlaylistElems.Clone() as ClonableList<ILogicIdentifiantPlaylistElem>;
                tmp.AssetItemCameraName.CopyFrom(this.AssetItemCameraName);
                tmp.AssetItemCamera.CopyFrom(this.AssetItemCamera);
                tmp.AssetItemDisplayLsmKey.CopyFrom(this.AssetItemDisplayLsmKey);
                tmp.FillKeyType.CopyFrom(this.FillKeyType);
                tmp.TrainVideoTCOUTUSR.CopyFrom(this.TrainVideoTCOUTUSR);
                tmp.TrainVideoTCINPrimary.CopyFrom(this.TrainVideoTCINPrimary);
                tmp.TrainVideoTCINUSR.CopyFrom(this.TrainVideoTCINUSR);
                tmp.TrainVideoTCOUTPrimary.CopyFrom(this.TrainVideoTCOUTPrimary);
                tmp.VideoTCInLTC.CopyFrom(this.VideoTCInLTC);
                tmp.VideoTCInPrimary.CopyFrom(this.VideoTCInPrimary);
                tmp.VideoTCInUSR.CopyFrom(this.VideoTCInUSR);
                tmp.VideoTCOutLTC.CopyFrom(this.VideoTCOutLTC);
                tmp.VideoTCOutUSR.CopyFrom(this.VideoTCOutUSR);
                tmp.VideoTCOutPrimary.CopyFrom(this.VideoTCOutPrimary);
                tmp.ProtectIn.CopyFrom(this.ProtectIn);
                tmp.ProtectOut.CopyFrom(this.ProtectOut);
                tmp.AssetItemPrimaryType.CopyFrom(this.AssetItemPrimaryType);
                tmp.LimitINPrimary.CopyFrom(this.LimitINPrimary);
                tmp.LimitOUTPrimary.CopyFrom(this.LimitOUTPrimary);
                tmp.AssetID.CopyFrom(this.AssetID);
                tmp.LimitInLTC.CopyFrom(this.LimitInLTC);
                tmp.LimitOutLTC.CopyFrom(this.LimitOutLTC);
                tmp.AssetItemIsTrain.CopyFrom(this.AssetItemIsTrain);
                tmp.VideoOffsetTCOut.CopyFrom(this.VideoOffsetTCOut);
                tmp.AudioOffsetTCIn.CopyFrom(this.AudioOffsetTCIn);
                tmp.AudioOffsetTCOut.CopyFrom(this.AudioOffsetTCOut);
                tmp.TrainAudioTCOUTPrimary.CopyFrom(this.TrainAudioTCOUTPrimary);
                tmp.TrainAudioTCOUTUSR.CopyFrom(this.TrainAudioTCOUTUSR);
                tmp.TrainAudioTCINPrimary.CopyFrom(this.TrainAudioTCINPrimary);
                tmp.TrainAudioTCINUSR.CopyFrom(this.TrainAudioTCINUSR);
                tmp.NbFileHI.CopyFrom(this.NbFileHI);
                tmp.NbFileLO.CopyFrom(this.NbFileLO);
                tmp.NbXTHI.CopyFrom(this.NbXTHI);
                tmp.NbXTLO.CopyFrom(this.NbXTLO);
                tmp.NbFileLOOffline.CopyFrom(this.NbFileLOOffline);
                tmp.NbFileHiOffline.CopyFrom(this.NbFileHiOffline);
                tmp.AssetItemMode.CopyFrom(this.AssetItemMode);
                tmp.LimitInUSR.CopyFrom(this.LimitInUSR);
                tmp.LimitOutUSR.CopyFrom(this.LimitOutUSR);
                tmp.AssetItemLsmID.CopyFrom(this.AssetItemLsmID);
                tmp.AssetItemOnlineStatus.CopyFrom(this.AssetItemOnlineStatus);
                // A null OperationType is skipped, so the clone keeps the fresh wrapper from its
                // own InitField instead of receiving a null copy.
                if (this.OperationType.IsNull == false)
                {
                    tmp.OperationType.CopyFrom(this.OperationType);
                }
                // These four fields are copied only by Clone: OnAirTimeAsWillRunLog,
                // NbRunLoopToExecuted, Channel and Left. A clone therefore carries state that From
                // and To do not.
                tmp.OnAirTimeAsWillRunLog.CopyFrom(this.OnAirTimeAsWillRunLog);
                tmp.NbRunLoopToExecuted.CopyFrom(this.NbRunLoopToExecuted);
                tmp.Channel.CopyFrom(this.Channel);
                tmp.Left.CopyFrom(this.Left);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            // Returned as object. Callers cast it back to ILogicIpdBasedPlaylistElem or the
            // internal interface.
            return tmp;
        }

        /// <summary>
        /// Determines whether the specified Object is equal to the current Object
        /// </summary>
        /// <param name="obj">The Object to compare with the current ILogicIpdBasedPlaylistElem object</param>
        /// <returns>true if the specified Object is equal to the current object; otherwise, false</returns>
        public override bool Equals(Object obj)
        {
            // Any object implementing ILogicIpdBasedPlaylistElem goes to the typed overload below,
            // so two elements with the same Guid compare equal even if they are distinct
            // instances.
            ILogicIpdBasedPlaylistElem other = obj as ILogicIpdBasedPlaylistElem;
            if (other != null)
            {
                return this.Equals(other);
            }
            // Objects of other types fall back to Object.Equals reference equality, which is false
            // for anything that is not this instance.
            return base.Equals(obj);
        }

        /// <summary>
        /// Determines whether the specified ILogicIpdBasedPlaylistElem object is equal to the current ILogicIpdBasedPlaylistElem object.
        /// </summary>
        /// <param name="other">The ILogicIpdBasedPlaylistElem object to compare with the current Object.</param>
        /// <returns>true if the specified Object is equal to the current object; otherwise, false.</returns>
        public bool Equals(ILogicIpdBasedPlaylistElem other)
        {
            // Identity is the Guid alone: elements with identical Guid values are equal whatever
            // their other fields hold. The argument must also implement
            // ILogicInternalIpdBasedPlaylistElem, since its Guid is read through that interface.
            return this.Guid.Value == (other as ILogicInternalIpdBasedPlaylistElem).Guid.Value;
        }
    }
}

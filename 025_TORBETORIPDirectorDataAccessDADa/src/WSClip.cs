/*
 * Holds one clip's record as a mutable data object behind IDAWSClip: identifiers, gang data,
 * timecode sets, keywords, bin membership, storage location and media format. Every property reads
 * or writes its private field directly, with no validation, conversion or cross-checking, so
 * callers can fill it in any order and must keep related values consistent themselves. Before
 * anything is set, fields hold explicit defaults: int.MinValue for numbers, Guid.Empty,
 * DateTime.MinValue, string.Empty, or byte.MaxValue cast to an enum. Category is the one property
 * with no explicit field, and it starts as null.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.DataAccess.DACodecManager;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject {
    /// <summary>
    /// Internal, so code outside this assembly can reach an instance only through the IDAWSClip
    /// interface it implements.
    /// </summary>
    internal class WSClip : IDAWSClip {

        #region Properties

        /// <summary>
        /// A fresh object returns int.MinValue here, not 0, because of the field initializer, so a
        /// test against 0 cannot tell whether an ID was assigned; AssetID, LsmSerialNum and
        /// ProfileID behave the same way.
        /// </summary>
        public int ID {
            get { return this.m_ID; }
            set { this.m_ID = value; }
        }

        /// <summary>
        /// Backed by m_SourceLouthID, which is declared at the end of the field list; it starts as
        /// string.Empty.
        /// </summary>
        public string SourceLouthID {
            get { return this.m_SourceLouthID; }
            set { this.m_SourceLouthID = value; }
        }

        /// <summary>
        /// Returns Guid.Empty until set, as do AssetGuid and GangID.
        /// </summary>
        public System.Guid Guid {
            get { return this.m_Guid; }
            set { this.m_Guid = value; }
        }

        public System.Guid AssetGuid {
            get { return this.m_AssetGuid; }
            set { this.m_AssetGuid = value; }
        }

        public int AssetID {
            get { return this.m_AssetID; }
            set { this.m_AssetID = value; }
        }

        public System.Guid GangID {
            get { return this.m_GangID; }
            set { this.m_GangID = value; }
        }

        /// <summary>
        /// A byte, so positions range from 0 to 255; the default of 0 looks the same as an
        /// explicitly set position 0.
        /// </summary>
        public Byte GangPos {
            get { return this.m_GangPos; }
            set { this.m_GangPos = value; }
        }

        public string Name {
            get { return this.m_Name; }
            set { this.m_Name = value; }
        }

        public int LsmSerialNum {
            get { return this.m_LsmSerialNum; }
            set { this.m_LsmSerialNum = value; }
        }

        public string LsmID {
            get { return this.m_LsmID; }
            set { this.m_LsmID = value; }
        }

        public string UmID {
            get { return this.m_UmID; }
            set { this.m_UmID = value; }
        }

        public string VarID {
            get { return this.m_VarID; }
            set { this.m_VarID = value; }
        }

        public string MaterialID {
            get { return this.m_MaterialID; }
            set { this.m_MaterialID = value; }
        }

        public Byte CameraPref {
            get { return this.m_CameraPref; }
            set { this.m_CameraPref = value; }
        }

        /// <summary>
        /// Until set, this returns byte.MaxValue (255) cast to the enum, whether or not the enum
        /// names that value.
        /// </summary>
        public CIPRemoteConstants.LsmClipProtectedStatus Protected {
            get { return this.m_Protected; }
            set { this.m_Protected = value; }
        }

        /// <summary>
        /// The string and its matching DateTime (TCInDate) are stored separately, so setting one
        /// never updates the other; the same holds for every string/date pair below.
        /// </summary>
        public string TCIn {
            get { return this.m_TCIn; }
            set { this.m_TCIn = value; }
        }

        public DateTime TCInDate {
            get { return this.m_TCInDate; }
            set { this.m_TCInDate = value; }
        }

        public string TCOut {
            get { return this.m_TCOut; }
            set { this.m_TCOut = value; }
        }

        public DateTime TCOutDate {
            get { return this.m_TCOutDate; }
            set { this.m_TCOutDate = value; }
        }

        /// <summary>
        /// Stored as given and never computed from TCIn and TCOut, so changing TCOut leaves
        /// Duration unchanged.
        /// </summary>
        public string Duration {
            get { return this.m_Duration; }
            set { this.m_Duration = value; }
        }

        public string LimitIn {
            get { return this.m_LimitIn; }
            set { this.m_LimitIn = value; }
        }

        public DateTime LimitInDate {
            get { return this.m_LimitInDate; }
            set { this.m_LimitInDate = value; }
        }

        public string LimitOut {
            get { return this.m_LimitOut; }
            set { this.m_LimitOut = value; }
        }

        public DateTime LimitOutDate {
            get { return this.m_LimitOutDate; }
            set { this.m_LimitOutDate = value; }
        }

        public string LimitDuration {
            get { return this.m_LimitDuration; }
            set { this.m_LimitDuration = value; }
        }

        public DateTime CreationDate {
            get { return this.m_CreationDate; }
            set { this.m_CreationDate = value; }
        }

        /// <summary>
        /// The LTC set has the same in, out, limit-in and limit-out layout as the primary set, each
        /// with its own date, but it has no duration field.
        /// </summary>
        public string LTCIn {
            get { return this.m_LTCIn; }
            set { this.m_LTCIn = value; }
        }

        public DateTime LTCInDate {
            get { return this.m_LTCInDate; }
            set { this.m_LTCInDate = value; }
        }

        public string LTCOut {
            get { return this.m_LTCOut; }
            set { this.m_LTCOut = value; }
        }

        public DateTime LTCOutDate {
            get { return this.m_LTCOutDate; }
            set { this.m_LTCOutDate = value; }
        }

        public string LTCLimitIn {
            get { return this.m_LTCLimitIn; }
            set { this.m_LTCLimitIn = value; }
        }

        public DateTime LTCLimitInDate {
            get { return this.m_LTCLimitInDate; }
            set { this.m_LTCLimitInDate = value; }
        }

        public string LTCLimitOut {
            get { return this.m_LTCLimitOut; }
            set { this.m_LTCLimitOut = value; }
        }

        public DateTime LTCLimitOutDate {
            get { return this.m_LTCLimitOutDate; }
            set { this.m_LTCLimitOutDate = value; }
        }

        /// <summary>
        /// The user set repeats the LTC layout: four strings, each paired with a DateTime, and no
        /// duration field.
        /// </summary>
        public string UserTCIn {
            get { return this.m_UserTCIn; }
            set { this.m_UserTCIn = value; }
        }

        public DateTime UserTCInDate {
            get { return this.m_UserTCInDate; }
            set { this.m_UserTCInDate = value; }
        }

        public string UserTCOut {
            get { return this.m_UserTCOut; }
            set { this.m_UserTCOut = value; }
        }

        public DateTime UserTCOutDate {
            get { return this.m_UserTCOutDate; }
            set { this.m_UserTCOutDate = value; }
        }

        public string UserLimitIn {
            get { return this.m_UserLimitIn; }
            set { this.m_UserLimitIn = value; }
        }

        public DateTime UserLimitInDate {
            get { return this.m_UserLimitInDate; }
            set { this.m_UserLimitInDate = value; }
        }

        public string UserLimitOut {
            get { return this.m_UserLimitOut; }
            set { this.m_UserLimitOut = value; }
        }

        public DateTime UserLimitOutDate {
            get { return this.m_UserLimitOutDate; }
            set { this.m_UserLimitOutDate = value; }
        }

        /// <summary>
        /// The getter returns the stored array itself, so writing KW[i] changes this clip directly;
        /// the setter accepts an array of any length, or null, in place of the initial five-slot
        /// array.
        /// </summary>
        public IDAWSKeyword[] KW {
            get { return this.m_KW; }
            set { this.m_KW = value; }
        }

        public Byte Level {
            get { return this.m_Level; }
            set { this.m_Level = value; }
        }

        /// <summary>
        /// No initializer backs this, so it starts at the enum's zero value.
        /// </summary>
        public CIPRemoteConstants.AssetItemType Type {
            get { return this.m_Type; }
            set { this.m_Type = value; }
        }

        /// <summary>
        /// Starts at byte.MaxValue (255) cast to the enum, like Protected.
        /// </summary>
        public CIPRemoteConstants.TC_PRIMARY PrimaryTCType {
            get { return this.m_PrimaryTCType; }
            set { this.m_PrimaryTCType = value; }
        }

        public CIPRemoteConstants.Mode Mode {
            get { return this.m_Mode; }
            set { this.m_Mode = value; }
        }

        public string TapeID {
            get { return this.m_TapeID; }
            set { this.m_TapeID = value; }
        }

        public string SourceName {
            get { return this.m_SourceName; }
            set { this.m_SourceName = value; }
        }

        public string StorageName {
            get { return this.m_StorageName; }
            set { this.m_StorageName = value; }
        }

        /// <summary>
        /// Starts at AssetItemSLSMType.CLIP, so a fresh object already reports that type.
        /// </summary>
        public CIPRemoteConstants.AssetItemSLSMType SLSMType {
            get { return this.m_SLSMType; }
            set { this.m_SLSMType = value; }
        }

        public string FullFilePath {
            get { return this.m_FullFilePath; }
            set { this.m_FullFilePath = value; }
        }

        public string FileName {
            get { return this.m_FileName; }
            set { this.m_FileName = value; }
        }

        public CIPRemoteConstants.FillAndKeyType FillKeyType {
            get { return this.m_FillKeyType; }
            set { this.m_FillKeyType = value; }
        }

        public string Owner {
            get { return this.m_Owner; }
            set { this.m_Owner = value; }
        }

        /// <summary>
        /// Null until a list is assigned, so callers must set InBins before adding to it.
        /// </summary>
        public List<IDAWSBin> InBins {
            get { return this.m_InBins; }
            set { this.m_InBins = value; }
        }

        public bool CreatedInIPEdit {
            get { return this.m_CreatedInIPEdit; }
            set { this.m_CreatedInIPEdit = value; }
        }

        public DAIpDirectorAspectRatio AspectRatio {
            get { return this.m_AspectRatio; }
            set { this.m_AspectRatio = value; }
        }

        public DAIpDirectorVideoFormat VideoFormat {
            get { return this.m_VideoFormat; }
            set { this.m_VideoFormat = value; }
        }

        public DAIpDirectorVideoCodec VideoCodec {
            get { return this.m_VideoCodec; }
            set { this.m_VideoCodec = value; }
        }

        public string VideoBitrate {
            get { return this.m_VideoBitrate; }
            set { this.m_VideoBitrate = value; }
        }

        public DAIpDirectorAudioType AudioType {
            get { return this.m_AudioType; }
            set { this.m_AudioType = value; }
        }

        public bool VBI {
            get { return this.m_VBI; }
            set { this.m_VBI = value; }
        }

        /// <summary>
        /// Returns DateTime.MinValue until set.
        /// </summary>
        public DateTime PurgeDate {
            get { return this.m_PurgeDate; }
            set { this.m_PurgeDate = value; }
        }

        public bool MasterAsset {
            get { return this.m_MasterAsset; }
            set { this.m_MasterAsset = value; }
        }

        public int ProfileID {
            get { return this.m_ProfileID; }
            set { this.m_ProfileID = value; }
        }

        public string ThumbnailTCRefPath {
            get { return this.m_ThumbnailTCRefPath; }
            set { this.m_ThumbnailTCRefPath = value; }
        }

        public bool Online {
            get { return this.m_Online; }
            set { this.m_Online = value; }
        }

        /// <summary>
        /// Typed as LsmClipStatus despite its name, and starts at byte.MaxValue (255) cast to that
        /// enum.
        /// </summary>
        public CIPRemoteConstants.LsmClipStatus FileGrowing {
            get { return this.m_FileGrowing; }
            set { this.m_FileGrowing = value; }
        }

        public DAIpDirectorVideoWrapper FileFormat {
            get { return this.m_FileFormat; }
            set { this.m_FileFormat = value; }
        }

        public DAIpDirectorVideoMode NbVideo {
            get { return this.m_NbVideo; }
            set { this.m_NbVideo = value; }
        }

        public DAIpDirectorContentType ContentType {
            get { return this.m_ContentType; }
            set { this.m_ContentType = value; }
        }

        public bool Is3D {
            get { return this.m_Is3D; }
            set { this.m_Is3D = value; }
        }

        /// <summary>
        /// An auto-property with no m_ field, so it starts as null, unlike the string fields below,
        /// which start as string.Empty.
        /// </summary>
        public string Category { get; set; }

        #endregion

        #region Members

        /// <summary>
        /// Numeric identifiers start at int.MinValue, and Guids start at Guid.Empty.
        /// </summary>
        private int m_ID = int.MinValue;
        private Guid m_Guid = Guid.Empty;
        private Guid m_AssetGuid = Guid.Empty;
        private int m_AssetID = int.MinValue;
        private Guid m_GangID = Guid.Empty;
        /// <summary>
        /// No initializer, so this starts at 0.
        /// </summary>
        private Byte m_GangPos;
        private string m_Name = string.Empty;
        private int m_LsmSerialNum = int.MinValue;
        private string m_LsmID = string.Empty;
        private string m_UmID = string.Empty;
        private string m_VarID = string.Empty;
        private string m_MaterialID = string.Empty;
        private Byte m_CameraPref;
        /// <summary>
        /// byte.MaxValue (255) cast to the enum; whether 255 is a named member depends on the enum,
        /// not this code.
        /// </summary>
        private CIPRemoteConstants.LsmClipProtectedStatus m_Protected = (CIPRemoteConstants.LsmClipProtectedStatus)byte.MaxValue;
        /// <summary>
        /// Each timecode string starts empty, and each paired date starts at DateTime.MinValue.
        /// </summary>
        private string m_TCIn = string.Empty;
        private DateTime m_TCInDate = DateTime.MinValue;
        private string m_TCOut = string.Empty;
        private DateTime m_TCOutDate = DateTime.MinValue;
        private string m_Duration = string.Empty;
        private string m_LimitIn = string.Empty;
        private DateTime m_LimitInDate = DateTime.MinValue;
        private string m_LimitOut = string.Empty;
        private DateTime m_LimitOutDate = DateTime.MinValue;
        private string m_LimitDuration = string.Empty;
        private DateTime m_CreationDate = DateTime.MinValue;
        private string m_LTCIn = string.Empty;
        private DateTime m_LTCInDate = DateTime.MinValue;
        private string m_LTCOut = string.Empty;
        private DateTime m_LTCOutDate = DateTime.MinValue;
        private string m_LTCLimitIn = string.Empty;
        private DateTime m_LTCLimitInDate = DateTime.MinValue;
        private string m_LTCLimitOut = string.Empty;
        private DateTime m_LTCLimitOutDate = DateTime.MinValue;
        private string m_UserTCIn = string.Empty;
        private DateTime m_UserTCInDate = DateTime.MinValue;
        private string m_UserTCOut = string.Empty;
        private DateTime m_UserTCOutDate = DateTime.MinValue;
        private string m_UserLimitIn = string.Empty;
        private DateTime m_UserLimitInDate = DateTime.MinValue;
        private string m_UserLimitOut = string.Empty;
        private DateTime m_UserLimitOutDate = DateTime.MinValue;
        /// <summary>
        /// Five slots, each initially null, until the KW setter replaces the array.
        /// </summary>
        private IDAWSKeyword[] m_KW = new IDAWSKeyword[5];
        private Byte m_Level;
        /// <summary>
        /// The enum fields without initializers, including m_Type, m_Mode, m_FillKeyType,
        /// m_AspectRatio and m_VideoCodec, start at value 0.
        /// </summary>
        private CIPRemoteConstants.AssetItemType m_Type;
        private CIPRemoteConstants.TC_PRIMARY m_PrimaryTCType = (CIPRemoteConstants.TC_PRIMARY)byte.MaxValue;
        private CIPRemoteConstants.Mode m_Mode;
        private string m_TapeID = string.Empty;
        private string m_SourceName = string.Empty;
        private string m_StorageName = string.Empty;
        private CIPRemoteConstants.AssetItemSLSMType m_SLSMType = CIPRemoteConstants.AssetItemSLSMType.CLIP;
        private string m_FullFilePath = string.Empty;
        private string m_FileName = string.Empty;
        private CIPRemoteConstants.FillAndKeyType m_FillKeyType;
        private string m_Owner = string.Empty;
        /// <summary>
        /// No initializer, so this stays null until InBins is set.
        /// </summary>
        private List<IDAWSBin> m_InBins;
        private bool m_CreatedInIPEdit;
        private DAIpDirectorAspectRatio m_AspectRatio;
        /// <summary>
        /// Set to the enum's unknown member rather than its zero value.
        /// </summary>
        private DAIpDirectorVideoFormat m_VideoFormat = DAIpDirectorVideoFormat._IPD_VIDEO_FORMAT_UNKNOWN;
        private DAIpDirectorVideoCodec m_VideoCodec;
        private string m_VideoBitrate = string.Empty;
        /// <summary>
        /// Starts at NotApplicable rather than the enum's zero value.
        /// </summary>
        private DAIpDirectorAudioType m_AudioType = DAIpDirectorAudioType.NotApplicable;
        private bool m_VBI;
        private DateTime m_PurgeDate = DateTime.MinValue;
        private bool m_MasterAsset;
        private int m_ProfileID = int.MinValue;
        private string m_ThumbnailTCRefPath = string.Empty;
        private bool m_Online;
        /// <summary>
        /// Starts at 255 cast to LsmClipStatus, like m_Protected and m_PrimaryTCType.
        /// </summary>
        private CIPRemoteConstants.LsmClipStatus m_FileGrowing = (CIPRemoteConstants.LsmClipStatus)byte.MaxValue;
        /// <summary>
        /// m_FileFormat, m_NbVideo and m_ContentType start at their enums' UNKNOWN or Undefined
        /// members.
        /// </summary>
        private DAIpDirectorVideoWrapper m_FileFormat = DAIpDirectorVideoWrapper.UNKNOWN;
        private DAIpDirectorVideoMode m_NbVideo = DAIpDirectorVideoMode.UNKNOWN;
        private DAIpDirectorContentType m_ContentType = DAIpDirectorContentType.Undefined;
        private string m_SourceLouthID = string.Empty;
        private bool m_Is3D;

        #endregion Members
    }
}

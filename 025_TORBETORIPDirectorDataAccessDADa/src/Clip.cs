/*
 * Models a clip as a data object whose properties each return a wrapper (DataPrimitif, DataEnum or
 * DataObject) exposing Value and IsNull, most tagged with FieldDBNameAttribute for the
 * DataObjectBase machinery. The binding dictionaries and table name live in static fields, so
 * every Clip instance shares them. Four timecode properties choose between a TOD and a USR wrapper
 * by reading PrimaryType, so PrimaryType should hold a value before they are read. Two identifier
 * properties build a fresh object through DAFactory from three LSM values, one from the plain trio
 * and one from the Virtual trio.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable]
    [TableDBNameAttribute("NO_TABLE")]
    partial class Clip : DataObjectBase<IDAClip, Clip>, IDAPrivateClip
    {
        /// <summary>
        /// Both accessors forward to the static s_PropertiesBinding, so assigning through any one
        /// Clip replaces the dictionary seen by all Clip instances. The override lets
        /// DataObjectBase code reach this per-type dictionary through an instance.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return Clip.s_PropertiesBinding; } set { Clip.s_PropertiesBinding = value; } }
        /// <summary>
        /// Same sharing as PropertiesBinding but for the DB-side dictionary, and public rather than
        /// internal. A set on any instance changes the dictionary for every Clip.
        /// </summary>
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return Clip.s_DBPropertiesBinding; } set { Clip.s_DBPropertiesBinding = value; } }
        /// <summary>
        /// Backed by the static s_TableName, so the name is per type, not per clip. The class
        /// attribute separately carries the text NO_TABLE.
        /// </summary>
        public override String TableName { get { return Clip.s_TableName; } set { Clip.s_TableName = value; } }

        #region Properties

        #region Generic

        /// <summary>
        /// Getters in this region return the wrapper field itself and have no setter, so callers
        /// change a clip by writing Value on the returned object, as IDLSMEx does with its own
        /// identifier. IsDNxHD10b and MetadataWasChanged are the only members here with setters.
        /// </summary>
        [FieldDBNameAttribute(false, "", true, false, false, false, true)]
        public DataPrimitif<int> IPClipID { get { return this.m_IPClipID; } }
        /// <summary>
        /// LsmSerialNum, LsmID and Camera are the three values IDLSMEx copies into its identifier.
        /// They share one set of attribute arguments, which differs from IPClipID's in the third
        /// and sixth positions.
        /// </summary>
        [FieldDBNameAttribute(false, "", false, false, false, true, true)]
        public DataPrimitif<UInt32> LsmSerialNum { get { return this.m_LsmSerialNum; } }
        [FieldDBNameAttribute(false, "", false, false, false, true, true)]
        public DataPrimitif<Int16> LsmID { get { return this.m_LsmID; } }
        [FieldDBNameAttribute(false, "", false, false, false, true, true)]
        public DataPrimitif<char> Camera { get { return this.m_Camera; } }

        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<string> ClipLouthID { get { return this.m_ClipLouthID; } }
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<string> ClipMaterialID { get { return this.m_ClipMaterialID; } }
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<string> IPClipName { get { return this.m_IPClipName; } }
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<string> ThumbnailTCRefPath { get { return this.m_ThumbnailTCRefPath; } }

        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<Int16> ClipRedundancyCount { get { return this.m_ClipRedundancyCount; } }

        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<int> MSListID { get { return this.m_MSListID; } }
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<Byte> MSListPos { get { return this.m_MSListPos; } }

        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<Byte> SQLStatus { get { return this.m_SQLStatus; } }
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<Byte> OperationPending { get { return this.m_OperationPending; } }

        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<string> HiLoLouthID { get { return this.m_HiLoLouthID; } }
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<Byte> HiLoType { get { return this.m_HiLoType; } }
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> CameraPref { get { return this.m_CameraPref; } }

        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<string> SourceLouthID { get { return this.m_SourceLouthID; } }
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<string> SourceName { get { return this.m_SourceName; } }
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<DateTime> MaterialCreationDate { get { return this.m_MaterialCreationDate; } }

        /// <summary>
        /// ProtectIn, ProtectOut, BorneIn and BorneOut are plain UInt32 values. No code here
        /// derives them from the timecode wrappers or checks their order.
        /// </summary>
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<UInt32> ProtectIn { get { return this.m_ProtectIn; } }
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<UInt32> ProtectOut { get { return this.m_ProtectOut; } }
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<UInt32> BorneIn { get { return this.m_BorneIn; } }
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<UInt32> BorneOut { get { return this.m_BorneOut; } }
        /// <summary>
        /// Picks LimitInTOD when PrimaryType.Value equals TC_TIMEOFDAY and LimitInUSR for every
        /// other value. For example, with PrimaryType set to TC_TIMEOFDAY, LimitIn returns the same
        /// object as LimitInTOD, so writing through it changes the TOD wrapper and leaves
        /// LimitInUSR as it was.
        /// </summary>
        [FieldDBNameAttribute(false, "", false, false, false, false, true)]
        public DataObject<TimeCode> LimitIn { get { if (this.PrimaryType.Value == CIPRemoteConstants.TC_PRIMARY.TC_TIMEOFDAY) return this.m_LimitInTOD; else return this.m_LimitInUSR; } }
        /// <summary>
        /// LimitInTOD and LimitInUSR are both kept on the clip whatever PrimaryType holds. LimitIn
        /// only chooses which of them to hand out.
        /// </summary>
        [FieldDBNameAttribute(false, "", false, false, false, false, true)]
        public DataObject<TimeCode> LimitInTOD { get { return this.m_LimitInTOD; } }
        [FieldDBNameAttribute(false, "", false, false, false, false, true)]
        public DataObject<TimeCode> LimitInUSR { get { return this.m_LimitInUSR; } }
        /// <summary>
        /// Same selection as LimitIn for the out point. If PrimaryType is switched between reads,
        /// two LimitOut reads can return different wrappers.
        /// </summary>
        [FieldDBNameAttribute(false, "", false, false, false, false, true)]
        public DataObject<TimeCode> LimitOut { get { if (this.PrimaryType.Value == CIPRemoteConstants.TC_PRIMARY.TC_TIMEOFDAY) return this.m_LimitOutTOD; else return this.m_LimitOutUSR; } }
        [FieldDBNameAttribute(false, "", false, false, false, false, true)]
        public DataObject<TimeCode> LimitOutTOD { get { return this.m_LimitOutTOD; } }
        [FieldDBNameAttribute(false, "", false, false, false, false, true)]
        public DataObject<TimeCode> LimitOutUSR { get { return this.m_LimitOutUSR; } }
        /// <summary>
        /// A separate int that nothing in this file recomputes when LimitIn or LimitOut change.
        /// Keeping it in step is up to whoever writes those values.
        /// </summary>
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<int> LimitDuration { get { return this.m_LimitDuration; } }
        /// <summary>
        /// Returns TCInTOD when PrimaryType.Value is TC_TIMEOFDAY, otherwise TCInUSR. Any other
        /// TC_PRIMARY value, not just one specific alternative, falls to the USR wrapper.
        /// </summary>
        [FieldDBNameAttribute(false, "", false, false, false, false, true)]
        public DataObject<TimeCode> TCIn { get { if (this.PrimaryType.Value == CIPRemoteConstants.TC_PRIMARY.TC_TIMEOFDAY) return this.m_TCInTOD; else return this.m_TCInUSR; } }
        [FieldDBNameAttribute(false, "", false, false, false, false, true)]
        public DataObject<TimeCode> TCInTOD { get { return this.m_TCInTOD; } }
        [FieldDBNameAttribute(false, "", false, false, false, false, true)]
        public DataObject<TimeCode> TCInUSR { get { return this.m_TCInUSR; } }
        /// <summary>
        /// Mirrors TCIn for the out point, using the same PrimaryType test. A clip therefore
        /// reports TCIn and TCOut from the same timecode kind.
        /// </summary>
        [FieldDBNameAttribute(false, "", false, false, false, false, true)]
        public DataObject<TimeCode> TCOut { get { if (this.PrimaryType.Value == CIPRemoteConstants.TC_PRIMARY.TC_TIMEOFDAY) return this.m_TCOutTOD; else return this.m_TCOutUSR; } }
        [FieldDBNameAttribute(false, "", false, false, false, false, true)]
        public DataObject<TimeCode> TCOutTOD { get { return this.m_TCOutTOD; } }
        [FieldDBNameAttribute(false, "", false, false, false, false, true)]
        public DataObject<TimeCode> TCOutUSR { get { return this.m_TCOutUSR; } }
        /// <summary>
        /// Like LimitDuration, this stored int is not derived from TCIn or TCOut here.
        /// </summary>
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<int> TCDuration { get { return this.m_TCDuration; } }
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<Byte> TCNoDrop { get { return this.m_TCNoDrop; } }

        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<Byte> FillAndKeyType { get { return this.m_FillAndKeyType; } }
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<string> FillAndKeyLouthID { get { return this.m_FillAndKeyLouthID; } }

        /// <summary>
        /// DataEnum pairs the enum type with Byte, so this value is handled as an AssetItemSLSMType
        /// enum over a byte-sized type.
        /// </summary>
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataEnum<CIPRemoteConstants.AssetItemSLSMType, Byte> NbChannelAV { get { return this.m_NbChannelAV; } }
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<Byte> AspectRatio { get { return this.m_AspectRatio; } } 
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<int> IpdVideoFormat { get { return this.m_IpdVideoFormat; } } 
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<Byte> VideoFormat { get { return m_VideoFormat; } } 
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<Byte> VideoFrequency { get { return this.m_VideoFrequency; } } 
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<Byte> VideoCompressionType { get { return this.m_VideoCompressionType; } } 
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<UInt16> VideoCompressionRate { get { return this.m_VideoCompressionRate; } } 
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<Byte> AudioType { get { return this.m_AudioType; } } 
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<Byte> VBI { get { return this.m_VBI; } } 

        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<Byte> InterestLevel { get { return this.m_InterestLevel; } } 

        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<string> DisplayLsmKey { get { return this.m_DisplayLsmKey; } } 
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<string> SortLsmKey1 { get { return this.m_SortLsmKey1; } } 
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<string> SortLsmKey2 { get { return this.m_SortLsmKey2; } } 
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<string> SortLsmKey3 { get { return this.m_SortLsmKey3; } } 
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<string> SortLsmKey4 { get { return this.m_SortLsmKey4; } } 

        /// <summary>
        /// DiffStatus uses a Byte-typed enum wrapper, while ProtectedStatus uses Int16. Code that
        /// converts between them must respect the different second type argument.
        /// </summary>
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataEnum<CIPRemoteConstants.LsmClipStatus, Byte> DiffStatus { get { return this.m_DiffStatus; } }
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataEnum<CIPRemoteConstants.LsmClipProtectedStatus, Int16> ProtectedStatus { get { return this.m_ProtectedStatus; } }
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<Byte> AudioMode { get { return this.m_AudioMode; } } 

        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<Byte> XFileStatus { get { return this.m_XFileStatus; } } 
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<Int16> CClipVersion { get { return this.m_CClipVersion; } } 
        /// <summary>
        /// Returns the array object itself, so a caller can replace or modify elements in place.
        /// The getter does no copying and no null check.
        /// </summary>
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<string>[] Keywords { get { return this.m_Keywords; } } 
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<Byte> TrainValid { get { return this.m_TrainValid; } }

        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<Byte> ProtocolStatus { get { return this.m_ProtocolStatus; } }

        /// <summary>
        /// LastCreationRequest and RetryCounter share attribute arguments with the fourth position
        /// true, unlike the surrounding generic fields.
        /// </summary>
        [FieldDBNameAttribute(false, "", false, true, false, false, false)]
        public DataPrimitif<DateTime> LastCreationRequest { get { return this.m_LastCreationRequest; } }
        [FieldDBNameAttribute(false, "", false, true, false, false, false)]
        public DataPrimitif<Byte> RetryCounter { get { return this.m_RetryCounter; } }
        /// <summary>
        /// One of the few attributes whose first argument is true and whose second argument is the
        /// property's own name. FromChannelExplorer follows the same pattern.
        /// </summary>
        [FieldDBNameAttribute(true, "IsTrain", false, false, false, false, false)]
        public DataPrimitif<bool> IsTrain { get { return this.m_IsTrain; } }

        /// <summary>
        /// BorneInBackUp and BorneOutBackUp are separate fields from BorneIn and BorneOut. Nothing
        /// here copies one pair into the other.
        /// </summary>
        [FieldDBNameAttribute(false, "", true, false, false, false, true)]
        public DataPrimitif<UInt32> BorneInBackUp { get { return this.m_BorneInBackUp; } }
        [FieldDBNameAttribute(false, "", true, false, false, false, true)]
        public DataPrimitif<UInt32> BorneOutBackUp { get { return this.m_BorneOutBackUp; } }
        [FieldDBNameAttribute(false, "", true, false, false, false, true)]
        public DataPrimitif<bool> EditIn { get { return this.m_EditIn; } }
        [FieldDBNameAttribute(false, "", true, false, false, false, true)]
        public DataPrimitif<bool> EditOut { get { return this.m_EditOut; } }
        [FieldDBNameAttribute(false, "", true, false, false, false, true)]
        public DataPrimitif<bool> ClipOverTwoDays { get { return this.m_ClipOverTwoDays; } }
        [FieldDBNameAttribute(false, "", true, false, false, false, true)]
        public DataPrimitif<int> NbDaysTOD { get { return this.m_NbDaysTOD; } }
        [FieldDBNameAttribute(false, "", true, false, false, false, true)]
        public DataPrimitif<int> NbDaysUSR { get { return this.m_NbDaysUSR; } }
        [FieldDBNameAttribute(false, "", true, false, false, false, true)]
        public DataPrimitif<int> AssetID { get { return this.m_AssetID; } }
        [FieldDBNameAttribute(false, "", true, false, false, false, true)]
        public DataPrimitif<int> Category { get { return this.m_Category; } }
        /// <summary>
        /// Typed as a MakeClipSource enum over Byte, despite the name reading like a flag.
        /// </summary>
        [FieldDBNameAttribute(true, "FromChannelExplorer", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.MakeClipSource, Byte> FromChannelExplorer { get { return this.m_FromChannelExplorer; } }
        [FieldDBNameAttribute(false, "", true, false, false, false, true)]
        public DataPrimitif<String> Owner { get { return this.m_Owner; } }
        [FieldDBNameAttribute(false, "", true, false, false, false, true)]
        public DataPrimitif<DateTime> PurgeDate { get { return this.m_PurgeDate; } }
        [FieldDBNameAttribute(false, "", true, false, false, false, true)]
        public DataPrimitif<String> GroupGuid { get { return this.m_GroupGuid; } }
        [FieldDBNameAttribute(false, "", true, false, false, false, true)]
        public DataPrimitif<Byte> GroupType { get { return this.m_GroupType; } }
        /// <summary>
        /// Every timecode selector above reads this value, so changing it switches which wrapper
        /// LimitIn, LimitOut, TCIn and TCOut return.
        /// </summary>
        [FieldDBNameAttribute(false, "PrimaryType", false, false, false, false, false)]
        public DataEnum<CIPRemoteConstants.TC_PRIMARY, Byte> PrimaryType { get { return this.m_PrimaryType; } }
        /// <summary>
        /// Profile and ProfileID are independent properties, and nothing in this file keeps the ID
        /// consistent with the profile object.
        /// </summary>
        [FieldDBNameAttribute(false, "", false, true, false, false, false)]
        public DataObject<IDAProfile> Profile { get { return this.m_Profile; } }
        [FieldDBNameAttribute(false, "", true, false, false, false, true)]
        public DataPrimitif<int> ProfileID { get { return this.m_ProfileID; } }
        /// <summary>
        /// Shares the TC_PRIMARY enum with PrimaryType, but no selector in this file consults it.
        /// </summary>
        [FieldDBNameAttribute(false, "SecondaryType", false, false, false, false, false)]
        public DataEnum<CIPRemoteConstants.TC_PRIMARY, Byte> SecondaryType { get { return this.m_SecondaryType; } }
        /// <summary>
        /// AssetGuid, GangGuid and FillAndKeyGuid each hold a Guid in a DataPrimitif. Their null
        /// state is read through IsNull, not through Guid.Empty.
        /// </summary>
        [FieldDBNameAttribute(false, "", true, false, false, false, true)]
        public DataPrimitif<Guid> AssetGuid { get { return this.m_AssetGuid; } }
        [FieldDBNameAttribute(false, "", true, false, false, false, true)]
        public DataPrimitif<Guid> GangGuid { get { return this.m_GangGuid; } }
        [FieldDBNameAttribute(false, "", true, false, false, false, true)]
        public DataPrimitif<Guid> FillAndKeyGuid { get { return this.m_FillAndKeyGuid; } }
        [FieldDBNameAttribute(false, "", false, true, false, false, false)]
        public DataPrimitif<String> TapeID { get { return this.m_TapeID; } }
        [FieldDBNameAttribute(false, "", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.Mode, Byte> Mode { get { return this.m_Mode; } }
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<String> FileName { get { return this.m_FileName; } }
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<String> ThirdParty_ID { get { return this.m_ThirdParty_ID; } }
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<String> VarID { get { return this.m_VarID; } }
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<bool> CreatedForTimeLine { get { return this.m_CreatedForTimeLine; } }
        [FieldDBNameAttribute(false, "", false, true, false, false, false)]
        public DataPrimitif<bool> Is3D { get { return this.m_Is3D; } }
        [FieldDBNameAttribute(false, "", false, true, false, false, false)]
        public DataPrimitif<bool> DualStream { get { return this.m_DualStream; } }
        [FieldDBNameAttribute(false, "", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.AssetItemType, Byte> AssetItemType { get { return this.m_AssetItemType; } }
        [FieldDBNameAttribute(false, "", false, true, false, false, false)]
        public DataPrimitif<Guid> Guid { get { return this.m_Guid; } }

        /// <summary>
        /// Builds a new identifier from LsmSerialNum, LsmID and Camera on every read. Changing the
        /// returned object does not change the clip, and two reads give two distinct objects.
        /// </summary>
        public IDAIDLSMEx IDLSMEx
        {
            get
            {
                // Every call passes the same "Clip" argument to the factory, so identifiers from
                // this property and from VirtualIDLSMEx differ only in the values copied in.
                IDAIDLSMEx idl = DAFactory.Instance.CreateIDAIDLSMEx("Clip");
                // Each of the three copies is guarded by IsNull, so a null part is skipped and the
                // identifier keeps whatever the factory gave it. For example, serial 5, LsmID null
                // and camera A yield serial 5 and camera A, with LsmID left untouched.
                if (LsmSerialNum.IsNull == false) idl.LsmSerialNum.Value = this.LsmSerialNum.Value;
                if (LsmID.IsNull == false) idl.LsmID.Value = this.LsmID.Value;
                if (Camera.IsNull == false) idl.Camera.Value = this.Camera.Value;
                return idl;
            }
        }




        /// <summary>
        /// The Virtual trio carries no FieldDBNameAttribute, unlike LsmSerialNum, LsmID and Camera.
        /// VirtualIDLSMEx reads these values.
        /// </summary>
        public DataPrimitif<uint> VirtualLsmSerialNum { get { return this.m_VirtualLsmSerialNum; } }
        public DataPrimitif<Int16> VirtualLsmID { get { return this.m_VirtualLsmID; } }
        public DataPrimitif<char> VirtualCamera { get { return this.m_VirtualCamera; } }

        /// <summary>
        /// Virtual counterparts of DisplayLsmKey and SortLsmKey1 to 4, also without the attribute.
        /// No code here copies values between the two sets.
        /// </summary>
        public DataPrimitif<string> VirtualDisplayLsmKey { get { return this.m_VirtualDisplayLsmKey; } }
        public DataPrimitif<string> VirtualSortLsmKey1 { get { return this.m_VirtualSortLsmKey1; } }
        public DataPrimitif<string> VirtualSortLsmKey2 { get { return this.m_VirtualSortLsmKey2; } }
        public DataPrimitif<string> VirtualSortLsmKey3 { get { return this.m_VirtualSortLsmKey3; } }
        public DataPrimitif<string> VirtualSortLsmKey4 { get { return this.m_VirtualSortLsmKey4; } }

        /// <summary>
        /// TCSourceTOD and TCSourceUSR are exposed directly. Unlike TCIn, no property here chooses
        /// between them.
        /// </summary>
        [FieldDBNameAttribute(false, "", false, false, false, false, true)]
        public DataObject<TimeCode> TCSourceTOD { get { return this.m_TCSourceTOD; } }
        [FieldDBNameAttribute(false, "", false, false, false, false, true)]
        public DataObject<TimeCode> TCSourceUSR { get { return this.m_TCSourceUSR; } }
        /// <summary>
        /// Has its own TC_PRIMARY value, separate from PrimaryType, so the two can disagree. No
        /// selector in this file reads it.
        /// </summary>
        [FieldDBNameAttribute(false,"PrimaryTypeTCSource", false, false, false, false, false)]
        public DataEnum<CIPRemoteConstants.TC_PRIMARY, Byte> PrimaryTypeTCSource { get { return this.m_PrimaryTypeTCSource; } }

        /// <summary>
        /// Same construction as IDLSMEx, but copies from the Virtual trio. A clip whose Virtual
        /// values are all null yields an identifier with only factory defaults.
        /// </summary>
        public IDAIDLSMEx VirtualIDLSMEx
        {
            get
            {
                // Uses the same "Clip" argument as IDLSMEx, so callers cannot tell the two
                // identifiers apart by kind.
                IDAIDLSMEx idl = DAFactory.Instance.CreateIDAIDLSMEx("Clip");
                if (VirtualLsmSerialNum.IsNull == false) idl.LsmSerialNum.Value = this.VirtualLsmSerialNum.Value;
                if (VirtualLsmID.IsNull == false) idl.LsmID.Value = this.VirtualLsmID.Value;
                if (VirtualCamera.IsNull == false) idl.Camera.Value = this.VirtualCamera.Value;
                return idl;
            }
        }

        /// <summary>
        /// A plain bool rather than a wrapper, so it has no null state and starts as false.
        /// </summary>
        private bool m_MetadataWasChanged;
        /// <summary>
        /// Unlike the DataPrimitif properties, this flag is read and written directly. Nothing in
        /// this file sets it when metadata properties change.
        /// </summary>
        public bool MetadataWasChanged { get { return m_MetadataWasChanged; } set { m_MetadataWasChanged = value; } }
        /// <summary>
        /// The only wrapper property with a setter. Assigning replaces the whole DataPrimitif
        /// object, so references obtained earlier keep pointing at the old wrapper.
        /// </summary>
        public DataPrimitif<Boolean> IsDNxHD10b { get { return this.m_IsDNxHD10b; } set { this.m_IsDNxHD10b = value; } }

        /// <summary>
        /// Typed as long, unlike the UInt32 and int timecode-related fields above, and carries no
        /// FieldDBNameAttribute.
        /// </summary>
        public DataPrimitif<long> OffsetTC
        {
            get { return this.m_OffsetTC; }
        }

        /// <summary>
        /// Another unattributed wrapper, returned as the same object on each read like the rest of
        /// the properties.
        /// </summary>
        public DataPrimitif<Boolean> IsLight { get { return this.m_IsLight; } }

        #endregion

        #endregion
    }
}

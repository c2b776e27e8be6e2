/*
 * Holds the details of one clip as a plain serializable record, marked for both the runtime's
 * binary serialization ([Serializable]) and WCF data contracts ([DataContract] with [DataMember]).
 * Each property is a bare get/set over a private field with no validation, conversion or derived
 * value, so it returns exactly what was last assigned. Fields start at sentinel defaults
 * (Guid.Empty, String.Empty, DateTime.MinValue, int.MinValue, or an Unknown, Undefined or N_A enum
 * member) so "not set" can be told apart from a real value. Many values come as a string plus a
 * matching DateTime (TCIn and TCInDate, for example), and each is set on its own, so nothing here
 * keeps a pair consistent.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

using IPWSInterface.Keyword;
using IPWSInterface.Bin;
using IPWSInterface.Metadata;

namespace IPWSInterface.Clip
{
	/// <summary>
	/// Under [DataContract] only the properties marked [DataMember] travel, named after the
	/// property since no Name is given, so renaming a property changes the contract. Binary
	/// serialization under [Serializable] writes the private fields instead, so renaming an m_
	/// field changes that format.
	/// </summary>
	[Serializable]
	[DataContract]
	public class wsClipDetails_V01 : wsObject
	{
		/// <summary>
		/// Field initializers run before this empty body, so a newly constructed instance has every
		/// sentinel default. Deserialization by DataContractSerializer or BinaryFormatter does not
		/// run the constructor or the initializers, so members missing from incoming data get type
		/// defaults instead (null strings, 0, the zero enum value).
		/// </summary>
		public wsClipDetails_V01 ()
		{
		}

		/// <summary>
		/// Guid.Empty marks an unset identifier. The same holds for AssetID and GangID below.
		/// </summary>
		private Guid m_ID = Guid.Empty;
		[DataMember]
		public Guid ID {
			get { return m_ID; }
			set { m_ID = value; }
		}

		private Guid m_AssetID = Guid.Empty;
		[DataMember]
		public Guid AssetID {
			get { return m_AssetID; }
			set { m_AssetID = value; }
		}

		private Guid m_GangID = Guid.Empty;
		[DataMember]
		public Guid GangID {
			get { return m_GangID; }
			set { m_GangID = value; }
		}

		private string m_Name = String.Empty;
		[DataMember]
		public string Name {
			get { return m_Name; }
			set { m_Name = value; }
		}

		/// <summary>
		/// int.MinValue is the "not set" marker, which leaves 0 free as an ordinary value. A
		/// deserialized object whose data lacks this member holds 0, not int.MinValue.
		/// </summary>
		private int m_LsmSerialNum = int.MinValue;
		[DataMember]
		public int LsmSerialNum {
			get { return m_LsmSerialNum; }
			set { m_LsmSerialNum = value; }
		}

		private string m_LsmID = String.Empty;
		[DataMember]
		public string LsmID {
			get { return m_LsmID; }
			set { m_LsmID = value; }
		}

		private string m_UmID = String.Empty;
		[DataMember]
		public string UmID {
			get { return m_UmID; }
			set { m_UmID = value; }
		}

		private string m_VarID = String.Empty;
		[DataMember]
		public string VarID {
			get { return m_VarID; }
			set { m_VarID = value; }
		}

		private string m_MaterialID = String.Empty;
		[DataMember]
		public string MaterialID {
			get { return m_MaterialID; }
			set { m_MaterialID = value; }
		}

		/// <summary>
		/// A byte, so any value from 0 to 255 is accepted with no range check. The default of 0 is
		/// indistinguishable from an explicit 0.
		/// </summary>
		private byte m_CameraPref = ((byte)0);
		[DataMember]
		public byte CameraPref {
			get { return m_CameraPref; }
			set { m_CameraPref = value; }
		}

		/// <summary>
		/// Starts as Unknown. The setter does not check that the value is a defined member of the
		/// enum.
		/// </summary>
		private wsClipProtectedStatus_V01 m_Protected = wsClipProtectedStatus_V01.Unknown;
		[DataMember]
		public wsClipProtectedStatus_V01 Protected {
			get { return m_Protected; }
			set { m_Protected = value; }
		}

		private string m_TCIn = String.Empty;
		[DataMember]
		public string TCIn {
			get { return m_TCIn; }
			set { m_TCIn = value; }
		}

		/// <summary>
		/// DateTime.MinValue stands for "no date". It is stored independently of the TCIn string
		/// above, so setting one does not update the other.
		/// </summary>
		private DateTime m_TCInDate = DateTime.MinValue;
		[DataMember]
		public DateTime TCInDate {
			get { return m_TCInDate; }
			set { m_TCInDate = value; }
		}

		private string m_TCOut = String.Empty;
		[DataMember]
		public string TCOut {
			get { return m_TCOut; }
			set { m_TCOut = value; }
		}

		private DateTime m_TCOutDate = DateTime.MinValue;
		[DataMember]
		public DateTime TCOutDate {
			get { return m_TCOutDate; }
			set { m_TCOutDate = value; }
		}

		/// <summary>
		/// Stored as given and never computed from TCIn and TCOut, so it can disagree with them.
		/// LimitDuration below works the same way.
		/// </summary>
		private string m_Duration = String.Empty;
		[DataMember]
		public string Duration {
			get { return m_Duration; }
			set { m_Duration = value; }
		}

		private string m_LimitIn = String.Empty;
		[DataMember]
		public string LimitIn {
			get { return m_LimitIn; }
			set { m_LimitIn = value; }
		}

		private DateTime m_LimitInDate = DateTime.MinValue;
		[DataMember]
		public DateTime LimitInDate {
			get { return m_LimitInDate; }
			set { m_LimitInDate = value; }
		}

		private string m_LimitOut = String.Empty;
		[DataMember]
		public string LimitOut {
			get { return m_LimitOut; }
			set { m_LimitOut = value; }
		}

		private DateTime m_LimitOutDate = DateTime.MinValue;
		[DataMember]
		public DateTime LimitOutDate {
			get { return m_LimitOutDate; }
			set { m_LimitOutDate = value; }
		}

		private string m_LimitDuration = String.Empty;
		[DataMember]
		public string LimitDuration {
			get { return m_LimitDuration; }
			set { m_LimitDuration = value; }
		}

		/// <summary>
		/// DateTime.MinValue means no creation date was set. Nothing here fills it in on
		/// construction.
		/// </summary>
		private DateTime m_CreationDate = DateTime.MinValue;
		[DataMember]
		public DateTime CreationDate {
			get { return m_CreationDate; }
			set { m_CreationDate = value; }
		}

		private string m_LTCIn = String.Empty;
		[DataMember]
		public string LTCIn {
			get { return m_LTCIn; }
			set { m_LTCIn = value; }
		}

		private DateTime m_LTCInDate = DateTime.MinValue;
		[DataMember]
		public DateTime LTCInDate {
			get { return m_LTCInDate; }
			set { m_LTCInDate = value; }
		}

		private string m_LTCOut = String.Empty;
		[DataMember]
		public string LTCOut {
			get { return m_LTCOut; }
			set { m_LTCOut = value; }
		}

		private DateTime m_LTCOutDate = DateTime.MinValue;
		[DataMember]
		public DateTime LTCOutDate {
			get { return m_LTCOutDate; }
			set { m_LTCOutDate = value; }
		}

		private string m_LTCLimitIn = String.Empty;
		[DataMember]
		public string LTCLimitIn {
			get { return m_LTCLimitIn; }
			set { m_LTCLimitIn = value; }
		}

		private DateTime m_LTCLimitInDate = DateTime.MinValue;
		[DataMember]
		public DateTime LTCLimitInDate {
			get { return m_LTCLimitInDate; }
			set { m_LTCLimitInDate = value; }
		}

		private string m_LTCLimitOut = String.Empty;
		[DataMember]
		public string LTCLimitOut {
			get { return m_LTCLimitOut; }
			set { m_LTCLimitOut = value; }
		}

		private DateTime m_LTCLimitOutDate = DateTime.MinValue;
		[DataMember]
		public DateTime LTCLimitOutDate {
			get { return m_LTCLimitOutDate; }
			set { m_LTCLimitOutDate = value; }
		}

		private string m_UserTCIn = String.Empty;
		[DataMember]
		public string UserTCIn {
			get { return m_UserTCIn; }
			set { m_UserTCIn = value; }
		}

		private DateTime m_UserTCInDate = DateTime.MinValue;
		[DataMember]
		public DateTime UserTCInDate {
			get { return m_UserTCInDate; }
			set { m_UserTCInDate = value; }
		}

		private string m_UserTCOut = String.Empty;
		[DataMember]
		public string UserTCOut {
			get { return m_UserTCOut; }
			set { m_UserTCOut = value; }
		}

		private DateTime m_UserTCOutDate = DateTime.MinValue;
		[DataMember]
		public DateTime UserTCOutDate {
			get { return m_UserTCOutDate; }
			set { m_UserTCOutDate = value; }
		}

		private string m_UserLimitIn = String.Empty;
		[DataMember]
		public string UserLimitIn {
			get { return m_UserLimitIn; }
			set { m_UserLimitIn = value; }
		}

		private DateTime m_UserLimitInDate = DateTime.MinValue;
		[DataMember]
		public DateTime UserLimitInDate {
			get { return m_UserLimitInDate; }
			set { m_UserLimitInDate = value; }
		}

		private string m_UserLimitOut = String.Empty;
		[DataMember]
		public string UserLimitOut {
			get { return m_UserLimitOut; }
			set { m_UserLimitOut = value; }
		}

		private DateTime m_UserLimitOutDate = DateTime.MinValue;
		[DataMember]
		public DateTime UserLimitOutDate {
			get { return m_UserLimitOutDate; }
			set { m_UserLimitOutDate = value; }
		}

		/// <summary>
		/// Initialized to an empty list object so a freshly constructed clip can take keywords
		/// without a null check. The setter accepts null, and a deserialized instance skips this
		/// initializer.
		/// </summary>
		private wsKeywordList_V01 m_KW = new wsKeywordList_V01 ();
		[DataMember]
		public wsKeywordList_V01 KW {
			get { return m_KW; }
			set { m_KW = value; }
		}

		/// <summary>
		/// Like CameraPref, a raw byte with default 0 and no range checking.
		/// </summary>
		private byte m_Level = ((byte)0);
		[DataMember]
		public byte Level {
			get { return m_Level; }
			set { m_Level = value; }
		}

		/// <summary>
		/// Undefined is the unset state for Type. SLSMType below uses the same convention.
		/// </summary>
		private wsClipType_V01 m_Type = wsClipType_V01.Undefined;
		[DataMember]
		public wsClipType_V01 Type {
			get { return m_Type; }
			set { m_Type = value; }
		}

		/// <summary>
		/// Unlike most enum fields here, the default is a concrete mode (Hi) rather than an
		/// Undefined or N_A marker, so an untouched object already reports Hi.
		/// </summary>
		private wsClipMode_V01 m_Mode = wsClipMode_V01.Hi;
		[DataMember]
		public wsClipMode_V01 Mode {
			get { return m_Mode; }
			set { m_Mode = value; }
		}

		private string m_TapeID = String.Empty;
		[DataMember]
		public string TapeID {
			get { return m_TapeID; }
			set { m_TapeID = value; }
		}

		private string m_SourceName = String.Empty;
		[DataMember]
		public string SourceName {
			get { return m_SourceName; }
			set { m_SourceName = value; }
		}

		private string m_StorageName = String.Empty;
		[DataMember]
		public string StorageName {
			get { return m_StorageName; }
			set { m_StorageName = value; }
		}

		private wsClipSLSMType_V01 m_SLSMType = wsClipSLSMType_V01.Undefined;
		[DataMember]
		public wsClipSLSMType_V01 SLSMType {
			get { return m_SLSMType; }
			set { m_SLSMType = value; }
		}

		private string m_FullFilePath = String.Empty;
		[DataMember]
		public string FullFilePath {
			get { return m_FullFilePath; }
			set { m_FullFilePath = value; }
		}

		private string m_FileName = String.Empty;
		[DataMember]
		public string FileName {
			get { return m_FileName; }
			set { m_FileName = value; }
		}

		private string m_Owner = String.Empty;
		[DataMember]
		public string Owner {
			get { return m_Owner; }
			set { m_Owner = value; }
		}

		/// <summary>
		/// Defaults to null, unlike KW, so callers must handle a missing bin list. They cannot
		/// assume an empty list.
		/// </summary>
		private List<wsBin_V01> m_InBins = null;
		[DataMember]
		public List<wsBin_V01> InBins {
			get { return m_InBins; }
			set { m_InBins = value; }
		}

		private bool m_CreatedInIPEdit = false;
		[DataMember]
		public bool CreatedInIPEdit {
			get { return m_CreatedInIPEdit; }
			set { m_CreatedInIPEdit = value; }
		}

		/// <summary>
		/// N_A is the unset state for AspectRatio, and the format, codec and audio type fields
		/// below follow the same pattern.
		/// </summary>
		private wsClipAspectRatio_V01 m_AspectRatio = wsClipAspectRatio_V01.N_A;
		[DataMember]
		public wsClipAspectRatio_V01 AspectRatio {
			get { return m_AspectRatio; }
			set { m_AspectRatio = value; }
		}

		private wsClipVideoFormat_V01 m_VideoFormat = wsClipVideoFormat_V01.N_A;
		[DataMember]
		public wsClipVideoFormat_V01 VideoFormat {
			get { return m_VideoFormat; }
			set { m_VideoFormat = value; }
		}

		private wsClipVideoCodec_V01 m_VideoCodec = wsClipVideoCodec_V01.N_A;
		[DataMember]
		public wsClipVideoCodec_V01 VideoCodec {
			get { return m_VideoCodec; }
			set { m_VideoCodec = value; }
		}

		/// <summary>
		/// The bitrate is kept as free text and is not parsed or validated.
		/// </summary>
		private string m_VideoBitrate = String.Empty;
		[DataMember]
		public string VideoBitrate {
			get { return m_VideoBitrate; }
			set { m_VideoBitrate = value; }
		}

		private wsClipAudioType_V01 m_AudioType = wsClipAudioType_V01.N_A;
		[DataMember]
		public wsClipAudioType_V01 AudioType {
			get { return m_AudioType; }
			set { m_AudioType = value; }
		}

		private bool m_VBI = false;
		[DataMember]
		public bool VBI {
			get { return m_VBI; }
			set { m_VBI = value; }
		}

		/// <summary>
		/// DateTime.MinValue means no purge date is recorded.
		/// </summary>
		private DateTime m_PurgeDate = DateTime.MinValue;
		[DataMember]
		public DateTime PurgeDate {
			get { return m_PurgeDate; }
			set { m_PurgeDate = value; }
		}

		private bool m_MasterAsset = false;
		[DataMember]
		public bool MasterAsset {
			get { return m_MasterAsset; }
			set { m_MasterAsset = value; }
		}

		/// <summary>
		/// Null by default, so metadata is present only when a caller or incoming data supplies it.
		/// </summary>
		private wsMetadataObjectValues_V01 m_Metadata = null;
		[DataMember]
		public wsMetadataObjectValues_V01 Metadata {
			get { return m_Metadata; }
			set { m_Metadata = value; }
		}
	}
}

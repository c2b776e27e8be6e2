/*
 * Describes one timeline in detail for the web service: identity, LSM numbering, track count,
 * audio configuration, timecodes, keywords, owner, bin membership and metadata. Every value is a
 * private field behind a get/set property marked DataMember, with no logic between them. Scalars
 * start at sentinels (Guid.Empty, string.Empty, Int32.MinValue, DateTime.MinValue) so callers can
 * tell unset values from real ones. TimelineCorrespondence.GetCorrespondenceTimelineType converts
 * the AudioConfiguration enum to and from its LSM form.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using IPWSInterface.Bin;
using IPWSInterface.Keyword;
using IPWSInterface.Metadata;

namespace IPWSInterface.Timeline
{
	#region Class "wsTimelineDetails_V01"

	[DataContract]
	[Serializable]
	public class wsTimelineDetails_V01 : wsObject
	{
		#region Constructor

		/// <summary>
		/// The field initializers only apply to objects created with new. DataContractSerializer
		/// skips constructors and initializers, so a deserialized object holds only what the
		/// incoming data carried.
		/// </summary>
		public wsTimelineDetails_V01()
		{
		}

		#endregion

		#region Properties

		#region ID

		private System.Guid	m_ID = System.Guid.Empty;

		#region Lecture

		[DataMember]
		public System.Guid ID
		{
			get {return m_ID;}
			set {this.m_ID = value;}
		}

		#endregion

		#endregion

		#region Name

		private string	m_Name = string.Empty;

		#region Lecture

		[DataMember]
		public string Name
		{
			get {return m_Name;}
			set {this.m_Name = value;}
		}

		#endregion

		#endregion

		#region VarID

		#region Lecture

		private string m_VarID = string.Empty;

		[DataMember]
		public string VarID
		{
			get { return m_VarID; }
			set { m_VarID = value; }
		}

		#endregion

		#endregion

		#region Description

		private string	m_Description = string.Empty;

		#region Lecture

		[DataMember]
		public string Description
		{
			get {return m_Description;}
			set {this.m_Description = value;}
		}

		#endregion

		#endregion

		#region LsmSerialNum

		private int		m_LsmSerialNum = Int32.MinValue;

		#region Lecture

		[DataMember]
		public int LsmSerialNum
		{
			get {return m_LsmSerialNum;}
			set {this.m_LsmSerialNum = value;}
		}

		#endregion

		#endregion

		#region LsmTimelineNum

		/// <summary>
		/// The LSM timeline number is kept as a string, unlike the int LsmSerialNum above.
		/// </summary>
		private string	m_LsmTimelineNum = string.Empty;

		#region Lecture

		[DataMember]
		public string LsmTimelineNum
		{
			get {return m_LsmTimelineNum;}
			set {this.m_LsmTimelineNum = value;}
		}

		#endregion

		#endregion

		#region NumberOfTracks

		private int		m_NumberOfTracks = Int32.MinValue;

		#region Lecture

		[DataMember]
		public int NumberOfTracks
		{
			get {return m_NumberOfTracks;}
			set {this.m_NumberOfTracks = value;}
		}

		#endregion

		#endregion

		#region AudioConfiguration

		/// <summary>
		/// This field has no initializer, so it starts at the enum's zero value.
		/// TimelineCorrespondence maps any LSM configuration without a pair to undefined.
		/// </summary>
		private wsTimelineAudioConfiguration_V01	m_AudioConfiguration;

		#region Lecture

		[DataMember]
		public wsTimelineAudioConfiguration_V01 AudioConfiguration
		{
			get {return m_AudioConfiguration;}
			set {this.m_AudioConfiguration = value;}
		}

		#endregion

		#endregion

		#region InitialTC

		private string	m_InitialTC = string.Empty;

		#region Lecture

		[DataMember]
		public string InitialTC
		{
			get {return m_InitialTC;}
			set {this.m_InitialTC = value;}
		}

		#endregion

		#endregion

		#region Duration

		/// <summary>
		/// Duration is a string here, while wsPlaylist_V01 holds its Duration as an int.
		/// </summary>
		private string	m_Duration = string.Empty;

		#region Lecture

		[DataMember]
		public string Duration
		{
			get {return m_Duration;}
			set {this.m_Duration = value;}
		}

		#endregion

		#endregion

		#region CreationDate

		private System.DateTime	m_CreationDate = System.DateTime.MinValue;

		#region Lecture

		[DataMember]
		public System.DateTime CreationDate
		{
			get {return m_CreationDate;}
			set {this.m_CreationDate = value;}
		}

		#endregion

		#endregion

		#region KW

		/// <summary>
		/// KW starts as an empty list, whereas InBins and Metadata below start as null and need a
		/// null check before use.
		/// </summary>
		private wsKeywordList_V01		m_KW = new wsKeywordList_V01();

		#region Lecture

		[DataMember]
		public wsKeywordList_V01 KW
		{
			get {return m_KW;}
			set {this.m_KW = value;}
		}

		#endregion

		#endregion

		#region Owner

		private string	m_Owner = string.Empty;

		#region Lecture

		[DataMember]
		public string Owner
		{
			get {return m_Owner;}
			set {this.m_Owner = value;}
		}

		#endregion

		#endregion

		#region InBins

		private List<wsBin_V01>	m_InBins;

		#region Lecture

		[DataMember]
		public List<wsBin_V01> InBins
		{
			get { return m_InBins; }
			set { m_InBins = value; }
		}

		#endregion

		#endregion

		#region Metadata

		private wsMetadataObjectValues_V01 m_Metadata;
		[DataMember]
		public wsMetadataObjectValues_V01 Metadata
		{
			get { return m_Metadata; }
			set { m_Metadata = value; }
		}

		#endregion
		
		#endregion
	}

	#endregion

}

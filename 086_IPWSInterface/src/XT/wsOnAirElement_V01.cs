/*
 * Describes an on-air element for the web service: the kind of object, one slot each for a clip, a
 * timeline and a playlist, the playlist element ID, the current timecode, and a serial number and
 * channel number. Each value is a private field behind a plain get/set DataMember property, with
 * no logic.
 */
using System;
using System.Runtime.Serialization;
using IPWSInterface.Clip;
using IPWSInterface.Playlist;
using IPWSInterface.Timeline;

namespace IPWSInterface.XT
{
	#region Class "wsOnAirElement_V01"

	[DataContract]
	[Serializable]
	public class wsOnAirElement_V01 : wsObject
	{
		#region Properties

		#region OnAirElementType

		/// <summary>
		/// Nothing in this class ties OnAirElementType to which of Clip, Timeline or Playlist is
		/// filled. All three start null, so readers must check each one before use.
		/// </summary>
		private wsOnAirObjectType_V01	m_OnAirElementType;

		#region Lecture
		[DataMember]
		public wsOnAirObjectType_V01 OnAirElementType
		{
			get {return m_OnAirElementType;}
			set {this.m_OnAirElementType = value;}
		}

		#endregion

		#endregion

		#region Clip

		private wsClip_V01	m_Clip;

		#region Lecture
		[DataMember]
		public wsClip_V01 Clip
		{
			get {return m_Clip;}
			set {this.m_Clip = value;}
		}

		#endregion

		#endregion

		#region Timeline

		private wsTimeline_V01	m_Timeline;

		#region Lecture
		[DataMember]
		public wsTimeline_V01 Timeline
		{
			get {return m_Timeline;}
			set {this.m_Timeline = value;}
		}

		#endregion

		#endregion

		#region Playlist

		private wsPlaylist_V01	m_Playlist;

		#region Lecture
		[DataMember]
		public wsPlaylist_V01 Playlist
		{
			get {return m_Playlist;}
			set {this.m_Playlist = value;}
		}

		#endregion

		#endregion

        #region PlaylistElemID

		/// <summary>
		/// Guid.Empty means no playlist element is set. CurrentTimeCode is carried as a string, not
		/// a numeric frame count.
		/// </summary>
		private System.Guid	m_PlaylistElemID = System.Guid.Empty;

		#region Lecture
		[DataMember]
		public System.Guid PlaylistElemID
		{
			get {return m_PlaylistElemID;}
			set {this.m_PlaylistElemID = value;}
		}

		#endregion

		#endregion

		#region CurrentTimeCode

		private string	m_CurrentTimeCode = string.Empty;

		#region Lecture
		[DataMember]
		public string CurrentTimeCode
		{
			get {return m_CurrentTimeCode;}
			set {this.m_CurrentTimeCode = value;}
		}

		#endregion

		#endregion

		#region SerialNumber

		private int	m_SerialNumber = Int32.MinValue;

		#region Lecture
		[DataMember]
		public int SerialNumber
		{
			get {return m_SerialNumber;}
			set {this.m_SerialNumber = value;}
		}

		#endregion

		#endregion

		#region ChannelNum

		private int	m_ChannelNum = Int32.MinValue;

		#region Lecture
		[DataMember]
		public int ChannelNum
		{
			get {return m_ChannelNum;}
			set {this.m_ChannelNum = value;}
		}

		#endregion

		#endregion
		#endregion
	}

	#endregion
}

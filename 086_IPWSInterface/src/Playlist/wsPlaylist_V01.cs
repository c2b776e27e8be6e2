/*
 * Carries a playlist's identity, LSM numbering, duration and two string identifiers as a web
 * service data contract. Each value sits in a private field behind a plain get/set property marked
 * DataMember. Unset values hold sentinels (Guid.Empty, string.Empty, Int32.MinValue) rather than
 * nulls or zeros.
 */
using System;
using System.Runtime.Serialization;

namespace IPWSInterface.Playlist
{
	#region Class "wsPlaylist_V01"

	[DataContract]
	[Serializable]
	public class wsPlaylist_V01 : wsObject
	{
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

		#region LsmSerialNum

		/// <summary>
		/// Int32.MinValue marks an unset number here and in the int fields below.
		/// DataContractSerializer does not run field initializers when it builds an object, so a
		/// member missing from incoming data reads 0, not this sentinel.
		/// </summary>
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

		#region LsmPlaylistNum

		private int	m_LsmPlaylistNum = Int32.MinValue;

		#region Lecture
		[DataMember]
		public int LsmPlaylistNum
		{
			get {return m_LsmPlaylistNum;}
			set {this.m_LsmPlaylistNum = value;}
		}

		#endregion

		#endregion

		#region Duration

		private int	m_Duration = Int32.MinValue;

		#region Lecture
		[DataMember]
		public int Duration
		{
			get {return m_Duration;}
			set {this.m_Duration = value;}
		}

		#endregion

		#endregion

		#region UmID

		private string m_UmID = string.Empty;

		#region Lecture
		[DataMember]
		public string UmID
		{
			get { return m_UmID; }
			set { this.m_UmID = value; }
		}

		#endregion

		#endregion

		#region VarID

		private string m_VarID = string.Empty;

		#region Lecture

		[DataMember]
		public string VarID
		{
			get { return m_VarID; }
			set { m_VarID = value; }
		}

		#endregion

		#endregion
		#endregion
	}

	#endregion
}

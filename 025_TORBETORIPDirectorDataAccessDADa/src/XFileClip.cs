/*
 * Mutable description of a clip: ids, camera and video format, a time code and limits, two XT
 * addresses and ports with login details, the LSM serial, the asset item type, a full path and a
 * diff status. Every property reads and writes its own private field. SourceClip can point to
 * another IDAXFileClip. The constructor sets several numeric ids to their type's maximum instead
 * of zero.
 */
using System;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal class XFileClip : IDAXFileClip
	{
		#region IIDataAccess Members ----- specific members ------
		#region private attributes
		private bool m_IsLight;
		/// <summary>
		/// Reference to another clip of the same interface; nothing here sets it, so it stays null
		/// until a caller assigns it.
		/// </summary>
		private IDAXFileClip m_SourceClip;

		private int m_IPClipID;
		private string m_ClipMaterialID;
		private string m_ClipLouthID;
		private byte m_XTNumUser;
		private short m_LSMID;
		private string m_Camera;
		private byte m_VideoFormat;

		private TimeCode m_TC;
		private bool m_HasLinkedClip;
		private TimeCode m_LimitIn;
		private TimeCode m_LimitOut;
		private string m_xtIPAddress1="";
		private int m_xtPort1;
		private string m_xtIPAddress2="";
		private int m_xtPort2;
		private string m_xtLogin="";
		private string m_xtPassword="";
		private int m_LsmSerialNum;
		private CIPRemoteConstants.AssetItemType m_assetItemType;
		private string m_fullPath;
		/// <summary>
		/// diffStatus, m_IsLight, m_HasLinkedClip, m_LimitIn and m_LimitOut are not assigned by the
		/// constructor, so they keep their language defaults.
		/// </summary>
		private byte diffStatus;
		#endregion

		#region public properties
		public int IPClipID{ get{ return m_IPClipID; } set { m_IPClipID = value; } }
		public string ClipMaterialID{ get { return m_ClipMaterialID; } set { m_ClipMaterialID = value; } }
		public string ClipLouthID{ get { return m_ClipLouthID; } set { m_ClipLouthID = value; } }
		public Byte XTNumUser{ get { return m_XTNumUser; } set { m_XTNumUser = value; } }
		/// <summary>
		/// LSMID is an Int16, so it ranges from -32768 to 32767, and the constructor starts it at
		/// the top of that range.
		/// </summary>
		public Int16 LSMID{ get { return m_LSMID; } set { m_LSMID = value; } }
		public string Camera{ get { return m_Camera; } set { m_Camera = value; } }
		public byte VideoFormat{ get { return m_VideoFormat; } set { m_VideoFormat = value; } }

		public TimeCode TC{ get { return m_TC; } set { m_TC = value; } }
		public bool HasLinkedClip{ get { return m_HasLinkedClip; } set { m_HasLinkedClip = value; } }
		public TimeCode LimitIn{ get { return m_LimitIn; } set { m_LimitIn = value; } }
		public TimeCode LimitOut{ get { return m_LimitOut; } set { m_LimitOut = value; } }
		public string xtIPAddress1{ get { return m_xtIPAddress1; } set { m_xtIPAddress1 = value; } }
		public int xtPort1{ get { return m_xtPort1; } set { m_xtPort1 = value; } }
		public string xtIPAddress2{ get { return m_xtIPAddress2; } set { m_xtIPAddress2 = value; } }
		public int xtPort2{ get { return m_xtPort2; } set { m_xtPort2 = value; } }
		public string xtLogin{ get { return m_xtLogin; } set { m_xtLogin = value; } }
		public string xtPassword{ get { return m_xtPassword; } set { m_xtPassword = value; } }
		public int LsmSerialNum{ get { return m_LsmSerialNum; } set { m_LsmSerialNum = value; } }
		public CIPRemoteConstants.AssetItemType AssetItemType{ get { return m_assetItemType; } set { m_assetItemType = value; } }
		public string FullPath{ get { return m_fullPath; } set { m_fullPath = value; } }
		public byte DiffStatus { get { return diffStatus; } set { diffStatus = value; } }
		public bool IsLight { get { return m_IsLight; } set { m_IsLight = value; } }
		public IDAXFileClip SourceClip { get { return m_SourceClip; } set {  m_SourceClip= value; } }
		#endregion

		#region constructor
		public XFileClip()
		{
			// IPClipID, XTNumUser, LSMID and VideoFormat start at their type's maximum
			// (2147483647, 255, 32767 and 255), so a fresh clip differs from one whose values were
			// set to 0.
			m_IPClipID = int.MaxValue;
			m_ClipMaterialID = "";
			m_ClipLouthID = "";
			m_XTNumUser = byte.MaxValue;
			m_LSMID = Int16.MaxValue;
			m_Camera = "";
			m_VideoFormat = byte.MaxValue;
			m_TC = TimeCode.Empty;
			m_xtIPAddress1 = "";
			m_xtPort1 = 0;
			m_xtIPAddress2 = "";
			m_xtPort2 = 0;
			m_xtLogin = "";
			m_xtPassword = "";
			m_LsmSerialNum = 0;
			// A new instance counts as a Clip item type unless a caller changes AssetItemType.
			m_assetItemType = CIPRemoteConstants.AssetItemType.Clip;
			m_fullPath = "";
		}
		#endregion
		#endregion
	}
}

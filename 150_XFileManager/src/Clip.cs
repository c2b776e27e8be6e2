/*
 * Holds one clip's identity, recorder position, video format, time codes, limits and the
 * connection details for its source server, as a plain mutable record. The full constructor fills
 * the identity and position fields. The parameterless constructor instead puts placeholder values
 * into nearly every field, so its string fields start out empty rather than null.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using IpdDataObject;
using RenlaNix;

namespace XFileManager
{
	/// <summary>
	/// Has default internal access, so only code in this assembly can use it.
	/// </summary>
	class Clip
	{
		private int				m_IPClipID;
		private string			m_ClipMaterialID;
		private string			m_ClipLouthID;
		private byte			m_XTNumUser;
		private short			m_LSMID;
		private string			m_Camera;
		private byte			m_VideoFormat;
		private TimeCode		m_TC;
		private bool			m_HasLinkedClip;
		private TimeCode		m_LimitIn;
		private TimeCode		m_LimitOut;
		/// <summary>
		/// The connection strings start empty rather than null, even after the full constructor,
		/// which does not touch them.
		/// </summary>
		private string			m_xtIPAddress1 = "";
		private string			m_xtIPAddress2 = "";
		private int				m_xtPort1;
		private int				m_xtPort2;
		private string			m_xtLogin = "";
		private string			m_xtPassword = "";
		private int				m_LsmSerialNum;
		private CIPRemoteConstants.AssetItemType		m_assetItemType;
		private string m_fullPath;
		private byte	diffStatus;

		public int IPClipID
		{
			get{return m_IPClipID;}
			set {m_IPClipID = value;}
		}

		public string ClipMaterialID
		{
			get{return m_ClipMaterialID;}
			set {m_ClipMaterialID = value;}
		}

		public string ClipLouthID
		{
			get{return m_ClipLouthID;}
			set {m_ClipLouthID = value;}
		}

		public byte XTNumUser
		{
			get{return m_XTNumUser;}
			set {m_XTNumUser = value;}
		}
		public short LSMID
		{
			get{return m_LSMID;}
			set {m_LSMID = value;}
		}

		public string Camera
		{
			get{return m_Camera;}
			set {m_Camera = value;}
		}

		public byte VideoFormat
		{
			get{return m_VideoFormat;}
			set {m_VideoFormat = value;}
		}
		
		public TimeCode TC
		{
			get{return m_TC;}
			set {m_TC = value;}
		}
		
		public bool HasLinkedClip
		{
			get{return m_HasLinkedClip;}
			set {m_HasLinkedClip = value;}
		}

		public TimeCode LimitIn
		{
			get{return m_LimitIn;}
			set {m_LimitIn = value;}
		}

		public TimeCode LimitOut
		{
			get{return m_LimitOut;}
			set {m_LimitOut = value;}
		}

		

		public string xtIPAddress1
		{
			get{return m_xtIPAddress1;}
			set {m_xtIPAddress1 = value;}
		}

		public int xtPort1
		{
			get{return m_xtPort1;}
			set {m_xtPort1 = value;}
		}

		public string xtIPAddress2
		{
			get{return m_xtIPAddress2;}
			set {m_xtIPAddress2 = value;}
		}

		public int xtPort2
		{
			get{return m_xtPort2;}
			set {m_xtPort2 = value;}
		}

		public string xtLogin
		{
			get{return m_xtLogin;}
			set {m_xtLogin = value;}
		}

		public string xtPassword
		{
			get{return m_xtPassword;}
			set {m_xtPassword = value;}
		}

		public int LsmSerialNum
		{
			get{return m_LsmSerialNum;}
			set {m_LsmSerialNum = value;}
		}
		public	CIPRemoteConstants.AssetItemType	AssetItemType 
		{
			get{return m_assetItemType;}
			set { m_assetItemType = value;}
		}

		public	string	FullPath
		{
			get { return m_fullPath;}
			set { m_fullPath = value;}
		}

		public	byte DiffStatus
		{
			get { return  diffStatus;}
			set { diffStatus = value;}
		}

		/// <summary>
		/// Sets the identity, position, format and time code and resets LsmSerialNum to 0. LimitIn,
		/// LimitOut and FullPath stay null, and the asset item type keeps the enum's zero value.
		/// </summary>
		public Clip(int _IPClipID, string _ClipMaterialID, string _ClipLouthID, byte _XTNumUser,short _LSMID, string   _Camera, byte _VideoFormat, TimeCode _TC)
		{
			m_IPClipID = _IPClipID;
			m_ClipMaterialID = _ClipMaterialID;
			m_ClipLouthID = _ClipLouthID;
			m_XTNumUser = _XTNumUser;
			m_LSMID = _LSMID;
			m_Camera = _Camera;
			m_VideoFormat = _VideoFormat;
			m_TC = _TC;
			m_LsmSerialNum = 0 ;
		}

		/// <summary>
		/// Placeholder values: int.MaxValue and short.MaxValue for the two IDs, 255 for both byte
		/// fields, TimeCode.Empty for the time code and video as the asset item type. LimitIn and
		/// LimitOut are left null.
		/// </summary>
		public Clip()
		{
			m_IPClipID = int.MaxValue;
			m_ClipMaterialID = "";
			m_ClipLouthID = "";

			m_XTNumUser = 255;
			m_LSMID = short.MaxValue;
			m_Camera = "";
			m_VideoFormat  = 255;
			m_TC =	TimeCode.Empty;

			m_xtIPAddress1 = "";
			m_xtPort1 = 0;
			m_xtIPAddress2 = "";
			m_xtPort2 = 0;
			m_xtLogin = "";
			m_xtPassword = "";
			m_LsmSerialNum = 0 ;
			m_assetItemType = CIPRemoteConstants.AssetItemType.kASSETITEM_TYPE_VIDEO;
			m_fullPath = "";
		}
    }
}

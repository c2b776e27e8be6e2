/*
 * Reads and describes MXF media files through a native library, and creates new material and
 * variation identifiers. Packed structs mirror the native byte layouts. The managed classes hold
 * the same kind of data as strings, enums and TimeCode values. MXF turns a clip's timecode system
 * and resolution into a video format. Static helpers turn NUL-terminated byte buffers into strings
 * and a material id into a creation date. IDGeneratorWrapper picks a machine serial number before
 * it asks the native generator for a 9-byte id, and builds variation ids from a GUID.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CLog = Log.CLog;
using RenlaNix;
using CIpDbParamManager;
using IpdDataObject;
using CodecManager;

namespace ZaltaRel
{
	public class MXFWrapper
	{
		/// <summary>
		/// Sequential layout with Pack = 1 leaves no padding between fields, so the order and width
		/// of every field, and each ByValArray SizeConst, must match the native struct byte for
		/// byte. Any insertion, removal or type change moves all later fields.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct TorbetorMXFClipInfoSt
		{
			/// <summary>
			/// A fixed 9-byte inline buffer; getStringFromByteArray stops at the first zero byte,
			/// or reads all 9 bytes when none is zero.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 9, ArraySubType = UnmanagedType.I1)]
			public Byte[] m_szLouthId;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 33, ArraySubType = UnmanagedType.I1)]
			public Byte[] m_aucVarId;
			public Int32  m_iVarIdSize;
			public Byte   m_bVarIdBinary;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 25, ArraySubType = UnmanagedType.I1)]
			public Byte[] m_szClipName;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.I1)]
			public Byte[] m_wszClipNameUnicode;
			public Byte   m_bClipNameUnicode;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.I1)]
			public Byte[] m_szMchName;
			public Byte   m_ucMchNb;
			public UInt16 m_usClipNb;
			public Byte   m_ucCam;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 9, ArraySubType = UnmanagedType.I1)]
			public Byte[] m_szSourceId;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 25, ArraySubType = UnmanagedType.I1)]
			public Byte[] m_szSourceName;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.I1)]
			public Byte[] m_wszSourceNameUnicode;
			public Byte   m_bSourceNameUnicode;
			[MarshalAs( UnmanagedType.ByValArray, SizeConst = 65, ArraySubType = UnmanagedType.I1 )]
			public Byte[] m_aszKeyword;
			[MarshalAs( UnmanagedType.ByValArray, SizeConst = 70, ArraySubType = UnmanagedType.I1 )] // 5 * 14 (4 with gap)
			public Byte[] m_awszKeywordUnicode;
			[MarshalAs( UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.I1 )]
			public Byte[] m_abKeywordUnicode;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 9, ArraySubType = UnmanagedType.I1)]
			public Byte[] m_szFillAndKey;
			public Byte   m_ucFillAndKeyType;
			public UInt32 m_ulShFldIn;
			public UInt32 m_ulShFldOut;
			public UInt32 m_ulShFldRef;
			public Int32  m_ulOfsTC;
			public Int32  m_iTCSystem;
			public Byte   m_ucCamPref;
			public UInt16 m_usRating;
			public UInt32 m_ulSession;
			public Byte   m_ucPrimaryTC;			// CIPRemoteConstants.TC_PRIMARY
			public Byte   m_ucPrimaryTCSrc;			// CIPRemoteConstants.TC_PRIMARY_SRC
			/// <summary>
			/// Each TorbetorMXFTcDateSt is five Int32 plus one UInt32, 24 bytes with Pack = 1, so
			/// these four entries take 96 bytes at the end of the struct.
			/// </summary>
			public TorbetorMXFTcDateSt m_tcTod;
			public TorbetorMXFTcDateSt m_tcUsr;
			public TorbetorMXFTcDateSt m_tcTodSrc;
			public TorbetorMXFTcDateSt m_tcUsrSrc;
		}
		/// <summary>
		/// Packed like the clip struct. The Byte flags occupy one byte each, so they must stay Byte
		/// rather than bool to keep the native offsets.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct TorbetorMXFInfoSt
		{
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 9, ArraySubType = UnmanagedType.I1)]
			public Byte[] m_szMaterialId;
			public UInt32 m_ulFileFldIn;
			public UInt32 m_ulFileFldOut;
			public UInt32 m_ulFldIn;
			public UInt32 m_ulFldOut;
			public Int32  m_iFramerate;
			public Int32  m_iResolution;
			public Int32  m_iAspectRatio;
			public Byte   m_bProgressive;
			public Byte   m_bSegmented;
			public Byte   m_bDualLink;
			public Byte   m_bSimultaneous;
			public Int32  m_iVideoFormat;
			public Int32  m_iAudioFormat;
			public Byte   m_ucVideoChnCnt;
			public Byte   m_ucAudioGrpCnt;
			public Int32  m_iAudioType;
			public Byte   m_bLowBitrate;
			public UInt32 m_uiIMXRate;
			public Int32  m_iVC3Quality;
			public Int32  m_iPRORESQuality;
			public Int32  m_iEncodingDepth;
			public UInt32 m_uiClipCnt;
		}
		/// <summary>
		/// Embedded four times by value inside TorbetorMXFClipInfoSt, so changing its size moves
		/// every field that follows those four entries.
		/// </summary>
		[StructLayout( LayoutKind.Sequential, Pack = 1 )]
		public struct TorbetorMXFTcDateSt
		{
			public Int32  m_iTCSystem;
			public Int32  m_iTCSource;
			public Int32  m_iYear;
			public Int32  m_iMonth;
			public Int32  m_iDay;
			public UInt32 m_ulTCFldCnt;

			/// <summary>
			/// Picks a frame rate byte from m_iTCSystem and a timecode type from m_iTCSource,
			/// builds the TimeCode, applies the date only when a day is present, then loads the
			/// field count with SetIRQ. Only three systems set a rate: for example tcsystem25 (3)
			/// gives the VIDEO_PAL value. Systems 50, 59.94, 60 and undefined keep tc_rate at 1.
			/// </summary>
			public TimeCode ToTimeCode()
			{
				Byte tc_rate = 1;

				switch (m_iTCSystem)
				{
					case (int)TorbetorMXF_TCSystem.tcsystem25:
						tc_rate = Convert.ToByte(CIPRemoteConstants.LSM_Video.VIDEO_PAL);
						break;
					case (int)TorbetorMXF_TCSystem.tcsystem30_DROP:
						tc_rate = Convert.ToByte(CIPRemoteConstants.LSM_Video.VIDEO_IPHD_59);
						break;
					case (int)TorbetorMXF_TCSystem.tcsystem30_NODROP:
						tc_rate = Convert.ToByte(CIPRemoteConstants.LSM_Video.VIDEO_IPHD_60);
						break;
				}

				CIPRemoteConstants.TC_TYPE tct = CIPRemoteConstants.TC_TYPE.TC_NONE;

				// Source values that match no case keep TC_NONE.
				switch (m_iTCSource)
				{
					case (int)TorbetorMXF_TCSource.tcsourceUNDEFINED:
						tct = CIPRemoteConstants.TC_TYPE.TC_NONE;
						break;
					case (int)TorbetorMXF_TCSource.tcsourceANLG_LTC:
						tct = CIPRemoteConstants.TC_TYPE.TC_HANC_VITC;
						break;
					case (int)TorbetorMXF_TCSource.tcsourceHANC_LTC:
						tct = CIPRemoteConstants.TC_TYPE.TC_HANC_LTC;
						break;
					case (int)TorbetorMXF_TCSource.tcsourceHANC_VITC:
						tct = CIPRemoteConstants.TC_TYPE.TC_NONE;
						break;
				}

				TimeCode tc = new TimeCode(tc_rate, tct);

				// A zero day means no date was stored. Any other invalid year, month or day makes
				// the DateTime constructor throw ArgumentOutOfRangeException, which is not caught
				// here and reaches the caller.
				if (m_iDay != 0)
				{
					tc.SetDateTime(new DateTime(m_iYear, m_iMonth, m_iDay), 0, false);
				}
				// m_ulTcFieldCnt = 0 if no TC
				tc.SetIRQ(m_ulTCFldCnt);

				return tc;
			}
		}

		// Same enums as TorbetorMXFIO.h
		#region enums
		public enum TorbetorMXF_VC3Quality
		{
			vc3qualityUNDEFINED = 0,
			vc3quality8BIT_LOW  = 1,	// baseband input with 8 bits precision (NOUVELOBK=2)
			vc3quality8BIT_HIGH = 2,	// baseband input with 10 bits precision cut as 8 bits (NOUVELOBK=9)
			vc3quality10BIT     = 3		// baseband input with 10 bits precision
		};
		public enum TorbetorMXF_PRORESQuality
		{
			proresqualityUNDEFINED = 0,
			proresqualitySTANDARD  = 1,
			proresqualityHIGH      = 2,
			proresqualityLT        = 3
		};
		public enum TorbetorMXF_EncodingDepth
		{
			encodingdepthUNDEFINED = 0,
			encodingdepth8BIT      = 1,
			encodingdepth10BIT     = 2
		};
		public enum TorbetorMXF_AudioType
		{
			audiotypeUNDEFINED   = 0,
			audiotypeMONO        = 1,	// 1 ch
			audiotypeSTEREO      = 2,	// 2 ch
			audiotypeDUALSTEREO  = 3,	// 4 ch
			audiotypeEIGHTMONO   = 4,	// 8 ch
			audiotype8MONO       = 5,	// 8 ch
			audiotype16MONO      = 6	// 16 ch
		};
		/// <summary>
		/// ToTimeCode and MXF.GetIpdVideoFormat both switch on these numeric values, so renumbering
		/// them changes both mappings.
		/// </summary>
		public enum TorbetorMXF_TCSystem
		{
			tcsystemUNDEFINED   = 0,
			tcsystem25          = 3,		// 25 fps
			tcsystem30_DROP     = 4,		// 29.97 fps
			tcsystem30_NODROP   = 5,		// 30 fps
			tcsystem50          = 6,		// 50 fps
			tcsystem5994        = 7,		// 59.94 fps
			tcsystem60          = 8			// 60 fps
		};
		public enum TorbetorMXF_AspectRatio
		{
			aspectratioUNDEFINED   = 0,
			aspectratio1_1         = 1,
			aspectratio4_3         = 2,
			aspectratio16_9        = 3,
			aspectratio221_1       = 4
		};
		public enum TorbetorMXF_Resolution
		{
			resolutionUNDEFINED = 0,
			resolutionSD525     = 1,
			resolutionSD625     = 2,
			resolutionHD720     = 3,
			resolutionHD1080    = 4
		};
		public enum TorbetorMXF_PictureDataFormat // Must match with TorbetorMXF_PictDataFormat.
		{
			picturedataformatUNDEFINED				= 0,
			picturedataformatJPEG					= 1,	// JPEG progressive
														// specific handling for 4 band
			picturedataformatJPEG_4BANDS			= 2,	// retro-compability with 7N
			picturedataformatMPG2_PROGRESSIVE		= 3,	// MPG2 progressive
			picturedataformatMPG2_INTERLACED		= 4,	// MPG2 interlaced
			picturedataformatVC3					= 5,	// Braveren DNxHD
			picturedataformatPRORES422				= 6, 	// Apple Prores 422 family
			picturedataformatDVCPROHD_PROGRESSIVE	= 7,	// Panasonic DVCPROHD progressive
			picturedataformatDVCPROHD_INTERLACED	= 8,	// Panasonic DVCPROHD interlaced
			picturedataformatDVCPRO50				= 9,	// Panasonic DVCPRO50

			picturedataformatBETACODEC				= 64,	// BetaCam-like codecs
			picturedataformatYCBCR					= 128,	// uncompressed
			picturedataformatRGB					= 129,	// uncompressed
			picturedataformatJPEG_ENTROPY			= 130,	// specific version of JPEG progressive derivated from ADM04
															// not supported officially by IPW
			picturedataformatJPEG_HUFF				= 131,	// variant of JPEG Progressive used f.i. by QT JPEG2000 up to version 3.11
															// not supported officially by IPW
			picturedataformatRGB32					= 132	// uncompressed
		};
		public enum TorbetorMXF_AudioDataFormat
		{
			audiodataformatUNDEFINED = 0,
			audiodataformatPCM24     = 1,
			audiodataformatDOLBY_E   = 2
		};
		public enum TorbetorMXF_FrameRate
		{
			framerateUNDEFINED = 0,
			framerate23976 = 1,
			framerate24    = 2,
			framerate25    = 3,
			framerate2997  = 4,
			framerate30    = 5,
			framerate50    = 6,
			framerate5994  = 7,
			framerate60    = 8
		};
		public enum TorbetorMXF_TCSource
		{
			tcsourceUNDEFINED = 0,
			tcsourceANLG_LTC  = 1,
			tcsourceHANC_LTC  = 2,
			tcsourceHANC_VITC = 3
		};
		#endregion

		//mxf parsing function extern
		[DllImport("TorbetorMXF", EntryPoint = "?ReadFileInfo@@YAHPBDPAEPAI12@Z")]
		public static extern uint ReadFileInfo(Byte[] _fileName, IntPtr _mxfInfo , IntPtr _mxfInfoSize, IntPtr _mxfClipInfo ,IntPtr _mxfClipInfoSize);
		/// <summary>
		/// Native functions are bound by their exact decorated export names. If the native
		/// signature changes, the export name changes and the call fails with
		/// EntryPointNotFoundException on first use.
		/// </summary>
		[DllImport("TorbetorMXF", EntryPoint = "?GetIdTime@@YA_KPBD@Z")]
		public static extern UInt64 InternalExtractCreationDateFromMaterialId(string _materialID);
		/// <summary>
		/// Bound from the AvAccess library rather than TorbetorMXF, so both libraries must be
		/// loadable.
		/// </summary>
		[DllImport("AvAccess", EntryPoint = "?TorbetorMXFSetLogFile@@YAHPBDK@Z", CharSet = CharSet.Ansi)]
		public static extern void TorbetorMXFSetLogFile(string _FilePath);
		/// <summary>
		/// The timecode system is passed as a raw Int32, so callers cast the TorbetorMXF_TCSystem
		/// value.
		/// </summary>
		[DllImport("TorbetorMXF", EntryPoint = "?TorbetorMXFFieldCnt2smpteTC@@YAKKW4TorbetorMXF_TCSystem@@@Z")]
		public static extern UInt32 TorbetorMXFFieldCnt2smpteTC(UInt32 ulFldCnt, Int32 tcsystem);


		/// <summary>
		/// Managed counterpart of the file-level struct. VC3Quality and PRORESQuality stay plain
		/// Int32 rather than enums. VideoCompressionType is VCOMP_MPEG2 unless something assigns
		/// it.
		/// </summary>
		public class TorbetorMXFInfo
		{
			public String					MaterialId;
			public UInt32					FileFldIn;
			public UInt32					FileFldOut;
			public UInt32					FldIn;
			public UInt32					FldOut;
			public TorbetorMXF_FrameRate			Framerate;
			public TorbetorMXF_Resolution		Resolution;
			public TorbetorMXF_AspectRatio		AspectRatio;
			public Boolean					Progressive;
			public Boolean					Segmented;
			public TorbetorMXF_PictureDataFormat	VideoFormat;
			public TorbetorMXF_AudioDataFormat	AudioFormat;
			public Byte						VideoChnCnt;
			public Byte						AudioGrpCnt;
			public Boolean					LowBitrate;
			public UInt32					IMXRate;
			public Int32					VC3Quality;
			public UInt32					ClipCnt;
			public TorbetorMXF_AudioType			AudioType;
			public Boolean					DualLink;
			public Boolean					Simultaneous;
			public Int32					PRORESQuality;
			public TorbetorMXF_EncodingDepth		EncodingDepth;
			public CIPRemoteConstants.VideoCompressionType VideoCompressionType = CIPRemoteConstants.VideoCompressionType.VCOMP_MPEG2;
		};

		/// <summary>
		/// The four TimeCode fields start as default TimeCode instances, not null. Keywords and
		/// IsKeywordUnicode start null until assigned.
		/// </summary>
		public class TorbetorMXFClipInfo
		{
			public String					LouthId;
			public String					VarID;
			public String					ClipName;
			public String					ClipNameUnicode;
			public Boolean					IsClipNameUnicode;
			public String					MchName;
			public Char						MchNb;
			public UInt16					ClipNb;
			public Char						Cam;
			public String					SourceId;
			public String					SourceName;
			public String					SourceNameUnicode;
			public Boolean					IsSourceNameUnicode;
			public List<String>				Keywords;
			public List<Boolean>			IsKeywordUnicode;
			public String					FillAndKey;
			public Char						FillAndKeyType;
			public UInt32					ShFldIn;
			public UInt32					ShFldOut;
			public UInt32					ShFldRef;
			public Int32					OfsTC;
			public TorbetorMXF_TCSystem			TCSystem;
			public Char						CamPref;
			public UInt16					Rating;
			public UInt32					Session;
			public TimeCode					TcTod = new TimeCode();
			public TimeCode					TcUsr = new TimeCode();
			public TimeCode					TcTodSrc = new TimeCode();
			public TimeCode					TcUsrSrc = new TimeCode();
			public CIPRemoteConstants.TC_PRIMARY	PrimaryTC;
			public CIPRemoteConstants.TC_PRIMARY	PrimaryTCSrc;
		};

		/// <summary>
		/// Groups file information, clip information and codec information for one file.
		/// GetIpdVideoFormat dereferences MXFClipInfo and MXFInfo, so both must be set before it is
		/// called.
		/// </summary>
		public class MXF
		{
#region extract datas wrapper
			public  TorbetorMXFInfo						MXFInfo;
			public  TorbetorMXFClipInfo					MXFClipInfo;
			public  IpDirectorCodecManagerIIDataOject	IpDirectorCodecInfos;

            /// <summary>
            /// The timecode system selects the rate family (25, 29.97 or 30), then the resolution
            /// selects 1080, 720 or generic inside it. Example: tcsystem5994 with resolutionHD1080
            /// gives IPD_FMT_2997_1080; tcsystem50 with resolutionSD625 gives IPD_FMT_25_GENERIC.
            /// </summary>
            public CIPRemoteConstants.LsmClipVideoFormat GetIpdVideoFormat()
			{
				CIPRemoteConstants.LsmClipVideoFormat e_IpdFormat;

				// An undefined or unlisted timecode system falls through every case and returns
				// this value whatever the resolution.
				e_IpdFormat = CIPRemoteConstants.LsmClipVideoFormat.IPD_FMT_25_GENERIC;
				switch ( MXFClipInfo.TCSystem )
				{
				case MXFWrapper.TorbetorMXF_TCSystem.tcsystem25:
				case MXFWrapper.TorbetorMXF_TCSystem.tcsystem50:
					switch ( MXFInfo.Resolution )
					{
					case MXFWrapper.TorbetorMXF_Resolution.resolutionHD1080:
						e_IpdFormat = CIPRemoteConstants.LsmClipVideoFormat.IPD_FMT_25_1080;
						break;
					case MXFWrapper.TorbetorMXF_Resolution.resolutionHD720:
						e_IpdFormat = CIPRemoteConstants.LsmClipVideoFormat.IPD_FMT_25_720;
						break;
					default:
						e_IpdFormat = CIPRemoteConstants.LsmClipVideoFormat.IPD_FMT_25_GENERIC;
						break;
					}
					break;
				case MXFWrapper.TorbetorMXF_TCSystem.tcsystem30_DROP:
				case MXFWrapper.TorbetorMXF_TCSystem.tcsystem5994:
					switch ( MXFInfo.Resolution )
					{
					case MXFWrapper.TorbetorMXF_Resolution.resolutionHD1080:
						e_IpdFormat = CIPRemoteConstants.LsmClipVideoFormat.IPD_FMT_2997_1080;
						break;
					case MXFWrapper.TorbetorMXF_Resolution.resolutionHD720:
						e_IpdFormat = CIPRemoteConstants.LsmClipVideoFormat.IPD_FMT_2997_720;
						break;
					default:
						e_IpdFormat = CIPRemoteConstants.LsmClipVideoFormat.IPD_FMT_2997_GENERIC;
						break;
					}
					break;
				case MXFWrapper.TorbetorMXF_TCSystem.tcsystem30_NODROP:
				case MXFWrapper.TorbetorMXF_TCSystem.tcsystem60:
					switch ( MXFInfo.Resolution )
					{
					case MXFWrapper.TorbetorMXF_Resolution.resolutionHD1080:
						e_IpdFormat = CIPRemoteConstants.LsmClipVideoFormat.IPD_FMT_30_1080;
						break;
					case MXFWrapper.TorbetorMXF_Resolution.resolutionHD720:
						e_IpdFormat = CIPRemoteConstants.LsmClipVideoFormat.IPD_FMT_30_720;
						break;
					default:
						e_IpdFormat = CIPRemoteConstants.LsmClipVideoFormat.IPD_FMT_30_GENERIC;
						break;
					}
					break;
				}

				return e_IpdFormat;
			}

#endregion
		}


		//extra-functions

		//return a String from Byte array param
		//parameter : array = byte array to convert into a string 
		public static String getStringFromByteArray(Byte[] _array)
		{
			// A length of 0 means no limit, so the whole array is read up to the first zero byte.
			return getStringFromByteArray(_array, 0, 0);
		}
		//return a String from Byte array param
		//parameters : _array		= byte array to convert into a string
		//				_pos		= pos of the first valid element in the array
		//				_length		= length of valid data
		public static String getStringFromByteArray(Byte[] _array, Int32 _pos, Int32 _length)
		{
			try
			{
				char[] result;
				// With no length limit the buffer is sized to the whole array, enough even when
				// _pos is 0 and no zero byte occurs.
				if (_length != 0)
					result = new Char[_length];
				else
					result = new Char[_array.Length];

				Int32 nbValid = 0;
				for(int i=0; i < _array.Length; i++)
				{
					// Stops once _length characters have been copied, even if more non-zero bytes
					// follow.
					if ( (_length != 0) && (nbValid >= _length) )
						break;

					if (i >= _pos)
					{
						// A zero byte ends the string even when _length has not been reached.
						if (_array[i] == 0)
							break;

						result[nbValid] = Convert.ToChar(_array[i]);
						nbValid++;
					}
				}

				return new String(result,0,nbValid);
			}
			catch (Exception)
			{
				return "";
			}
		}
		//return the creation time of LouthID
		public static DateTime ExtractCreationDateFromMaterialId(Byte[] _materialID)
		{
			// DateTime.MinValue is the result for any failure, so callers must test for it rather
			// than expect an exception.
			DateTime time = DateTime.MinValue;
			try
			{
				// The id is read up to its first zero byte, then handed to the string overload.
				time = ExtractCreationDateFromMaterialId(MXFWrapper.getStringFromByteArray(_materialID));
			}
			catch(Exception){}
			return time;
		}
		//return the creation time of LouthID
		public static DateTime ExtractCreationDateFromMaterialId(String _materialID)
		{
			DateTime time = DateTime.MinValue;
			try
			{
				// The native value is a count of seconds since 1970-01-01. The base DateTime has
				// Kind Unspecified, so no time-zone shift is applied. A count too large for
				// DateTime makes AddSeconds throw, and the result stays MinValue.
				UInt64 _Seconds = InternalExtractCreationDateFromMaterialId(_materialID);
				//convert seconde from 1970 to datetime format
				time = (new DateTime(1970, 1, 1)).AddSeconds(_Seconds);
			}
			catch (Exception){}
			return time;
		}
	}

	public class IDGeneratorWrapper
	{
		[DllImport( "TorbetorMXF", EntryPoint = "?GenerateId@@YAHKPADI@Z" )]
		public static extern int GenerateId( UInt32 ulSerialNb, Byte[] pIdBuffer, UInt32 uiIdBufferSize );

		/// <summary>
		/// Takes the serial number from the machine name when that name has the expected pattern.
		/// Otherwise it uses the database default serial, and as a last resort uses 10. Example:
		/// "IPDIRECTOR12340" is 15 characters and ends in 0, leaving "12340", which gives serial
		/// 1234. It returns "" when the native call fails or throws.
		/// </summary>
		public static String GenerateNewIdLouth()
		{
			// nouvel id louth
			String NewIdLouth = "";
			UInt32 ulSerialNb = 0;
			try
			{
				//--- nouvel id louth ---------------------------------------------------------------
				String sMachineName = System.Environment.MachineName;
										//IPDIRECTORxxxxx
				if( (sMachineName.Length == ( "IPDIRECTORxxxxx" ).Length ) && 
					(sMachineName.ToLower().StartsWith( "ipdirector" )) && 
					(sMachineName.EndsWith( "0" ) ))
				{
					// The length check leaves exactly five characters after the prefix is removed.
					// TryParse then rejects any that are not digits, leaving the serial at 0.
					String sSerialNb = sMachineName.ToLower().Replace( "ipdirector", "" );
					UInt32 uiSerialNb = 0;
					if( UInt32.TryParse( sSerialNb, out uiSerialNb ) )
					{
						// Dividing by 10 drops the trailing zero that the name check required.
						ulSerialNb = uiSerialNb / 10;
					}
				}

				if( ulSerialNb == 0 )
				{
					// Recupere le no de serie de la base de registre / DB
					// Serial number machine taken in windows registry
					ulSerialNb = (UInt32) CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.DefaultMachineSerialNum;
					// As with the machine name, a trailing zero is dropped: 5670 becomes 567,
					// while 5675 stays unchanged.
					if( ulSerialNb.ToString().EndsWith( "0" ))
					{
						ulSerialNb /= 10;
					}
				}

				// Reached when the database value is 0, or when it was 1 to 9 before the
				// trailing-zero step.
				if( ulSerialNb == 0 )
				{
					// Valeur de la DB = 0, on prend pour forcer un serial number valide
					// Serial number machine read in database = 0, so replace by a valid value
					ulSerialNb = 10;
				}
				//-----------------------------------------------------------------------------------

				Byte[] aNewIdLouth = new Byte[9];

				// The 9-byte buffer matches the 9-byte m_szLouthId field. Only a return of 0 is
				// converted; any other value leaves the result empty.
				Int32 iRet = IDGeneratorWrapper.GenerateId( ulSerialNb, aNewIdLouth, (UInt32) aNewIdLouth.Length );
				if (iRet == 0) // good return
					NewIdLouth = MXFWrapper.getStringFromByteArray( aNewIdLouth );
			}
			catch ( Exception erreur )
			{
				// Exceptions are logged under code 191 and swallowed, so callers see only an empty
				// string.
				CLog.Log.AddException( 191, erreur );
			}
			return NewIdLouth;
		}

		/// <summary>
		/// The "N" format yields 32 lowercase hex digits with no hyphens, one less than the 33-byte
		/// m_aucVarId buffer.
		/// </summary>
		public static String GenerateNewVarID()
		{
			String _NewVarID = string.Empty;
			try
			{
				//--- nouvel Var Id --------------------------------------
				_NewVarID = Guid.NewGuid().ToString("N");
			}
			catch ( Exception erreur )
			{
				CLog.Log.AddException( 191, erreur );
			}
			return _NewVarID;
		}
	}
}

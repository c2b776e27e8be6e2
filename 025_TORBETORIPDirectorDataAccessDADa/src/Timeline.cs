/*
 * Maps a timeline row onto typed field wrappers, and also packs a subset of those fields into a
 * fixed-layout byte record and reads them back. Each column is a DataPrimitif, DataEnum or
 * DataObject field exposed by a getter that carries a FieldDBName attribute. Tracks, locators,
 * bins, groups and the video format are plain holders with no such attribute. Keywords are built
 * lazily from the five KWID columns by loading each Keyword on first access. ToByte writes fields
 * in a set order, and FromByte must read them in exactly that order; the trailing Guid is present
 * only when CodageStyle is UpdateCacheFromLocator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	/// <summary>
	/// The table attribute names TimeLine while the constructor passes Timeline to the base; both
	/// strings are used exactly as written.
	/// </summary>
	[Serializable]
	[TableDBNameAttribute("TimeLine")] 
	internal class Timeline : DataObjectBase<IDATimeline, Timeline>, IDAPrivateTimeline
	{
		//////////////////////////////////////////////////////////////////////////
		// Members
		//////////////////////////////////////////////////////////////////////////
		protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
		protected DataPrimitif<Guid> m_Guid = new DataPrimitif<Guid>();
		protected DataPrimitif<uint> m_LsmSerialNum = new DataPrimitif<uint>();
		protected DataPrimitif<short> m_LsmTimeLineNum = new DataPrimitif<short>();
		protected DataPrimitif<string> m_Name = new DataPrimitif<string>();
		protected DataPrimitif<string> m_Description = new DataPrimitif<string>();
		/// <summary>
		/// VarId_Size is written to the byte record as it stands, without the WasChanged test that
		/// the other written fields go through.
		/// </summary>
		protected DataPrimitif<byte> m_VarId_Size = new DataPrimitif<byte>();
		protected DataPrimitif<string> m_VarID = new DataPrimitif<string>();
		protected DataPrimitif<byte> m_ReadOnly = new DataPrimitif<byte>();
		protected DataPrimitif<short> m_NumberOfTracks = new DataPrimitif<short>();
		protected DataObject<TimeCode> m_InitialTC = new DataObject<TimeCode>();
		protected DataObject<TimeCode> m_EstimatedDuration = new DataObject<TimeCode>();
		protected DataPrimitif<uint> m_EffectiveDuration = new DataPrimitif<uint>();
		protected DataPrimitif<byte> m_NombreMono = new DataPrimitif<byte>();
		protected DataPrimitif<byte> m_DefaultEffect = new DataPrimitif<byte>();
		protected DataPrimitif<ushort> m_DefaultEffectDuration = new DataPrimitif<ushort>();
		protected DataObject<TimeCode> m_NowLinePosition = new DataObject<TimeCode>();
		protected DataPrimitif<DateTime> m_CreationDate = new DataPrimitif<DateTime>();
		protected DataPrimitif<DateTime> m_LastUpdateDate = new DataPrimitif<DateTime>();
		protected DataPrimitif<byte> m_TLVersion = new DataPrimitif<byte>();
		/// <summary>
		/// SQLStatus holds a CIPRemoteConstants.SQLStatus value whose stored form is a byte.
		/// </summary>
		protected DataEnum<CIPRemoteConstants.SQLStatus, byte> m_SQLStatus = new DataEnum<CIPRemoteConstants.SQLStatus, byte>();
		protected DataPrimitif<int> m_ProfileID = new DataPrimitif<int>();
		protected DataPrimitif<byte> m_AudioConfiguration = new DataPrimitif<byte>();
		protected DataPrimitif<byte> m_VideoFormat = new DataPrimitif<byte>();
		/// <summary>
		/// KWID1 to KWID5 hold keyword IDs; the Keywords getter treats null or -1 as an empty slot.
		/// </summary>
		protected DataPrimitif<int> m_KWID1 = new DataPrimitif<int>();
		protected DataPrimitif<int> m_KWID2 = new DataPrimitif<int>();
		protected DataPrimitif<int> m_KWID3 = new DataPrimitif<int>();
		protected DataPrimitif<int> m_KWID4 = new DataPrimitif<int>();
		protected DataPrimitif<int> m_KWID5 = new DataPrimitif<int>();
		/// <summary>
		/// Backs DisplayLsmTlNum, whose column is named DisplayLsmTimeLineNum in its attribute, so
		/// the field and column names differ.
		/// </summary>
		protected DataPrimitif<string> m_DisplayLsmTlNum = new DataPrimitif<string>();	
		protected DataPrimitif<string> m_SortLsmTlNum = new DataPrimitif<string>();
		protected DataPrimitif<string> m_Owner = new DataPrimitif<string>();

		/// <summary>
		/// Tracks, locators, bins and published groups start null and are filled only through their
		/// setters, so readers must check for null.
		/// </summary>
		private List<IDATimelineTrack> m_tracks = null;
		private List<IDATimelineLocator> m_Locators = null;
		/// <summary>
		/// Held only in memory; neither ToByte nor FromByte touches it.
		/// </summary>
		private CIPRemoteConstants.LSM_Video m_TimelineVideoFormat;
		private List<IDAKeyword> m_Keywords = null;
		private List<int> m_BinIds = null;
		private List<int> m_PublishedGroupIds = null;

		//////////////////////////////////////////////////////////////////////////
		// IDATimeline
		//////////////////////////////////////////////////////////////////////////
		[FieldDBName(true, "ID", true, false, true, false, true)]
		public DataPrimitif<int> ID
		{
			get { return m_ID; }
		}

		[FieldDBName(true, "Guid", false, true, false, false, true)]
		public DataPrimitif<Guid> Guid
		{
			get { return m_Guid; }
		}

		[FieldDBName(true, "LsmSerialNum", false, true, false, true, true)]
		public DataPrimitif<uint> LsmSerialNum
		{
			get { return m_LsmSerialNum; }
		}

		[FieldDBName(true, "LsmTimeLineNum", false, true, false, true, true)]
		public DataPrimitif<short> LsmTimeLineNum
		{
			get { return m_LsmTimeLineNum; }
		}

		[FieldDBName(true, "Name", false, true, false, false, true)]
		public DataPrimitif<string> Name
		{
			get { return m_Name; }
		}

		[FieldDBName(true, "Description", false, true, false, false, false)]
		public DataPrimitif<string> Description
		{
			get { return m_Description; }
		}

		[FieldDBName(false, "VarId_Size", false, false, false, false, false)]
		public DataPrimitif<byte> VarId_Size
		{
			get { return m_VarId_Size; }
		}

		[FieldDBName(true, "VarID", false, true, false, false, false)]
		public DataPrimitif<string> VarID
		{
			get { return m_VarID; }
		}

		[FieldDBName(true, "ReadOnly", false, true, false, false, false)]
		public DataPrimitif<byte> ReadOnly
		{
			get { return m_ReadOnly; }
		}

		[FieldDBName(true, "NumberOfTracks", false, true, false, true, true)]
		public DataPrimitif<short> NumberOfTracks
		{
			get { return m_NumberOfTracks; }
		}

		[FieldDBName(true, "InitialTC", false, true, false, false, false)]
		public DataObject<TimeCode> InitialTC
		{
			get { return m_InitialTC; }
		}

		[FieldDBName(true, "EstimatedDuration", false, true, false, false, false)]
		public DataObject<TimeCode> EstimatedDuration
		{
			get { return m_EstimatedDuration; }
		}

		[FieldDBName(true, "EffectiveDuration", false, false, false, false, false)]
		public DataPrimitif<uint> EffectiveDuration
		{
			get { return m_EffectiveDuration; }
		}

		[FieldDBName(false, "NombreMono", false, false, false, false, false)]
		public DataPrimitif<byte> NombreMono
		{
			get { return m_NombreMono; }
		}

		[FieldDBName(false, "DefaultEffect", false, false, false, false, false)]
		public DataPrimitif<byte> DefaultEffect
		{
			get { return m_DefaultEffect; }
		}

		[FieldDBName(false, "DefaultEffectDuration", false, false, false, true, false)]
		public DataPrimitif<ushort> DefaultEffectDuration
		{
			get { return m_DefaultEffectDuration; }
		}

		[FieldDBName(true, "NowLinePosition", false, true, false, false, false)]
		public DataObject<TimeCode> NowLinePosition
		{
			get { return m_NowLinePosition; }
		}

		[FieldDBName(true, "CreationDate", false, true, false, false, false)]
		public DataPrimitif<DateTime> CreationDate
		{
			get { return m_CreationDate; }
		}

		[FieldDBName(true, "LastUpdateDate", false, true, false, false, false)]
		public DataPrimitif<DateTime> LastUpdateDate
		{
			get { return m_LastUpdateDate; }
		}

		[FieldDBName(false, "TLVersion", false, true, false, false, false)]
		public DataPrimitif<byte> TLVersion
		{
			get { return m_TLVersion; }
		}

		[FieldDBName(true, "SQLStatus", false, false, false, false, false)]
		public DataEnum<CIPRemoteConstants.SQLStatus, byte> SQLStatus
		{
			get { return m_SQLStatus; }
		}

		[FieldDBName(true, "ProfileID", false, true, false, false, false)]
		public DataPrimitif<int> ProfileID
		{
			get { return m_ProfileID; }
		}

		[FieldDBName(true, "AudioConfiguration", false, true, false, true, true)]
		public DataPrimitif<byte> AudioConfiguration
		{
			get { return m_AudioConfiguration; }
		}

		[FieldDBName(true, "VideoFormat", false, true, false, true, true)]
		public DataPrimitif<byte> VideoFormat
		{
			get { return m_VideoFormat; }
		}

		[FieldDBName(true, "KWID1", false, true, false, false, false)]
		public DataPrimitif<int> KWID1
		{
			get { return m_KWID1; }
		}

		[FieldDBName(true, "KWID2", false, true, false, false, false)]
		public DataPrimitif<int> KWID2
		{
			get { return m_KWID2; }
		}

		[FieldDBName(true, "KWID3", false, true, false, false, false)]
		public DataPrimitif<int> KWID3
		{
			get { return m_KWID3; }
		}

		[FieldDBName(true, "KWID4", false, true, false, false, false)]
		public DataPrimitif<int> KWID4
		{
			get { return m_KWID4; }
		}

		[FieldDBName(true, "KWID5", false, true, false, false, false)]
		public DataPrimitif<int> KWID5
		{
			get { return m_KWID5; }
		}

		[FieldDBName(true, "DisplayLsmTimeLineNum", false, true, false, false, false)]
		public DataPrimitif<string> DisplayLsmTlNum
		{
			get { return m_DisplayLsmTlNum; }
		}
	 
		[FieldDBName(true, "SortLsmTimeLineNum", false, true, false, false, false)]
		public DataPrimitif<string> SortLsmTlNum
		{
			get { return m_SortLsmTlNum; }
		}

		[FieldDBName(true, "Owner", false, false, false, false, true)]
		public DataPrimitif<string> Owner
		{
			get { return m_Owner; }
		}

		public List<IDATimelineTrack> Tracks
		{
			get { return m_tracks; }
			set { m_tracks = value; }
		}

		public List<IDATimelineLocator> Locators
		{
			get { return m_Locators; }
			set { m_Locators = value; }
		}

		/// <summary>
		/// Gathers IDs from KWID1 to KWID5 in that order and loads each into a Keyword on the first
		/// call. Example: KWID1=7, KWID2=-1, KWID3 null, KWID4=9, KWID5=-1 gives IDs {7, 9} and at
		/// most two keywords.
		/// </summary>
		public IDAKeyword[] Keywords
        {
			get 
            {
                try
                {
                    List<int> ids = new List<int>();
                    if ((!KWID1.IsNull) && (KWID1.Value != -1))
                    {
                        ids.Add(KWID1.Value);
                    }
                    if ((!KWID2.IsNull) && (KWID2.Value != -1))
                    {
                        ids.Add(KWID2.Value);
                    }
                    if ((!KWID3.IsNull) && (KWID3.Value != -1))
                    {
                        ids.Add(KWID3.Value);
                    }
                    if ((!KWID4.IsNull) && (KWID4.Value != -1))
                    {
                        ids.Add(KWID4.Value);
                    }
                    if ((!KWID5.IsNull) && (KWID5.Value != -1))
                    {
                        ids.Add(KWID5.Value);
                    }

                    // The list is built once and then cached, so later changes to the KWID columns
                    // do not refresh it. It is assigned before the loop, so an exception part way
                    // through leaves a partly filled list that later calls return.
                    if (m_Keywords == null)
                    {
                        m_Keywords = new List<IDAKeyword>();
                        foreach (int id in ids)
                        {
                            IDAKeyword keyword = new Keyword();
                            keyword.ID.Value = id;
                            // An ID whose LoadFromDB does not return OK is dropped silently, so
                            // the array can be shorter than the ID list.
                            if (keyword.LoadFromDB(false) == ReturnCode.OK)
                            {
                                m_Keywords.Add(keyword);
                            }
                        }
                        // ToArray returns a new array on each call, so callers cannot change the
                        // cached list through the result.
                        return m_Keywords.ToArray();
                    }
                    return m_Keywords.ToArray();
                }
                catch (Exception ex)
                {
                    // Any failure is logged under m_LogType, and the caller gets an empty array
                    // rather than null.
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                    return new IDAKeyword[] { }; 
                }
            } 
        }

		/// <summary>
		/// Plain holder with no column attribute, so it is not part of the table mapping or the
		/// byte record.
		/// </summary>
		public CIPRemoteConstants.LSM_Video TimelineVideoFormat
		{
			get { return m_TimelineVideoFormat; }
			set { m_TimelineVideoFormat = value; }
		}

		public List<int> BinIds
		{
			get { return m_BinIds; }
			set { m_BinIds = value; }
		}

		public List<int> PublishedGroupIds
		{
			get { return m_PublishedGroupIds; }
			set { m_PublishedGroupIds = value; }
		}
		//////////////////////////////////////////////////////////////////////////
		// IDataObjectBase
		//////////////////////////////////////////////////////////////////////////

		// attribut d'acces aux données
		private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;

		/// <summary>
		/// Static backing: assigning through any instance changes the bindings that every Timeline
		/// sees, and they stay null until assigned.
		/// </summary>
		internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
		{
			get { return Timeline.s_PropertiesBinding; }
			set { Timeline.s_PropertiesBinding = value; }
		}
		private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;

		public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
		{
			get { return Timeline.s_DBPropertiesBinding; }
			set { Timeline.s_DBPropertiesBinding = value; }
		}

		/// <summary>
		/// Stays empty until assigned through TableName, and it is shared by all instances.
		/// </summary>
		private static string s_TableName = string.Empty;

		public override string TableName
		{
			get { return Timeline.s_TableName; }
			set { Timeline.s_TableName = value; }
		}
		//----------------------------------------------------------------------
		public override byte[] ToByte()
		{
			// Définition de la taille du tableau de byte résultat.
			List<byte> bArray = new List<byte>();
			// Layout, with N = TimelineNameSize and V = TimelineVarIDSize, as FromByte reads it:
			// version at 0, LsmTimeLineNum at 1, name at 3, VarId_Size at 3+N, VarID at 4+N,
			// ReadOnly at 4+N+V, NumberOfTracks at 5+N+V, InitialTC at 7+N+V, EffectiveDuration at
			// 15+N+V, AudioConfiguration at 19+N+V, DefaultEffect at 20+N+V, DefaultEffectDuration
			// at 21+N+V, and then the optional 16-byte Guid. That totals 23+N+V bytes, or 39+N+V
			// with the Guid.
			string fieldText;
			UInt32 tmpUInt = 0;

			try
			{
				// on sort le type de date (string unicode or ascii)
				bool _unicodeCodage = false;
				Int16 tmpInt16 = 0;
				UInt16 tmpUInt16 = 0;
				byte tmpbyte;

				// Déclaration de la variable alimentant le tableau de byte.
				m_UnicodeFlag = new byte[] { 0 };

				// TimelineVersion
				if (m_TLVersion.WasChanged == true)
					tmpbyte = m_TLVersion.Value;
				else
					tmpbyte = 0; // default value
				// A field whose WasChanged is false is written as zero or as an empty string, not
				// as its current value; the same pattern repeats for each field below.
				bArray.Add(tmpbyte);
				
				// LsmTimelineNum
				if (m_LsmTimeLineNum.WasChanged == true)
					tmpInt16 = m_LsmTimeLineNum.Value;
				else
					tmpInt16 = 0; // default value
				// LsmTimeLineNum takes two bytes, matching the two that FromByte hands to
				// Int16Extend.
				bArray.AddRange(Int16Extend.IPD_ToByteArray(tmpInt16));

				// Timeline Name
				if (m_Name.WasChanged == true)
					fieldText = m_Name.Value;
				else
					fieldText = string.Empty; // default value
				// The name goes into a field of TimelineNameSize bytes. The out flag says whether
				// it was encoded as Unicode, and in that case bit 0 of m_UnicodeFlag is raised.
				bArray.AddRange(StringExtend.IPD_ToByteArray(fieldText, CIPRemoteConstants.TimelineNameSize, out _unicodeCodage));

				// Test du drapeau de codage
				if (_unicodeCodage == true)
					m_UnicodeFlag.IPD_RiseBit(0);

				// VarID_Size
				bArray.Add((byte)m_VarId_Size);

				// VarID
				if (m_VarID.WasChanged == true)
					fieldText = m_VarID.Value;
				else
					fieldText = string.Empty; // default value
				// The Unicode result for VarID lands in the same variable but is never tested
				// afterwards, so only the name can raise the flag.
				bArray.AddRange(StringExtend.IPD_ToByteArray(fieldText, CIPRemoteConstants.TimelineVarIDSize, out _unicodeCodage));
				
				// ReadOnly
				if (m_ReadOnly.WasChanged == true)
					tmpbyte = m_ReadOnly.Value;
				else
					tmpbyte = 0; // default value
				bArray.Add(tmpbyte);
				
				// NumberOfTracks
				if (m_NumberOfTracks.WasChanged == true)
					tmpInt16 = m_NumberOfTracks.Value;
				else
					tmpInt16 = 0; // default value
				// NumberOfTracks takes two bytes.
				bArray.AddRange(Int16Extend.IPD_ToByteArray(tmpInt16));

				// InitialTC
				bArray.AddRange(m_InitialTC.Value.ToByte());

				// EffectiveDuration
				if (m_EffectiveDuration.WasChanged == true)
					tmpUInt = m_EffectiveDuration.Value;
				else
					tmpUInt = 0; // default value
				// EffectiveDuration takes four bytes and is read back as four.
				bArray.AddRange(UInt32Extend.IPD_ToByteArray(tmpUInt));

				// AudioConfiguration
				if (m_AudioConfiguration.WasChanged == true)
					tmpbyte = m_AudioConfiguration.Value;
				else
					tmpbyte = 0;//default value
				bArray.Add(tmpbyte);

				// DefaultEffect
				if (m_DefaultEffect.WasChanged == true)
					tmpbyte = m_DefaultEffect.Value;
				else
					tmpbyte = 0; // default value
				bArray.Add(tmpbyte);

				// DefaultEffectDuration
				if (m_DefaultEffectDuration.WasChanged == true)
					tmpUInt16 = m_DefaultEffectDuration.Value;
				else
					tmpUInt16 = 0; // default value
				// DefaultEffectDuration takes two bytes; without the Guid it is the last field of
				// the record.
				bArray.AddRange(UInt16Extend.IPD_ToByteArray(tmpUInt16));

				// The Guid is appended only in this coding style, so sender and receiver must use
				// the same CodageStyle or the record length differs by 16 bytes.
				if (this.CodageStyle == DACodageStyle.UpdateCacheFromLocator)
				{
					// Guid
					bArray.AddRange(m_Guid.Value.ToByteArray());
				}
			}
			catch (Exception ex)
			{
				// Any exception is logged, and the partial output is discarded below.
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				// Because of the clear, callers get an empty array rather than a truncated record,
				// so a zero length signals failure.
				bArray.Clear();
			}
			return bArray.ToArray();
		}

		public override int FromByte(params byte[] _byteData)
		{
			// Parses from the start of the array and returns the offset just past the record.
			return FromByte(0, _byteData);
		}

		public override int FromByte(int _startCounterSource, byte[] _byteData)
		{
			// The running offset ends just past the last byte consumed, so a caller can parse a
			// following record from it. Example: starting at 10 with no Guid, the result is
			// 10+23+N+V.
			int _startCounter = _startCounterSource;
			try
			{
				m_UnicodeFlag = new byte[] { 0 };

				// TimelineVersion
				m_TLVersion.ForceValue = _byteData[_startCounter];
				_startCounter += 1;

				// LsmTimeLineNum
				m_LsmTimeLineNum.ForceValue = Int16Extend.IPD_FromByteArray(m_LsmTimeLineNum.ForceValue, _byteData[_startCounter], _byteData[_startCounter + 1]);
				// Two bytes are combined into LsmTimeLineNum.
				_startCounter += 2;
				
				// TimelineName
				m_Name.ForceValue = StringExtend.IPD_FromByteArray(m_Name.ForceValue,
					false,
					_byteData[_startCounter], 
					_byteData[_startCounter + 1],
					_byteData[_startCounter + 2],
					_byteData[_startCounter + 3],
					_byteData[_startCounter + 4],
					_byteData[_startCounter + 5],
					_byteData[_startCounter + 6],
					_byteData[_startCounter + 7],
					_byteData[_startCounter + 8],
					_byteData[_startCounter + 9],
					_byteData[_startCounter + 10],
					_byteData[_startCounter + 11],
					_byteData[_startCounter + 12],
					_byteData[_startCounter + 13],
					_byteData[_startCounter + 14],
					_byteData[_startCounter + 15],
					_byteData[_startCounter + 16],
					_byteData[_startCounter + 17],
					_byteData[_startCounter + 18],
					_byteData[_startCounter + 19],
					_byteData[_startCounter + 20],
					_byteData[_startCounter + 21],
					_byteData[_startCounter + 22],
					_byteData[_startCounter + 23]);
				// The name is always decoded as non-Unicode from 24 listed bytes, and then the
				// offset moves on by TimelineNameSize.
				_startCounter += CIPRemoteConstants.TimelineNameSize;

				// VarID_Size
				m_VarId_Size.Value = _byteData[_startCounter];
				_startCounter += 1;

				// VarID
				byte[] _tmpbyteArray = new byte[CIPRemoteConstants.TimelineVarIDSize];
				int _countTmp = 0;
				for (int i = _startCounter; i < _startCounter + CIPRemoteConstants.TimelineVarIDSize; i++)
				{
					_tmpbyteArray[_countTmp] = _byteData[i];
					_countTmp += 1;
				}
				// Whether VarID is decoded as Unicode follows bit 0 of m_UnicodeFlag at this
				// point.
				m_VarID.ForceValue = StringExtend.IPD_FromByteArray(m_VarID.ForceValue, m_UnicodeFlag.IPD_IsBitRised(0), _tmpbyteArray);
				_startCounter += CIPRemoteConstants.TimelineVarIDSize;
				
				// ReadOnly
				m_ReadOnly.ForceValue = _byteData[_startCounter];
				_startCounter += 1;
				
				// NumberOfTracks
				m_NumberOfTracks.ForceValue = Int16Extend.IPD_FromByteArray(m_NumberOfTracks.ForceValue, _byteData[_startCounter], _byteData[_startCounter + 1]);
				_startCounter += 2;
				
				// InitialTC
				m_InitialTC.Value.FromByte(_startCounter, _byteData);
				// The time code is decoded into the existing InitialTC object, and exactly 8 bytes
				// are skipped whatever it reads, so TimeCode's byte form must stay at 8 bytes for
				// the following offsets to line up.
				_startCounter += 8;
				
				// EffectiveDuration
				m_EffectiveDuration.ForceValue = UInt32Extend.IPD_FromByteArray(m_EffectiveDuration.ForceValue, _byteData[_startCounter], _byteData[_startCounter + 1], _byteData[_startCounter + 2], _byteData[_startCounter + 3]);
				// Four bytes are combined into EffectiveDuration.
				_startCounter += 4;

				// AudioConfiguration
				m_AudioConfiguration.Value = _byteData[_startCounter];
				_startCounter += 1;

				// DefaultEffect
				m_DefaultEffect.Value = _byteData[_startCounter];
				_startCounter += 1;

				// DefaultEffectDuration
				m_DefaultEffectDuration.ForceValue = UInt16Extend.IPD_FromByteArray(m_DefaultEffectDuration.ForceValue, _byteData[_startCounter], _byteData[_startCounter + 1]);
				// Without the Guid this is the end of the record, 23+N+V bytes past the starting
				// offset.
				_startCounter += 2;

				// The Guid is read only in the same coding style that ToByte uses to append it.
				if (CodageStyle == DACodageStyle.UpdateCacheFromLocator)
				{
					// Guid
					byte[] _tmp = new byte[16];
					// Array.Copy throws if fewer than 16 bytes remain, and that exception is
					// caught below.
					Array.Copy(_byteData, _startCounter, _tmp, 0, 16);
					_startCounter += 16;
					// Guid(byte[]) takes exactly the 16 copied bytes.
					m_Guid.Value = new Guid(_tmp);
				}
			}
			catch (Exception ex)
			{
				// On failure, fields decoded before the exception keep their new values; nothing
				// is rolled back.
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				// Jumping to the array length makes a caller that steps through records by this
				// offset stop instead of reparsing.
				_startCounter = _byteData.Length;
			}
			return _startCounter;
		}
		//////////////////////////////////////////////////////////////////////////
		// constructors
		//////////////////////////////////////////////////////////////////////////
		public Timeline()
			: base("Timeline", 0, 0)
		{

		}
	}
}

/*
 * Defines the logsheet record: a nested-set tree node stored in the Logsheet table, whose columns
 * are exposed as DataPrimitif and DataEnum wrapper properties. Next to the row data it holds a
 * keyword list kept in a link table, the CSV field and format types, byte serialization, static
 * lookups by Guid, ID and ThirdParty_ID, and query builders for API listings. SaveIntoDBEx and
 * LoadFromDBEx wrap the base save and load so that keywords, the logs' primary timecode and the
 * owner's access row follow the logsheet row. Most methods open their own connection, log
 * exceptions and return a default value.
 */
using System;
using System.Collections.Generic;
using RenlaNix;
using CLog = global::Log.CLog;

#region using IpRemoteDb

using CIpRemoteDb;

#endregion

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	[TableDBNameAttribute("Logsheet")]
	[Serializable]
	public partial class Logsheet : NestedSetNode<Logsheet>, IEquatable<Logsheet>, IComparable<Logsheet>
	{
		#region Constantes

		/// <summary>
		/// Import cuts names and descriptions to these lengths.
		/// </summary>
		public const int NAME_MAX_LENGTH = 64;
		public const int DESCRIPTION_MAX_LENGTH= 128;

		/// <summary>
		/// Most of these names are what the CSV export matches against FieldItem.ColonneName; the
		/// LS names are logsheet-level columns and the L names are log-level ones.
		/// </summary>
		public const string LSName = "Logsheet Name";
		public const string LSDescription = "Logsheet Description";
		public const string LSDate = "Logsheet Date";
		public const string LSKeywords = "Logsheet Keywords";
		public const string LSRelevantRecorder = "Logsheet RelevantRecorders";
		public const string LDate = "Log Date";
		public const string LTC = "Log TimeCode";
		public const string LTCOut = "Log TCOut";
        public const string LDuration = "Log Duration";
		public const string LDescription = "Log Description";
		public const string LInterest = "Log Interest Level";
		public const string LManualKeyword = "Log Manual Keyword";
		public const string LParticipantKeyword = "Log Participant Keyword";
		public const string LAssociatedClip = "Log Associated Clip";
		public const string LComment = "Log Comment";
		public const string LTapeID = "Log Tape ID";

		#region Enum
		/// <summary>
		/// LogSheet is 0, Log 1, UserField 2 and AutomaticKeyword 3. The extra names share those
		/// values, so a comparison with Log is also true for items made as LogFields or LogUF.
		/// </summary>
		public enum FieldTypes
		{
			LogSheet,
			Log,
			UserField,
			AutomaticKeyword,
			// the names other parts use for the values above
			LogFields = Log, LogUF = Log,
			LogsheetFields = LogSheet, LogsheetUF = LogSheet,
		}
		#endregion
		
		#region FieldItem Class

		/// <summary>
		/// Describes one export column: the value it shows (ColonneName, or UFID for user and
		/// automatic-keyword fields), its kind, and the text of its header cell.
		/// </summary>
		public class FieldItem
		{
			private String m_ColonneName;
			private FieldTypes m_FieldType;
			private String m_Header;
			private Int32 m_UFID;


			public String ColonneName
			{
				get
				{
					return m_ColonneName;
				}

				set
				{
					m_ColonneName = value;
				}
			}

			public FieldTypes FieldType
			{
				get
				{
					return m_FieldType;
				}

				set
				{
					m_FieldType = value;
				}
			}

			public String Header
			{
				get
				{
					return m_Header;
				}

				set
				{
					m_Header = value;
				}
			}

			public Int32 UFID
			{
				get
				{
					return m_UFID;
				}

				set
				{
					m_UFID = value;
				}
			}

			/// <summary>
			/// Without a user-field ID, UFID is set to -1.
			/// </summary>
			public FieldItem(FieldTypes _FieldType, String _ColonneName, String _Header)
				: this(_FieldType, _ColonneName, _Header, -1)
			{
			}

			public FieldItem(FieldTypes _FieldType, String _ColonneName, String _Header, Int32 _UFID)
			{
				m_ColonneName = _ColonneName;
				m_FieldType = _FieldType;
				m_UFID = _UFID;
				m_Header = _Header;
			}

			/// <summary>
			/// Returns the header text, so a FieldItem shows its header wherever it is turned into
			/// a string.
			/// </summary>
			public override String ToString()
			{
				return m_Header;
			}
		}
		#endregion

		#region CSVFormat Class

		/// <summary>
		/// Options for ToCSV. FieldList fixes the column order and Delimiter goes between cells.
		/// SeparateFiles with FieldSeparator set to LDate splits files by log date. RepeatLSFields
		/// moves logsheet fields from the header block onto every row.
		/// </summary>
		public class CSVFormat
		{
			public Boolean SeparateFiles;
			public Boolean RepeatLSFields;
			public String Delimiter = ";";
			/// <summary>
			/// The default separator is the logsheet name column; ToCSV names split files only when
			/// the separator is LDate.
			/// </summary>
			public String FieldSeparator = LSName;

			public FieldItem[] FieldList;

			/// <summary>
			/// Normal is 0 and TOBO is 1. TOBO drops logs with repeated timecodes. Every format
			/// except Normal names split files by date alone, while Normal adds the separator
			/// header to the name.
			/// </summary>
			public enum ExportType
			{
				Normal,
				TOBO,
				AllInOneFile = 2,
				CSV = 3,
				MXF = 4,
				OneFilePerTcOffset = 5,
			}
			
			public ExportType Format;

			public CSVFormat()
			{ 
			}
		}
		#endregion

		#endregion

		/// <summary>
		/// Each column value sits in a wrapper that can be null and records WasChanged. The
		/// properties below return the wrappers themselves, so callers set values through .Value.
		/// </summary>
		protected DataEnum<RenlaNix.CIPRemoteConstants.EventType, Byte> m_Type = new DataEnum<RenlaNix.CIPRemoteConstants.EventType, Byte>();
		protected DataPrimitif<Int32> m_Num = new DataPrimitif<Int32>();
		protected DataPrimitif<String> m_Description = new DataPrimitif<String>();
		protected DataPrimitif<DateTime> m_Date = new DataPrimitif<DateTime>();
		protected DataPrimitif<String> m_ThirdParty_ID = new DataPrimitif<String>();
		protected DataPrimitif<Int64> m_Offset = new DataPrimitif<Int64>();
		protected DataPrimitif<Int32> m_ProfileID = new DataPrimitif<Int32>();
		protected DataPrimitif<Guid> m_Guid = new DataPrimitif<Guid>();
		protected DataPrimitif<Boolean> m_AutomaticExport = new DataPrimitif<Boolean>();
		protected DataPrimitif<Boolean> m_Deactivated = new DataPrimitif<Boolean>();
		protected DataPrimitif<Int32> m_Version = new DataPrimitif<Int32>();
		protected DataPrimitif<Int32> m_NbRelevantMedia = new DataPrimitif<Int32>();
		protected DataEnum<RenlaNix.CIPRemoteConstants.PMCoverage, Byte> m_PMCoverageStatus = new DataEnum<RenlaNix.CIPRemoteConstants.PMCoverage, Byte>();
		protected DataPrimitif<Int32> m_AKProfileID = new DataPrimitif<Int32>();
		protected DataPrimitif<String> m_MetaProfileName = new DataPrimitif<String>();
		protected DataEnum<RenlaNix.CIPRemoteConstants.TC_PRIMARY, Byte> m_PrimaryTCType = new DataEnum<RenlaNix.CIPRemoteConstants.TC_PRIMARY, Byte>();
		protected DataEnum<RenlaNix.CIPRemoteConstants.TC_PRIMARY, Byte> m_DisplayTCType = new DataEnum<RenlaNix.CIPRemoteConstants.TC_PRIMARY, Byte>();
        protected DataPrimitif<Boolean> m_AutoAssociateClips = new DataPrimitif<Boolean>();
		protected DataPrimitif<Boolean> m_RecalculateClipLogAssociation = new DataPrimitif<Boolean>();
		protected DataPrimitif<Boolean> m_ShowDefaultMetadata = new DataPrimitif<Boolean>();
		protected DataPrimitif<String> m_Name = new DataPrimitif<String>();
		
		/// <summary>
		/// Not part of the Logsheet row. RetrieveKeywordsFromDB fills it and SaveKeywords writes it
		/// through the LogsheetKeyword link table.
		/// </summary>
		private List<Keyword> m_Keywords = new List<Keyword>();
		
		#region Constructor
        protected DataPrimitif<Int32> m_PmIndex = new DataPrimitif<int>();
        protected DataPrimitif<String> m_Path = new DataPrimitif<String>();
        protected DataPrimitif<Guid> m_DirectoryID = new DataPrimitif<Guid>();
		/// <summary>
		/// A new object starts at tree level 0 with ShowDefaultMetadata true; a successful
		/// LoadFromDB or SaveIntoDB turns that flag off.
		/// </summary>
		public Logsheet() : base("Logsheet")
		{
			Level.InitValue(0);
			m_ShowDefaultMetadata.Value = true;
		}

		/// <summary>
		/// Copies the base node data and clones of the fourteen field wrappers listed here from
		/// _Node. AKProfileID, MetaProfileName, the timecode types, AutoAssociateClips, the
		/// keywords and the other unlisted fields keep this object's values.
		/// </summary>
		public override void UpgradeByOtherNestedSetNode(Logsheet _Node)
		{
			try
			{
				base.UpgradeByOtherNestedSetNode(_Node);
				m_Type = _Node.m_Type.Clone();
				m_Num = _Node.m_Num.Clone();
				m_Description = _Node.m_Description.Clone();
				m_Date = _Node.m_Date.Clone();
				m_ThirdParty_ID = _Node.m_ThirdParty_ID.Clone();
				m_Offset = _Node.m_Offset.Clone();
				m_ProfileID = _Node.m_ProfileID.Clone();
				m_Guid = _Node.m_Guid.Clone();
				m_AutomaticExport = _Node.m_AutomaticExport.Clone();
				m_Deactivated = _Node.m_Deactivated.Clone();
				m_Version = _Node.m_Version.Clone();
				m_NbRelevantMedia = _Node.m_NbRelevantMedia.Clone();
				m_PMCoverageStatus = _Node.m_PMCoverageStatus.Clone();
				m_Name = _Node.m_Name.Clone();
			}
			catch (Exception _e)
			{
				CLog.Log.AddException(m_LogType, _e);
			}
		}
		#endregion

		/// <summary>
		/// Writes 21 wrappers in a fixed order: the five tree fields, then the record fields.
		/// FromByte reads in exactly this order, so a field added to one must be added at the same
		/// place in the other. The timecode types, AutoAssociateClips, PmIndex and the other
		/// unlisted fields are not carried.
		/// </summary>
		public override Byte[] ToByte()
		{
			List<Byte> lst_Byte = new List<Byte>();
			try
			{
				lst_Byte.AddRange(m_ID.ToByte());
				lst_Byte.AddRange(m_Left.ToByte());
				lst_Byte.AddRange(m_Right.ToByte());
				lst_Byte.AddRange(m_Level.ToByte());
				lst_Byte.AddRange(m_NParentID.ToByte());
				lst_Byte.AddRange(m_Name.ToByte());
				lst_Byte.AddRange(m_Type.ToByte());
				lst_Byte.AddRange(m_Num.ToByte());
				lst_Byte.AddRange(m_Description.ToByte());
				lst_Byte.AddRange(m_Date.ToByte());
				lst_Byte.AddRange(m_ThirdParty_ID.ToByte());
				lst_Byte.AddRange(m_Offset.ToByte());
				lst_Byte.AddRange(m_ProfileID.ToByte());
				lst_Byte.AddRange(m_Guid.ToByte());
				lst_Byte.AddRange(m_AutomaticExport.ToByte());
				lst_Byte.AddRange(m_Deactivated.ToByte());
				lst_Byte.AddRange(m_Version.ToByte());
				lst_Byte.AddRange(m_NbRelevantMedia.ToByte());
				lst_Byte.AddRange(m_PMCoverageStatus.ToByte());
				lst_Byte.AddRange(m_AKProfileID.ToByte());
				lst_Byte.AddRange(m_MetaProfileName.ToByte());
			}
			catch (Exception _e)
			{
				CLog.Log.AddException(m_LogType, _e);
			}
			return lst_Byte.ToArray();
		}

		public override Int32 FromByte(params Byte[] _ByteData)
		{
			// Starts reading at offset 0.
			return FromByte(0, _ByteData);
		}

		/// <summary>
		/// Reads the wrappers starting at _StartCounterSource and returns the offset just past the
		/// last one, so the caller can keep reading after it. On an exception the returned offset
		/// is the array length, which marks all the data as consumed.
		/// </summary>
		public override Int32 FromByte(Int32 _StartCounterSource, Byte[] _ByteData)
		{
			Int32 Counter = _StartCounterSource;
			try
			{
				Counter = m_ID.FromByte(Counter, _ByteData);
				Counter = m_Left.FromByte(Counter, _ByteData);
				Counter = m_Right.FromByte(Counter, _ByteData);
				Counter = m_Level.FromByte(Counter, _ByteData);
				Counter = m_NParentID.FromByte(Counter, _ByteData);
				Counter = m_Name.FromByte(Counter, _ByteData);
				Counter = m_Type.FromByte(Counter, _ByteData);
				Counter = m_Num.FromByte(Counter, _ByteData);
				Counter = m_Description.FromByte(Counter, _ByteData);
				Counter = m_Date.FromByte(Counter, _ByteData);
				Counter = m_ThirdParty_ID.FromByte(Counter, _ByteData);
				Counter = m_Offset.FromByte(Counter, _ByteData);
				Counter = m_ProfileID.FromByte(Counter, _ByteData);
				Counter = m_Guid.FromByte(Counter, _ByteData);
				Counter = m_AutomaticExport.FromByte(Counter, _ByteData);
				Counter = m_Deactivated.FromByte(Counter, _ByteData);
				Counter = m_Version.FromByte(Counter, _ByteData);
				Counter = m_NbRelevantMedia.FromByte(Counter, _ByteData);
				Counter = m_PMCoverageStatus.FromByte(Counter, _ByteData);
				Counter = m_AKProfileID.FromByte(Counter, _ByteData);
				Counter = m_MetaProfileName.FromByte(Counter, _ByteData);
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
				Counter = _ByteData.Length;
			}
			return Counter;
		}

        #region Functions Static

        /// <summary>
        /// Lists every logsheet-type row that the user manager's LogsheetClause allows, with ID,
        /// Guid, date, ThirdParty_ID, name, tree path and the parent's Guid. Returns null if the
        /// query fails and an empty list when nothing matches.
        /// </summary>
        public static List<Logsheet> GetAllLogSheetForAPISmall(UserManager.CUserManager _UserManager)
        {
            List<Logsheet> lst_LS = null;
            String strQuery = String.Empty;
            CIpRemoteDb.CIpRemoteDb objIpRemoteDb = null;
            System.Data.SqlClient.SqlDataReader objReader = null;
            try
            {
                objIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetAllLogSheetForAPISmall", m_LogType);
                strQuery = GetQueryForGettingAllSmallLogSheetForAPI(_UserManager);
                if (objIpRemoteDb.Select(ref objReader, strQuery) == TorvoLinReturnCode.General.Default.OK)
                {
                    lst_LS = new List<Logsheet>();
                    while (objReader.Read())
                    {
                        Logsheet LS = new Logsheet();
                        Logsheet.LoadLogSheetFromReader(ref LS, objReader);
                        lst_LS.Add(LS);
                    }
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            finally
            {
                try
                {
                    if (objReader != null)
                    {
                        objReader.Close();
                        objReader = null;
                    }
                    if (objIpRemoteDb != null)
                    {
                        objIpRemoteDb.Destroy();
                        objIpRemoteDb = null;
                    }
                }
                catch (Exception _e)
                {
                    CLog.Log.AddException(m_LogType, _e);
                }
            }
            return lst_LS;
        }

        /// <summary>
        /// Same listing with the full set of API columns, narrowed by whichever filters are given:
        /// a non-empty Guid, a non-empty ThirdParty_ID or a positive _IDD. Returns null when the
        /// query fails.
        /// </summary>
        public static List<Logsheet> GetLogSheetByIDForAPI(UserManager.CUserManager _UserManager, Guid _ID, String _ThirdPartyID, Int32 _IDD)
        {
            List<Logsheet> lst_LS = null;
            String strQuery = String.Empty;
            CIpRemoteDb.CIpRemoteDb objIpRemoteDb = null;
            System.Data.SqlClient.SqlDataReader objReader = null;
            try
            {
                objIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetLogSheetByIDForAPI", m_LogType);
                strQuery = GetQueryForGettingLogSheetByIDForAPI(_UserManager, _ID, _ThirdPartyID, _IDD);
                if (objIpRemoteDb.Select(ref objReader, strQuery) == TorvoLinReturnCode.General.Default.OK)
                {
                    lst_LS = new List<Logsheet>();
                    while (objReader.Read())
                    {
                        Logsheet LS = new Logsheet();
                        Logsheet.LoadLogSheetFromReader(ref LS, objReader);
                        lst_LS.Add(LS);
                    }
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            finally
            {
                try
                {
                    if (objReader != null)
                    {
                        objReader.Close();
                        objReader = null;
                    }
                    if (objIpRemoteDb != null)
                    {
                        objIpRemoteDb.Destroy();
                        objIpRemoteDb = null;
                    }
                }
                catch (Exception _e)
                {
                    CLog.Log.AddException(m_LogType, _e);
                }
            }
            return lst_LS;
        }

        /// <summary>
        /// Adds Path and DirectoryID to a logsheet that already has a positive ID. Returns true
        /// only when a row was read. A null logsheet or a missing or non-positive ID returns false
        /// without touching the database.
        /// </summary>
        public static Boolean CompleteLogsheetForAPISmall(ref Logsheet _Logsheet)
        {
            Boolean bl_Success = false;
            String strQuery = String.Empty;
            CIpRemoteDb.CIpRemoteDb objIpRemoteDb = null;
            System.Data.SqlClient.SqlDataReader objReader = null;
            try
            {
                if (_Logsheet != null && _Logsheet.ID.IsNull == false && _Logsheet.ID.Value > 0)
                {
                    objIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("CompleteLogsheetForAPISmall", m_LogType);
                    strQuery = GetQueryForGettingPartialSmallLogSheetForAPI(_Logsheet.ID.Value);
                    if (objIpRemoteDb.Select(ref objReader, strQuery) == TorvoLinReturnCode.General.Default.OK)
                    {
                        if (objReader.HasRows)
                        {
                            // Only the first row is read.
                            objReader.Read();
                            Logsheet.LoadLogSheetFromReader(ref _Logsheet, objReader);
                            bl_Success = true;
                        }
                    }
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            finally
            {
                try
                {
                    if (objReader != null)
                    {
                        objReader.Close();
                        objReader = null;
                    }
                    if (objIpRemoteDb != null)
                    {
                        objIpRemoteDb.Destroy();
                        objIpRemoteDb = null;
                    }
                }
                catch (Exception _e)
                {
                    CLog.Log.AddException(m_LogType, _e);
                }
            }
            return bl_Success;
        }

		/// <summary>
		/// Returns the ID of the row with this Guid, or Int32.MinValue for Guid.Empty, when no row
		/// is read, or on an error. The ID goes through its string form into Convert.ToInt32.
		/// </summary>
		public static Int32 GetIDByGuid(Guid _Guid)
		{
			Object objID = null;
			Int32 iRet = Int32.MinValue;
            CIpRemoteDb.CIpRemoteDb objIpRemoteDb = null;
			try
			{
				if (_Guid != System.Guid.Empty)
				{
					objIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetIDByGuid", m_LogType);

					string strQuery = "SELECT ID FROM Logsheet WHERE Guid = @1";
					if (objIpRemoteDb.Scalar(ref objID, strQuery, _Guid) == TorvoLinReturnCode.General.Default.OK)
					{
						if (objID != System.DBNull.Value)
						{
							iRet = Convert.ToInt32(objID.ToString());
						}
					}
				}
			}
			catch (Exception _e)
			{
				CLog.Log.AddException(m_LogType, _e);
			}
			finally
			{
				try
				{
					if (objIpRemoteDb != null)
					{
						objIpRemoteDb.Destroy();
						objIpRemoteDb = null;
					}
				}
				catch (Exception _e)
				{
					CLog.Log.AddException(m_LogType, _e);
				}
			}
			return iRet;
		}

		/// <summary>
		/// Like GetIDByGuid, but the row must also have Type TYPE_LOG; otherwise Int32.MinValue is
		/// returned. The type byte is placed in the query text as a quoted number.
		/// </summary>
		public static Int32 GetParentIDByGuid(Guid _Guid)
		{
			Object objID = null;
			Int32 iRet = Int32.MinValue;
            CIpRemoteDb.CIpRemoteDb objIpRemoteDb = null;
			try
			{
				if (_Guid != System.Guid.Empty)
				{
					objIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetIDByGuid", m_LogType);
					string strQuery = "SELECT ID FROM Logsheet WHERE Guid = @1 AND Type = '"
						+ (Byte)CIPRemoteConstants.EventType.TYPE_LOG + "'";

					if (objIpRemoteDb.Scalar(ref objID, strQuery, _Guid) == TorvoLinReturnCode.General.Default.OK)
					{
						if (objID != System.DBNull.Value)
						{
							iRet = Convert.ToInt32(objID.ToString());
						}
					}
				}
			}
			catch (Exception _e)
			{
				CLog.Log.AddException(m_LogType, _e);
			}
			finally
			{
				try
				{
					if (objIpRemoteDb != null)
					{
						objIpRemoteDb.Destroy();
						objIpRemoteDb = null;
					}
				}
				catch (Exception _e)
				{
					CLog.Log.AddException(m_LogType, _e);
				}
			}
			return iRet;
		}

		/// <summary>
		/// Reads the IDs of all rows whose Guid is in the list, with the Guids quoted into an IN
		/// clause: two Guids g1 and g2 give IN ('g1','g2'). Returns null for a null or empty list
		/// or a failed query. Rows come back in database order, which need not match the list, and
		/// Guids without a row are simply absent.
		/// </summary>
		public static List<Int32> GetIDsByGuids(List<Guid> _Guid)
		{
			List<Int32> lstIDs = null;
            String strQuery = String.Empty;
            CIpRemoteDb.CIpRemoteDb objIpRemoteDb = null;
            System.Data.SqlClient.SqlDataReader objReader = null;
			try
			{
				if (_Guid != null && _Guid.Count > 0)
				{
					strQuery = "SELECT ID FROM Logsheet WHERE Guid IN (";
					for (int i = 0; i < _Guid.Count; i++)
					{
						strQuery += "'" + _Guid[i].ToString() + "',";
					}

					// TrimEnd drops the comma after the last entry.
					strQuery = strQuery.TrimEnd(',') + ")";
					
					objIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetIDsByGuids", m_LogType);
				
					if (objIpRemoteDb.Select(ref objReader, strQuery) == TorvoLinReturnCode.General.Default.OK)
					{
						lstIDs = new List<Int32>();
						while (objReader.Read())
						{
							lstIDs.Add(objReader.GetInt32(0));
						}
					}
				}
			}
			catch (Exception _e)
			{
				CLog.Log.AddException(m_LogType, _e);
			}
			finally
			{
				try
				{
					if (objReader != null)
					{
						objReader.Close();
						objReader = null;
					}
					if (objIpRemoteDb != null)
					{
						objIpRemoteDb.Destroy();
						objIpRemoteDb = null;
					}
				}
				catch (Exception _e)
				{
					CLog.Log.AddException(m_LogType, _e);
				}
			}
			return lstIDs;
		}
		
		/// <summary>
		/// Returns the Guid of the row with this ID, or Guid.Empty for a non-positive ID, when no
		/// row is read, or on an error.
		/// </summary>
		public static Guid GetGuidByID(Int32 _ID)
		{
			Object objGuid = null;
			Guid gRetGuid = System.Guid.Empty;
            CIpRemoteDb.CIpRemoteDb objIpRemoteDb = null;
			try
			{
				if (_ID > 0)
				{
					objIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetGuidByID", m_LogType);

					string strQuery = "SELECT Guid FROM Logsheet WHERE ID = @1";
					if (objIpRemoteDb.Scalar(ref objGuid, strQuery, _ID) == TorvoLinReturnCode.General.Default.OK)
					{
						if (objGuid != System.DBNull.Value)
						{
							gRetGuid = new Guid(objGuid.ToString());
						}
					}
				}
			}
			catch (Exception _e)
			{
				CLog.Log.AddException(m_LogType, _e);
			}
			finally
			{
				try
				{
					if (objIpRemoteDb != null)
					{
						objIpRemoteDb.Destroy();
						objIpRemoteDb = null;
					}
				}
				catch (Exception _e)
				{
					CLog.Log.AddException(m_LogType, _e);
				}
			}
			return gRetGuid;
		}

		/// <summary>
		/// Returns the ID of the row with this ThirdParty_ID, or Int32.MinValue for empty text,
		/// when no row is read, or on an error.
		/// </summary>
		public static Int32 GetIDByThirdPartyID(String _ThirdPartyID)
		{
			Object objID = null;
			Int32 iRet = Int32.MinValue;
            CIpRemoteDb.CIpRemoteDb objIpRemoteDb = null;
			try
			{
				if (_ThirdPartyID != String.Empty)
				{
					objIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetIDByThirdPartyID", m_LogType);

					string strQuery = "SELECT ID FROM [Logsheet] WHERE ThirdParty_ID = @1";
					if (objIpRemoteDb.Scalar(ref objID, strQuery, _ThirdPartyID) == TorvoLinReturnCode.General.Default.OK)
					{
						if (objID != System.DBNull.Value)
						{
							iRet = Convert.ToInt32(objID.ToString());
						}
					}
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
			finally
			{
				try
				{
					if (objIpRemoteDb != null)
					{
						objIpRemoteDb.Destroy();
						objIpRemoteDb = null;
					}
				}
				catch (Exception _e)
				{
					CLog.Log.AddException(m_LogType, _e);
				}
			}
			return iRet;
		}

		/// <summary>
		/// Returns the distinct asset items of clips linked through LogsheetAsset to one of the
		/// logsheet's relevant media, where the clip's LimitIn to LimitOut range, bounds included,
		/// covers the primary timecode of at least one of its logs: a clip from 100 to 200 is
		/// included when a log sits at 150. With _UseRightClause and a user manager, the user's
		/// asset-item clause is added. Returns null on an exception.
		/// </summary>
		public static List<AssetItem> GetAllLogSheetProtectedAssetItemID(Int32 _logSheetID, Boolean _UseRightClause, UserManager.CUserManager _userMaager)
		{
			String strQuery = String.Empty;
			List<AssetItem> results = null;
			AssetItem AssetItemRes = new AssetItem();
			try
			{
				strQuery = "SELECT Distinct AssetItem.* FROM LogsheetRelevantMedia " +
				"  JOIN MediaItem ON MediaItem.MediaID = LogsheetRelevantMedia.MediaID " +
				"  JOIN Log " +
				"  ON LogsheetRelevantMedia.LogsheetID = Log.LogsheetID " +
				"   LEFT OUTER JOIN " +
				"  ( LogsheetAsset JOIN Asset clip ON LogsheetAsset.AssetID = Clip.ID) " +
				"   ON LogsheetAsset.LogsheetRelevantMediaID = LogsheetRelevantMedia.ID " +
				"  AND Clip.LimitIn <= Log.TimeCodePrimary " +
				"  AND Clip.LimitOut >= Log.TimeCodePrimary " +
				"  JOIN AssetItem ON (LogsheetAsset.AssetID is not null AND " + 
				"  Clip.ID = AssetItem.AssetID )" +
				"  WHERE Log.LogsheetID = @1 ";

				if (_UseRightClause && _userMaager != null)
				{
					strQuery += " AND "+_userMaager.AssetItemClause;
				}
				AssetItemRes.SelectFromDB<AssetItem>(strQuery,new object[]{_logSheetID},false,out results);
			}
			catch (Exception _e)
			{
				CLog.Log.AddException(m_LogType, _e);
			}
			
			return results;
		}

        /// <summary>
        /// Builds the listing query for GetAllLogSheetForAPISmall. The tree path comes from a
        /// database function over [Left] and [Right], and DirectoryID is the parent row's Guid.
        /// Returns an empty string on an exception.
        /// </summary>
        private static String GetQueryForGettingAllSmallLogSheetForAPI(UserManager.CUserManager _UserManager)
        {
            String strQuery = String.Empty;
            try
            {
                strQuery = 
                    "SELECT LS1.ID,LS1.Guid,LS1.Date,LS1.ThirdParty_ID,LS1.[Name], [dbo].TorbetorFct_GetLogSheetPath([Left],[Right]) AS [Path], (SELECT Guid FROM Logsheet LS2 WHERE LS2.ID = LS1.NParentID) AS DirectoryID" +
                        " FROM Logsheet LS1" +
                        " WHERE LS1.Type = '" + (Byte)CIPRemoteConstants.EventType.TYPE_LOGSHEET + "'"+
                       "AND " + _UserManager.LogsheetClause + " ";
                
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            return strQuery;
        }

        /// <summary>
        /// Selects only Path and DirectoryID for one logsheet, with the ID written into the query
        /// as a number.
        /// </summary>
        private static String GetQueryForGettingPartialSmallLogSheetForAPI(Int32 _logsheetID)
        {
            String strQuery = String.Empty;
            try
            {
                strQuery =
                    "SELECT [dbo].TorbetorFct_GetLogSheetPath([Left],[Right]) AS [Path], (SELECT Guid FROM Logsheet LS2 WHERE LS2.ID = LS1.NParentID) AS DirectoryID" +
                        " FROM Logsheet LS1" +
                        " WHERE LS1.Type = '" + (Byte)CIPRemoteConstants.EventType.TYPE_LOGSHEET + "'" +
                        "AND LS1.ID = " + _logsheetID.ToString() + " ";

            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            return strQuery;
        }

        /// <summary>
        /// Each filter is appended as an AND condition. ThirdParty_ID has its single quotes doubled
        /// before it is placed between quotes, so it's becomes 'it''s'.
        /// </summary>
        private static String GetQueryForGettingLogSheetByIDForAPI(UserManager.CUserManager _UserManager, Guid _ID, String _ThirdPartyID, Int32 _IDD)
        {
            String strQuery = String.Empty;
            try
            {
                strQuery = "SELECT LS1.ID,LS1.Guid,LS1.Date,LS1.ThirdParty_ID,LS1.[Name], [dbo].TorbetorFct_GetLogSheetPath([Left],[Right]) AS [Path], (SELECT Guid FROM Logsheet LS2 WHERE LS2.ID = LS1.NParentID) AS DirectoryID, LS1.Description, LS1.ProfileID, LS1.AutomaticExport, LS1.Deactivated, LS1.PMCoverageStatus, LS1.PrimaryTCType, LS1.DisplayTCType, LS1.AutoAssociateClips, LS1.MetaProfileName" +
                        " FROM Logsheet LS1" +
                        " WHERE LS1.Type = '" + (Byte)CIPRemoteConstants.EventType.TYPE_LOGSHEET + "'";
                        
               if(_UserManager != null)
               {
                strQuery = strQuery + "AND " + _UserManager.LogsheetClause + " ";
               }
               
                if(_ID != System.Guid.Empty)
                {
                    strQuery = strQuery+"AND Guid = '"+ _ID.ToString()+"' ";
                }

                if (!String.IsNullOrEmpty(_ThirdPartyID))
				{
					strQuery = strQuery +"AND ThirdParty_ID = '" + _ThirdPartyID.ToString().Replace("'", "''")+"' ";
				}
                
                if (_IDD > 0)
                {
                    strQuery = strQuery + "AND ID = "+_IDD+" ";
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            return strQuery;
        }

        /// <summary>
        /// Copies every non-null column whose name is listed into the matching wrapper, so the same
        /// code serves the small, partial and full API queries. Other columns are ignored, and a
        /// null column leaves its wrapper unchanged.
        /// </summary>
        private static void LoadLogSheetFromReader(ref Logsheet _LS, System.Data.SqlClient.SqlDataReader _Reader)
        {
            try
            {
                for (int i = 0; i < _Reader.FieldCount; i++)
                {
                    if (!_Reader.IsDBNull(i))
                    {
                        switch (_Reader.GetName(i))
                        {
                            case "Guid":
                                _LS.Guid.Value = _Reader.GetGuid(i);
                                break;

                            case "ID":
                                _LS.ID.Value = _Reader.GetInt32(i);
                                break;

                            case "Name":
                                _LS.Name.Value = _Reader.GetString(i);
                                break;

                            case "ThirdParty_ID":
                                _LS.ThirdParty_ID.Value = _Reader.GetString(i);
                                break;

                            case "Date":
                                _LS.Date.Value = _Reader.GetDateTime(i);
                                break;

                            case "Path":
                                _LS.Path.Value = _Reader.GetString(i);
                                break;

                            case "DirectoryID":
                                _LS.DirectoryID.Value = _Reader.GetGuid(i);
                                break;

                            case "Description":
                                _LS.Description.Value = _Reader.GetString(i);
                                break;

                            case "ProfileID":
                                _LS.ProfileID.Value = _Reader.GetInt32(i);
                                break;

                            case "AutomaticExport":
                                _LS.AutomaticExport.Value = _Reader.GetBoolean(i);
                                break;

                            case "Deactivated":
                                _LS.Deactivated.Value = _Reader.GetBoolean(i);
                                break;

                            case "AutoAssociateClips":
                                _LS.AutoAssociateClips.Value = _Reader.GetBoolean(i);
                                break;

                            case "PMCoverageStatus":
                                // The byte columns are cast to PMCoverage and TC_PRIMARY.
                                _LS.PMCoverageStatus.Value = (CIPRemoteConstants.PMCoverage)(Byte)_Reader.GetByte(i);
                                break;

                            case "PrimaryTCType":
                                _LS.PrimaryTCType.Value = (CIPRemoteConstants.TC_PRIMARY)(Byte)_Reader.GetByte(i);
                                break;

                            case "DisplayTCType":
                                _LS.DisplayTCType.Value = (CIPRemoteConstants.TC_PRIMARY)(Byte)_Reader.GetByte(i);
                                break;

                            case "MetaProfileName":
                                _LS.MetaProfileName.Value = _Reader.GetString(i);
                                break;

                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        #region Functions DOBase Propertie

        [FieldDBNameAttribute(true, "Type", false, false, false, false, true)]
		public DataEnum<RenlaNix.CIPRemoteConstants.EventType, Byte> Type
		{
			get
			{
				return m_Type;
			}
		}

		/// <summary>
		/// Returns the parent wrapper only for a nonzero parent. A root gets a new wrapper, so
		/// setting its value does not change NParentID.
		/// </summary>
		public DataPrimitif<Int32> ParentID
		{
			get
			{
				if (m_NParentID.Value != 0)
				{
					return m_NParentID;
				}
				else
				{
					return new DataPrimitif<Int32>();
				}
			}
		}

		[FieldDBNameAttribute(true, "Num", false, true, false, false, false)]
		public DataPrimitif<Int32> Num
		{
			get
			{
				return m_Num;
			}
		}
        
		[FieldDBNameAttribute(true, "Description", false, false, false, false, false)]
		public DataPrimitif<String> Description
		{
			get
			{
				return m_Description;
			}
		}
        
		[FieldDBNameAttribute(true, "Date", false, true, false, false, false)]
		public DataPrimitif<DateTime> Date
		{
			get
			{
				return m_Date;
			}
		}
		
		[FieldDBNameAttribute(true, "ThirdParty_ID", false, true, false, false, false)]
		public DataPrimitif<string> ThirdParty_ID
		{
			get
			{
				return m_ThirdParty_ID;
			}
		}
		
        [FieldDBNameAttribute(true, "Offset", false, false, false, false, false)]
        public DataPrimitif<Int64> Offset
		{
			get
			{
				return m_Offset;
			}
		}
		
		[FieldDBNameAttribute(true, "ProfileID", false, true, false, false, false)]
		public DataPrimitif<Int32> ProfileID
		{
			get
			{
				return m_ProfileID;
			}
		}
        
		[FieldDBNameAttribute(true, "Guid", false, true, false, false, false)]
		public DataPrimitif<Guid> Guid
		{
			get
			{
				return m_Guid;
			}
		}
        
		[FieldDBNameAttribute(true, "AutomaticExport", false, true, false, false, false)]
		public DataPrimitif<Boolean> AutomaticExport
		{
			get
			{
				return m_AutomaticExport;
			}
		}
		
		[FieldDBNameAttribute(true, "Deactivated", false, true, false, false, false)]
		public DataPrimitif<Boolean> Deactivated
		{
			get
			{
				return m_Deactivated;
			}
		}
		
		[FieldDBNameAttribute(true, "Version", false, true, false, false, false)]
		public DataPrimitif<Int32> Version
		{
			get
			{
				return m_Version;
			}
		}
		
		[FieldDBNameAttribute(true, "NbRelevantMedia", false, true, false, false, false)]
		public DataPrimitif<Int32> NbRelevantMedia
		{
			get
			{
				return m_NbRelevantMedia;
			}
		}
		
		[FieldDBNameAttribute(true, "PMCoverageStatus", false, true, false, false, false)]
		public DataEnum<RenlaNix.CIPRemoteConstants.PMCoverage, Byte> PMCoverageStatus
		{
			get
			{
				return m_PMCoverageStatus;
			}
		}
		
		[FieldDBNameAttribute(true, "AKProfileID", false, true, false, false, false)]
		public DataPrimitif<Int32> AKProfileID
		{
			get
			{
				return m_AKProfileID;
			}
		}
		
		[FieldDBNameAttribute(true, "MetaProfileName", false, true, false, false, false)]
		public DataPrimitif<String> MetaProfileName
		{
			get
			{
				return m_MetaProfileName;
			}
		}
        

        [FieldDBNameAttribute(true, "PrimaryTCType", false, true, false, false, false)]
        public DataEnum<RenlaNix.CIPRemoteConstants.TC_PRIMARY, Byte> PrimaryTCType
        {
            get
            {
                return m_PrimaryTCType;
            }
        }

        [FieldDBNameAttribute(true, "DisplayTCType", false, true, false, false, false)]
        public DataEnum<RenlaNix.CIPRemoteConstants.TC_PRIMARY, Byte> DisplayTCType
        {
            get
            {
                return m_DisplayTCType;
            }
        }

        [FieldDBNameAttribute(true, "AutoAssociateClips", false, true, false, false, false)]
        public DataPrimitif<Boolean> AutoAssociateClips 
        {
            get
            {
                return m_AutoAssociateClips;
            }
        }

        [FieldDBNameAttribute(true, "Name", false, false, false, false, true)]
        public DataPrimitif<String> Name
        {
            get
            {
                return m_Name;
            }
        }

        /// <summary>
        /// Set by FromXmlV2 from the RecalculateClipLogAssociation element.
        /// </summary>
        [FieldDBNameAttribute(false, "RecalculateClipLogAssociation", false, false, false, false, false)]
        public DataPrimitif<Boolean> RecalculateClipLogAssociation
        {
            get
            {
                return m_RecalculateClipLogAssociation;
            }
        }
		#endregion Functions
		
		/// <summary>
		/// Returns the list itself, so adding to it changes what SaveKeywords will write.
		/// </summary>
		public List<Keyword> Keywords
		{
			get
			{
				return m_Keywords;
			}
		}
		
		/// <summary>
		/// The bindings live in static fields, so every Logsheet shares one set.
		/// </summary>
		internal override Dictionary<String, DataObjectBaseBinding> PropertiesBinding
		{
			get
			{
				return s_PropertiesBinding;
			}
			set
			{
				s_PropertiesBinding = value;
			}
		}

		internal override Dictionary<String, DataObjectBaseBinding> DBPropertiesBinding
		{
			get
			{
				return s_DBPropertiesBinding;
			}
			set
			{
				s_DBPropertiesBinding = value;
			}
		}

		[FieldDBNameAttribute(false, "ShowDefaultMetadata", false, false, false, false, false)]
		public DataPrimitif<Boolean> ShowDefaultMetadata
		{
			get
			{
				return m_ShowDefaultMetadata;
			}
		}

		private static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
		private static Dictionary<String, DataObjectBaseBinding> s_DBPropertiesBinding = null;

		private static String s_TableName = "";

		/// <summary>
		/// The table name is static too and shared by every instance.
		/// </summary>
		public override String TableName
		{
			get
			{
				return s_TableName;
			}
			set
			{
				s_TableName = value;
			}
		}

        [FieldDBNameAttribute(true, "PmIndex", false, true, false, false, false)]
        public DataPrimitif<Int32> PmIndex
        {
            get
            {
                return m_PmIndex;
            }
        }

        /// <summary>
        /// Path and DirectoryID are filled by LoadLogSheetFromReader from the computed columns of
        /// the API queries.
        /// </summary>
        [FieldDBNameAttribute(false, "Path", false, false, false, false, false)]
        public DataPrimitif<String> Path
        {
            get
            {
                return m_Path;
            }
        }

        [FieldDBNameAttribute(false, "DirectoryID", false, false, false, false, false)]
        public DataPrimitif<Guid> DirectoryID
        {
            get
            {
                return m_DirectoryID;
            }
        }

        /// <summary>
        /// The setter stores what Clone returns instead of the given controller, and it ignores
        /// null, so an earlier controller stays in place.
        /// </summary>
        public IMetadataController MetadataController
        {
            get
            {
                return m_MetadataController;
            }
            set
            {
                if (value != null)
                {
                    m_MetadataController = (IMetadataController)value.Clone();
                }
            }
        }
        private IMetadataController m_MetadataController = null;

        #endregion Functions Static
		
		/// <summary>
		/// Empties the keyword list, so a following SaveKeywords removes all keyword links of this
		/// logsheet.
		/// </summary>
		public void InitKeywords()
		{
			try
			{
				m_Keywords = new List<Keyword>();
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}

		/// <summary>
		/// Returns a new Logsheet loaded from the row whose ID is ParentID. The object is returned
		/// even when the load fails.
		/// </summary>
		public Logsheet GetParentLogSheet()
		{
			Logsheet RetLogSheet = null;
			try
			{
				RetLogSheet = new Logsheet();
				RetLogSheet.ID.Value = ParentID.Value;
				RetLogSheet.LoadFromDB(false);
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
			return RetLogSheet;
		}

		
		/// <summary>
		/// Replaces the keyword list with the keywords linked to this logsheet, in the order of the
		/// link's Num column, which SaveKeywords sets to each keyword's list index. Returns true
		/// when the query succeeds, with an empty list when no keyword is linked.
		/// </summary>
		public Boolean RetrieveKeywordsFromDB()
		{
			Boolean bRetValue = false;
			m_Keywords = new List<Keyword>();
			try
			{
				object[] _tabValue = new object[]
									 {
										 m_ID.Value
									 };
				// get all keywords for the logsheet
				if (SelectFromDB<Keyword>(
						"SELECT Keyword.* FROM LogsheetKeyword "
						+ "JOIN Keyword ON KWID = Keyword.ID "
						+ " where LogsheetID = @1 order by LogsheetKeyword.Num",
						_tabValue,
						false,
						out m_Keywords)
					== TorvoLinReturnCode.General.Default.OK)
				{
					bRetValue = true;

					if (m_Keywords == null)
					{
						m_Keywords = new List<Keyword>();
					}
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
			return bRetValue;
		}
		
		/// <summary>
		/// Opens its own connection for SaveKeywords and destroys it afterwards.
		/// </summary>
		public Boolean SaveKeywords()
		{
			Boolean b_Retour = false;
		    CIpRemoteDb.CIpRemoteDb objDb = null;
		    try
		    {
		        objDb = new CIpRemoteDb.CIpRemoteDb("Logsheet", DataObjectBase.m_LogType);
		        b_Retour = SaveKeywords(objDb);
		    }
		    catch (Exception _Exc)
		    {
		        CLog.Log.AddException(m_LogType, _Exc);
		    }
		    finally
		    {
		        if (objDb != null)
		        {
		            objDb.Destroy();
		            objDb = null;
		        }
		    }

		    return b_Retour;
		}
		
		/// <summary>
		/// Rewrites all keyword links of this logsheet. Existing links are deleted, then each
		/// keyword is matched to a Keyword row, created if needed, and linked with its list index
		/// as Num: ["Goal", "Team"] gives Num 0 and 1. Returns true only when every step succeeds.
		/// A null list returns false without touching the database. Keyword rows left without links
		/// are not removed here.
		/// </summary>
		public Boolean SaveKeywords(CIpRemoteDb.CIpRemoteDb IpRemoteDb)
		{
			Boolean b_Retour = false;
			int KWID = 0;
			try
			{
				if (m_Keywords != null)
				{
					int nbRowEffected = 0;
					TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _TorvoLinRet = IpRemoteDb.Delete(out nbRowEffected
																   , "DELETE FROM LogsheetKeyword WHERE LogsheetID = @1"
																   , m_ID.Value);
					if (_TorvoLinRet == TorvoLinReturnCode.General.Default.OK)
					{
						for (int i = 0; i < m_Keywords.Count && _TorvoLinRet == TorvoLinReturnCode.General.Default.OK; i++)
						{
							Object val = null;
							KWID = -1;
							try
							{
								// The comparison is case-insensitive and ignores trailing blanks,
								// so "Goal " and "goal" resolve to the same Keyword row. The value
								// is compared for equality, so any % or _ it contains matches only itself.
								string query = "SELECT ID From Keyword WHERE LOWER(RTRIM(Value)) = @1";

								if (IpRemoteDb.Scalar(ref val,
													  query,
													  m_Keywords[i].Value.Value.Trim().ToLower())
									== TorvoLinReturnCode.General.Default.OK)
								{
									if (val != System.DBNull.Value && val != null && val is Int32)
									{
										KWID = (Int32)val;
									}
									else
									{
										// No row matched, so KWID stays at -1, as it also does
										// when the lookup call itself fails.
										KWID = -1;
									}
								}
							}
							catch (Exception e)
							{
								CLog.Log.AddException(m_LogType, e);
							}

							// A keyword without an ID of its own takes the ID of the matching row
							// and is loaded from it.
							if (KWID > 0)
							{
								if (m_Keywords[i].ID.IsNull || m_Keywords[i].ID.Value <= 0)
								{
									m_Keywords[i].ID.Value = KWID;
									m_Keywords[i].LoadFromDB(false);
								}
							}

							// A keyword still without an ID defaults to MANUAL and is inserted
							// when loading fails.
							if (m_Keywords[i].ID.IsNull)
							{
								if (m_Keywords[i].Type.IsNull)
								{
									m_Keywords[i].Type.Value = CIPRemoteConstants.KeywordType.MANUAL;
								}
								if (!m_Keywords[i].LoadFromDB(false))
								{
									if (m_Keywords[i].InsertInDB(false) == false)
									{
										CLog.Log.AddError(m_LogType, " Save Logsheet : error saving keywords in database!!!");
									}
								}
							}

							if (m_Keywords[i].ID.IsNull == false)
							{
								// A failed link insert stops the loop and makes the method
								// return false.
								_TorvoLinRet = IpRemoteDb.Insert(out nbRowEffected, "INSERT INTO LogsheetKeyword(LogsheetID,KWID, Num) VALUES (@1,@2,@3)", m_ID.Value, m_Keywords[i].ID.Value, i);
							}
						}

						if (_TorvoLinRet == TorvoLinReturnCode.General.Default.OK)
						{
							b_Retour = true;
						}
					}
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
			return b_Retour;
		}
		
		/// <summary>
		/// Counts this logsheet's logs; returns 0 when the count cannot be read.
		/// </summary>
		public int GetNumberOfLogs()
		{
			int RetValue = 0;
			Object val = null;
		    CIpRemoteDb.CIpRemoteDb objDb = null;
		    try
		    {
		        objDb = new CIpRemoteDb.CIpRemoteDb("GetNumberOfLogs", DataObjectBase.m_LogType);
		        string strQuery = "SELECT count(0) FROM Log WHERE LogsheetID=@1";
		        if (objDb.Scalar(ref val, strQuery, m_ID.Value) == TorvoLinReturnCode.General.Default.OK)
		        {
		            if (val != null && val != System.DBNull.Value && val is Int32)
		            {
		                RetValue = (Int32)val;
		            }
		        }
		    }
		    catch (Exception _Exc)
		    {
		        CLog.Log.AddException(m_LogType, _Exc);
		    }
		    finally
		    {
		        try
		        {
		            if (objDb != null)
		            {
		                objDb.Destroy();
		                objDb = null;
		            }
		        }
		        catch (Exception _e)
		        {
		            CLog.Log.AddException(m_LogType, _e);
		        }
		    }
		    return RetValue;
		}
		
		/// <summary>
		/// Returns the logs ordered by ascending primary timecode. ToCSV's TOBO path relies on this
		/// order.
		/// </summary>
		public List<Log> GetLogs()
		{
			List<Log> RetLog = new List<Log>();
			try
			{
				orderBy<Log> order = new orderBy<Log>();
				Log tmpLog = new Log();
				order.Add(tmpLog, tmpLog.TimeCodePrimary, OrderType.inc);
				RetLog = GetLogs(order);
			}
			catch (Exception _Exc)
			{
				CLog.Log.AddException(m_LogType, _Exc);
			}
		
			return RetLog;
		}
		
		/// <summary>
		/// Returns this logsheet's logs in the given order, or an empty list on an exception.
		/// </summary>
		public List<Log> GetLogs(orderBy<Log> _order)
		{
			List<Log> RetLog = new List<Log>();
			try
			{
				Log tmpLog = new Log();
				tmpLog.LogsheetID.Value = m_ID.Value;
				RetLog = tmpLog.SelectFromDB<Log>(false, _order);
			}
			catch (Exception _Exc)
			{
				CLog.Log.AddException(m_LogType, _Exc);
			}
			return RetLog;
		}

		/// <summary>
		/// Returns one log of the logsheet, or null when it has none.
		/// </summary>
		public Log GetFirstLogs()
		{
			List<Log> lstLog = new List<Log>();
			try
			{
				Log tmpLog = new Log();
				tmpLog.LogsheetID.Value = m_ID.Value;
				tmpLog.SelectFromDB<Log>("SELECT TOP 1 * FROM Log WHERE LogsheetID=@1", new object[]{m_ID.Value} , false , out lstLog);
				if (lstLog != null && lstLog.Count > 0)
				{
					return lstLog[0];
				}
			}
			catch (Exception _Exc)
			{
				CLog.Log.AddException(m_LogType, _Exc);
			}
			return null;
		}
        
		/// <summary>
		/// Returns the login of a user whose LogsheetAccess row marks them as owner (IsProprio
		/// true). SaveIntoDBEx writes such a row when it first inserts a logsheet with a user ID.
		/// Returns an empty string when there is none.
		/// </summary>
		public String GetOwner()
		{
			String owner = "";
			Object val = null;
            CIpRemoteDb.CIpRemoteDb objDb = null;
		    try
		    {
		        objDb = new CIpRemoteDb.CIpRemoteDb("Logsheet.GetOwner", DataObjectBase.m_LogType);
		        if (objDb.Scalar(ref val, "select TOP 1 Login from Users,LogsheetAccess where IsProprio=@1 AND UserID=Users.ID AND LogsheetID=@2",
		                         true, ID.Value) == TorvoLinReturnCode.General.Default.OK && val != null)
		        {
		            owner = (String) val;
		        }
		    }
		    catch (Exception _Exc)
		    {
		        CLog.Log.AddException(m_LogType, _Exc);
		    }
		    finally
		    {
		        try
		        {
		            if (objDb != null)
		            {
		                objDb.Destroy();
		                objDb = null;
		            }
		        }
		        catch (Exception _e)
		        {
		            CLog.Log.AddException(m_LogType, _e);
		        }
		    }
		    return owner;
		}

		/// <summary>
		/// Reads the relevant-media rows for this logsheet's ID on the given connection, or returns
		/// an empty list on an exception.
		/// </summary>
		public List<LogsheetRelevantMedia> GetRelevantMedias(CIpRemoteDb.CIpRemoteDb _ipRemoteDb)
		{
			List<LogsheetRelevantMedia> retValue = new List<LogsheetRelevantMedia>();
			try
			{
				LogsheetRelevantMedia tmpRelMedia = new LogsheetRelevantMedia();
				tmpRelMedia.LogsheetID.Value = ID.Value;
				retValue = tmpRelMedia.SelectFromDB<LogsheetRelevantMedia>(_ipRemoteDb, false);
			}
			catch (Exception _Exc)
			{
				CLog.Log.AddException(m_LogType, _Exc);
			}
			return retValue;
		}
		
		public List<LogsheetRelevantMedia> GetRelevantMedias()
		{
		    CIpRemoteDb.CIpRemoteDb objIpRemoteDb = null;
			List<LogsheetRelevantMedia> retValue = new List<LogsheetRelevantMedia>();
			try
			{
				objIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetRelevantMedias", DataObjectBase.m_LogType);
				retValue = GetRelevantMedias(objIpRemoteDb);
			}
			catch (Exception _Exc)
			{
				CLog.Log.AddException(m_LogType, _Exc);
			}
		    finally
		    {
		        try
		        {
		            if (objIpRemoteDb != null)
		            {
		                objIpRemoteDb.Destroy();
		                objIpRemoteDb = null;
		            }
		        }
		        catch (Exception _e)
		        {
		            CLog.Log.AddException(m_LogType, _e);
		        }
		    }
			return retValue;
		}
		
		/// <summary>
		/// Finds the meta profile name for the pair ProfileID and AKProfileID. Returns null when
		/// either is null or nothing is found.
		/// </summary>
		public string GetLogsheetProfileName()
		{
		    CIpRemoteDb.CIpRemoteDb objDb = null;
		    System.Data.SqlClient.SqlDataReader readerResult = null;
			string profileName = null;
			try
			{
				if (!ProfileID.IsNull && !AKProfileID.IsNull)
				{
					objDb = new CIpRemoteDb.CIpRemoteDb("GetLogsheetProfileName", m_LogType);
				    string strQuery = "Select Top 1 Name from LogsheetMetaProfile where LogsheetProfileID=@1 and AKProfileID=@2";
					Object name = null;
					if (objDb.Scalar(ref name, strQuery, ProfileID.Value, AKProfileID.Value) == TorvoLinReturnCode.General.Default.OK)
					{
						profileName = (string)name;
					}
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		    finally
		    {
		        try
		        {
		            if (readerResult != null)
		            {
		                readerResult.Close();
		                readerResult = null;
		            }
		            if (objDb != null)
		            {
		                objDb.Destroy();
		                objDb = null;
		            }
		        }
		        catch (Exception _Exc)
		        {
		            CLog.Log.AddException(m_LogType, _Exc);
		        }
		    }
		    return profileName;
		}

		/// <summary>
		/// Returns the ID of the first meta profile with exactly this name, or -1 when none is
		/// found or an error occurs. FromXml treats -1 as an unknown profile.
		/// </summary>
		public int GetLogsheetProfileId(string _name)
		{
		    CIpRemoteDb.CIpRemoteDb objDb = null;
			int profileId = -1;
		    Object IdenValue = null;
			try
			{
				objDb = new CIpRemoteDb.CIpRemoteDb("GetLogsheetProfileId", m_LogType);
			    String strQuery = "Select Top 1 ID from LogsheetMetaProfile where Name=@1";
			    if (objDb.Scalar(ref IdenValue, strQuery, _name)
			             == TorvoLinReturnCode.General.Default.OK)
			    {
			        if (IdenValue != null
			            && IdenValue != DBNull.Value
			            && IdenValue is int)
			        {
			            profileId = (int)IdenValue;
			        }
			    }
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		    finally
		    {
		        try
		        {
		            if (objDb != null)
		            {
		                objDb.Destroy();
		                objDb = null;
		            }
		        }
		        catch (Exception _Exc)
		        {
		            CLog.Log.AddException(m_LogType, _Exc);
		        }
		    }
		    return profileId;
		}
		
		/// <summary>
		/// Nested-set ancestors: every node whose [Left] is below this node's Left and whose
		/// [Right] is above its Right. Their names are joined as "\A\B". A root gets "". Ancestors
		/// are joined from the root down, ordered by [Left].
		/// </summary>
		public String GetPath()
		{
		    String result = "";
			try
			{
				List<Logsheet> tmpLogsheet = new List<Logsheet>();
				if (SelectFromDB<Logsheet>("SELECT Name FROM Logsheet WHERE [Left] < @1 and [Right] > @2 ORDER BY [Left]"
						, new object[]{Left.Value,Right.Value}
						, false, out tmpLogsheet) == TorvoLinReturnCode.General.Default.OK)
				{
					foreach (Logsheet LS in tmpLogsheet)
					{
						result=result+"\\"+LS.Name.Value;
					}
				}
			}
			catch (Exception _Exc)
			{
				CLog.Log.AddException(m_LogType, _Exc);
			}
			return result;
		}
		
		public Boolean LoadFromDBEx() { return LoadFromDBEx(false); }

		/// <summary>
		/// Opens a connection, loads the row and its keywords, then destroys the connection.
		/// </summary>
		public Boolean LoadFromDBEx(Boolean _SetWasChanged)
		{
		    CIpRemoteDb.CIpRemoteDb objIpRemoteDb = null;
		    System.Data.SqlClient.SqlDataReader objReader = null;
			Boolean bRetValue = false;
			try
			{
			    objIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("SaveIntoDBEx", m_LogType);
                bRetValue = LoadFromDBEx(objIpRemoteDb, _SetWasChanged);
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		    finally
		    {
		        try
		        {
		            if (objReader != null)
		            {
		                objReader.Close();
		                objReader = null;
		            }
		            if (objIpRemoteDb != null)
		            {
		                objIpRemoteDb.Destroy();
		                objIpRemoteDb = null;
		            }
		        }
		        catch (Exception _e)
		        {
		            CLog.Log.AddException(m_LogType, _e);
		        }
		    }
			return bRetValue;
		}
		
        /// <summary>
        /// True only when both the row and the keywords load. Keywords are read only after the row
        /// has loaded.
        /// </summary>
        public Boolean LoadFromDBEx(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, Boolean _SetWasChanged)
		{
			Boolean bRetValue = false;
			try
			{
				bRetValue = LoadFromDB(_IpRemoteDb, _SetWasChanged);
                if (bRetValue)
                {
                    bRetValue = RetrieveKeywordsFromDB();
                }
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
			
			return bRetValue;
		}
		
		/// <summary>
		/// After a successful load the object holds stored data, so ShowDefaultMetadata is turned
		/// off.
		/// </summary>
		public override Boolean LoadFromDB(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, Boolean _SetWasChanged)
		{
			Boolean retour = base.LoadFromDB(_IpRemoteDb, _SetWasChanged);
            if (retour)
            {
                m_ShowDefaultMetadata.Value = false;
            }
			return retour;
		}
		
		public Boolean SaveIntoDBEx(Boolean _ResetWasChanged, Nullable<Int32> _UserID)
		{
			return SaveIntoDBEx(_ResetWasChanged, _UserID, true);
		}
		
		/// <summary>
		/// Opens its own connection for the save and destroys it afterwards.
		/// </summary>
		public Boolean SaveIntoDBEx(Boolean _ResetWasChanged, Nullable<Int32> _UserID, Boolean _SaveKW)
		{
		    CIpRemoteDb.CIpRemoteDb objIpRemoteDb = null;
		    System.Data.SqlClient.SqlDataReader objReader = null;
			Boolean bRetValue = false;
			try
			{
			    objIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("SaveIntoDBEx", m_LogType);
			    bRetValue = SaveIntoDBEx(objIpRemoteDb, _ResetWasChanged, _UserID, _SaveKW);
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		    finally
		    {
		        try
		        {
		            if (objReader != null)
		            {
		                objReader.Close();
		                objReader = null;
		            }
		            if (objIpRemoteDb != null)
		            {
		                objIpRemoteDb.Destroy();
		                objIpRemoteDb = null;
		            }
		        }
		        catch (Exception _e)
		        {
		            CLog.Log.AddException(m_LogType, _e);
		        }
		    }
			return bRetValue;
		}
		
		public Boolean SaveIntoDBEx(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, Boolean _ResetWasChanged, Nullable<Int32> _UserID)
		{
			return SaveIntoDBEx(_IpRemoteDb, _ResetWasChanged, _UserID, true);
		}
		
		/// <summary>
		/// Saves the row, then the keywords when _SaveKW is set, then passes a changed primary
		/// timecode type on to the logs, then adds an owner access row for a first insert with a
		/// user ID. Returns the row and keyword result. Failures in the timecode step are only
		/// logged.
		/// </summary>
		public Boolean SaveIntoDBEx(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, Boolean _ResetWasChanged, Nullable<Int32> _UserID, Boolean _SaveKW)
		{
			Boolean retour = false;
		    Boolean bInsertLogsheetAccess;
			try
			{
				// Read before saving: a null ID here means this save inserts the row, and that is
				// when the owner access row is added.
				bInsertLogsheetAccess = ID.IsNull;
				retour = SaveIntoDB(_IpRemoteDb, false);
				if (retour && m_Keywords != null)
				{
					if (_SaveKW)
					{
						retour = SaveKeywords(_IpRemoteDb);
					}
				}

				// Every log takes the new type and copies its TimeCodePrimary from TimeCodeUser
				// for TC_USER, or from TimeCodeTod otherwise.
				if (m_PrimaryTCType.WasChanged)
				{
					int _nbAff = 0;
					TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _TorvoLinRet = _IpRemoteDb.Update(out _nbAff
																				, "UPDATE Log SET "
																				+ "Log.PrimaryType = @1 "
																				+ ", "
																				+ " Log.TimeCodePrimary = "
																				+ ((m_PrimaryTCType.Value == CIPRemoteConstants.TC_PRIMARY.TC_USER) ? "TimeCodeUser" : "TimeCodeTod ")
																				+ " WHERE LogsheetID = @2 "
																				, (byte)m_PrimaryTCType.Value
																				, m_ID.Value);

					if (_TorvoLinRet != TorvoLinReturnCode.General.Default.OK)
					{
						CLog.Log.AddError(m_LogType, "Could not update primary type for logsheet " + m_ID.Value);
					}
				}

				if(retour && _UserID.HasValue)
				{
					if(bInsertLogsheetAccess)
					{
						int _nbAff=-1;
						// IsProprio true marks the saving user as owner, which GetOwner reads
						// back.
						_IpRemoteDb.Insert( out _nbAff
										   ,"INSERT INTO LogsheetAccess(LogsheetID,UserID,IsProprio) VALUES(@1,@2,@3)"
											, ID.Value
											, _UserID
											, true);
					}
				}

				// The reset comes last, so the PrimaryTCType check above still sees the change;
				// SaveIntoDB is therefore called without a reset.
				if (_ResetWasChanged)
				{
					ResetAllWasChanged();
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
			return retour;
		}
		
		/// <summary>
		/// Same rule as LoadFromDB: a successful save turns ShowDefaultMetadata off.
		/// </summary>
		public override Boolean SaveIntoDB(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, Boolean _ResetWasChanged)
		{
			Boolean retour = base.SaveIntoDB(_IpRemoteDb, _ResetWasChanged);
            if (retour)
            {
                m_ShowDefaultMetadata.Value = false;
            }
			return retour;
		}

		/// <summary>
		/// Clones the base object, then gives the clone its own list of keyword clones, so adding
		/// or removing keywords on one object does not change the other's list. Returns null when
		/// cloning throws.
		/// </summary>
		public Object CloneEx()
		{
			Logsheet retValue = null;
			try{
				retValue = (Logsheet)base.Clone();
				retValue.m_Keywords = new List<Keyword>();
				for (int i = 0; i < m_Keywords.Count; i++)
				{
					retValue.m_Keywords.Add((Keyword)m_Keywords[i].Clone());
				}
			}catch (Exception _Exc)
			{
				CLog.Log.AddException(m_LogType, _Exc);
			}
			return retValue;
		}
		
		/// <summary>
		/// Orders log-type rows before all others. Rows of the same type sort by name, with the ID
		/// breaking ties: B, A (ID 7) and A (ID 3) sort as A 3, A 7, B. The name comparison uses
		/// the current culture. An exception, such as a null other, is logged and gives 0.
		/// </summary>
		public override int CompareTo(Logsheet other)
		{
			int retValue = 0;
			try
			{
				if (m_Type.Value != other.Type.Value)
				{
					if (m_Type.Value == CIPRemoteConstants.EventType.TYPE_LOG)
					{
						retValue = -1;
					}
					else
						retValue = 1;
				}
				else
				{
					if (m_Name.Value == other.m_Name.Value)
					{
						retValue = m_ID.Value.CompareTo(other.m_ID.Value);
					}
					else
					{
						retValue = m_Name.Value.CompareTo(other.m_Name.Value);
					}
				}
				if (retValue == 0)
				{
					retValue = m_ID.Value.CompareTo(other.m_ID.Value);
				}
			}
			catch (Exception _Exc)
			{
				CLog.Log.AddException(m_LogType, _Exc);
			}
			return retValue;
		}
	}
}

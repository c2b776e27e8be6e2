/*
 * Turns records of the TargetHistoryJob table into display rows for one level of a plugin grid
 * that lists transfer jobs. The constructor builds the column list and caches five icons and a map
 * of localized job-type labels. CreateRowByReader then walks the visible columns of the reader's
 * current record and stores one string or one Image array per column in the row's Datas table; the
 * status cell of a running job becomes a drawn progress bar. This level has no children, so the
 * child-related overrides return empty results, and Dispose releases the icons.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using JallaDex;
using RenlaNix;
using static RenlaNix.CConvert;
using static RenlaNix.CUtilities;
using ErrorManager;
using static ErrorManager.CErrorManager;
using IpdDataObject;
using static LorviDor.IpdImages;
using LanlaVo;
using CLog = Log.CLog;
using Log.CLog;
using CAVSP;
namespace IpdDataGridControl
{
	public class DataClassTransfertMonitoring : DataClassBase
	{
		private Image							m_icoClip;
		private Image							m_icoPlaylist;
		private Image							m_icoTimelinet;
		private Image							m_icoFile;
		private Image							m_icoPlaylistElem;

		/// <summary>
		/// Maps each job type to its localized label; filled once by the constructor and read for
		/// the JOB_HISTORY_TYPE column, where a type that is not present falls back to its enum
		/// name.
		/// </summary>
		private Dictionary<CIPRemoteConstants.TargetJobHistoryType, string>	m_TargetJobHistoryTransferTypeText									= null;

		/// <summary>
		/// Passes GridElementType.MAPPING_RULES to the base as this level's type. All steps share
		/// one try block, so an exception is only logged and leaves every later field unset; for
		/// example, a failing resource lookup keeps the remaining job types out of the map.
		/// </summary>
		public DataClassTransfertMonitoring(int _level, bool _isLastLevel, CIPRemoteConstants.PluginDisplayMode _displayMode, int _DisplayOrder, PluginGrid _PluginFather)
			: base(_level, _isLastLevel, _displayMode, CIPRemoteConstants.GridElementType.MAPPING_RULES, _DisplayOrder, _PluginFather)
		{
			try
			{
				m_PKName							= @"ID";
				m_maintTableName					= @"TargetHistoryJob";
				// Calls the override below; if it fails it yields null, and iterating a null list
				// in CreateRowByReader then throws, so every record becomes a null row.
				m_ColumnsList						= this.GetDefaultListColumn(_displayMode, true);

				// Icons are taken by fixed positions in the shared image list; CreateRowByReader
				// picks one per item type.
				m_icoClip							= ipdImage.ImageList16x16 .Images[72];
				m_icoPlaylist						= ipdImage.ImageList16x16 .Images[74];
				m_icoTimelinet						= ipdImage.ImageList16x16 .Images[289];
				m_icoFile							= ipdImage.ImageList16x16 .Images[226];
				m_icoPlaylistElem					= ipdImage.ImageList16x16 .Images[277];

				//	Target Job history information do not use the ArchiveJob Status therefore we must opt for our own enumeration and our own text
				m_TargetJobHistoryTransferTypeText	= new Dictionary<CIPRemoteConstants.TargetJobHistoryType, string>();
				// Dictionary.Add throws on a duplicate key, so each job type may be listed only
				// once here.
				m_TargetJobHistoryTransferTypeText.Add(CIPRemoteConstants.TargetJobHistoryType.EMPTY,			JallaDex.JallaDex.RsxMgr.GetString(@"DBCLIENT_TARGETJOB_EMPTY"));
				m_TargetJobHistoryTransferTypeText.Add(CIPRemoteConstants.TargetJobHistoryType.BACKUP,			JallaDex.JallaDex.RsxMgr.GetString(@"DBCLIENT_TARGETJOB_BCKP"));
				m_TargetJobHistoryTransferTypeText.Add(CIPRemoteConstants.TargetJobHistoryType.RESTORE,			JallaDex.JallaDex.RsxMgr.GetString(@"DBCLIENT_TARGETJOB_RESTORE"));
				m_TargetJobHistoryTransferTypeText.Add(CIPRemoteConstants.TargetJobHistoryType.LORES_CREATION,		JallaDex.JallaDex.RsxMgr.GetString(@"DBCLIENT_TARGETJOB_LORES_CREATION"));
				m_TargetJobHistoryTransferTypeText.Add(CIPRemoteConstants.TargetJobHistoryType.EDIT_TO_MEDIA,	JallaDex.JallaDex.RsxMgr.GetString(@"DBCLIENT_TARGETJOB_FILE_TRANSFER"));
				m_TargetJobHistoryTransferTypeText.Add(CIPRemoteConstants.TargetJobHistoryType.SDTI_COPY,		JallaDex.JallaDex.RsxMgr.GetString(@"DBCLIENT_TARGETJOB_SDTI_COPY"));
				m_TargetJobHistoryTransferTypeText.Add(CIPRemoteConstants.TargetJobHistoryType.SDTI_MOVE,		JallaDex.JallaDex.RsxMgr.GetString(@"DBCLIENT_TARGETJOB_SDTI_MOVE"));
				m_TargetJobHistoryTransferTypeText.Add(CIPRemoteConstants.TargetJobHistoryType.GIGE_COPY,		JallaDex.JallaDex.RsxMgr.GetString(@"DBCLIENT_TARGETJOB_GIGE_COPY"));
				m_TargetJobHistoryTransferTypeText.Add(CIPRemoteConstants.TargetJobHistoryType.FILE_TRANSFER,	JallaDex.JallaDex.RsxMgr.GetString(@"DBCLIENT_TARGETJOB_FILE_IMPORT"));
				m_TargetJobHistoryTransferTypeText.Add(CIPRemoteConstants.TargetJobHistoryType.SDTI_TL_COPY,	JallaDex.JallaDex.RsxMgr.GetString(@"DBCLIENT_TARGETJOB_SDTI_TL_COPY"));
				m_TargetJobHistoryTransferTypeText.Add(CIPRemoteConstants.TargetJobHistoryType.FILE_COPY,		JallaDex.JallaDex.RsxMgr.GetString(@"DBCLIENT_TARGETJOB_FILE_COPY"));
				m_TargetJobHistoryTransferTypeText.Add(CIPRemoteConstants.TargetJobHistoryType.FILE_MOVE,		JallaDex.JallaDex.RsxMgr.GetString(@"DBCLIENT_TARGETJOB_FILE_MOVE"));
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType,ex);
			}
		}

		/// <summary>
		/// Releases the base first, then each icon, nulling each field so a second call skips what
		/// is already released.
		/// </summary>
		public override void Dispose()
		{
			base.Dispose();
			if (m_icoFile != null)
			{
				m_icoFile.Dispose();
				m_icoFile = null;
			}
			if (m_icoClip != null)
			{
				m_icoClip.Dispose();
				m_icoClip = null;
			}
			if (m_icoPlaylist != null)
			{
				m_icoPlaylist.Dispose();
				m_icoPlaylist = null;
			}
			if (m_icoTimelinet != null)
			{
				m_icoTimelinet.Dispose();
				m_icoTimelinet = null;
			}
			if (m_icoPlaylistElem != null)
			{
				m_icoPlaylistElem.Dispose();
				m_icoPlaylistElem = null;
			}
		}

		/// <summary>
		/// Builds a fixed column set; neither mode argument is read, so every display mode gets the
		/// same list. CreateRowByReader visits the columns in the order they are added here. On any
		/// exception the list is discarded and null is returned.
		/// </summary>
		public override ListColumn GetDefaultListColumn(CIPRemoteConstants.PluginDisplayMode _mode, bool _ApplyMode)
		{
			ListColumn l_Return = null;
			try
			{
				l_Return = new ListColumn(m_Level, m_Type, true);

				//	Build here the List Of Potential Colums to modify from the update environnement
				l_Return.Add(ColumnFactory.GetColumn(ColumnName.TARGET_ITEM_TYPE							, m_Level, m_Type, true	));
				l_Return.Add(ColumnFactory.GetColumn(ColumnName.TARGET_ITEM_ID								, m_Level, m_Type, true	));
				l_Return.Add(ColumnFactory.GetColumn(ColumnName.TARGET_JOB_HISTORY_TRANSFER_TYPE			, m_Level, m_Type, false));
				l_Return.Add(ColumnFactory.GetColumn(ColumnName.TARGET_JOB_HISTORY_STATUS					, m_Level, m_Type, true	));
				l_Return.Add(ColumnFactory.GetColumn(ColumnName.ERROR_CODE									, m_Level, m_Type, false));
				l_Return.Add(ColumnFactory.GetColumn(ColumnName.MESSAGE_TO_TRANSLATE						, m_Level, m_Type, false));
				l_Return.Add(ColumnFactory.GetColumn(ColumnName.START_DATE									, m_Level, m_Type, true	));
				l_Return.Add(ColumnFactory.GetColumn(ColumnName.NEW_TARGET_MEDIAID							, m_Level, m_Type, true	));
				l_Return.Add(ColumnFactory.GetColumn(ColumnName.XFILE_BACKUP_TYPE							, m_Level, m_Type, true	));
				l_Return.Add(ColumnFactory.GetColumn(ColumnName.XFILE_BACKUP_STATUS							, m_Level, m_Type, true	));
				l_Return.Add(ColumnFactory.GetColumn(ColumnName.JOB_HISTORY_TYPE							, m_Level, m_Type, false));
				l_Return.Add(ColumnFactory.GetColumn(ColumnName.TARGET_SOURCE_TYPE							, m_Level, m_Type, false));
				l_Return.Add(ColumnFactory.GetColumn(ColumnName.SOURCE_MEDIA_ID								, m_Level, m_Type, false));
				l_Return.Add(ColumnFactory.GetColumn(ColumnName.XFILE_BACKUP_SIZE							, m_Level, m_Type, true	));
				l_Return.Add(ColumnFactory.GetColumn(ColumnName.TARGET_PORT_ID								, m_Level, m_Type, true	));
				l_Return.Add(ColumnFactory.GetColumn(ColumnName.HIRES_FILE_NAME								, m_Level, m_Type, false));
				l_Return.Add(ColumnFactory.GetColumn(ColumnName.SOURCE_MEDIA_PORT_ID						, m_Level, m_Type, false));
				l_Return.Add(ColumnFactory.GetColumn(ColumnName.IID											, m_Level, m_Type, false));
				l_Return.Add(ColumnFactory.GetColumn(ColumnName.REMAINING_TIME_CODE							, m_Level, m_Type, false));

				l_Return.IsDisplay					= true;
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType,ex);
				l_Return								= null;
			}

			return l_Return;
		}

		/// <summary>
		/// Builds one grid row from the reader's current record. Column 0 serves as both row id and
		/// level id, so the query must return the key first. For each visible column, the ordinal
		/// of the first field is looked up by name in _ColumnPosition and the value is converted by
		/// column kind. Any exception that is not caught inside a case, including Hashtable.Add
		/// rejecting a duplicate column name, is logged and turns the whole row into null.
		/// </summary>
		public override GridManagedData CreateRowByReader(SqlDataReader _Reader, Dictionary<string, int> _ColumnPosition)
		{
			string						l_stringValue							= @"";
			int							l_ErrorCode								= -1;
			Bitmap						l_progressBar							= null;
			List<Image>					l_lstImage								= null;
			GridManagedData				l_row									= null;
			try
			{
				l_row										= new GridManagedData(_Reader.GetInt32(0), false, false, m_Level, _Reader.GetInt32(0), m_Type, CIPRemoteConstants.GridElementType.NO_ELEMENT);
				foreach (Column l_columnToDisplay in m_ColumnsList)
				{
					if (l_columnToDisplay.Visible)
					{
						// A null first field only resets the scratch string; nothing is added, so
						// the row has no Datas entry for that column.
						if (_Reader.IsDBNull(GetIndexColumnName(l_columnToDisplay.Field[0].Name, _ColumnPosition)))
						{
							l_stringValue					= @"";
						}
						else
						{
							switch (l_columnToDisplay.ColumnName)
							{
								case ColumnName.TARGET_ITEM_TYPE:
								{
									// If the byte cannot be read or cast, CLIP stays and the clip
									// icon is shown.
									CIPRemoteConstants.DragDropItemType		l_DragDropItemType				= CIPRemoteConstants.DragDropItemType.CLIP;
									try
									{
										l_DragDropItemType								= (CIPRemoteConstants.DragDropItemType)(_Reader.GetByte(GetIndexColumnName(l_columnToDisplay.Field[0].Name, _ColumnPosition)));
									}
									catch(Exception ex)
									{
										CLog.Log.AddException(m_LogType,ex);
									}
									l_lstImage											= new List<Image>();
									// An item type outside the five handled cases yields an empty
									// image array, not a missing entry.
									switch (l_DragDropItemType)
									{
										case CIPRemoteConstants.DragDropItemType.CLIP	:
										{
											l_lstImage.Add(m_icoClip);
											break;
										}
										case CIPRemoteConstants.DragDropItemType.PLAYLIST	:
										{
											l_lstImage.Add(m_icoPlaylist);
											break;
										}
										case CIPRemoteConstants.DragDropItemType.TIMELINE	:
										{
											l_lstImage.Add(m_icoTimelinet);
											break;
										}
										case CIPRemoteConstants.DragDropItemType.FILE	:
										{
											l_lstImage.Add(m_icoFile);
											break;
										}
										case CIPRemoteConstants.DragDropItemType.PLAYLIST_ELEMENT	:
										{
											l_lstImage.Add(m_icoPlaylistElem);
											break;
										}
										default:
										{
											break;
										}
									}
									l_row.Datas.Add(l_columnToDisplay.Name.ToString(), l_lstImage.ToArray());
									break;
								}
								case ColumnName.TARGET_JOB_HISTORY_STATUS:
									{
									// Field[0] holds the status and Field[1] the progress, used as
									// a percentage. If anything in the try throws, the cell falls
									// back to the status name, which is UNKNOWN when the status
									// conversion itself failed.
									CIPRemoteConstants.TargetJobHistoryStatus			l_targetJobHistoryStatus				= CIPRemoteConstants.TargetJobHistoryStatus.UNKNOWN;
									l_stringValue										= _Reader.GetValue(GetIndexColumnName(l_columnToDisplay.Field[0].Name, _ColumnPosition)).ToString() + @" ";
									try
									{
										Int32											l_jobProgress							= 0;
                                        l_targetJobHistoryStatus							= (CIPRemoteConstants.TargetJobHistoryStatus)(Convert.ToByte(l_stringValue));
										l_stringValue										= _Reader.GetValue(GetIndexColumnName(l_columnToDisplay.Field[1].Name, _ColumnPosition)).ToString();
										// A null or non-numeric progress leaves 0, since DBNull
										// converts to an empty string that does not parse.
										Int32.TryParse(l_stringValue, out l_jobProgress);
										if (l_targetJobHistoryStatus == CIPRemoteConstants.TargetJobHistoryStatus.IN_PROGRESS)
										{
											// Only IN_PROGRESS jobs get a 140x15 bitmap; every
											// other status is shown by its enum name.
											l_progressBar									= new Bitmap(140, 15);

											Graphics							l_objGraphics	= Graphics.FromImage(l_progressBar);
											Int32								l_Completed		= 0;
											// Replaces unparsable text with "0" so the
											// Convert.ToInt32 below cannot throw.
											if (!Int32.TryParse(l_stringValue, out l_Completed))
												l_stringValue								=@"0";

											// Fill width uses integer division: 37 percent gives
											// 140 * 37 / 100 = 5180 / 100 = 51 pixels, and 100
											// percent fills 140.
											l_objGraphics.FillRectangle(Brushes.Green, 1, 1, 140 * Convert.ToInt32(l_stringValue) / 100, 14);
											l_objGraphics.DrawRectangle(Pens.Black, 0, 0, 139, 14);
											
											// The parsed progress replaces %1 in the localized
											// text, so the label shows the same number as the bar.
											string						l_Message		= JallaDex.JallaDex.RsxMgr.GetString(@"PERCENT_COMPLETED").Replace(@"%1", l_jobProgress.ToString());
											Font						l_font			= new Font(@"Arial", 8 ,FontStyle.Bold);
											SizeF						l_textSize		= l_objGraphics.MeasureString(l_Message, l_font);

											// Centres the label: a text 60 pixels wide starts at x
											// = (140 - 60) / 2 = 40.
											l_objGraphics.DrawString(l_Message, l_font, Brushes.Black, new PointF((140- l_textSize.Width)/2, (14- l_textSize.Height)/2));
											l_font.Dispose();
											l_objGraphics.Dispose();

											l_row.Datas.Add(l_columnToDisplay.Name.ToString(), new Image[]{l_progressBar});
										}
										else
										{
											l_row.Datas.Add(l_columnToDisplay.Name.ToString(), l_targetJobHistoryStatus.ToString());
										}
									}
									catch (Exception ex)
									{
                                        CLog.Log.AddException(m_LogType, ex);
										l_row.Datas.Add(l_columnToDisplay.Name.ToString(), l_targetJobHistoryStatus.ToString());
									}
									break;
								}
								case ColumnName.JOB_HISTORY_TYPE	:
								{
									// A failed read leaves EMPTY, which shows the EMPTY label from
									// the map.
									CIPRemoteConstants.TargetJobHistoryType				l_targetJobHistoryType					= CIPRemoteConstants.TargetJobHistoryType.EMPTY;
									try
									{
										l_targetJobHistoryType							= (CIPRemoteConstants.TargetJobHistoryType)(_Reader.GetByte(GetIndexColumnName(l_columnToDisplay.Field[0].Name, _ColumnPosition)));
									}
									catch(Exception ex)
									{
										CLog.Log.AddException(m_LogType, ex);
									}

									// A type missing from the map, such as an undefined byte, is
									// shown by enum ToString, which for an undefined value is just
									// its number.
									if (m_TargetJobHistoryTransferTypeText.ContainsKey(l_targetJobHistoryType))
									{
										l_row.Datas.Add(l_columnToDisplay.Name.ToString(), m_TargetJobHistoryTransferTypeText[l_targetJobHistoryType]);
									}
									else
									{
										l_row.Datas.Add(l_columnToDisplay.Name.ToString(), l_targetJobHistoryType.ToString());
									}
									break;
								}
								case ColumnName.XFILE_BACKUP_TYPE	:
								{
									// A failed read leaves NONE, which GetStringValue shows by its
									// enum name.
									CIPRemoteConstants.XFileBackupType					l_XFileBackupType						= CIPRemoteConstants.XFileBackupType.NONE;
									try
									{
										l_XFileBackupType								= (CIPRemoteConstants.XFileBackupType)(_Reader.GetByte(GetIndexColumnName(l_columnToDisplay.Field[0].Name, _ColumnPosition)));
									}
									catch(Exception ex)
									{
										CLog.Log.AddException(m_LogType, ex);
									}

									l_row.Datas.Add(l_columnToDisplay.Name.ToString(), GetStringValue(l_XFileBackupType));
									break;
								}
								case ColumnName.TARGET_SOURCE_TYPE	:
								{
									// A failed read leaves LSM, so the cell shows the fixed label
									// for LSM.
									CIPRemoteConstants.TargetSourceType					l_TargetSourceType						= CIPRemoteConstants.TargetSourceType.LSM;
									try
									{
										l_TargetSourceType								= (CIPRemoteConstants.TargetSourceType)(_Reader.GetByte(GetIndexColumnName(l_columnToDisplay.Field[0].Name, _ColumnPosition)));
									}
									catch(Exception ex)
									{
										CLog.Log.AddException(m_LogType, ex);
									}
									l_row.Datas.Add(l_columnToDisplay.Name.ToString(), GetStringValue(l_TargetSourceType));
									break;
								}
								case ColumnName.START_DATE:
								case ColumnName.END_DATE:
								case ColumnName.REMAINING_TIME_DATE:
								case ColumnName.END_TIME_DATE:
								{
									// This raw text is always replaced: by the formatted date, or
									// by an empty string when the value does not convert to
									// DateTime.
									l_stringValue										= _Reader.GetValue(GetIndexColumnName(l_columnToDisplay.Field[0].Name, _ColumnPosition)).ToString();

									try
									{
										l_stringValue									= CUtil.DateTimeToDateAndTimeString(Convert.ToDateTime(_Reader.GetValue(GetIndexColumnName(l_columnToDisplay.Field[0].Name, _ColumnPosition))));
									}
									catch
									{
										l_stringValue									= "";
									}
									l_row.Datas.Add(l_columnToDisplay.Name.ToString(), l_stringValue);
									break;
								}
								case ColumnName.REMAINING_TIME_CODE :
								{
									l_stringValue										= _Reader.GetValue(GetIndexColumnName(l_columnToDisplay.Field[0].Name, _ColumnPosition)).ToString();
									// -1 is compared as text and shown as the localized N/A
									// string. Any other value must convert to UInt32 and is
									// rendered through a PAL TimeCode; a negative or non-numeric
									// value fails the conversion and also shows N/A.
									if (l_stringValue != "-1")
									{
										try
										{
											TimeCode									l_timeCode								= new TimeCode(CIPRemoteConstants.LSM_Video.PAL);
											l_timeCode.SetIRQ(Convert.ToUInt32(l_stringValue));
											l_stringValue								= l_timeCode.ToString();
										}
										catch
										{
											l_stringValue								= JallaDex.JallaDex.RsxMgr.GetString(@"DBCLIENT_N_A");
										}
									}
									else
									{
										l_stringValue									= JallaDex.JallaDex.RsxMgr.GetString(@"DBCLIENT_N_A");
									}
									l_row.Datas.Add(l_columnToDisplay.Name.ToString(), l_stringValue);
									break;
								}
								case ColumnName.ERROR_CODE:
								case ColumnName.MESSAGE_TO_TRANSLATE:
								{
									// Both columns read an Int32 code from Field[0] and optional
									// message parameters from Field[1]; a code of zero or below
									// gives an empty cell. GetInt32 throws on a non-int field,
									// which nulls the whole row.
									l_ErrorCode											= _Reader.GetInt32(GetIndexColumnName(l_columnToDisplay.Field[0].Name, _ColumnPosition));
									if (l_ErrorCode > 0)
									{
										string[]					l_Param					= null;
										if (!_Reader.IsDBNull(GetIndexColumnName(l_columnToDisplay.Field[1].Name, _ColumnPosition)))
										{
											// Parameters are parsed only when present; otherwise
											// null is passed to the message lookup.
											l_Param										= CConvert.Converter.StringToStringArray(_Reader.GetString(GetIndexColumnName(l_columnToDisplay.Field[1].Name, _ColumnPosition)));
										}
										l_stringValue									= ErrorManager.CErrorManager.ErrorManager.GetMessageFromCode(l_ErrorCode, l_Param);
										if (string.IsNullOrEmpty(l_stringValue))
										{
											// Codes with no message fall back to a 16-digit
											// hexadecimal form: code 255 gives "Error
											// 0x00000000000000FF".
											l_stringValue								= @"Error 0x" + l_ErrorCode.ToString("X16");
										}
									}
									else
									{
										l_stringValue									= "";
									}
									l_row.Datas.Add(l_columnToDisplay.Name.ToString(), l_stringValue);
									break;
								}
								default:
								{
									l_stringValue										= "";
									// Joins the text of every field, each followed by a space:
									// fields "12" and "A" give "12 A ". Only the first field was
									// checked for null; a null in any later field adds an empty
									// piece.
									foreach (ColumnField l_ColumnField in l_columnToDisplay.Field)
									{
										l_stringValue									= l_stringValue + _Reader.GetValue(GetIndexColumnName(l_ColumnField.Name, _ColumnPosition)).ToString() + " ";
									}
									l_row.Datas.Add(l_columnToDisplay.Name.ToString(), l_stringValue);
									break;
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
				l_row												= null;
			}
			return l_row;
		}

		/// <summary>
		/// Maps three backup types to fixed English labels; any other value, NONE included, keeps
		/// its enum name.
		/// </summary>
		private string GetStringValue(CIPRemoteConstants.XFileBackupType _Value)
		{
			string												l_stringValue				= _Value.ToString();
			try
			{
				switch (_Value)
				{
					case CIPRemoteConstants.XFileBackupType.CLEAN_EDIT:
					{
						l_stringValue							= @"Clean Edit";
						break;
					}
					case CIPRemoteConstants.XFileBackupType.FINAL_CUT:
					{
						l_stringValue							= @"Final Cut Pro";
						break;
					}
					case CIPRemoteConstants.XFileBackupType.STREAM:
					{
						l_stringValue							= @"File";
						break;
					}
					default:
					{
						break;
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}

			return l_stringValue;
		}
		/// <summary>
		/// Maps four source types to fixed labels; any other value keeps its enum name.
		/// </summary>
		private string GetStringValue(CIPRemoteConstants.TargetSourceType _Value)
		{
			string												l_stringValue				= _Value.ToString();
			try
			{
				switch (_Value)
				{
					case CIPRemoteConstants.TargetSourceType.EDIT_TL					:
					{
						l_stringValue							= @"IP Edit Timeline";
						break;
					}
					case CIPRemoteConstants.TargetSourceType.TORBETOR_HD						:
					{
						l_stringValue							= @"XT Recorder";
						break;
					}
					case CIPRemoteConstants.TargetSourceType.LSM						:
					{
						l_stringValue							= @"XT Clip";
						break;
					}
					case CIPRemoteConstants.TargetSourceType.PLAYLIST					:
					{
						l_stringValue							= @"Playlist";
						break;
					}
					default:
					{
						break;
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}

			return l_stringValue;
		}

		/// <summary>
		/// Adds nothing to the query: the request comes back unchanged and the FROM and WHERE lists
		/// are left untouched.
		/// </summary>
		protected override string AddSpecialColumn(string _Request, List<string> _ListFrom, List<string> _ListWhere)
		{
			return	_Request;
		}

		/// <summary>
		/// This level is a leaf: its rows report no child type, and GetListSon answers with null.
		/// </summary>
		public override CIPRemoteConstants.GridElementType GetTypeSon(int _id)
		{
			return CIPRemoteConstants.GridElementType.NO_ELEMENT;
		}

		public override int[] GetListSon(int _Id, ListColumn _SonListColumn)
		{
			return null;
		}

		/// <summary>
		/// Display mode changes have no effect on this level.
		/// </summary>
		public override void SetDisplayMode(CIPRemoteConstants.PluginDisplayMode _mode)
		{

		}
	}
}

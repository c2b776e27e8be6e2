/*
 * Looks up users and groups in the database through m_IpRemoteDb, and decides for each module
 * whether the current user sees real or virtual LSM identifiers. It also computes how far the
 * current user's rights reach, keeps the cached list of visibility groups, and reports clips,
 * playlists or timelines that could not be published. Database methods take oLock around each
 * query. Each closes its SqlDataReader on the normal path, and again in finally if an early return
 * or exception left it open. Exceptions are logged and swallowed, so callers get a default
 * instead: -1, an empty string, LsmIDMode.Real, RightLevel.None, false or an empty array.
 * GetGroupsOfVisibility only returns what the last LoadGetGroupsOfVisibility call put into
 * m_ListOfGroupOfVisibility.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using System.Collections;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using CIpRemoteDb;
using IpdDataObject;
using TorvoLinReturnCode;
using CLog = Log.CLog;
using MetadataII;

namespace UserManager
{
	#region CUserManager
    
	/// <summary>
	/// CUserManager class
	/// </summary>
	public partial class CUserManager
	{
		#region CheckPublishedGroups File
		/// <summary>
		/// CheckPublishedGroups 
		/// </summary>        
		/// <param name="_Element">Element</param>        
		/// <param name="_ElementsIDs">Element IDs</param>        
		/// <returns>True if all proprio of ElementIDs are published in the same groups, false otherwise</returns>        
		/// <remarks></remarks>
		private bool CheckPublishedGroups(Elements _Element, int[] _ElementsIDs)
		{
			lock (oLock)
			{
				SqlDataReader _DataReader = null;
				try
				{
					string _sSql = "";
					ArrayList _AssetItemsProprioUserIDs = new System.Collections.ArrayList();
                    // _iCount counts the rows of the current ID only and is reset for each ID. It
                    // is compared with the reference list size after reading that ID.
                    int _iProprioID = 0, _iCount = 0, _iIndex = 0;
                    
                    // Picks the access table for the element kind. Asset gathers users over all of
                    // its asset items with DISTINCT. Bin/BinTree share BinAccess, and the three
                    // Target kinds share BackupUnitAccess. Any other kind returns false without
                    // querying.
                    switch (_Element)
					{
				        case Elements.Asset: 
                            _sSql = "SELECT DISTINCT UserID FROM AssetItem, AssetItemAccess WHERE AssetItem.ID=AssetItemAccess.AssetItemID AND AssetItemAccess.IsProprio=0 AND AssetItem.AssetID=@1"; 
                            break;
				        case Elements.Asset_Item: 
                            _sSql = "SELECT UserID FROM AssetItemAccess WHERE AssetItemID=@1 AND IsProprio=0"; 
                            break;
				        case Elements.Playlist: 
                            _sSql = "SELECT UserID FROM PlaylistAccess WHERE PlayListItemID=@1 AND IsProprio=0"; 
                            break;
				        case Elements.TimeLine: 
                            _sSql = "SELECT UserID FROM TimeLineAccess WHERE TimeLineID=@1 AND IsProprio=0"; 
                            break;
				        case Elements.Bin:
                        case Elements.BinTree: 
                            _sSql = "SELECT UserID FROM BinAccess WHERE BinID=@1 AND IsProprio=0"; 
                            break;
				        case Elements.Event: 
                            _sSql = "SELECT UserID FROM LogsheetAccess WHERE LogsheetID=@1 AND IsProprio=0"; 
                            break;
				        case Elements.Target: 
                        case Elements.Target_Braveren: 
                        case Elements.Target_CE: 
                            _sSql = "SELECT UserID FROM BackupUnitAccess WHERE BackupUnitID=@1 AND IsProprio=0"; 
                            break;
				        default: 
                            return false;
					}

					for (_iIndex = 0; _iIndex < _ElementsIDs.Length; _iIndex++)
					{
						_iCount = 0;
						// If Select does not return OK, no rows are read, _iCount stays 0, and the
						// check below compares the reference list size against 0.
						if (m_IpRemoteDb.Select(ref _DataReader, _sSql, _ElementsIDs[_iIndex]) == TorvoLinReturnCode.General.Default.OK)
						{
							while (_DataReader.Read())
							{
								_iProprioID = _DataReader.GetInt32(0);
								_iCount++;
								// Only the first ID fills the reference list; later IDs are tested
								// against it.
								if (_iIndex == 0)
									_AssetItemsProprioUserIDs.Add(_iProprioID);
								else if (!_AssetItemsProprioUserIDs.Contains(_iProprioID))
									return false;
							}
						}
						
						// The reader is closed here on each pass so the next Select can reuse the
						// same variable.
						if (_DataReader != null)
						{
							_DataReader.Close();
							_DataReader = null;
						}

						// The count check catches IDs that have fewer users than the reference
						// list; the Contains test above already rejected any extra user.
						if (_AssetItemsProprioUserIDs.Count != _iCount)
							return false;
					}

					return true;
				}
				catch (Exception ex)
				{
					Log.CLog.Log.AddException(m_LogType, ex);
				}
				finally
				{
					if (_DataReader != null)
					{
						Log.CLog.Log.AddError(m_LogType, "CUser -- CheckPublishedGroups -- _DataReader was still opened!! It has been closed.");
						_DataReader.Close();
						_DataReader = null;
					}
				}
				// Reached only after an exception was logged inside the try.
				return false;
			}
		}
		#endregion

		#region NotifyCouldNotPublishClip File
		/// <summary>
		/// NotifyCouldNotPublishClip 
		/// </summary>
		/// <param name="_AssetItem">asset item ID</param>
		private void NotifyCouldNotPublishClip(int _AssetItem)
		{
			try
			{
				lock (oLock)
				{
					string _sMessage = "AssetItem = " + _AssetItem;
					// When the WPF module works in virtual mode for this user, the virtual LSM
					// string replaces the fallback text. This happens only if
					// sGetVirtualLsmIDFromAssetItemID succeeds; its other out values are unused.
					if (this.GetLsmIDModeFromModule(CIPRemoteConstants.VirtualLsmIDModule.WPF) == CUserManager.LsmIDMode.Virtual)
					{
						// get the virtual lsm
						string _sLsm = "";
						short _iLsmSerialNumber;
						char _ChannelLetter;
						int _iLastFrame;
						if (Asset.sGetVirtualLsmIDFromAssetItemID(_AssetItem, out _sLsm, out _iLsmSerialNumber, out _ChannelLetter, out _iLastFrame))
						{
							_sMessage = _sLsm;
						}
					}
					else
					{
						object _Result = null;
						// DisplayLsmKey is used only when the query succeeds and returns a
						// non-null, non-DBNull string; otherwise the ID-based text stays.
						if (m_IpRemoteDb.Scalar(ref _Result, "SELECT DisplayLsmKey FROM AssetItem WHERE ID=@1", _AssetItem) == TorvoLinReturnCode.General.Default.OK && _Result != null && _Result != DBNull.Value && _Result is string)
						{
							_sMessage = (string)_Result;
						}
					}

					CLog.Log.AddError(m_LogType, "CUserManager - ApplyPublish -- The clip " + _sMessage + " could not be published because I don't have the right to publish this clip");
					// The trimmed label is passed as the argument of the
					// GENERAL_ERROR_CLIPCANNOTBEPUBLISHED error.
					ErrorManager.CErrorManager.ErrorManager.AddError(null, "GENERAL_ERROR_CLIPCANNOTBEPUBLISHED", _sMessage.Trim());
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion

		#region NotifyCouldNotPublishPlaylist File
		/// <summary>
		/// NotifyCouldNotPublishPlaylist 
		/// </summary>        
		/// <param name="_PlaylistID">Playlist ID</param>        
		/// <remarks></remarks>
		private void NotifyCouldNotPublishPlaylist(int _PlaylistID)
		{
			try
			{
				lock (oLock)
				{
					object _Result = null;
					string _sMessage = "PlaylistItemID = " + _PlaylistID;
					if (m_IpRemoteDb.Scalar(ref _Result, "SELECT DisplayLsmPlaylistNum FROM PlaylistItem WHERE ID=@1", _PlaylistID) == TorvoLinReturnCode.General.Default.OK && _Result != null && _Result != DBNull.Value && _Result is string)
					{
						_sMessage = (string)_Result;
					}

					CLog.Log.AddError(m_LogType, "CUserManager - ApplyPublish -- The playlist " + _sMessage + " could not be published because I don't have the right to publish this clip");
					ErrorManager.CErrorManager.ErrorManager.AddError(null, "GENERAL_ERROR_PLAYLISTCANNOTBEPUBLISHED", _sMessage.Trim());
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion

		#region NotifyCouldNotPublishTimeline File
		/// <summary>
		/// NotifyCouldNotPublishTimeline 
		/// </summary>        
		/// <param name="_TimelineID">Timeline ID</param>        
		/// <remarks></remarks>
		private void NotifyCouldNotPublishTimeline(int _TimelineID)
		{
			try
			{
				lock (oLock)
				{
					object _Result = null;
					string _sMessage = "TimelineID = " + _TimelineID;
					if (m_IpRemoteDb.Scalar(ref _Result, "SELECT DisplayLsmTimelineNum FROM Timeline WHERE ID=@1", _TimelineID) == TorvoLinReturnCode.General.Default.OK && _Result != null && _Result != DBNull.Value && _Result is string)
					{
						_sMessage = (string)_Result;
					}

					CLog.Log.AddError(m_LogType, "CUserManager - ApplyPublish -- The Timeline " + _sMessage + " could not be published because I don't have the right to publish this Timeline");
					ErrorManager.CErrorManager.ErrorManager.AddError(null, "GENERAL_ERROR_TIMELINECANNOTBEPUBLISHED", _sMessage.Trim());
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion

		#region Public methods
		#region ShowProperties
		/// <summary>
		/// ShowProperties 
		/// </summary>
		/// <param name="_Sender">Owner the form will be attached to</param>
		/// <param name="_Element">Element</param>
		/// <param name="_ElementID">element ID</param>
		public void ShowProperties(Control _Sender, Elements _Element, int _ElementID)
		{
			try
			{
				if (_Element == Elements.Log || _Element == Elements.Console)
					return ;// remove this test if we want properties for log and console
				frmProperties _frmProperties;
        		lock (oLock)
        		{
	        		// Only the form construction, which receives the shared m_IpRemoteDb, runs
	        		// under oLock. The lock is released before ShowDialog, so it is not held while
	        		// the user keeps the dialog open.
	        		_frmProperties = new frmProperties(m_IpRemoteDb, _Element, _ElementID);
        		}
                ScreenManager.ScreenManager.SetFormLocation(_frmProperties, _Sender);
        		_frmProperties.ShowDialog(_Sender);

                if (_frmProperties != null)
                {
                    // A form shown with ShowDialog is not disposed when it closes, so it is
                    // disposed here once the dialog returns.
                    _frmProperties.Dispose();
                }
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion
		#region ShowUserInfo
		/// <summary>
		/// ShowUserInfo 
		/// </summary>
		/// <param name="_Sender">Owner the form will be attached to</param>
		public void ShowUserInfo(Control _Sender)
		{
            ShowUserInfo(_Sender, string.Empty);
		}
        /// <summary>
        /// Shows the modal user-info form for the current UserID; _options is passed through to the
        /// form unchanged.
        /// </summary>
        public void ShowUserInfo(Control _Sender, string _options)
        {
            try
            {
                frmUserInfo _frmUser = new frmUserInfo(this.UserID, _options);

                ScreenManager.ScreenManager.SetFormLocation(_frmUser, _Sender);
                _frmUser.ShowDialog(_Sender);

                if (_frmUser != null)
                {
                    _frmUser.Dispose();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
		#endregion

		#region GetUserID
		/// <summary>
		/// GetUserID 
		/// </summary>        
		/// <param name="_name">User name</param>        
		/// <returns>User ID</returns>        
		/// <remarks></remarks>
		public int GetUserID(string _name)
		{
			int _iID = -1;
			try
			{
				if (_name.Length > 0)
				{
					lock (oLock)
					{
						SqlDataReader _DataReader = null;
						try
						{
							string _sSql = "SELECT ID from Users WHERE Login = @1 and Status != @2 AND Type=@3";
							// The row is read only when Select returns OK; the short-circuit also
							// keeps Read and IsDBNull from running after a failed Select.
							if (m_IpRemoteDb.Select(ref _DataReader, _sSql, _name.Trim(), (byte)TorvoLinUserStatus.Deleted, (byte)TorvoLinUserType.User) == TorvoLinReturnCode.General.Default.OK && _DataReader.Read() && !_DataReader.IsDBNull(0))
							{
								_iID = _DataReader.GetInt32(0);
							}
							if (_DataReader != null)
							{
								_DataReader.Close();
								_DataReader = null;
							}
						}
						catch (Exception ex)
						{
							CLog.Log.AddException(m_LogType, ex);
						}
						finally
						{
							if (_DataReader != null)
							{
								CLog.Log.AddError(m_LogType, "CUser -- GetUserName -- _DataReader was still opened!! It has been closed.");
								_DataReader.Close();
								_DataReader = null;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
			return _iID;
		}
		#endregion
		#region GetGroupID
        /// <summary>
		/// GetGroupID 
		/// </summary>        
		/// <param name="_name">Group name</param>        
		/// <returns>Group ID</returns>        
		/// <remarks></remarks>
        public int GetGroupID(string _name)
        {
            int _iID = -1;
            try
            {
                if (_name.Length > 0)
                {
                    lock (oLock)
                    {
                        SqlDataReader _DataReader = null;
                        try
                        {
                            string _sSql = "SELECT ID from Users WHERE Name = @1 and Status != @2 AND Type=@3";
                            if (m_IpRemoteDb.Select(ref _DataReader, _sSql, _name.Trim(), (byte)TorvoLinUserStatus.Deleted, (byte)TorvoLinUserType.Group) == TorvoLinReturnCode.General.Default.OK && _DataReader.Read() && !_DataReader.IsDBNull(0))
                            {
                                _iID = _DataReader.GetInt32(0);
                            }
                            if (_DataReader != null)
                            {
                                _DataReader.Close();
                                _DataReader = null;
                            }
                        }
                        catch (Exception ex)
                        {
                            CLog.Log.AddException(m_LogType, ex);
                        }
                        finally
                        {
                            if (_DataReader != null)
                            {
                                CLog.Log.AddError(m_LogType, "CUser -- GetUserName -- _DataReader was still opened!! It has been closed.");
                                _DataReader.Close();
                                _DataReader = null;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return _iID;
        }
		#endregion
		#region GetLsmIdFromModule
		/// <summary>Get the Lsm ID from the module</summary>
		/// <param name="_Module">module</param>
		/// <param name="_RealLsmID">real lsm ID if the module doesn't match</param>
		/// <param name="_VirtualLsmID">virtual ID if the module match the module type</param>
		/// <returns>the lsm ID</returns>        
		/// <remarks></remarks>
		public IDLSMEx GetLsmIdFromModule(CIPRemoteConstants.VirtualLsmIDModule _Module, IDLSMEx _RealLsmID, IDLSMEx _VirtualLsmID)
		{
			IDLSMEx _LsmID = null;
			try
			{
				if (this.GetLsmIDModeFromModule(_Module) == CUserManager.LsmIDMode.Virtual)
				{
					_LsmID = _VirtualLsmID;
				}
				else
				{
					_LsmID = _RealLsmID;
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
			return _LsmID;
		}
		#endregion
		#region GetLsmSerialNumFromModule
		/// <summary>Get the Lsm Serial Number from the module</summary>
		/// <param name="_Module">module</param>
		/// <param name="_RealLsmSerialNum">real lsm Serial Number if the module doesn't match</param>
		/// <param name="_VirtualLsmSerialNum">virtual Serial Number if the module match the module type</param>
		/// <returns>the lsm Lsm Serial Number</returns>        
		/// <remarks></remarks>
        public byte GetLsmSerialNumFromModule(CIPRemoteConstants.VirtualLsmIDModule _Module, byte _RealLsmSerialNum, byte _VirtualLsmSerialNum)
		{
			byte _LsmSerialNum = 0;
			try
			{
				if (this.GetLsmIDModeFromModule(_Module) == CUserManager.LsmIDMode.Virtual)
				{
					_LsmSerialNum = _VirtualLsmSerialNum;
				}
				else
				{
					_LsmSerialNum = _RealLsmSerialNum;
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
			return _LsmSerialNum;
		}
		#endregion
		#region GetLsmIdModeFromModule
		/// <summary>Get the Lsm mode from the module</summary>
		/// <param name="_Module">module</param>
		/// <returns>the lsm mode</returns>        
		/// <remarks></remarks>
		public LsmIDMode GetLsmIDModeFromModule(CIPRemoteConstants.VirtualLsmIDModule _Module)
		{
			LsmIDMode _LsmIDMode = LsmIDMode.Real;
			try
			{
				switch (_Module)
				{
					case CIPRemoteConstants.VirtualLsmIDModule.Thesaurus:
					{
						// For Thesaurus, admins and users who can view media-management views see
						// real LSMs. Everyone else in Iprd, PTV or News mode sees virtual ones.
						if (m_CurrentUser.IsAdmin || m_CurrentUser.CanIViewMediaMgmtViews())
							//-- Admin always sees real LSM
						{
							_LsmIDMode = LsmIDMode.Real;
						}
						else if (this.ChannelMode == CIPRemoteConstants.Mode.Iprd)
						{
							_LsmIDMode = LsmIDMode.Virtual;
						}
						else if (this.ChannelMode == CIPRemoteConstants.Mode.PTV)
						{
							_LsmIDMode = LsmIDMode.Virtual;
						}
						else if (this.ChannelMode == CIPRemoteConstants.Mode.News)
						{
							_LsmIDMode = LsmIDMode.Virtual;
						}

						break;
					}
					case CIPRemoteConstants.VirtualLsmIDModule.Acquisition:
					{
						// For Acquisition, admins also get Virtual, so every listed case in this
						// module is virtual.
						if (m_CurrentUser.IsAdmin)
						{
							_LsmIDMode = LsmIDMode.Virtual;
						}
						else if (this.ChannelMode == CIPRemoteConstants.Mode.Iprd)
						{
							_LsmIDMode = LsmIDMode.Virtual;
						}
						else if (this.ChannelMode == CIPRemoteConstants.Mode.PTV)
						{
							_LsmIDMode = LsmIDMode.Virtual;
						}
						else if (this.ChannelMode == CIPRemoteConstants.Mode.News)
						{
							_LsmIDMode = LsmIDMode.Virtual;
						}

						break;
					}
					case CIPRemoteConstants.VirtualLsmIDModule.Video_Editing:
					{
						// Video_Editing yields Real in every branch, as do DataTransfert, ToolBar
						// and Player below.
						if (m_CurrentUser.IsAdmin)
						{
							_LsmIDMode = LsmIDMode.Real;
						}
						else if (this.ChannelMode == CIPRemoteConstants.Mode.Iprd)
						{
							_LsmIDMode = LsmIDMode.Real;
						}
						else if (this.ChannelMode == CIPRemoteConstants.Mode.PTV)
						{
							_LsmIDMode = LsmIDMode.Real;
						}
						else if (this.ChannelMode == CIPRemoteConstants.Mode.News)
						{
							_LsmIDMode = LsmIDMode.Real;
						}

						break;
					}
					case CIPRemoteConstants.VirtualLsmIDModule.WPF:
					{
						// WPF is Real for admins and in Iprd mode, and Virtual in PTV and News
						// modes.
						if (m_CurrentUser.IsAdmin)
						{
							_LsmIDMode = LsmIDMode.Real;
						}
						else if (this.ChannelMode == CIPRemoteConstants.Mode.Iprd)
						{
							_LsmIDMode = LsmIDMode.Real;
						}
						else if (this.ChannelMode == CIPRemoteConstants.Mode.PTV)
						{
							_LsmIDMode = LsmIDMode.Virtual;
						}
						else if (this.ChannelMode == CIPRemoteConstants.Mode.News)
						{
							_LsmIDMode = LsmIDMode.Virtual;
						}

						break;
					}
					case CIPRemoteConstants.VirtualLsmIDModule.Layout:
					{
						// Layout is Real only for admins and Virtual in the three listed channel
						// modes.
						if (m_CurrentUser.IsAdmin)
						{
							_LsmIDMode = LsmIDMode.Real;
						}
						else if (this.ChannelMode == CIPRemoteConstants.Mode.Iprd)
						{
							_LsmIDMode = LsmIDMode.Virtual;
						}
						else if (this.ChannelMode == CIPRemoteConstants.Mode.PTV)
						{
							_LsmIDMode = LsmIDMode.Virtual;
						}
						else if (this.ChannelMode == CIPRemoteConstants.Mode.News)
						{
							_LsmIDMode = LsmIDMode.Virtual;
						}

						break;
					}
					case CIPRemoteConstants.VirtualLsmIDModule.DataTransfert:
					{
						if (m_CurrentUser.IsAdmin)
						{
							_LsmIDMode = LsmIDMode.Real;
						}
						else if (this.ChannelMode == CIPRemoteConstants.Mode.Iprd)
						{
							_LsmIDMode = LsmIDMode.Real;
						}
						else if (this.ChannelMode == CIPRemoteConstants.Mode.PTV)
						{
							_LsmIDMode = LsmIDMode.Real;
						}
						else if (this.ChannelMode == CIPRemoteConstants.Mode.News)
						{
							_LsmIDMode = LsmIDMode.Real;
						}

						break;
					}
					case CIPRemoteConstants.VirtualLsmIDModule.ToolBar:
					{
						if (m_CurrentUser.IsAdmin)
						{
							_LsmIDMode = LsmIDMode.Real;
						}
						else if (this.ChannelMode == CIPRemoteConstants.Mode.Iprd)
						{
							_LsmIDMode = LsmIDMode.Real;
						}
						else if (this.ChannelMode == CIPRemoteConstants.Mode.PTV)
						{
							_LsmIDMode = LsmIDMode.Real;
						}
						else if (this.ChannelMode == CIPRemoteConstants.Mode.News)
						{
							_LsmIDMode = LsmIDMode.Real;
						}

						break;
					}
					case CIPRemoteConstants.VirtualLsmIDModule.Player:
					{
						if (m_CurrentUser.IsAdmin)
						{
							_LsmIDMode = LsmIDMode.Real;
						}
						else if (this.ChannelMode == CIPRemoteConstants.Mode.Iprd)
						{
							_LsmIDMode = LsmIDMode.Real;
						}
						else if (this.ChannelMode == CIPRemoteConstants.Mode.PTV)
						{
							_LsmIDMode = LsmIDMode.Real;
						}
						else if (this.ChannelMode == CIPRemoteConstants.Mode.News)
						{
							_LsmIDMode = LsmIDMode.Real;
						}

						break;
					}
					default:
					{
						// Modules without a rule are logged and fall back to Real.
						CLog.Log.AddError(m_LogType, string.Format("Virtual Lsm Module rule not yet implemented (Module:{0}). Using Real Lsm Mode.", _Module));
						_LsmIDMode = LsmIDMode.Real;
						break;
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}

			return _LsmIDMode;
		}
		#endregion
		#region GetUserName
		/// <summary>
		/// GetUserName 
		/// </summary>        
		/// <param name="_ID">User ID</param>        
		/// <returns>User name</returns>        
		/// <remarks></remarks>
		public string GetUserName(int _ID)
		{
			string _sUserName = "";
			try
			{
				if (_ID >= 0)
				{
					lock (oLock)
					{
						SqlDataReader _DataReader = null;
						try
						{
							string _sLogin;
							string _sSurname;
							string _sName;

							string _sSql = "SELECT Login, Surname, Name from Users WHERE ID = @1 and Status != @2";
							if (m_IpRemoteDb.Select(ref _DataReader, _sSql, _ID, (byte)TorvoLinUserStatus.Deleted) == TorvoLinReturnCode.General.Default.OK && _DataReader.Read())
							{
								// Each column defaults to an empty string so that NULL columns do
								// not throw in GetString.
								_sLogin = "";
								_sSurname = "";
								_sName = "";
								if (!_DataReader.IsDBNull(0))
									_sLogin = _DataReader.GetString(0).Trim();
								if (!_DataReader.IsDBNull(1))
									_sSurname = _DataReader.GetString(1).Trim();
								if (!_DataReader.IsDBNull(2))
									_sName = _DataReader.GetString(2).Trim();

								_sUserName = _sLogin;
								if (_sSurname.Length > 0 || _sName.Length > 0)
									_sUserName = _sUserName + "(" + _sSurname + " " + _sName + ")";
							}
							if (_DataReader != null)
							{
								_DataReader.Close();
								_DataReader = null;
							}
						}
						catch (Exception ex)
						{
							CLog.Log.AddException(m_LogType, ex);
						}
						finally
						{
							if (_DataReader != null)
							{
								CLog.Log.AddError(m_LogType, "CUser -- GetUserName -- _DataReader was still opened!! It has been closed.");
								_DataReader.Close();
								_DataReader = null;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
			return _sUserName;
		}
		#endregion
		#region GetVisibility
		/// <summary>
		/// GetVisibility 
		/// </summary>        
		/// <param name="_element">Element</param>        
		/// <returns>Visibility</returns>        
		/// <remarks></remarks>
		public RightLevel GetVisibility(Elements _element)
		{
            byte _RightType;

			try
			{
				if (!m_CurrentUser.IsAuthentified)
					return RightLevel.None;
				if (m_CurrentUser.IsAdmin)
					return RightLevel.All;

				// no need to change, same from iprd to ipedit
				_RightType = 0;
				// Maps the element kind to the right type that CanDo checks. Dictionary and
				// KeywordGrid both map to Keyword. Only Target maps to BackUp, so Target_Braveren
				// and Target_CE reach the default branch.
				switch (_element)
				{
					case Elements.Bin:
						_RightType = (byte)UserTypes.Bin;
						break;
					case Elements.Asset_Item:
						_RightType = (byte)UserTypes.CompleteClip;
						break;
					case Elements.Dictionary:
						_RightType = (byte)UserTypes.Keyword;
						break;
					case Elements.Event:
						_RightType = (byte)UserTypes.Logsheet;
						break;
					case Elements.KeywordGrid:
						_RightType = (byte)UserTypes.Keyword;
						break;
					case Elements.Playlist:
						_RightType = (byte)UserTypes.Playlist;
						break;
					case Elements.TimeLine:
						_RightType = (byte)UserTypes.Timeline;
						break;
					case Elements.Target:
						_RightType = (byte)UserTypes.BackUp;
						break;
					default :
						return RightLevel.All;
				}

				if (m_CurrentUser.Rights.CanDo(_element, _RightType, RightLevel.All))
					return RightLevel.All;
				else if (m_CurrentUser.Rights.CanDo(_element, _RightType, RightLevel.Group))
					return RightLevel.Group;
				else if (m_CurrentUser.Rights.CanDo(_element, _RightType, RightLevel.User))
					return RightLevel.User;
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
			return RightLevel.None;
		}
		#endregion
		#region GetGroupsOfVisability File
		#region GetGroupsOfVisibility
		/// <summary>
		/// GetGroupsOfVisibility 
		/// </summary>        
		/// <returns>Array of groups</returns>        
		/// <remarks></remarks>
		public CGroupOfVisibility[] GetGroupsOfVisibility()
		{
			// Returns a new array copied from the cached list; it stays empty until
			// LoadGetGroupsOfVisibility has run. This read does not take oLock.
			return m_ListOfGroupOfVisibility.ToArray();
		}
		#endregion

		#region LoadGetGroupsOfVisibility
		/// <summary>
		/// LoadGetGroupsOfVisibility 
		/// </summary>        
		/// <remarks></remarks>
		private void LoadGetGroupsOfVisibility()
		{
			try
			{
				lock (oLock)
				{
					m_ListOfGroupOfVisibility.Clear();

					SqlDataReader _DataReader = null;
					try
					{
						string _sSql = "SELECT ID, Name FROM Users WHERE Type = @1 AND Status=@2 ORDER BY Name";
						if (m_IpRemoteDb.Select(ref _DataReader, _sSql, (byte)TorvoLinUserType.Group, (byte)TorvoLinUserStatus.Enabled) == TorvoLinReturnCode.General.Default.OK)
						{
							while (_DataReader.Read())
							{
								m_ListOfGroupOfVisibility.Add(new CGroupOfVisibility(_DataReader.GetInt32(0), _DataReader.GetString(1)));
							}
						}
						if (_DataReader != null)
						{
							_DataReader.Close();
							_DataReader = null;
						}
					}
					catch (Exception ex)
					{
						CLog.Log.AddException(m_LogType, ex);
					}
					finally
					{
						if (_DataReader != null)
						{
							CLog.Log.AddError(m_LogType, "CUser -- GetGroupsOfVisibility -- _DataReader was still opened!! It has been closed.");
							_DataReader.Close();
							_DataReader = null;
						}
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion

		#region GetPublishedGroups
		/// <summary>
		/// GetPublishedGroups 
		/// </summary>        
		/// <param name="_Element">element</param>        
		/// <param name="_ElementID">element ID</param>        
		/// <returns>Elements list</returns>        
		/// <remarks></remarks>
		public CGroupOfVisibility[] GetPublishedGroups(Elements _Element, int _ElementID)
		{
			List<CGroupOfVisibility> LIST_GROUPS = new List<CGroupOfVisibility>(64);
			try
			{
				lock (oLock)
				{
					SqlDataReader _DataReader = null;
					try
					{
						string _sSql = "";
						// Bin and BinTree use the same BinAccess query, and the three Target kinds
						// use TargetAccess. Kinds with no case leave _sSql empty.
						switch (_Element)
						{
							case Elements.Bin:
							    _sSql = "SELECT ID, Name FROM Users WHERE Type = @1 AND Status=@2 AND (ID IN(SELECT UserID FROM BinAccess WHERE BinID=@3) OR (ID IN(SELECT ParentID FROM UserTree WHERE ChildID IN(SELECT UserID FROM BinAccess WHERE BinID=@3 AND IsProprio=0))))"; break;
						    case Elements.BinTree:
                            _sSql = "SELECT ID, Name FROM Users WHERE Type = @1 AND Status=@2 AND (ID IN(SELECT UserID FROM BinAccess WHERE BinID=@3) OR (ID IN(SELECT ParentID FROM UserTree WHERE ChildID IN(SELECT UserID FROM BinAccess WHERE BinID=@3 AND IsProprio=0))))"; break;
							case Elements.Asset_Item:
							    _sSql = "SELECT ID, Name FROM Users WHERE Type = @1 AND Status=@2 AND (ID IN(SELECT UserID FROM AssetItemAccess WHERE AssetItemID=@3) OR (ID IN(SELECT ParentID FROM UserTree WHERE ChildID IN(SELECT UserID FROM AssetItemAccess WHERE AssetItemID=@3 AND IsProprio=0))))"; break;
							case Elements.Event:
							    _sSql = "SELECT ID, Name FROM Users WHERE Type = @1 AND Status=@2 AND (ID IN(SELECT UserID FROM LogsheetAccess WHERE LogsheetID=@3) OR (ID IN(SELECT ParentID FROM UserTree WHERE ChildID IN(SELECT UserID FROM LogsheetAccess WHERE LogsheetID=@3 AND IsProprio=0))))"; break;
							case Elements.Playlist:
							    _sSql = "SELECT ID, Name FROM Users WHERE Type = @1 AND Status=@2 AND (ID IN(SELECT UserID FROM PlaylistAccess WHERE PlayListItemID=@3) OR (ID IN(SELECT ParentID FROM UserTree WHERE ChildID IN(SELECT UserID FROM PlaylistAccess WHERE PlayListItemID=@3 AND IsProprio=0))))"; break;
							case Elements.TimeLine:
							    _sSql = "SELECT ID, Name FROM Users WHERE Type = @1 AND Status=@2 AND (ID IN(SELECT UserID FROM TimeLineAccess WHERE TimeLineID=@3) OR (ID IN(SELECT ParentID FROM UserTree WHERE ChildID IN(SELECT UserID FROM TimeLineAccess WHERE TimeLineID=@3 AND IsProprio=0))))"; break;
							case Elements.Target:
							case Elements.Target_Braveren:
							case Elements.Target_CE:
							    _sSql = "SELECT ID, Name FROM Users WHERE Type = @1 AND Status=@2 AND (ID IN(SELECT UserID FROM TargetAccess WHERE TargetID=@3) OR (ID IN(SELECT ParentID FROM UserTree WHERE ChildID IN(SELECT UserID FROM TargetAccess WHERE TargetID=@3 AND IsProprio=0))))"; break;
							case Elements.KeywordGrid:
							    _sSql = "SELECT ID, Name FROM Users WHERE Type = @1 AND Status=@2 AND (ID IN(SELECT UserID FROM KeyWordGridAccess WHERE KeyWordGridID=@3) OR (ID IN(SELECT ParentID FROM UserTree WHERE ChildID IN(SELECT UserID FROM KeyWordGridAccess WHERE KeyWordGridID=@3 AND IsProprio=0))))"; break;
							case Elements.Dictionary:
							    _sSql = "SELECT ID, Name FROM Users WHERE Type = @1 AND Status=@2 AND (ID IN(SELECT UserID FROM KeyWordTreeAccess WHERE KeyWordTreeID=@3) OR (ID IN(SELECT ParentID FROM UserTree WHERE ChildID IN(SELECT UserID FROM KeyWordTreeAccess WHERE KeyWordTreeID=@3 AND IsProprio=0))))"; break;
							case Elements.Layout:
							    _sSql = "SELECT ID, Name FROM Users WHERE Type = @1 AND Status=@2 AND (ID IN(SELECT UserID FROM LayOutAccess WHERE LayOutID=@3) OR (ID IN(SELECT ParentID FROM UserTree WHERE ChildID IN(SELECT UserID FROM LayOutAccess WHERE LayOutID=@3 AND IsProprio=0))))"; break;
							case Elements.ToolBar:
							    _sSql = "SELECT ID, Name FROM Users WHERE Type = @1 AND Status=@2 AND (ID IN(SELECT UserID FROM ToolBarAccess WHERE ToolBarID=@3) OR (ID IN(SELECT ParentID FROM UserTree WHERE ChildID IN(SELECT UserID FROM ToolBarAccess WHERE ToolBarID=@3 AND IsProprio=0))))"; break;
						}

						// Argument order binds @1 to the Group type, @2 to Enabled status and @3
						// to the element ID. Each query uses @3 twice.
						if (m_IpRemoteDb.Select(ref _DataReader, _sSql, (byte)TorvoLinUserType.Group, (byte)TorvoLinUserStatus.Enabled, _ElementID) == TorvoLinReturnCode.General.Default.OK)
						{
							while (_DataReader.Read())
							{
								LIST_GROUPS.Add(new CGroupOfVisibility(_DataReader.GetInt32(0), _DataReader.GetString(1)));
							}
						}
						if (_DataReader != null)
						{
							_DataReader.Close();
							_DataReader = null;
						}
					}
					catch (Exception ex)
					{
						CLog.Log.AddException(m_LogType, ex);
					}
					finally
					{
						if (_DataReader != null)
						{
							CLog.Log.AddError(m_LogType, "CUser -- GetGroupsOfVisibility -- _DataReader was still opened!! It has been closed.");
							_DataReader.Close();
							_DataReader = null;
						}
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
			return LIST_GROUPS.ToArray();
		}
		#endregion
		#endregion
		#endregion
	}
	#endregion
}

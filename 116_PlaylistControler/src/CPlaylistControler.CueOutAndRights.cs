/*
 * Turns operator commands into calls on the channel's player controller, and decides whether
 * playlist edits and drag-drops are allowed. Cue-out, loop, return, sync, gang, step and grab
 * commands each run inside a try/catch that logs the exception through m_LogType and does not
 * rethrow. The three shorter VerifyLockAndRight overloads all pass into the three-argument
 * version, which checks the playlist MODIFY right first and then the channel's lock state. CueOut
 * and AllowDragOver rely on that check. AllowDragOver first decides from the drag type whether a
 * drop is allowed, then filters grid drags by element status to choose the DragDropEffects result.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System. Diagnostics;
using System. Xml;
using System. Xml. Schema;
using System. Threading;
using System. Net;

using System.Windows.Forms;
using System.Drawing;

using TORVOLINMessageBox;
using CIpRemoteDb;
using ErrorManager;
using XFileManager;
using RenlaNix;
using BinManager;
using VirtuelPlaylistElemManager;
using Log;
using LicenceMgr;
using MonitoringManager;
using IPClipManager;
using UndoManager;
using MetadataII;
using UserManager;
using StatusPollingII;
using LorviDor;
using ComponentManager;
using TimeLineObjects;
using PlayerControler;
using JallaDex;
using Settings;
using ControlPanelUtils;
using IpdUtilities;
using VideoPanel;
using IpdDataObject;
using System.Collections;

namespace PlaylistControler
{
	public partial class CPlaylistControler : IMonitorable, IChannelView
	{
		#region Playlist Commands

        #region Cue Out
		/// <summary>
		/// Cues the channel to just before the on-air element's out point. Hi-res players get a
		/// PreloadPlaylist at a computed position, with preview on and display off; lo-res players
		/// are sent the player's own CueOut. Nothing happens unless VerifyLockAndRight passes with
		/// no message and no MODIFY check, so channel locks still block the cue.
		/// </summary>
		public void CueOut()
		{
			try
			{
				if(VerifyLockAndRight(false, false))
				{
					// The correction is subtracted from both the playlist position and the
					// timecode passed to PreloadPlaylist; for example, a VideoBorneOut of 500 with
					// a correction of 1 preloads at 499.
					uint iCueOutCorrection = 1; // Pour se ramener au T-1
					if(m_PlayerControler.IsLoResPlayer)
					    iCueOutCorrection = 2;

					bool bDisplay = false;
					bool bPreview = true;

					byte audio1 = 0;
					byte audio2 = Convert.ToByte(255);
					byte audio3 = Convert.ToByte(255);

					// Trains take their own path because their out point depends on the out-bound
					// type. A hi-res train whose type pair matches neither branch below is not
					// cued at all.
					if(m_elemOnAir.isTrain == true)
					{
                        if ( m_PlayerControler.IsLoResPlayer == false )
                        {
                            // BO_T_OUT trains cue like ordinary elements, from the absolute out
                            // point and the out timecode.
                            if( m_elemOnAir.TypeBorneOut.Value == RenlaNix.CIPRemoteConstants.ElemPlsTypeBorneOut.BO_T_OUT )
                            {
                                m_PlayerControler.PreloadPlaylist(m_PlaylistItem,
                                                                  (ushort)m_elemOnAir.Position.Value,
                                                                  m_elemOnAir.VideoBorneOut.Value - iCueOutCorrection,
                                                                  audio1,
                                                                  audio2,
                                                                  audio3,
                                                                  m_elemOnAir.VideoTCOutPrimary.Value - iCueOutCorrection,
                                                                  bDisplay,
                                                                  bPreview,
                                                                  m_elemOnAir.ElemGuid.Value);
                            }
                            else if( ( m_elemOnAir.TypeBorneOut.Value == RenlaNix.CIPRemoteConstants.ElemPlsTypeBorneOut.BO_BO ) &&
                                     ( m_elemOnAir.TypeBorneIn.Value == RenlaNix.CIPRemoteConstants.ElemPlsTypeBorneIn.BI_T_IN ) )
                            {
                                // Here the out point is relative to the in point. With
                                // VideoBorneIn 100, VideoBorneOut 250 and a correction of 1, the
                                // position is 349 and the timecode is VideoTCInPrimary plus 249.
                                m_PlayerControler.PreloadPlaylist(m_PlaylistItem,
                                                                 (ushort)m_elemOnAir.Position.Value,
                                                                 m_elemOnAir.VideoBorneIn.Value + m_elemOnAir.VideoBorneOut.Value - iCueOutCorrection,
                                                                 audio1,
                                                                 audio2,
                                                                 audio3,
                                                                 m_elemOnAir.VideoTCInPrimary.Value + m_elemOnAir.VideoBorneOut.Value - iCueOutCorrection,
                                                                 bDisplay,
                                                                 bPreview,
                                                                 m_elemOnAir.ElemGuid.Value);
                            }
                        }
                        else
                        {
                            // Lo-res players get no computed position; the player controller's
                            // CueOut does the whole job.
                            m_PlayerControler.CueOut();
                        }
					}
					else
					{
						// Non-train elements use the absolute out point, the same computation as
						// the BO_T_OUT train branch.
						if( m_PlayerControler.IsLoResPlayer == false )
						{
							m_PlayerControler.PreloadPlaylist(m_PlaylistItem,
                                                              (ushort)m_elemOnAir.Position.Value,
															  m_elemOnAir.VideoBorneOut.Value - iCueOutCorrection,
															  audio1,
															  audio2,
															  audio3,
                                                              m_elemOnAir.VideoTCOutPrimary.Value - iCueOutCorrection,
															  bDisplay,
															  bPreview,
                                                              m_elemOnAir.ElemGuid.Value);
						}
                        else
                        {
                            m_PlayerControler.CueOut();
                        }
					}
				}
			}
			catch(Exception ex)
			{
                // Any failure, including a null on-air element or player controller, is logged and
                // the cue is dropped without a user message.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
		}
        #endregion

		/// <summary>
		/// Hands the loop-mode change to the player controller; an exception is only logged.
		/// </summary>
		internal void loop()
        {
			try
			{
				m_PlayerControler.ChangeLoopMode();
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Return is sent only when an on-air element exists and has a positive ID, so an empty or
		/// unsaved on-air slot makes this a no-op.
		/// </summary>
		public void Return()
		{
			try
			{
                if (m_elemOnAir != null && m_elemOnAir.ID.Value > 0 )
                {
                    m_PlayerControler.Return();
                }
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		public void Sync()
		{
			try
			{
				m_PlayerControler.SyncChannel();
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion

		#region Channel Commands

		#region GANG Command
		/// <summary>
		/// Gang toggle for this channel's player. The null and two false arguments are passed as
		/// they stand, and a missing player controller makes the call a no-op.
		/// </summary>
		public void GANG()
        {
            try
            {
                if (m_PlayerControler != null)
                {
                    m_PlayerControler.GangUnGang(null, false, false);
                }

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex );
            }
        }
		#endregion

		#region GANGAll Command
		/// <summary>
		/// Same null guard as GANG, calling GangAll_UnGang instead.
		/// </summary>
		public void GANGAll()
        {
            try
            {
                if (m_PlayerControler != null)
                {
                    m_PlayerControler.GangAll_UnGang();
                }

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex );
            }
        }
		#endregion

        #region Store Command - GRAB Clip
        /// <summary>
        /// Takes a picture from the video panel that shows this channel. The panel must be linked
        /// to PGM and match both the player serial number and the player index of this controller.
        /// </summary>
        public void GRAB_THUMB()
        {
            try
            {

                // GetVideoPanel
                VideoPanel.VideoPanel[] videoPanels = CComponentManager.componentManager.GetAllIChildFormFromType<VideoPanel.VideoPanel>();

                // A value of -1 means no matching panel. The loop stops at the first match, so
                // when several panels match only the first one takes the picture.
                int videoPanelIndex = -1;
                for (int cpt = 0; cpt < videoPanels.Length; cpt++)
                {
                    if (videoPanels[cpt].PlayerControler.IsLinkedToPGM == true &&
                        videoPanels[cpt].PlayerControler.PlayerSerialNumber == this.m_PlayerControler.PlayerSerialNumber &&
                        videoPanels[cpt].PlayerControler.PlayerIndex == this.m_PlayerControler.PlayerIndex)
                    {
                        videoPanelIndex = cpt;
                        break;
                    } 
                }

                // With no matching panel nothing is grabbed and no error is reported.
                if (videoPanelIndex != -1)
                {
                    videoPanels[videoPanelIndex].TakePicture();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Grabs the current frame of the current asset to a file in the user's grab directory. The
        /// grab runs only when the user has the grab-to-file right and the Thumbnail table holds at
        /// least one row whose GrabType is GRAB_TO_FILE; otherwise nothing happens and nothing is
        /// reported.
        /// </summary>
        public void GRAB_TO_FILE()
        {
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;

            try
            {
                
                if(this.UserManager.CanDoGrabToFile)

                {
                    object result = null;

                    // The database object is named after the command, and the finally block
                    // destroys it whichever way the try ends.
                    ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GRAB_TO_FILE", m_LogType);
                    string queryString = "Select count(*) from Thumbnail where GrabType = @1";

                    // The count is used only when the query returns OK with a value that is
                    // neither null nor DBNull. The cast to int expects count(*) to arrive as an
                    // int; if the cast fails, the catch logs it.
                    if (ipRemoteDb.Scalar(ref result,
                                          queryString,
                                          (byte)RenlaNix.CIPRemoteConstants.ThumbGrabType.GRAB_TO_FILE) == TorvoLinReturnCode.General.Default.OK &&
                        result != null &&
                        result != DBNull.Value &&
                        (int)result > 0)
                    {
                        string sPath1 = "";
                        bool bColorCorrectionOnGrab = false;
                        // The directory setting is the prefix of the output path. The autoname is
                        // appended directly to it, so any path separator must already end the
                        // setting.
                        UserManager.GetUserSettingString(Settings.CSettingInfo.SettingsID.sUserGrabOutputDirectory, ref sPath1);
                        UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.bUserGrabThumbToFileWithColorCorrection, ref bColorCorrectionOnGrab);

                        // The clip is reloaded from the database by the current asset ID, so its
                        // LSM serial number and camera are available for the source lookup.
                        IpdDataObject.Clip clip = new IpdDataObject.Clip();
                        clip.IPClipID.Value = m_PlayerControler.CurrentAssetItem.ID.Value;
                        clip.LoadFromDBEx(false);

                        // The source item is found by LSM serial number, camera number and
                        // video-clip type. After loading, it feeds the autoname together with the
                        // clip and the player's timecode.
                        IpdDataObject.SourceCtrlSourceItem sourceItem = new SourceCtrlSourceItem();
                        sourceItem.LsmSerialNum.Value = clip.LsmSerialNum.Value;
                        sourceItem.Num.Value = RenlaNix.CConvert.Converter.GetCamNum(clip.Camera.ToString());
                        sourceItem.Type.Value = CIPRemoteConstants.SourceItemType.SOURCE_VIDEO_CLIP;
                        sourceItem.LoadFromDB(false);

                        TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode timeCode = m_PlayerControler.Tc;
                        sPath1 += IpdUtilities.CAutoname.Instance().GrabAutoname(clip, sourceItem, timeCode);

                        XFileManager.CXFileManager.XFileManager.GrabToFile(m_PlayerControler.Tc, sPath1, m_PlayerControler.CurrentAssetItem.ID.Value, bColorCorrectionOnGrab);

                    }

                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Destroy has its own try, so a failure while releasing the database object is
                // logged and does not escape from the finally block.
                try
                {
                    if (ipRemoteDb != null)
                    {
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                } 
            }
        }

        /// <summary>
        /// Ouvre un fichier de dialogue pour saisir le fichier de destination
        /// </summary>
        public void GRAB_TO_SELECTED_FILE()
        {
            // Same right and Thumbnail-count gate as GRAB_TO_FILE, but the destination comes from
            // a save dialog instead of the settings and the autoname.
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;

            try
            {

                if (this.UserManager.CanDoGrabToFile)
                {
                    object result = null;

                    ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GRAB_TO_SELECTED_FILE", m_LogType);
                    string queryString = "Select count(*) from Thumbnail where GrabType = @1";

                    if (ipRemoteDb.Scalar(ref result,
                                          queryString,
                                          (byte)RenlaNix.CIPRemoteConstants.ThumbGrabType.GRAB_TO_FILE) == TorvoLinReturnCode.General.Default.OK &&
                        result != null &&
                        result != DBNull.Value &&
                        (int)result > 0)
                    {

                        string fileName = "";

                        SaveFileDialog dlg = new SaveFileDialog();
                        dlg.AddExtension = true;
                        dlg.DefaultExt = "jpg";
                        // The filter label comes from the resource manager, and only .jpg and
                        // .jpeg files are offered.
                        dlg.Filter = JallaDex.JallaDex.RsxMgr.GetString("EXTENSION_JPEG") + "(*.jpg;*.jpeg) |*.jpg;*.jpeg";

                        // An empty m_LastUsedGrbPath leaves the dialog's default initial
                        // directory.
                        if (m_LastUsedGrbPath != "")
                        {
                            dlg.InitialDirectory = m_LastUsedGrbPath;
                        }

                        bool finish = false;
                        // The dialog is shown again until the user picks a UNC path, one starting
                        // with two backslashes, or cancels. A local path such as C:\grab.jpg shows
                        // an error box and loops back to the dialog.
                        while (finish == false)
                        {
                            if (dlg.ShowDialog() == DialogResult.OK)
                            {
                                if (!dlg.FileName.StartsWith(@"\\"))
                                {
                                    TORVOLINMessageBox.ZensaRo.MessageBox.Show(m_View.ParentForm, JallaDex.JallaDex.RsxMgr.GetString("UNC_PATH_REQUIRED"), JallaDex.JallaDex.RsxMgr.GetString("ERROR_SMALLCASE"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                                else
                                {
                                    // An existing file at the chosen path is deleted first, so the
                                    // grab replaces it.
                                    if (File.Exists(dlg.FileName))
                                    {
                                        File.Delete(dlg.FileName);
                                    }
                                    fileName = dlg.FileName;
                                    // The folder of the file is stored, and it is used later as
                                    // InitialDirectory.
                                    m_LastUsedGrbPath = Path.GetDirectoryName(fileName);
                                    finish = true;
                                }
                            }
                            else
                            {
                                finish = true;
                            }
                        }

                        
                        // fileName stays empty when the dialog was cancelled, so cancelling skips
                        // the grab. Unlike GRAB_TO_FILE, no directory setting or autoname is
                        // involved.
                        if (fileName != "")
                        {
                            bool bColorCorrectionOnGrab = false;
                            UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.bUserGrabThumbToFileWithColorCorrection, ref bColorCorrectionOnGrab);
                            XFileManager.CXFileManager.XFileManager.GrabToFile(m_PlayerControler.Tc, fileName, m_PlayerControler.CurrentAssetItem.ID.Value, bColorCorrectionOnGrab);
                        }

                    }

                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Released as in GRAB_TO_FILE, with errors from Destroy logged separately.
                try
                {
                    if (ipRemoteDb != null)
                    {
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                } 
            }
        }  
        #endregion

        /// <summary>
        /// Steps the player by value only when it is linked to PGM and either in DIFF_EDIT mode or
        /// in DIFF_NONE with a SpeedN of 0. In any other state the request is ignored silently.
        /// value is passed through to the player controller unchanged.
        /// </summary>
        public void DoStep(int value)
        {
            try
            {
                if (m_PlayerControler != null )
                {
                    if (m_PlayerControler.IsLinkedToPGM)
                    {
                        if (m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.DIFF_EDIT ||
                            (m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.DIFF_NONE && m_PlayerControler.InfoPlayer.SpeedN == 0))
                        {
                            m_PlayerControler.DoStep(value);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Same gate as DoStep, but calls the player controller's DoStepInSeconds.
        /// </summary>
        public void DoStepInSeconds(int value)
        {
            try
            {
                if (m_PlayerControler != null)
                {
                    if (m_PlayerControler.IsLinkedToPGM)
                    {
                        if (m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.DIFF_EDIT ||
                            (m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.DIFF_NONE && m_PlayerControler.InfoPlayer.SpeedN == 0))
                        {
                            m_PlayerControler.DoStepInSeconds(value);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

		/// <summary>
		/// Verify if the playlist can be modify. This check the userID of the user
		/// and ask to the userManager if he can modify this particular playlist
		/// </summary>
		/// <param name="_withMessage">true to add user msg</param>
		/// <returns>True if playlist can be modified</returns>
        public bool PlCanBeModify(bool _withMessage)
        {
            try
            {

                // The playlist must exist, have a positive ID and grant MODIFY to the current
                // user. A null or unsaved playlist (ID 0) is refused.
                if (!(this.PlaylistItem == null) &&
					this.PlaylistItem.ID.Value > 0 &&
					UserManager.CanI(global::UserManager.PLAYLIST.MODIFY, new int[] {this.PlaylistItem.ID.Value}))
                {
                    return true;
                }
                else
                {
                    if (_withMessage)
                    {
                        // The error is reported against the view's parent form only when the
                        // caller asks for a message.
                        ErrorManager.CErrorManager.ErrorManager.AddError(this.m_View.ParentForm, "PLAYLIST_ERROR_CANTMODIFYPLAYLIST");
                    }
                    return false;
                }

            }
            catch (Exception ex)
            {
                // An exception counts as having no right.
                Log.CLog.Log.AddException(m_LogType, ex );
				return false;
            }
        }

		/// <summary>
		/// Verify userManager's settings and channel lock state to determine
		/// if the user can ask for insert in the playlist.
		/// </summary>
		/// <param name="_withMessage">true to add user msg</param>
		/// <returns>True is the user can ask to insert in the playlist (and modify it)</returns>
        public bool VerifyLockAndRight(bool _withMessage)
        {
            try
            {
                // Defaults: no custom error code, and the MODIFY check enabled.
                return (VerifyLockAndRight(_withMessage, null, true));
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
                return false;
            }
        }

        public bool VerifyLockAndRight(bool _withMessage, string _errorCode)
        {
            try
            {
                // Keeps the MODIFY check on while passing the caller's error code through.
                return (VerifyLockAndRight(_withMessage, _errorCode, true));
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
                return false;
            }
        }

		public bool VerifyLockAndRight(bool _withMessage, bool _checkModify)
        {
            try
            {
                // Uses the default error messages while letting the caller skip the MODIFY check,
                // as CueOut does.
                return (VerifyLockAndRight(_withMessage, null, _checkModify));
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
                return false;
            }
        }

        /// <summary>
        /// Moving needs a player lock type other than READONLY and the MOVE right on this playlist;
        /// no message is ever shown. A null PlaylistItem makes the ID read throw, which is logged
        /// and yields false.
        /// </summary>
        public bool VerifyMoveRight()
        {
            try
            {
                if (m_PlayerControler.LockType != global::PlayerControler.LockType.PlayerControler_LockType_READONLY)
                {
					if (UserManager.CanI(global::UserManager.PLAYLIST.MOVE, new int[] { this.PlaylistItem.ID.Value }))
					{
						return true;
					}
                }

                return false;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
                return false;
            }
        }

        /// <summary>
        /// Checks run in a fixed order and the first decisive one wins: MODIFY right, then whether
        /// the player is linked to PGM, then whether the user can view the channel resource, then
        /// the channel lock type. Only the MODIFY step depends on CheckModify. Lock failures turn a
        /// caller's error code into a channel-specific one.
        /// </summary>
        public bool VerifyLockAndRight(bool _withMessage, string _errCode, bool CheckModify)
        {
            try
            {
                string _errorCode = _errCode; // kept for modify

                // A null or unsaved playlist skips the MODIFY check instead of failing it, so the
                // lock checks below still run.
                if( CheckModify == true &&
					this.PlaylistItem != null && 
					this.PlaylistItem.ID.Value > 0 &&
					UserManager.CanI(global::UserManager.PLAYLIST.MODIFY, new int[] { this.PlaylistItem.ID.Value }) == false )
                {
                    if( _withMessage == true )
                    {
                        // With no caller code the generic insert message is shown; otherwise the
                        // caller's code is shown unchanged.
                        if( _errorCode == null )
                            ErrorManager.CErrorManager.ErrorManager.AddError(this.m_View.ParentForm, "PLAYLIST_ERROR_CANTINSERTPLAYLIST");
                        else
                            ErrorManager.CErrorManager.ErrorManager.AddError(this.m_View.ParentForm, _errCode);
                    }
                    return false;
                }

                // A player not linked to PGM passes without any lock check.
                if (this.m_PlayerControler.IsLinkedToPGM == false)
                {
                    return true;
                }

                // When the user cannot view the PGM working channel as a resource, the method also
                // returns true and skips the lock checks.
                if (this.UserManager.CanViewRessource(m_PlayerControler.CurrentChannelInfo.LsmSerialNumber,
                                                      CIPRemoteConstants.LsmChannelType.PGM_WORKING_CHANNEL,
                                                      (byte)this.m_PlayerControler.CurrentChannelInfo.ChannelNum,
                                                      true) == false)
                {
                    return true;
                }


                // READONLY channel locks always refuse; a message is added only when _withMessage
                // is true.
                if (this.m_PlayerControler.ChannelLockType == global::PlayerControler.LockType.PlayerControler_LockType_READONLY)
                {
                    if (_withMessage == true)
                    {
                        if (_errorCode == null)
                        {
                            ErrorManager.CErrorManager.ErrorManager.AddError(this.m_View.ParentForm, "PLAYLIST_ERROR_CANTINSERTPLAYLISTCHANNELLOCKED");
                        }
                        else
                        {
                            // PLAYLIST_ERROR_CANTINSERTCLIP becomes
                            // PLAYLIST_ERROR_CANTINSERTCLIPCHANNELLOCKED. Any other non-null code,
                            // whatever it is, becomes PLAYLIST_ERROR_CANTMOVECLIPCHANNELLOCKED.
                            if( _errorCode == "PLAYLIST_ERROR_CANTINSERTCLIP" )
                                _errorCode = "PLAYLIST_ERROR_CANTINSERTCLIPCHANNELLOCKED";
                            else 
                                _errorCode = "PLAYLIST_ERROR_CANTMOVECLIPCHANNELLOCKED";

                            ErrorManager.CErrorManager.ErrorManager.AddError(this.m_View.ParentForm, _errorCode);
                        }
                    }
                    return false;
                }

                // LOCAL and LOCAL_PRIO locks both refuse. The message either says this device has
                // no control or names the user holding the lock.
                if (this.m_PlayerControler.ChannelLockType == global::PlayerControler.LockType.PlayerControler_LockType_LOCAL ||
                    this.m_PlayerControler.ChannelLockType == global::PlayerControler.LockType.PlayerControler_LockType_LOCAL_PRIO)
                {
                    if (_withMessage == true)
                    {
                        // Without control, the no-control message is shown whatever error code the
                        // caller passed.
                        if (this.m_PlayerControler.HasControl == false)
                        {
                            ErrorManager.CErrorManager.ErrorManager.AddError(this.m_View.ParentForm, "PLAYLIST_ERROR_CANTINSERTPLAYLISTCHANNELHASNOCONTROL");
                        }
                        else
                        {
                            // The lock owner's name is looked up from the lock user ID and passed
                            // as the message argument.
                            string userName = UserManager.GetUserName(m_PlayerControler.LockUserID());
                            if (_errorCode == null)
                            {
                                ErrorManager.CErrorManager.ErrorManager.AddError(this.m_View.ParentForm, "PLAYLIST_ERROR_CANTINSERTPLAYLISTCHANNELLOCKEDBY", userName);
                            }
                            else
                            {
                                // Same insert-or-move remapping as for READONLY, using the
                                // LOCKEDBY codes.
                                if (_errorCode == "PLAYLIST_ERROR_CANTINSERTCLIP")
                                    _errorCode = "PLAYLIST_ERROR_CANTINSERTCLIPCHANNELLOCKEDBY";
                                else
                                    _errorCode = "PLAYLIST_ERROR_CANTMOVECLIPCHANNELLOCKEDBY";

                                ErrorManager.CErrorManager.ErrorManager.AddError(this.m_View.ParentForm, _errorCode, userName);
                            }
                        }
                    }
                    return false;
                }

                // SSERIAL locks refuse with the same insert-or-move remapping, using the SECCONTR
                // codes.
                if (this.m_PlayerControler.ChannelLockType == global::PlayerControler.LockType.PlayerControler_LockType_SSERIAL)                    
                {
                    if (_withMessage == true)
                    {
                        if (_errorCode == null)
                        {
                            ErrorManager.CErrorManager.ErrorManager.AddError(this.m_View.ParentForm, "PLAYLIST_ERROR_CANTINSERTPLAYLISTCHANNELSECCONTR");
                        }
                        else
                        {
                            if (_errorCode == "PLAYLIST_ERROR_CANTINSERTCLIP")
                                _errorCode = "PLAYLIST_ERROR_CANTINSERTCLIPCHANNELSECCONTR";
                            else
                                _errorCode = "PLAYLIST_ERROR_CANTMOVECLIPCHANNELSECCONTR";

                            ErrorManager.CErrorManager.ErrorManager.AddError(this.m_View.ParentForm, _errorCode);
                        }
                    }
                    return false;
                }

                // Any lock type other than READONLY, LOCAL, LOCAL_PRIO and SSERIAL passes.
                return true;
            }
            catch (Exception ex)
            {
                // An exception is treated as a refusal, with no message shown.
                Log.CLog.Log.AddException(m_LogType, ex);
                return false;
            }
        }

		/// <summary>
		/// Decides whether the playlist can be loaded on this channel. On refusal it always posts
		/// an error to the error list, with no parent form. Unlike VerifyLockAndRight, it checks
		/// the VIEW right, refuses when the channel resource cannot be viewed, and lets lo-res
		/// players through before any lock check.
		/// </summary>
		private bool DisplayLockMsgInErrorList()
        {
            try
            {

				// if user cant view that playlist :
				if (UserManager.CanI(global::UserManager.PLAYLIST.VIEW, new int[] {this.PlaylistItem.ID.Value}) ==  false)
				{
					// Without the VIEW right the load is refused before the player state is looked
					// at.
					ErrorManager.CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_CANTLOADPLBECAUSECANTVIEWPB");
					return false;
				}
								
				// if the playerControler is not linkedToPGM, cool, let goooo
                if (this.m_PlayerControler.IsLinkedToPGM == false)
                {
                    return true;
                }

                // Lo-res players skip every channel and lock check.
                if( this.m_PlayerControler.IsLoResPlayer )
                    return true;


                // Here, unlike in VerifyLockAndRight, a channel the user cannot view refuses the
                // load.
                if (this.UserManager.CanViewRessource(m_PlayerControler.CurrentChannelInfo.LsmSerialNumber,
                                                      CIPRemoteConstants.LsmChannelType.PGM_WORKING_CHANNEL,
                                                      (byte)this.m_PlayerControler.CurrentChannelInfo.ChannelNum,
                                                      true) == false)
                {
                    ErrorManager.CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_CANTLOADPLBECAUSECANTCONTROLCHANNEL");
                    return false;
                }

                if (m_PlayerControler.ChannelLockType == global::PlayerControler.LockType.PlayerControler_LockType_READONLY)
                {
                    ErrorManager.CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_CANTLOADPLBECAUSECHANNELLOCKED");
                    return false;
                }

                // For LOCAL locks the message tells apart a channel held by another device from
                // one locked by a named user; both cases refuse.
                if (this.m_PlayerControler.ChannelLockType == global::PlayerControler.LockType.PlayerControler_LockType_LOCAL)
                {
					if (this.m_PlayerControler.HasControl == false)
					{                    
						ErrorManager.CErrorManager.ErrorManager.AddError((Form) null, "PLAYLIST_ERROR_CANTLOADPLBECAUSECHANNELOTHERDEVICE");
					}
					else
					{
						string userName = UserManager.GetUserName(m_PlayerControler.LockUserID());
						ErrorManager.CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_CANTLOADPLBECAUSECHANNELLOCKEDBY", userName);   
					}

					return false;
                }

                if (this.m_PlayerControler.ChannelLockType == global::PlayerControler.LockType.PlayerControler_LockType_SSERIAL)                    
                {
                    ErrorManager.CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_CANTLOADPLBECAUSECHANNELOTHERDEVICE");
                    return false;
                }
				
                // READONLY, LOCAL and SSERIAL are the lock types refused here; any other passes.
                return true;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex );
                return false;
            }
        }

		/// <summary>
		/// Returns the drag effect for an item dragged over this playlist. First, allowDrop is set
		/// from the drag type, lock state and rights; each check can only clear it, never set it
		/// back. Then, for allowed drags from the playlist grid, element statuses decide between
		/// None and All. Any exception is logged and leaves the initial None.
		/// </summary>
		public DragDropEffects AllowDragOver(CExchangeObject _ddItem, bool _fromPannelView)
        {
            DragDropEffects canDrop = DragDropEffects.None;

			try
			{
				bool allowDrop = true;

                switch (_ddItem.Type)
                {
                    case ExchangeObjectType.ClipOrTrainFromControlPanel: // Clip Or Train From ControlPanel
                    case ExchangeObjectType.ClipsFromSources:
                    case ExchangeObjectType.ClipsFromLibrary:
                    case ExchangeObjectType.ClipsFromHistoric: // Icon <C>
						
                        // Clip drags need a linked playlist. When the player is linked to PGM,
                        // they also need a lock type of LOCAL, NONE, LOCAL_PRIO or SSERIAL.
                        if (this.PlaylistItem == null ||
                            this.IsLinkedToPlaylist == false ||
                            (this.m_PlayerControler.IsLinkedToPGM == true && 
                                                                (this.m_PlayerControler.LockType != global::PlayerControler.LockType.PlayerControler_LockType_LOCAL &&
                                                                 this.m_PlayerControler.LockType != global::PlayerControler.LockType.PlayerControler_LockType_NONE &&
                                                                 this.m_PlayerControler.LockType != global::PlayerControler.LockType.PlayerControler_LockType_LOCAL_PRIO &&
                                                                 this.m_PlayerControler.LockType != global::PlayerControler.LockType.PlayerControler_LockType_SSERIAL )
                            ))
                        {
                            allowDrop = false;
                        }
                        
						// Timeline playlists refuse clip drops, as does a user without MODIFY.
						// When the playlist is null, this line throws, and the catch turns that
						// into None, the same answer as the check above.
						if(UserManager.CanI(global::UserManager.PLAYLIST.MODIFY, new int[] { this.m_PlaylistItem.ID.Value}) == false ||
						   this.PlaylistItem.IsTimeLine.Value)
						{
							allowDrop = false;
						}

                        // Case: Drag between TimeLine and Playlist 
                        if (_ddItem.PlayListItem_item != null &&
                             _ddItem.PlayListItem_item is PlaylistCtrlPlaylistElem && 
                            ClipIsATrain(((PlaylistCtrlPlaylistElem)_ddItem.PlayListItem_item).AssetItemID.Value))
                        {
                            // Deny drop of trains in another playlist from PgmView
                            if (this.m_View is PlaylistView)
                            {
                                // Within the train case, a PlaylistView refuses ET_ALAUNE trains
                                // dragged from a different playlist; trains from the same playlist
                                // pass this check.
                                if (_ddItem.PlayListItem_item != null &&
                                    _ddItem.PlayListItem_item is PlaylistCtrlPlaylistElem &&
                                    ((PlaylistCtrlPlaylistElem)_ddItem.PlayListItem_item).ElemType.Value == CIPRemoteConstants.ElemPlsType.ET_ALAUNE &&
                                    ((PlaylistCtrlPlaylistElem)_ddItem.PlayListItem_item).PlaylistItemID.Value != this.PlaylistItem.ID.Value)
                                {
                                    allowDrop = false;
                                }
                            }
                            else if (this.m_PlaylistItem.Playlist.FillKeyType.Value == 2)
                            {
                                // Outside a PlaylistView, a playlist whose FillKeyType is 2
                                // refuses any dragged train.
                                allowDrop = false;
                            }
                            else if (((PlaylistCtrlPlaylistElem)_ddItem.PlayListItem_item).VideoBorneIn.Value <= 0 &&
                                ((PlaylistCtrlPlaylistElem)_ddItem.PlayListItem_item).VideoBorneOut.Value > 0)
                            {// Back clip avec T-Out vide : on ne peut pas connaitre la durée
                                allowDrop = false;
                            }
                        }
                        else if (_ddItem.PrimaryKey > 0)
                        {
                            // Items known only by primary key are checked with ClipIsATrain, and a
                            // train is refused only when FillKeyType is 2.
                            if ((this.m_PlaylistItem.Playlist.FillKeyType.Value == 2)) // PgmOut
                            {
                                // Si clip est un train on peut pas le mettre dans pilotage.
                                int clipID = _ddItem.PrimaryKey;
                                if (ClipIsATrain(clipID))
                                {
                                    allowDrop = false;
                                }
                            }
                        }

                        break;
                    case ExchangeObjectType.PlaylistItem:
                        // PlIsInPlay is true when the player is linked to PGM with a lock type
                        // outside LOCAL, NONE, LOCAL_PRIO and SSERIAL, the same set the clip case
                        // accepts.
                        bool PlIsInPlay = false;
                        if (this.m_PlayerControler.IsLinkedToPGM == true && 
                                                                this.m_PlayerControler.LockType != global::PlayerControler.LockType.PlayerControler_LockType_LOCAL &&
                                                                this.m_PlayerControler.LockType != global::PlayerControler.LockType.PlayerControler_LockType_NONE &&
                            this.m_PlayerControler.LockType != global::PlayerControler.LockType.PlayerControler_LockType_LOCAL_PRIO &&
                                                                this.m_PlayerControler.LockType != global::PlayerControler.LockType.PlayerControler_LockType_SSERIAL )
                        {
                            PlIsInPlay = true;
                        }
						
						// There are two cases, by origin. From anywhere but the panel view, the
						// drop is refused when VerifyLockAndRight fails (MODIFY check on, no
						// message) or the channel is a preview channel. From the panel view, it is
						// refused on a preview channel or when PlIsInPlay is set. Because && binds
						// tighter than ||, the expression groups this way.
						if( _fromPannelView == false && 
						   (VerifyLockAndRight(false) == false || this.m_PlayerControler.CurrentChannelInfo.IsPrvChannel() ) ||
							_fromPannelView == true &&
							( this.m_PlayerControler.CurrentChannelInfo.IsPrvChannel() || PlIsInPlay == true ) )
						{
							allowDrop = false;
						}
						
						// Dropping a playlist onto itself is refused while this controller's own
						// drag-drop is running.
						if( _ddItem.PrimaryKey == this.m_PlaylistItem.ID.Value
						    && m_DoDragDropRunning == true )
						{
							allowDrop = false;
						}
						

                        break;
                    default:
                        // Any other exchange type is never accepted.
                        allowDrop = false;
                        break;
                }

                if (allowDrop == true)
                {
                    // Only drags from the playlist grid get status filtering; every other allowed
                    // drag gets All.
                    if (_ddItem.DragDropFromPlaylistGrid)
                    {
                        List<PlaylistCtrlPlaylistElem> clonableList = new List<PlaylistCtrlPlaylistElem>();
                        // A multi-element drag carries a list. It is filtered only when this
                        // playlist has a positive LSM serial number.
                        if (_ddItem.PlayListItem_item is System.Collections.IList)
                        {
                            bool bImgAndMov = false;
                            bool bStatusNbag = false;
                            clonableList = (List<PlaylistCtrlPlaylistElem>)_ddItem.PlayListItem_item;
                            List<int> ListErrorClip = new List<int>();
                            if (m_PlaylistItem.LsmSerialNum.Value > 0)
                            {
                                for (int cpt = 0; cpt < clonableList.Count; cpt++)
                                {
                                    // ET_ALAUNE elements in HOLD or NOK that are neither black nor
                                    // virtual clips are recorded by index as errors. Any ET_BG
                                    // element sets bImgAndMov.
                                    if (clonableList[cpt].ElemType.Value == CIPRemoteConstants.ElemPlsType.ET_ALAUNE)
                                    {
                                        if (((clonableList[cpt].Status == CIPRemoteConstants.ElemPlsStatus.EPS_HOLD ||
                                             clonableList[cpt].Status == CIPRemoteConstants.ElemPlsStatus.EPS_NOK)) &&
                                             (clonableList[cpt].IsBlackClip.Value == false && clonableList[cpt].IsVirtualClip.Value == false))
                                        {
                                            bStatusNbag = true;
                                            ListErrorClip.Add(cpt);
                                        }
                                    }
                                    else if (clonableList[cpt].ElemType.Value == CIPRemoteConstants.ElemPlsType.ET_BG)
                                    {
                                        bImgAndMov = true;
                                    }
                                }

                                // The drop is refused for an empty list, or when background
                                // elements are mixed with errored clips; for example, one ET_BG
                                // plus one HOLD clip gives None.
                                if ((clonableList.Count == 0) ||
                                    (bImgAndMov == true && bStatusNbag != false))
                                {
                                    canDrop = DragDropEffects.None;
                                }
                                else
                                {
                                    canDrop = DragDropEffects.All;
                                    // Errored elements are removed from the dragged list itself,
                                    // highest index first so earlier indices stay valid: errors at
                                    // 1 and 3 remove index 3, then index 1. The drag item
                                    // therefore holds only the accepted elements when the drop
                                    // happens.
                                    for (int cpt = ListErrorClip.Count - 1; cpt >= 0; cpt--)
                                    {
                                        clonableList.RemoveAt(ListErrorClip[cpt]);
                                    }
                                }
                            }
                            else
                            {
                                // With no positive LSM serial number, the list is accepted as it
                                // is, errored clips included.
                                canDrop = DragDropEffects.All;
                            }
                        }
                        else if (((PlaylistCtrlPlaylistElem)_ddItem.PlayListItem_item).ElemType.Value == CIPRemoteConstants.ElemPlsType.ET_ALAUNE)
                        {
                            // A single ET_ALAUNE element is refused when its status is NOK, HOLD
                            // or NBAG. Unlike in the list path, NBAG counts here and black or
                            // virtual clips get no exemption.
                            if ((((PlaylistCtrlPlaylistElem)_ddItem.PlayListItem_item).Status == CIPRemoteConstants.ElemPlsStatus.EPS_NOK ||
                                         ((PlaylistCtrlPlaylistElem)_ddItem.PlayListItem_item).Status == CIPRemoteConstants.ElemPlsStatus.EPS_HOLD ||
                                         ((PlaylistCtrlPlaylistElem)_ddItem.PlayListItem_item).Status == CIPRemoteConstants.ElemPlsStatus.EPS_NBAG))
                            {
                                canDrop = DragDropEffects.None;
                            }
                            else
                            {
                                canDrop = DragDropEffects.All;
                            }

                        }
                        else
                        {
                            // Single elements of other types are always accepted.
                            canDrop = DragDropEffects.All;
                        }
                    }
                    else
                        canDrop = DragDropEffects.All;
                }
                else
                {
                    canDrop = DragDropEffects.None;
                }
            }
            catch (Exception ex)
            {
                // The effect stays None when anything throws, so a failed check refuses the drop.
                Log.CLog.Log.AddException(m_LogType, ex );
            }

            return canDrop;
        }

		#endregion
	}
}

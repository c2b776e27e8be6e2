/*
 * Computes loop durations for playlist elements and runs a few channel commands of the playlist
 * controller. CalculDurationOfLoop walks the whole playlist and groups elements by loop id. When
 * it reaches the element flagged as last of its loop, it passes the group's indexes to
 * calculDuration, which sums clip lengths scaled by speed, minus the following clip's transition.
 * The result, or an empty time code when any length is unknown, is stored on the first and last
 * elements of the run. The other methods open the delete-unused dialog, pause the player in frame
 * or field mode, and write the user's post-view transition flash-frame setting to the database.
 * Every method logs exceptions instead of throwing them.
 */
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using RenlaNix;
using PlayerControler;
using IpdDataObject;
using ScreenManager;
using System.Data;
using CIpRemoteDb;
using Configuration;
using ComponentManager;

namespace PlaylistControler
{
    public partial class CPlaylistControler : MonitoringManager.IMonitorable, IChannelView
    {

        
        /// <summary>
        /// Returns the summed length of the Clip elements at the given playlist indexes, or -1 when
        /// any clip's length cannot be determined. Non-clip items add nothing but still count when
        /// searching for the next clip. Each clip's span is multiplied by SpeedD and divided by
        /// SpeedN, then the VideoEffectDuration of the next clip is subtracted. Example: In 100,
        /// Out 400, speeds 100/100 and a next transition of 25 give 300*100/100 = 300, minus 25 =
        /// 275. On an exception the sum built so far is returned.
        /// </summary>
        private Int32 calculDuration(List<int> selecteditems)
        {
            Int32 duration = 0;
            // The speed pair starts at 100/100, a ratio of 1, and is only ever reassigned, never
            // reset, so a clip without its own speed keeps the values left by an earlier clip in
            // the list.
            Int16 SpeedD = 100;
            Int16 SpeedN = 100;
            // Set when any clip has no usable out point; checked after the loop to turn the whole
            // result into -1.
            Boolean TrueClip = false;
            Int32 idxOfTransition = 0;
            Int32 idxOfClip = 0;
            try
            {
                for (int i = 0; i < selecteditems.Count; i++)
                {
                    // Defaults to the next position; the inner search moves it to the first later
                    // Clip, so if none exists the next item of any type, when present, supplies
                    // the transition.
                    idxOfClip = i + 1;
                    idxOfTransition = 0;
                    for (int j = i + 1; j < selecteditems.Count; j++)
                    {
                        if (PlaylistItem.PlaylistElems[selecteditems[j]].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.Clip)
                        {
                            idxOfClip = j;
                            break;
                        }
                    }
                    // Only Clip elements add to the duration.
                    if (PlaylistItem.PlaylistElems[selecteditems[i]].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.Clip)
                    {
                        // A zero in either speed field is treated as unset, which keeps the
                        // current pair and avoids dividing by a zero SpeedN.
                        if ((PlaylistItem.PlaylistElems[selecteditems[i]].Value.SpeedD.Value != 0)&&(PlaylistItem.PlaylistElems[selecteditems[i]].Value.SpeedN.Value != 0))
                        {
                            SpeedD = PlaylistItem.PlaylistElems[selecteditems[i]].Value.SpeedD.Value;
                            SpeedN = PlaylistItem.PlaylistElems[selecteditems[i]].Value.SpeedN.Value;
                        }
                        // Any start mode other than Take forces 300/300, a ratio of 1, overriding
                        // the clip's own speed.
                        if (PlaylistItem.PlaylistElems[selecteditems[i]].Value.StartMode.Value != CIPRemoteConstants.ElemPlsStartMode.Take)
                        {
                            SpeedD = 300;
                            SpeedN = 300;
                        }
                        // Non-train elements are measured from their bounds or LTC timecodes;
                        // train elements are measured by their in and out mark types.
                        if (PlaylistItem.PlaylistElems[selecteditems[i]].Value.isTrain.Value == false)
                        {
                            //Transitions
                            if (selecteditems.Count > idxOfClip && PlaylistItem.PlaylistElems.Count > selecteditems[idxOfClip])
                            {
                                // The bounds checks mean the last clip, whose idxOfClip equals
                                // Count, subtracts no transition.
                                idxOfTransition = PlaylistItem.PlaylistElems[selecteditems[idxOfClip]].Value.VideoEffectDuration.Value;
                            }
                            else
                            {
                                idxOfTransition = 0;
                            }
                            //Virtual & Cut
                            if (PlaylistItem.PlaylistElems[selecteditems[i]].Value.IsBlackClip.Value || PlaylistItem.PlaylistElems[selecteditems[i]].Value.IsVirtualClip.Value)
                            {
                                // Black and virtual clips use VideoBorneOut; a value of 0 or
                                // UInt32.MaxValue means there is no out point, so the total
                                // becomes -1.
                                if ((m_PlaylistItem.PlaylistElems[selecteditems[i]].Value.VideoBorneOut.Value == 0 ) ||
                                    (m_PlaylistItem.PlaylistElems[selecteditems[i]].Value.VideoBorneOut.Value == UInt32.MaxValue))
                                {
                                    TrueClip = true;
                                }
                                else
                                {
                                    // Example: In 50, Out 250, SpeedD 200, SpeedN 100 and
                                    // transition 10 give 200*200/100 = 400, minus 10 = 390. The
                                    // multiply happens before the divide, so integer truncation
                                    // only affects the final quotient.
                                    duration = duration + (int)((m_PlaylistItem.PlaylistElems[selecteditems[i]].Value.VideoBorneOut.Value - m_PlaylistItem.PlaylistElems[selecteditems[i]].Value.VideoBorneIn.Value) * SpeedD / SpeedN) - idxOfTransition;
                                }
                            }
                            else
                            {                  
                                // Regular clips use the LTC out timecode minus the in timecode; an
                                // empty out timecode marks the length as unknown.
                                if (PlaylistItem.PlaylistElems[selecteditems[i]].Value.VideoTCOutLTC.Value != TimeCode.Empty)
                                {
                                    duration += (int)((PlaylistItem.PlaylistElems[selecteditems[i]].Value.VideoTCOutLTC.Value - PlaylistItem.PlaylistElems[selecteditems[i]].Value.VideoTCInLTC.Value) * SpeedD / SpeedN) - idxOfTransition;
                                }
                                else
                                {
                                    TrueClip = true;
                                }                                
                            }
                        }
                        else
                        {
                            //FIXe & WIPE
                            if (PlaylistItem.PlaylistElems[selecteditems[i]].Value.TypeBorneIn == (Byte)CIPRemoteConstants.ElemPlsMarkType.Fixed)
                            {
                                // With a Fixed in mark, a Fixed out mark gives Out minus In, an
                                // Open out mark scales VideoBorneOut alone, and any other out mark
                                // makes the total -1.
                                if (PlaylistItem.PlaylistElems[selecteditems[i]].Value.TypeBorneOut == (Byte)CIPRemoteConstants.ElemPlsMarkType.Fixed)
                                {
                                    //Transitions
                                    if (selecteditems.Count > idxOfClip && PlaylistItem.PlaylistElems.Count > selecteditems[idxOfClip])
                                    {
                                        // When no next clip exists, idxOfTransition keeps the 0
                                        // set at the top of the outer loop.
                                        idxOfTransition = PlaylistItem.PlaylistElems[selecteditems[idxOfClip]].Value.VideoEffectDuration.Value;
                                    }
                                    duration = duration + ((int)((PlaylistItem.PlaylistElems[selecteditems[i]].Value.VideoBorneOut - PlaylistItem.PlaylistElems[selecteditems[i]].Value.VideoBorneIn) * SpeedD / SpeedN) - idxOfTransition);
                                }
                                else if (PlaylistItem.PlaylistElems[selecteditems[i]].Value.TypeBorneOut == (Byte)CIPRemoteConstants.ElemPlsMarkType.Open)
                                {
                                    //Transitions
                                    if (selecteditems.Count > idxOfClip && PlaylistItem.PlaylistElems.Count > selecteditems[idxOfClip])
                                    {
                                        idxOfTransition = PlaylistItem.PlaylistElems[selecteditems[idxOfClip]].Value.VideoEffectDuration.Value;
                                    }

                                    duration = duration + (int)( PlaylistItem.PlaylistElems[selecteditems[i]].Value.VideoBorneOut * SpeedD / SpeedN - idxOfTransition);
                                }
                                else 
                                {
                                    TrueClip = true;
                                }
                            }
                            else if(PlaylistItem.PlaylistElems[selecteditems[i]].Value.TypeBorneOut == (Byte)CIPRemoteConstants.ElemPlsMarkType.Open)
                            {
                                //Transitions
                                if (selecteditems.Count > idxOfClip && PlaylistItem.PlaylistElems.Count > selecteditems[idxOfClip])
                                {
                                    idxOfTransition = PlaylistItem.PlaylistElems[selecteditems[idxOfClip]].Value.VideoEffectDuration.Value;
                                }
                                // A non-Fixed in mark with an Open out mark also scales
                                // VideoBorneOut alone; any other combination makes the total -1.
                                duration = duration + (int)(PlaylistItem.PlaylistElems[selecteditems[i]].Value.VideoBorneOut * SpeedD / SpeedN - idxOfTransition);
                            }
                            else
                            {
                                TrueClip = true;
                            }
                        }
                    }
                }
                if (TrueClip)
                {
                    // A single unknown length invalidates the whole sum.
                    duration = -1;
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return duration;
        }
        /// <summary>
        /// determine si un element est en fin de boucle lors du passage en mode loop et met a jour le temps de boucle qui en decoule
        /// </summary>
        private void CalculDurationOfLoop()
        {
            try
            {
                // Loop holds the id of the run being collected, with 0 meaning none yet. Elements
                // with IDLoop 0 are skipped without ending the current run.
                UInt32 Loop = 0;
                List<int> selecteditems = new List<int>();
                TimeCode LoopDuration = new TimeCode();
                int NbElemInLoop = 0;

                PlaylistCtrlPlaylistElem loop_elem = new PlaylistCtrlPlaylistElem();

                for (int i = 0; i < PlaylistItem.PlaylistElems.Count; i++)
                {
                    if (PlaylistItem.PlaylistElems[i].Value.IDLoop.Value > 0 )
                    {
                        // A new loop id starts a new run: the time code takes this element's video
                        // format, the counter and index list are cleared, and this first element
                        // is kept as loop_elem.
                        if (Loop != PlaylistItem.PlaylistElems[i].Value.IDLoop.Value)
                        {
                            LoopDuration = new TimeCode(PlaylistItem.PlaylistElems[i].Value.VideoFormat.Value);
                            NbElemInLoop = 0;
                            Loop = PlaylistItem.PlaylistElems[i].Value.IDLoop.Value;
                            selecteditems.Clear();
                            loop_elem = PlaylistItem.PlaylistElems[i].Value;
                        }
                        selecteditems.Add(i);
                        NbElemInLoop++;
                        // The flagged last element closes the run; its duration is computed from
                        // all indexes collected so far, including its own.
                        if (PlaylistItem.PlaylistElems[i].Value.IsLastElemOfLoop.Value)
                        {
                            int duration = calculDuration(selecteditems);
                            // A zero result and -1 (unknown length) both store an empty time code
                            // rather than a zero duration.
                            if (duration > 0)
                            {
                                LoopDuration.SetIRQ((uint)duration);
                            }
                            else
                            {
                                LoopDuration = TimeCode.Empty;                                
                            }
                            // The count and duration are written to both the last element and
                            // loop_elem, which was taken from the first element of the run.
                            PlaylistItem.PlaylistElems[i].Value.NbElemInLoop.Value = NbElemInLoop;
                            PlaylistItem.PlaylistElems[i].Value.LoopDuration.Value = LoopDuration;
                            loop_elem.NbElemInLoop.Value = NbElemInLoop;
                            loop_elem.LoopDuration.Value = LoopDuration;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }       

        /// <summary>
        /// Open DeleteUnusedPlaylist Form (execute part)
        /// </summary>
        public void DeleteUnusedPlaylist()
        {
            DeleteUnused deleteEvent = null;
            try
            {

                // The dialog is placed manually relative to the view and shown modally with the
                // view as owner. The data-received handler is called only after the dialog closes.
                deleteEvent = new DeleteUnused();
                deleteEvent.StartPosition = FormStartPosition.Manual;
                ScreenManager.ScreenManager.SetFormLocation(deleteEvent, (Control)(object)m_View);
                deleteEvent.ShowDialog((Control)(object)m_View);
                deleteEvent.deleteEvent_ClipListNotifyDataReceived();

            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }

            finally
            {
                // Cleanup has its own try so that a failure here is logged rather than thrown from
                // finally. The view is reactivated after the modal dialog, and the dialog is then
                // disposed.
                try
                {
                    ActivateView();
                    if (deleteEvent != null)
                    {
                        deleteEvent.Dispose();
                        deleteEvent = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        internal void PauseOnFrame()
        {
            try
            {
                // The image mode is set before pausing, so the pause is issued with frame mode
                // already selected.
                m_PlayerControler.SetImgMode(CIPRemoteConstants.LsmChannelImgMode.Frame);
                m_PlayerControler.Pause();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        internal void PauseOnField()
        {
            try
            {
                // Same order as PauseOnFrame, with field mode selected before the pause.
                m_PlayerControler.SetImgMode(CIPRemoteConstants.LsmChannelImgMode.Field);
                m_PlayerControler.Pause();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }


        public void UpdateSettingPrvTransition( string _value )
        {
            CIpRemoteDb.CIpRemoteDb objDB = null;
            System.Data.SqlClient.SqlDataReader drInfo = null;
            try
            {
                // The database object is created for each call and destroyed in the finally block.
                objDB = new CIpRemoteDb.CIpRemoteDb("UpdateSettingPrvTransition", m_LogType);
                UserSetting userSetting = new UserSetting( objDB, this.UserManager.UserID);
                // The current value is read without a database query, before
                // LoadUserSettingsIntoMemory runs.
                Settings.Setting prvFlash = userSetting.GetUserSettingNoDB(Settings.CSettingInfo.SettingsID.PostViewTransitionAddFlashFrame);               
                userSetting.LoadUserSettingsIntoMemory();
                // Update DB if needed
                if ( !prvFlash.IsGlobal )
                {
                    // Only a non-global setting is replaced. A LOCAL setting holding _value is
                    // written to the database, and the user manager then reloads its settings from
                    // it. A global setting leaves everything unchanged.
                    prvFlash = Settings.SettingFactory.GetSetting(Settings.Setting.SettingType.LOCAL,
                                                              Settings.CSettingInfo.SettingsID.PostViewTransitionAddFlashFrame, _value, "", false);
                    // And update DB
                    userSetting.UpdateUserSettingInDB(prvFlash);
                    UserManager.UpdateUserSettingsFromDB();
                }
                
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Cleanup errors are logged separately so they do not escape the finally block.
                try
                {
                    if (drInfo != null)
                    {
                        drInfo.Close();
                        drInfo = null;
                    }
                    if (objDB != null)
                    {
                        objDB.Destroy();
                        objDB = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

    }
}

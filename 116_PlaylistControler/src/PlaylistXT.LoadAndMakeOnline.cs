/*
 * Reloads a playlist record from the database, optionally asks a playback machine to take it
 * online, then recomputes the on-air length of each angle group and raises a change event. Every
 * LoadPlaylist overload fills in defaults and ends in the six-argument one, which replaces
 * m_PlaylistItem with a freshly loaded copy, calls MakeOnline when the playlist is not yet on the
 * requested serial number, then runs CalculGroupTimes. Every MakeOnline overload ends in the
 * nine-argument one, which may ask the user to confirm element positions, edits m_PlaylistItem's
 * number and name, and sends one makeOnline command whose type follows the requested mode.
 * Exceptions are logged rather than rethrown.
 */
using System;
using static RenlaNix.CIPRemoteConstants;
using IpdDataObject;
using IpdUtilities;
using RenlaNix;
using CAVSP;

namespace PlaylistControler
{
    public partial class PlaylistXT
    {        
       /// <summary>
       /// Walks PlaylistElems once and sums the durations of Angle elements that belong to the
       /// current AngleGroup header. The total goes into that header's GroupOnAirDuration, or -1
       /// when any member's length cannot be worked out or its start mode is not synchronous. A
       /// group is closed when a header with a different ID appears or when the last element is
       /// reached.
       /// </summary>
       private void CalculGroupTimes()
       {
           try
           {
               // Zero means no group header has been seen yet, so nothing is written until a
               // header with a positive ID appears.
               int currentGroup = 0;
               int groupTime = 0;
               PlaylistCtrlPlaylistElem lastGroup = null;
               // The speed ratio starts at 100/100, a factor of one, and is not reset at group
               // boundaries. Once an element has both speeds nonzero, its SpeedD/SpeedN ratio
               // applies to it and to every later element until another element sets it. For
               // example, SpeedD 50 and SpeedN 100 turn a 200 duration into 200*50/100 = 100.
               short numEffVitInGroup=100;
               short denumEffVitInGroup=100;
               // Set when the current group contains a member whose duration or start mode makes
               // the group total unknown. The group is then written as -1 instead of the sum.
               bool _angleGroupFound = false;

               int elemdur;
               int OutEffect;

               for (int i = 0; i < m_PlaylistItem.PlaylistElems.Count; i++)
               {
                   // Repeating the ID of the current header does not start a new group, so the
                   // running total carries on.
                   if (m_PlaylistItem.PlaylistElems[i].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.AngleGroup &&
                        m_PlaylistItem.PlaylistElems[i].Value.ID.Value != currentGroup)
                   {
                       // Closes the previous group before switching. When this is the first
                       // header, currentGroup is 0 and nothing is written.
                       if (currentGroup > 0 && lastGroup!=null)
                       {
                           if (!_angleGroupFound)
                           {
                               lastGroup.GroupOnAirDuration.Value = groupTime;
                           }
                           else
                           {
                               lastGroup.GroupOnAirDuration.Value = -1;
                           }
                       }
                       // Each new group starts with a clean flag and a zero total, but it keeps
                       // the speed ratio.
                       _angleGroupFound = false;                       
                       currentGroup = m_PlaylistItem.PlaylistElems[i].Value.ID.Value;
                       lastGroup = m_PlaylistItem.PlaylistElems[i].Value;
                       groupTime = 0;
                   }

                   if (m_PlaylistItem.PlaylistElems[i].Value.SpeedD.Value != 0 &&
                       m_PlaylistItem.PlaylistElems[i].Value.SpeedN.Value != 0)
                   {
                       numEffVitInGroup = m_PlaylistItem.PlaylistElems[i].Value.SpeedD.Value;
                       denumEffVitInGroup = m_PlaylistItem.PlaylistElems[i].Value.SpeedN.Value;
                   }

                   // Only Angle elements whose IsInGroupID matches the open group are counted.
                   // Elements of other groups, and ungrouped elements, contribute nothing.
                   if (m_PlaylistItem.PlaylistElems[i].Value.IsInGroupID.Value > 0 &&
                       m_PlaylistItem.PlaylistElems[i].Value.IsInGroupID.Value == currentGroup &&
                       m_PlaylistItem.PlaylistElems[i].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.Angle)
                                      
                   {
                       elemdur = 0;
                       OutEffect = 0;
                       // For non-train elements, the next element's VideoEffectDuration is
                       // subtracted, whatever that element's type. The last element in the list
                       // therefore subtracts nothing.
                       if (!m_PlaylistItem.PlaylistElems[i].Value.isTrain.Value)
                       {
                           if (m_PlaylistItem.PlaylistElems.Count > i + 1)
                           {
                               OutEffect = m_PlaylistItem.PlaylistElems[i+1].Value.VideoEffectDuration.Value;
                           }

                           // Black and virtual clips take their length from the VideoBorne bounds,
                           // not from the LTC timecodes.
                           if (m_PlaylistItem.PlaylistElems[i].Value.IsBlackClip.Value ||
                            m_PlaylistItem.PlaylistElems[i].Value.IsVirtualClip.Value)
                           {
                               // An out bound of zero or less, or of uint.MaxValue, means the clip
                               // has no usable end, so the whole group becomes -1.
                               if (m_PlaylistItem.PlaylistElems[i].Value.VideoBorneOut.Value <= 0 ||
                                   m_PlaylistItem.PlaylistElems[i].Value.VideoBorneOut.Value == uint.MaxValue)
                               {
                                   _angleGroupFound = true;
                               }
                               else
                               {
                                   // Example: out 1000, in 400, ratio 100/100 and a next-element
                                   // effect of 25 give 600 - 25 = 575. The product is taken in
                                   // long before the result is cast back to int.
                                   elemdur = (int)((long)(m_PlaylistItem.PlaylistElems[i].Value.VideoBorneOut.Value - m_PlaylistItem.PlaylistElems[i].Value.VideoBorneIn.Value) * numEffVitInGroup / denumEffVitInGroup) - OutEffect;
                               }
                           }
                           else
                           {
                               // Ordinary clips use the LTC out minus in timecode difference,
                               // scaled by the same ratio and reduced by the next element's effect
                               // length.
                               elemdur = (int)((m_PlaylistItem.PlaylistElems[i].Value.VideoTCOutLTC.Value - m_PlaylistItem.PlaylistElems[i].Value.VideoTCInLTC.Value) * numEffVitInGroup / denumEffVitInGroup) - OutEffect;
                           }
                           groupTime = groupTime + elemdur;
                       }
                       else
                       {
                           // Train elements choose their formula from the bound types. Type 0 in
                           // and type 0 out use out minus in. Type 3 out uses VideoBorneOut alone
                           // as the length, whatever the in type. Any other combination makes the
                           // group -1.
                           if (m_PlaylistItem.PlaylistElems[i].Value.TypeBorneIn == 0)
                           {
                               if (m_PlaylistItem.PlaylistElems[i].Value.TypeBorneOut == 0)
                               {
                                   if (m_PlaylistItem.PlaylistElems.Count > i + 1)
                                   {
                                       OutEffect = m_PlaylistItem.PlaylistElems[i+1].Value.VideoEffectDuration.Value;
                                   }

                                   elemdur = (int)((m_PlaylistItem.PlaylistElems[i].Value.VideoBorneOut - m_PlaylistItem.PlaylistElems[i].Value.VideoBorneIn) * numEffVitInGroup / denumEffVitInGroup - OutEffect);
                                   groupTime = groupTime + elemdur;
                               }
                               else if (m_PlaylistItem.PlaylistElems[i].Value.TypeBorneOut == 3)
                               {
                                   if (m_PlaylistItem.PlaylistElems.Count > i + 1)
                                   {
                                       OutEffect = m_PlaylistItem.PlaylistElems[i+1].Value.VideoEffectDuration.Value;
                                   }

                                   elemdur = (int)(m_PlaylistItem.PlaylistElems[i].Value.VideoBorneOut * numEffVitInGroup / denumEffVitInGroup - OutEffect);                                                                      
                                   groupTime = groupTime + elemdur;
                               }
                               else
                               {
                                   _angleGroupFound = true;
                               }
                           }
                           else if (m_PlaylistItem.PlaylistElems[i].Value.TypeBorneOut == 3)
                           {

                               if (m_PlaylistItem.PlaylistElems.Count > i + 1)
                               {
                                   OutEffect = m_PlaylistItem.PlaylistElems[i+1].Value.VideoEffectDuration.Value;
                               }

                               elemdur = (int)(m_PlaylistItem.PlaylistElems[i].Value.VideoBorneOut * numEffVitInGroup / denumEffVitInGroup - OutEffect);
                               groupTime = groupTime + elemdur;
                           }
                           else
                           {
                               _angleGroupFound = true;
                           }
                       }

                       // A member that neither starts instantly nor starts at the same time point
                       // has no fixed place in the group timeline, so the group total is marked
                       // unknown.
                       if (m_PlaylistItem.PlaylistElems[i].Value.StartMode.Value != CIPRemoteConstants.ElemPlsStartMode.PLS_SYNCHRO_INSTANT  &&
                           m_PlaylistItem.PlaylistElems[i].Value.StartMode.Value != CIPRemoteConstants.ElemPlsStartMode.PLS_SYNCHRO_IN_SAME_TIME_POINT)
                       {
                           _angleGroupFound = true;
                       }
                   }

                   // The last element closes whatever group is open, because no further header
                   // will trigger the write.
                   if (i == m_PlaylistItem.PlaylistElems.Count - 1 && lastGroup!=null)
                   {
                       if (!_angleGroupFound)
                       {
                           lastGroup.GroupOnAirDuration.Value = groupTime;
                       }
                       else
                       {
                           lastGroup.GroupOnAirDuration.Value = -1;
                       }
                   }
               }               
           }
           catch (System.Exception _ex)
           {
               // On an exception, groups already written keep their new value and the rest keep
               // whatever they held before.
               Log.CLog.Log.AddException(m_LogType, _ex);
           }
       }

       /// <summary>
       /// Uses the default restore action RestoreElemToLastPosNotVerifiedByUser and no callback.
       /// That default is the value that lets MakeOnline show the element status check.
       /// </summary>
       public bool LoadPlaylist(int _LsmSerialNum, int _LsmPlaylistNum, bool linkToNewPl)
       {
           RenlaNix.CIPRemoteConstants.ActionRestoreForElemPlaylist ActionRestoreForElemPlaylist = RenlaNix.CIPRemoteConstants.ActionRestoreForElemPlaylist.RestoreElemToLastPosNotVerifiedByUser;          
           return LoadPlaylist(_LsmSerialNum, _LsmPlaylistNum, linkToNewPl, ref ActionRestoreForElemPlaylist, null);
       }

       
       /// <summary>
       /// Same default restore action, but the callback is passed on and stored when a make-online
       /// is attempted.
       /// </summary>
       public bool LoadPlaylist(int _LsmSerialNum, int _LsmPlaylistNum, bool linkToNewPl, CPlaylistControler.DelegateRecue _callBackRecue)
       {
           RenlaNix.CIPRemoteConstants.ActionRestoreForElemPlaylist ActionRestoreForElemPlaylist = RenlaNix.CIPRemoteConstants.ActionRestoreForElemPlaylist.RestoreElemToLastPosNotVerifiedByUser;
           return LoadPlaylist(_LsmSerialNum, _LsmPlaylistNum, linkToNewPl, ref ActionRestoreForElemPlaylist, _callBackRecue);
       }

       /// <summary>
       /// Passes no parent control, so any dialog raised by the status check has no owner form.
       /// </summary>
       public bool LoadPlaylist(int _LsmSerialNum, int _LsmPlaylistNum, bool linkToNewPl, ref RenlaNix.CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist, CPlaylistControler.DelegateRecue _callBackRecue)
       {
           return LoadPlaylist(_LsmSerialNum, _LsmPlaylistNum, linkToNewPl, ref _ActionRestoreForElemPlaylist, _callBackRecue, null);
       }
            

       /// <summary>
       /// Returns true only if the database load succeeds and any make-online step it triggers
       /// succeeds. The ref restore action may be replaced by the user's choice inside MakeOnline.
       /// Exceptions are logged and the flag as set so far is returned.
       /// </summary>
       public bool LoadPlaylist(int _LsmSerialNum, int _LsmPlaylistNum, bool linkToNewPl, ref RenlaNix.CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist, CPlaylistControler.DelegateRecue _callBackRecue, System.Windows.Forms.Control _ParentForm)
       {
           bool PlaylistLaoded = false;
           bool operationIsok = true;
           try
           {
               // The load goes into a new object carrying only the current ID. A failed load
               // therefore leaves m_PlaylistItem as it was.
               PlaylistItem PlaylistItem = new PlaylistItem();
               PlaylistItem.ID.Value = m_PlaylistItem.ID.Value;
               
               #region Chargement coté DB
               if (PlaylistItem.LoadFromDBEx(m_LoadProgressRestoreStatus))
               {
                   // From here on m_PlaylistItem is the reloaded copy, even if the make-online
                   // step later fails.
                   m_PlaylistItem = PlaylistItem;
                   PlaylistLaoded = true;

                   #region Mise en ligne de la playlist si c'est nécessaire
                   // A serial number of zero or less skips the make-online step, and the playlist
                   // is only reloaded and recomputed.
                   if (_LsmSerialNum > 0)
                   {
                       // Nothing is sent when the playlist already sits on the requested serial
                       // number. A playlist with serial 0 is sent as MOVEPLAYLIST_CONTX. One on
                       // another machine is sent as MOVEPLAYLIST_LOCALCX, which the nine-argument
                       // MakeOnline handles in its final branch, as
                       // COPYPLAYLIST_CONTX_WITH_CREATEFILE_ONLY.
                       if (m_PlaylistItem.LsmSerialNum.Value == 0 || m_PlaylistItem.LsmSerialNum.Value != _LsmSerialNum)
                       {
                           // The callback is stored only when a make-online is attempted.
                           // Otherwise the field keeps its previous value.
                           m_CallBackRecue = _callBackRecue;
                           if (m_PlaylistItem.LsmSerialNum.Value == 0)
                           {
                               operationIsok = MakeOnline(_LsmSerialNum, _LsmPlaylistNum, null, 0, CIPRemoteConstants.MakeOnline.MOVEPLAYLIST_CONTX, true, ref _ActionRestoreForElemPlaylist, _ParentForm);
                           }
                           else
                           {
                               operationIsok = MakeOnline(_LsmSerialNum, _LsmPlaylistNum, null, 0, CIPRemoteConstants.MakeOnline.MOVEPLAYLIST_LOCALCX, true, ref _ActionRestoreForElemPlaylist, _ParentForm);
                           }
                       }
                   }
                   #endregion
                   
                   #region recalcul du groupe
                   // Group times are recomputed on the newly loaded copy both when no make-online
                   // was needed and when it succeeded.
                   if (operationIsok)
                   {                      
                       CalculGroupTimes();
                   
                       
                       #region déclenchement des evenements
                       if (linkToNewPl)
                       {
                           // The event is raised through doBeginInvoke with the reloaded item:
                           // eNewPlaylistLinked when linking, ePlaylistUpdated otherwise.
                           CPlaylistControler.doBeginInvoke(eNewPlaylistLinked, m_PlaylistItem);
                       }
                       else
                       {
                           CPlaylistControler.doBeginInvoke(ePlaylistUpdated, m_PlaylistItem);
                           // Logs the current stack trace, so the log shows which caller triggered
                           // the plain reload.
                           Log.CLog.Log.AddLog(m_LogType, "LoadPlaylist " + Environment.StackTrace.ToString());
                       }
                       #endregion
                   }
                   else
                   {
                       // Reports failure even though m_PlaylistItem has already been replaced and
                       // no group times or events were produced.
                       PlaylistLaoded = false;
                   } 
                   #endregion
               }
                
               #endregion
           }
           catch (System.Exception _ex)
           {
               Log.CLog.Log.AddException(m_LogType, _ex);
           }
           
           return PlaylistLaoded;           
       }

       /// <summary>
       /// Passes no parent control. The next overload then supplies the default restore action.
       /// </summary>
       public bool MakeOnline(int _LsmSerialNum, int _LsmPlaylistNum, string _plName, int _OriginalPlayListForMove, RenlaNix.CIPRemoteConstants.MakeOnline _MakeOnline, bool _displayRestoreWindow)
       {
           return MakeOnline(_LsmSerialNum, _LsmPlaylistNum, _plName, _OriginalPlayListForMove, _MakeOnline, _displayRestoreWindow, null);
       }

       /// <summary>
       /// Starts from RestoreElemToLastPosNotVerifiedByUser, so the status check runs when
       /// _displayRestoreWindow is true. Any choice the user makes is discarded once this call
       /// returns.
       /// </summary>
       public bool MakeOnline(int _LsmSerialNum, int _LsmPlaylistNum, string _plName, int _OriginalPlayListForMove, RenlaNix.CIPRemoteConstants.MakeOnline _MakeOnline, bool _displayRestoreWindow, System.Windows.Forms.Control _ParentForm)
       {
           RenlaNix.CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist = RenlaNix.CIPRemoteConstants.ActionRestoreForElemPlaylist.RestoreElemToLastPosNotVerifiedByUser;
           return MakeOnline(_LsmSerialNum, _LsmPlaylistNum, _plName, _OriginalPlayListForMove, _MakeOnline, _displayRestoreWindow, ref _ActionRestoreForElemPlaylist, _ParentForm);
       }

       /// <summary>
       /// Passes no name and forwards the caller's ref restore action.
       /// </summary>
       public bool MakeOnline(int _LsmSerialNum, int _LsmPlaylistNum, int _OriginalPlayListForMove, RenlaNix.CIPRemoteConstants.MakeOnline _MakeOnline, bool _displayRestoreWindow, ref RenlaNix.CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist)
       {
           return MakeOnline(_LsmSerialNum, _LsmPlaylistNum, null, _OriginalPlayListForMove, _MakeOnline, _displayRestoreWindow, ref _ActionRestoreForElemPlaylist);
       }

       /// <summary>
       /// Lets the caller decide whether the source playlist is deleted, with no name and no parent
       /// control.
       /// </summary>
       public bool MakeOnline(int _LsmSerialNum, int _LsmPlaylistNum, int _OriginalPlayListForMove, RenlaNix.CIPRemoteConstants.MakeOnline _MakeOnline, bool _displayRestoreWindow, ref RenlaNix.CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist, bool _mustDeleteOriginalPl)
       {
           return MakeOnline(_LsmSerialNum, _LsmPlaylistNum, null, _OriginalPlayListForMove, _MakeOnline, _displayRestoreWindow, ref _ActionRestoreForElemPlaylist,null, _mustDeleteOriginalPl);
       }

       /// <summary>
       /// Default restore action and no name. The user's choice from the status check is not
       /// returned to the caller.
       /// </summary>
       public bool MakeOnline(int _LsmSerialNum, int _LsmPlaylistNum,  int _OriginalPlayListForMove, RenlaNix.CIPRemoteConstants.MakeOnline _MakeOnline, bool _displayRestoreWindow)
       {
           RenlaNix.CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist = RenlaNix.CIPRemoteConstants.ActionRestoreForElemPlaylist.RestoreElemToLastPosNotVerifiedByUser;          
           return MakeOnline(_LsmSerialNum, _LsmPlaylistNum, null, _OriginalPlayListForMove, _MakeOnline, _displayRestoreWindow, ref _ActionRestoreForElemPlaylist);
       }

       /// <summary>
       /// Adds no parent control before the full call.
       /// </summary>
       public bool MakeOnline(int _LsmSerialNum, int _LsmPlaylistNum, string _plName, int _OriginalPlayListForMove, RenlaNix.CIPRemoteConstants.MakeOnline _MakeOnline, bool _displayRestoreWindow, ref RenlaNix.CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist)
       {
           return MakeOnline(_LsmSerialNum, _LsmPlaylistNum,_plName, _OriginalPlayListForMove, _MakeOnline, _displayRestoreWindow, ref _ActionRestoreForElemPlaylist, null);
       }

       /// <summary>
       /// The source playlist deletion flag defaults to true here.
       /// </summary>
       public bool MakeOnline(int _LsmSerialNum, int _LsmPlaylistNum, string _plName, int _OriginalPlayListForMove, RenlaNix.CIPRemoteConstants.MakeOnline _MakeOnline, bool _displayRestoreWindow, ref RenlaNix.CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist, System.Windows.Forms.Control _ParentForm)
       {
           return MakeOnline(_LsmSerialNum, _LsmPlaylistNum, _plName, _OriginalPlayListForMove, _MakeOnline, _displayRestoreWindow, ref _ActionRestoreForElemPlaylist, _ParentForm, true);
       }

       /// <summary>
       /// Returns false if the user cancels the status check, if a remote move's source playlist is
       /// loaded on an AB roll, or if an exception occurs. It returns true in every other case,
       /// including when no routing is found and so nothing is sent. The reply arrives later under
       /// the ticket stored in m_MakeOnlineticket or m_MakeOnlineticketForCopy, depending on the
       /// mode.
       /// </summary>
       public bool MakeOnline(int _LsmSerialNum, int _LsmPlaylistNum, string _plName, int _OriginalPlayListForMove, RenlaNix.CIPRemoteConstants.MakeOnline _MakeOnline, bool _displayRestoreWindow, ref RenlaNix.CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist, System.Windows.Forms.Control _ParentForm, bool _mustDeleteOriginalPl)
       {
           try
           {
               bool PlaylistLaoded = true;
               // The check runs only for an authenticated user, with the window requested and the
               // action still at its default. The action chosen there replaces the ref parameter
               // and flows back to callers that passed it by ref.
               if (UserManager.CUserManager.UserManager.IsUserAuthentified)
               {
                   if (_displayRestoreWindow && _ActionRestoreForElemPlaylist == RenlaNix.CIPRemoteConstants.ActionRestoreForElemPlaylist.RestoreElemToLastPosNotVerifiedByUser)
                   {
                       PlaylistLaoded = CPlaylistControler.CheckPlaylistElemStatusForMakeOnline(m_PlaylistItem, out _ActionRestoreForElemPlaylist, _ParentForm);

                       if (!PlaylistLaoded)
                       {
                           return false;
                       }
                   }
               }

               UInt32 SendId = UInt32.MaxValue;
               LsmSerialNum LsmSerialNum = new LsmSerialNum();
               LsmSerialNum.SerialNum.Value = _LsmSerialNum;

               // An existing positive playlist number is kept, and a new one is taken only when
               // positive. Both these edits change m_PlaylistItem before any routing lookup, so
               // they persist even when nothing is sent.
               if (m_PlaylistItem.LsmPlaylistNum.Value <= 0 && _LsmPlaylistNum > 0)
               {
                   m_PlaylistItem.LsmPlaylistNum.Value = (short)_LsmPlaylistNum;
               }

               if (_plName != null)
               {
                   m_PlaylistItem.Name.Value = _plName;
               }
               #region Envoi
               // The routing lookup supplies the SendId that the command is addressed to. If no
               // route manages this serial number, no command is sent.
               if (CPlaylistControler.GetNumRoutageSynchroDBManagingThisLsm(_LsmSerialNum, out SendId) && SendId >= 0)
               {
                   int makeOnlineType = 0;
                   // These two modes send m_PlaylistItem itself, with no original playlist (-1)
                   // and the caller's delete flag. Their ticket goes into m_MakeOnlineticket.
                   if (_MakeOnline == CIPRemoteConstants.MakeOnline.MOVEPLAYLIST_CONTX ||
                       _MakeOnline == CIPRemoteConstants.MakeOnline.MOVEPLAYLIST_LOCALCX_AND_LOAD_CACHEBUS)
                   {
                       makeOnlineType = (int)_MakeOnline;
                       m_AVSP.IpClientPlaylistCommand.makeOnline(SendId, (byte)RemoteLocalAccess.Position, m_PlaylistItem.ID.Value, m_PlaylistItem, makeOnlineType, LsmSerialNum, UserManager.CUserManager.UserManager.UserID, -1, _mustDeleteOriginalPl, _ActionRestoreForElemPlaylist, m_AVSP.MyMachineID, out m_MakeOnlineticket);
                   }
                   else if (_MakeOnline == CIPRemoteConstants.MakeOnline.MOVEPLAYLIST_REMOTE)
                   {
                       // A remote move finds which serial number holds the original playlist. If
                       // that playlist is loaded on an AB roll there, the move is refused.
                       int trmId = CPlaylistControler.GetPlaylistLsmSerialNum(_OriginalPlayListForMove);
                       if (trmId > 0 && CPlaylistControler.IsPlaylistLoadedOnABRoll(trmId, _OriginalPlayListForMove, m_PlaylistItem.Name.Value))
                       {
                           return false;
                       }

                       makeOnlineType = (int)CIPRemoteConstants.MakeOnline.MOVEPLAYLIST_REMOTE;
                       // Sends the original playlist ID and always asks for the source to be
                       // deleted, ignoring _mustDeleteOriginalPl.
                       m_AVSP.IpClientPlaylistCommand.makeOnline(SendId, (byte)RemoteLocalAccess.Position, m_PlaylistItem.ID.Value, m_PlaylistItem, makeOnlineType, LsmSerialNum, UserManager.CUserManager.UserManager.UserID, _OriginalPlayListForMove,true, _ActionRestoreForElemPlaylist, m_AVSP.MyMachineID, out m_MakeOnlineticket);
                   }
                   else if (_MakeOnline == CIPRemoteConstants.MakeOnline.COPYPLAYLIST_REMOTE)
                   {
                       // A copy goes out as COPYPLAYLIST_CONTX only when both MSListID and
                       // FillKeyID are null. Otherwise it is sent as
                       // COPYPLAYLIST_CONTX_WITH_CREATEFILE_ONLY.
                       if (m_PlaylistItem.Playlist.MSListID.IsNull && m_PlaylistItem.Playlist.FillKeyID.IsNull)
                       {
                           makeOnlineType = (int)CIPRemoteConstants.MakeOnline.COPYPLAYLIST_CONTX;
                       }
                       else
                       {
                           makeOnlineType = (int)CIPRemoteConstants.MakeOnline.COPYPLAYLIST_CONTX_WITH_CREATEFILE_ONLY;
                       }
                       // The clone has VarID and UmID cleared before sending, while m_PlaylistItem
                       // keeps both. Copies use their own ticket field, m_MakeOnlineticketForCopy.
                       PlaylistItem PlaylistItemForMakeOnline = (PlaylistItem)m_PlaylistItem.Clone();
                       PlaylistItemForMakeOnline.VarID.SetToNull();
                       PlaylistItemForMakeOnline.UmID.SetToNull();
                     
                       m_AVSP.IpClientPlaylistCommand.makeOnline(SendId, (byte)RemoteLocalAccess.Position, m_PlaylistItem.ID.Value, PlaylistItemForMakeOnline, makeOnlineType, LsmSerialNum, UserManager.CUserManager.UserManager.UserID, -1, false, _ActionRestoreForElemPlaylist, m_AVSP.MyMachineID, out m_MakeOnlineticketForCopy);
                   }
                   else if (_MakeOnline == CIPRemoteConstants.MakeOnline.CREATEPLAYLIST_CONTX)
                   {
                       // A create sends a cleared clone with no deletion. Its ticket is kept only
                       // in a local variable, so no field records it.
                       makeOnlineType=(int)CIPRemoteConstants.MakeOnline.CREATEPLAYLIST_CONTX;
                       PlaylistItem PlaylistItemForMakeOnline = (PlaylistItem)m_PlaylistItem.Clone();
                       PlaylistItemForMakeOnline.VarID.SetToNull();
                       PlaylistItemForMakeOnline.UmID.SetToNull();
                       uint ticket = 0;

                       m_AVSP.IpClientPlaylistCommand.makeOnline(SendId, (byte)RemoteLocalAccess.Position, m_PlaylistItem.ID.Value, PlaylistItemForMakeOnline, makeOnlineType, LsmSerialNum, UserManager.CUserManager.UserManager.UserID, -1, false, _ActionRestoreForElemPlaylist, m_AVSP.MyMachineID, out ticket);
                   }
                   else if (_MakeOnline == CIPRemoteConstants.MakeOnline.AUTO_MAKE_ONLINE)
                   {
                       // Auto make-online also sends a cleared clone, but asks for deletion, and
                       // its ticket is likewise dropped.
                       makeOnlineType = (int)CIPRemoteConstants.MakeOnline.AUTO_MAKE_ONLINE;
                       PlaylistItem PlaylistItemForMakeOnline = (PlaylistItem)m_PlaylistItem.Clone();
                       PlaylistItemForMakeOnline.VarID.SetToNull();
                       PlaylistItemForMakeOnline.UmID.SetToNull();
                       uint ticket = 0;

                       m_AVSP.IpClientPlaylistCommand.makeOnline(SendId, (byte)RemoteLocalAccess.Position, m_PlaylistItem.ID.Value, PlaylistItemForMakeOnline, makeOnlineType, LsmSerialNum, UserManager.CUserManager.UserManager.UserID, -1, true, _ActionRestoreForElemPlaylist, m_AVSP.MyMachineID, out ticket);
                   }
                   else
                   {
                       // All remaining modes, MOVEPLAYLIST_LOCALCX included, are sent as
                       // create-file-only copies. Deletion is requested only when the clone has no
                       // positive playlist number: a clone with number 3 sends false, and one with
                       // 0 sends true.
                       makeOnlineType = (int)CIPRemoteConstants.MakeOnline.COPYPLAYLIST_CONTX_WITH_CREATEFILE_ONLY;
                       PlaylistItem PlaylistItemForMakeOnline = (PlaylistItem)m_PlaylistItem.Clone();
                       PlaylistItemForMakeOnline.VarID.SetToNull();
                       PlaylistItemForMakeOnline.UmID.SetToNull();

                       m_AVSP.IpClientPlaylistCommand.makeOnline(SendId, (byte)RemoteLocalAccess.Position, m_PlaylistItem.ID.Value, PlaylistItemForMakeOnline, makeOnlineType, LsmSerialNum, UserManager.CUserManager.UserManager.UserID, -1, (PlaylistItemForMakeOnline.LsmPlaylistNum.Value > 0 ? false : true), _ActionRestoreForElemPlaylist, m_AVSP.MyMachineID, out m_MakeOnlineticket);
                   }
               }
               #endregion
           }
           catch (System.Exception _ex)
           {
               Log.CLog.Log.AddException(m_LogType, _ex);
               // A thrown send or clone is logged and reported as false, whatever state
               // m_PlaylistItem was left in.
               return false;
           }
           return true;
       }
       
    }
}

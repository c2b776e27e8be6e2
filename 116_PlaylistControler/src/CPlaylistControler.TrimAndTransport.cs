/*
 * Maps timecodes onto a playlist element's field range, applies trims to an element, and forwards
 * transport commands (play, pause, skip, live, next, recue, cue-in) to the player controller.
 * TrimAssetItemAPI finds the element by GUID in the loaded playlist or loads it from the database,
 * checks the user's timecode right, and parses both timecode strings with GenerateTC. It turns
 * each into a field offset with GetCompleteTCField, writes the offsets into a clone, and submits
 * clone and original through m_PlaylistsXT.UpdateElem. The trim is bracketed by a pending ticket
 * and a TreatOperationSucceed call in a finally block. Transport methods share m_PlayerControler
 * and, for speed and cue-in, m_elemOnAir, and log rather than rethrow exceptions.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using RenlaNix;
using IpdDataObject;
using System.Xml.Serialization;
using MonitoringManager;
using ScreenManager;
using System.Windows.Forms;
using ErrorManager;
using Log;
using VideoPanel;
using ControlPanel;
using UserManager;
using XFileManager;
using PlayerControler;
using MetadataII;
using BinManager;
using ComponentManager;
using CIpRemoteCom;
using MacroCommandes;
using VirtuelPlaylistElemManager;
using KeywordOperations;
using UndoManager;
using System.Drawing.Drawing2D;
using IpdConnection;
using DragDropManager;
using ShuttlePro;

namespace PlaylistControler
{
    /// <summary>
    /// Class CPlaylistControler. Allow to perform specific
    /// actions specific to player type Playlist
    /// </summary>
    public partial class CPlaylistControler : IMonitorable, IChannelView
    {
        #region methods
        
        /// <summary>
        /// Gets the complete TC field.
        /// </summary>
        /// <param name="_TC">The _ TC.</param>
        /// <param name="_Field">The _ field.</param>
        /// <param name="_PlaylistCtrlPlaylistElem">The _ playlist CTRL playlist elem.</param>
        /// <param name="_ErrorMsg">The _ error message.</param>
        /// <returns>bool</returns>
        private bool GetCompleteTCField(ref TimeCode _TC, ref uint _Field, PlaylistCtrlPlaylistElem _PlaylistCtrlPlaylistElem, out string _ErrorMsg)
        {
            // Defaults to failure; only the in-range branches below set true, and an exception
            // leaves false with the exception logged.
            bool retVal = false;
            _ErrorMsg = string.Empty;
            PlaylistCtrlPlaylistElem elem = null;
            // PAL is only the fallback until the element's own format is read.
            RenlaNix.CIPRemoteConstants.LSM_Video videoFormat = RenlaNix.CIPRemoteConstants.LSM_Video.LSM_PAL;
            // _Field is zeroed up front, so failure paths and the virtual-clip path all hand back
            // 0 in it.
            _Field = 0;
            try
            {
                elem = _PlaylistCtrlPlaylistElem;
                if (elem != null)
                {
                    // Train elements take their format from the train TC in rather than the
                    // primary video TC in.
                    videoFormat = elem.VideoTCInPrimary.Value.VideoFormat;
                    if (elem.isTrain.Value)
                    {
                        videoFormat = elem.TrainVideoTCINPrimary.Value.VideoFormat;
                    }
                    // Aligns the caller's timecode to the element's format before any comparison;
                    // since _TC is passed by ref, the caller keeps the converted value.
                    if (_TC.VideoFormat != videoFormat)
                    {
                        _TC.SetVideoFormat(videoFormat);
                    }
#region virtuel clip
                    // Only clip elements are resolved; any other type falls through to the
                    // "Incorrect ElemType" message.
                    if (elem.ElemType.Value == RenlaNix.CIPRemoteConstants.ElemPlsType.CST_PLSELEM_TYPE_CLIP)
                    {
                        if (!elem.isTrain.Value)
                        {
                            // Raises the date part of _TC to the element's date when it is
                            // earlier: the in-limit date when the out bound is synchro or there is
                            // no out limit, otherwise the out-limit date. From TrimAssetItemAPI
                            // the timecodes arrive dated DateTime.MinValue, so this step gives
                            // them a real date before comparison. A later date is never lowered.
                            if (elem.TypeBorneOut.Value == RenlaNix.CIPRemoteConstants.ElemPlsTypeBorneOut.LPBONTYPE_SYNCHRO ||
                                elem.LimitOutPrimary.IsNull)
                            {
                                TimeCode limitTC = elem.LimitInPrimary.Value;
                                if (_TC.ToDateTime().Date < limitTC.ToDateTime().Date)
                                {
                                    _TC.SetDate(limitTC.ToDateTime());
                                }
                            }
                            else
                            {
                                if (_TC.ToDateTime().Date < elem.LimitOutPrimary.Value.ToDateTime().Date)
                                {
                                    _TC.SetDate(elem.LimitOutPrimary.Value.ToDateTime());
                                }
                            }
                            // Virtual clips are only range-checked; _Field stays 0 and the caller
                            // gets just true or false.
                            if (elem.ClipLouthID.Value == CUtilities.s_VirtualClipLouthID)
                            {
                                bool bInRange = false;
                                // With an asset item the range starts at LimitInPrimary and is
                                // open-ended when there is no out limit.
                                if (elem.AssetItemID.Value > 0)
                                {
                                    if (elem.LimitOutPrimary.IsNull)
                                    {
                                        if (_TC >= elem.LimitInPrimary.Value)
                                        {
                                            bInRange = true;
                                        }
                                    }
                                    else
                                    {
                                        // tc is the duration between _TC and LimitInPrimary;
                                        // adding its field count back onto LimitInPrimary and
                                        // comparing with LimitOutPrimary requires _TC to lie
                                        // strictly before the out limit.
                                        TimeCode tc = TimeCode.GetDuration(_TC, elem.LimitInPrimary.Value);
                                        if (_TC >= elem.LimitInPrimary.Value &&
                                            (elem.LimitInPrimary.Value + tc.ToIRQ()) < elem.LimitOutPrimary.Value)
                                        {
                                            bInRange = true;
                                        }
                                    }
                                }
                                else 
                                    if (_TC.ToIRQ() >= elem.INVirtual.Value.ToIRQ() && _TC.ToIRQ() < elem.OUTVirtual.Value.ToIRQ())
                                {
                                    // Reached when there is no asset item and _TC falls in the
                                    // half-open interval from INVirtual up to but not including
                                    // OUTVirtual, compared as field counts.
                                    bInRange = true;
                                }
                                if (bInRange)
                                {
                                    retVal = true;
                                }
                                else
                                {
                                    // The error names the virtual clip, with the display key
                                    // appended only when one is set.
                                    if (elem.AssetItemDisplayLsmKey.IsNull)
                                    {
                                        _ErrorMsg = ErrorManager.CErrorManager.ErrorManager.GetMessageFromCode("PLAYLIST_ERROR_TCNOTINRANGE", elem.NameVirtual.ToString().Trim());
                                    }
                                    else
                                    {
                                        _ErrorMsg = ErrorManager.CErrorManager.ErrorManager.GetMessageFromCode("PLAYLIST_ERROR_TCNOTINRANGE", elem.NameVirtual.ToString().Trim() + " - " + elem.AssetItemDisplayLsmKey.Value);
                                    }
                                    retVal = false;
                                }
                            }
                            else
                            {
                                TimeCode duration = TimeCode.GetDuration(_TC, elem.LimitInPrimary.Value);
                                // Regular clips must have _TC at or after the element's video TC
                                // in; earlier values are rejected without computing a field.
                                if (_TC >= elem.VideoTCInPrimary.Value)
                                {
                                    // The field is ProtectIn plus the fields elapsed since
                                    // LimitInPrimary, so it is relative to the clip's protected
                                    // start; e.g. ProtectIn 100 and _TC 50 fields after
                                    // LimitInPrimary gives _Field 150.
                                    _Field = elem.ProtectIn.Value + (TimeCode.GetDuration(_TC, elem.LimitInPrimary.Value)).ToIRQ();
                                    // Accepted when below ProtectOut, or at any value when the out
                                    // bound is synchro.
                                    if (_Field >= elem.ProtectIn.Value && (_Field < elem.ProtectOut.Value ||
                                        elem.TypeBorneOut.Value == RenlaNix.CIPRemoteConstants.ElemPlsTypeBorneOut.LPBONTYPE_SYNCHRO))
                                    {
                                        retVal = true;
                                    }
                                    else
                                    {
                                        _ErrorMsg = ErrorManager.CErrorManager.ErrorManager.GetMessageFromCode("PLAYLIST_ERROR_TCNOTINRANGE", elem.ClipName.ToString().Trim() + " - " + elem.AssetItemDisplayLsmKey);
                                        retVal = false;
                                    }
                                }
                                else
                                {
                                    _ErrorMsg = ErrorManager.CErrorManager.ErrorManager.GetMessageFromCode("PLAYLIST_ERROR_TCNOTINRANGE", elem.ClipName.ToString().Trim() + " - " + elem.AssetItemDisplayLsmKey);
                                    retVal = false;
                                }
                            }
                        }
                        else
                        {
#region train
                            // Force-sync trains get no date adjustment and no field; retVal stays
                            // false and _ErrorMsg stays empty.
                            if (elem.TypeBorneIn.Value != RenlaNix.CIPRemoteConstants.ElemPlsTypeBorneIn.LPBINTYPE_FORCESYNC)
                            {
                                // With both train in and train out known, the date is raised to
                                // the train-out date; with no train out, the date is derived from
                                // the out-bound type.
                                if (elem.TrainVideoTCINPrimary.Value != TimeCode.Empty && elem.TrainVideoTCOUTPrimary.Value != TimeCode.Empty)
                                {
                                    if (_TC.ToDateTime().Date < elem.TrainVideoTCOUTPrimary.Value.ToDateTime().Date)
                                    {
                                        _TC.SetDate(elem.TrainVideoTCOUTPrimary.Value.ToDateTime());
                                    }
                                }
                                else if (elem.TrainVideoTCOUTPrimary.Value == TimeCode.Empty)
                                {
                                    if (elem.TypeBorneOut.Value == RenlaNix.CIPRemoteConstants.ElemPlsTypeBorneOut.TRAINTYPE_TRAINDURATION)
                                    {
                                        // For train duration, the end is train in plus
                                        // VideoBorneOut, so VideoBorneOut is used here as a length
                                        // in fields.
                                        TimeCode ToDateTime = elem.TrainVideoTCINPrimary.Value + elem.VideoBorneOut.Value;
                                        if (_TC.ToDateTime().Date < ToDateTime.ToDateTime().Date)
                                        {
                                            _TC.SetDate(ToDateTime.ToDateTime());
                                        }
                                    }
                                    else if (elem.TypeBorneOut.Value == RenlaNix.CIPRemoteConstants.ElemPlsTypeBorneOut.LPBONTYPE_SYNCHRO)
                                    {
                                        // For synchro, the candidate date comes from train in plus
                                        // _TC's own field count, while the trigger compares
                                        // against train in's date.
                                        TimeCode ToDateTime = elem.TrainVideoTCINPrimary.Value + (long)_TC.ToIRQ();
                                        if (_TC.ToDateTime().Date < elem.TrainVideoTCINPrimary.Value.ToDateTime().Date)
                                        {
                                            _TC.SetDate(ToDateTime.ToDateTime());
                                        }
                                    }
                                }
                                // The field is VideoBorneIn plus the fields since
                                // TrainVideoTCINPrimary, computed before the lower-bound test;
                                // e.g. VideoBorneIn 200 and _TC 25 fields after train in gives
                                // 225.
                                _Field = elem.VideoBorneIn.Value + (TimeCode.GetDuration(_TC, elem.TrainVideoTCINPrimary.Value)).ToIRQ();
                                if (_TC >= elem.TrainVideoTCINPrimary.Value)
                                {
                                    // && binds tighter than ||, so this accepts a field at or
                                    // above VideoBorneIn together with either being below
                                    // VideoBorneOut for a plain train, or any field for
                                    // train-duration or synchro out types.
                                    if (_Field >= elem.VideoBorneIn.Value && (_Field < elem.VideoBorneOut.Value &&
                                        elem.TypeBorneOut.Value == RenlaNix.CIPRemoteConstants.ElemPlsTypeBorneOut.TRAINTYPE_TRAIN || 
                                        (elem.TypeBorneOut.Value == RenlaNix.CIPRemoteConstants.ElemPlsTypeBorneOut.TRAINTYPE_TRAINDURATION ||
                                        elem.TypeBorneOut.Value == RenlaNix.CIPRemoteConstants.ElemPlsTypeBorneOut.LPBONTYPE_SYNCHRO))
                                    )
                                    {
                                        // For train duration, VideoBorneOut counts from
                                        // VideoBorneIn, so the field must stay below their sum;
                                        // with 200 and 500, fields from 700 up are rejected.
                                        if (elem.TypeBorneOut.Value == RenlaNix.CIPRemoteConstants.ElemPlsTypeBorneOut.TRAINTYPE_TRAINDURATION &&
                                            elem.VideoBorneIn.Value + elem.VideoBorneOut.Value <= _Field)
                                        {
                                            _ErrorMsg = ErrorManager.CErrorManager.ErrorManager.GetMessageFromCode("PLAYLIST_ERROR_TCNOTINRANGE", elem.ClipName.ToString().Trim() + " - " + elem.AssetItemDisplayLsmKey);
                                            return false;
                                        }
                                        retVal = true;
                                    }
                                    else
                                    {
                                        _ErrorMsg = ErrorManager.CErrorManager.ErrorManager.GetMessageFromCode("PLAYLIST_ERROR_TCNOTINRANGE", elem.ClipName.ToString().Trim() + " - " + elem.AssetItemDisplayLsmKey);
                                        retVal = false;
                                    }
                                }
                                else
                                {
                                    _ErrorMsg = ErrorManager.CErrorManager.ErrorManager.GetMessageFromCode("PLAYLIST_ERROR_TCNOTINRANGE", elem.ClipName.ToString() + " - " + elem.AssetItemDisplayLsmKey);
                                    retVal = false;
                                }
                            }
#endregion
                        }
                    }
                    else
#endregion
                    {
                        // Non-clip types end here with retVal still false.
                        _ErrorMsg = "Incorrect ElemType : " + elem.ElemType.Value.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and reported as false, with whatever _ErrorMsg was already
                // set.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return retVal;
        }

        /// <summary>
        /// Trims the asset item API.
        /// </summary>
        /// <param name="_PlaylistElementID">The _ playlist element ID.</param>
        /// <param name="_TCIn">The _ TC in.</param>
        /// <param name="_TCOut">The _ TC out.</param>
        /// <param name="_forceCheckBorneOut">if set to <c>true</c> [_force check borne out].</param>
        /// <param name="_Error">The _ error.</param>
        /// <returns>bool</returns>
        public bool TrimAssetItemAPI(Guid _PlaylistElementID, string _TCIn, string _TCOut, bool _forceCheckBorneOut, out string _Error)
        {
            bool retVal = false;
            _Error = string.Empty;
            // A single undo ID is generated per trim and handed to UpdateElem.
            Guid undoID = Guid.NewGuid();
            PlaylistCtrlPlaylistElem elem = null;
            PlaylistCtrlPlaylistElem newElem = null;
            // uint.MaxValue marks a field that was never resolved; the bound choices below treat
            // it like 0.
            uint fieldIn = uint.MaxValue;
            uint fieldOut = uint.MaxValue;
            bool valueInSuccess = false;
            // The timecode strings carry no date; GenerateTC stamps this minimum date and
            // GetCompleteTCField later raises it to the element's limit date.
            DateTime defaultDate = DateTime.MinValue;
            TimeCode tcIn = null;
            TimeCode tcOut = null;
            RenlaNix.CIPRemoteConstants.LSM_Video videoFormat = RenlaNix.CIPRemoteConstants.LSM_Video.LSM_PAL;
            try
            {
                // Registers a pending operation under uint.MaxValue; the finally block closes it
                // with the same key whether or not the trim succeeds.
                m_PlaylistsXT.AddTicketOpPending(uint.MaxValue, "TrimAssetItemAPI");
                // Searching the loaded playlist first makes the in-memory element the before image
                // passed to UpdateElem.
                for (int i = 0; i < m_PlaylistItem.PlaylistElems.Count; i++)
                {
                    if (m_PlaylistItem.PlaylistElems[i].Value.ElemGuid.Value == _PlaylistElementID)
                    {
                        elem = m_PlaylistItem.PlaylistElems[i].Value;
                        break;
                    }
                }
                // Not in the current playlist: the GUID is resolved to a database ID and loaded. A
                // failed load sets _Error, but elem is still non-null, so processing continues
                // with that object.
                if ( elem == null)
                {
                    elem = new PlaylistCtrlPlaylistElem();
                    elem.ID.Value = IpdDataObject.PlaylistElem.GetIDByGuid(_PlaylistElementID);
                    if (!elem.LoadFromDBEx())
                    {
                        _Error = "Cannot load Data from your PlaylistElemID : " + _PlaylistElementID.ToString();
                    }
                }
                if (elem != null)
                {
                    // The timecode-manipulation right is checked against the element's playlist;
                    // without it the method returns false with _Error empty.
                    if (global::UserManager.CUserManager.UserManager.CanI(global::UserManager.PLAYLIST.MANIP_TC, elem.PlaylistItemID.Value))
                    {
                        videoFormat = elem.VideoTCInPrimary.Value.VideoFormat;
                        if (elem.isTrain.Value)
                        {
                            videoFormat = elem.TrainVideoTCINPrimary.Value.VideoFormat;
                        }
                        // Both timecodes use the element's format, with trains taking the train
                        // TC-in format, matching GetCompleteTCField.
                        tcIn = new TimeCode(videoFormat);
                        tcOut = new TimeCode(videoFormat);
                        // Each stage records a message only if none is set yet, so the caller sees
                        // the earliest failure.
                        if (GenerateTC(ref tcIn, _TCIn, defaultDate))
                        {
                            valueInSuccess = true;
                        }
                        else if (_Error == string.Empty)
                        {
                            _Error = "Incorrect TC in format";
                        }

                        // valueInSuccess stays true only when both strings parse.
                        if (GenerateTC(ref tcOut, _TCOut, defaultDate) && valueInSuccess != false)
                        {
                            valueInSuccess = true;
                        }
                        else
                        {
                            valueInSuccess = false;
                            if (_Error == string.Empty)
                            {
                                _Error =  "Incorrect TC in format";
                            }
                        }
                        string error = string.Empty;
                        // The in timecode is resolved to a field only after parsing succeeded; the
                        // short-circuit skips GetCompleteTCField otherwise.
                        if (valueInSuccess && GetCompleteTCField(ref tcIn, ref fieldIn, elem, out error))
                        {
                            valueInSuccess = true;
                        }
                        else
                        {
                            valueInSuccess = false;
                            if (_Error == string.Empty)
                            {
                                _Error = error;
                            }
                        }
                        error = string.Empty;
                        // The out timecode is resolved only if everything before succeeded, so a
                        // failed in resolution also skips this call.
                        if (valueInSuccess && GetCompleteTCField(ref tcOut, ref fieldOut, elem, out error))
                        {
                            valueInSuccess = true;
                        }
                        else
                        {
                            if (_Error == string.Empty)
                            {
                                _Error = error;
                            }
                            valueInSuccess = false;
                        }

                        if (valueInSuccess)
                        {
                            // Edits go onto a clone with change flags reset, so only fields
                            // written below are flagged and elem remains the unchanged before
                            // image.
                            newElem = (PlaylistCtrlPlaylistElem)elem.Clone();
                            newElem.ResetAllWasChanged();

                            // Reads as (fieldIn resolved and positive) or not a train: non-train
                            // elements always take fieldIn as an ignore-sync in bound, while a
                            // train without a usable in field is switched to force-sync.
                            if (fieldIn > 0 && fieldIn != uint.MaxValue || !newElem.isTrain.Value)
                            {
                                newElem.VideoBorneIn.Value = fieldIn;
                                newElem.AudioBorneIn.Value = fieldIn;
                                newElem.TypeBorneIn.Value = RenlaNix.CIPRemoteConstants.ElemPlsTypeBorneIn.LPBINTYPE_IGNORESYNC;
                                // Setting an explicit in bound also zeroes TrainDelay.
                                newElem.TrainDelay.Value = 0;
                            }
                            else
                            {
                                newElem.TypeBorneIn.Value = RenlaNix.CIPRemoteConstants.ElemPlsTypeBorneIn.LPBINTYPE_FORCESYNC;
                            }

                            // A positive resolved out field becomes a fixed out bound, and any
                            // positive train delay duration is nulled.
                            if (fieldOut > 0 && fieldOut != uint.MaxValue)
                            {
                                if (newElem.TrainDelayDuration.Value > 0)
                                {
                                    newElem.TrainDelayDuration.SetToNull();
                                }
                                newElem.VideoBorneOut.Value = fieldOut;
                                newElem.AudioBorneOut.Value = fieldOut;
                                newElem.TypeBorneOut.Value = RenlaNix.CIPRemoteConstants.ElemPlsTypeBorneOut.LPBONTYPE_FIX;

                                // ProtectOut is widened to the new out when it would otherwise end
                                // before it.
                                if (newElem.ProtectOut.Value < newElem.AudioBorneOut.Value)
                                {
                                    newElem.ProtectOut.Value = fieldOut;
                                }
                            }
                            else if (!newElem.isTrain.Value)
                            {
                                // A non-train without an out field gets uint.MaxValue as its out
                                // bound.
                                newElem.VideoBorneOut.Value = uint.MaxValue;
                                newElem.AudioBorneOut.Value = uint.MaxValue;
                            }
                            else
                            {
                                // A train without an out field becomes synchro with 0 fields.
                                newElem.VideoBorneOut.Value = 0;
                                newElem.AudioBorneOut.Value = 0;
                                newElem.TypeBorneOut.Value = RenlaNix.CIPRemoteConstants.ElemPlsTypeBorneOut.LPBONTYPE_SYNCHRO;
                            }
                            // ID is flagged as changed along with the bound fields written above.
                            newElem.ID.WasChanged = true;

                            // INVirtual is LimitInPrimary shifted by VideoBorneIn minus ProtectIn
                            // fields, the inverse of GetCompleteTCField's formula; e.g. ProtectIn
                            // 100 and VideoBorneIn 150 put INVirtual 50 fields after
                            // LimitInPrimary.
                            newElem.INVirtual.Value = newElem.LimitInPrimary.Value + (long)newElem.VideoBorneIn.Value -
                                (long)newElem.ProtectIn.Value;
                            
                            // OUTVirtual is recomputed the same way only when an out limit exists.
                            if (newElem.LimitOutPrimary.Value != TimeCode.Empty)
                            {
                                newElem.OUTVirtual.Value = newElem.LimitInPrimary.Value + (long)newElem.VideoBorneOut.Value -
                                    (long)newElem.ProtectIn.Value;
                            }

                            // In normal mode the virtual bounds keep only their time of day; any
                            // other mode is set to BDS_FORCE.
                            if (newElem.BoundariesMode.Value == RenlaNix.CIPRemoteConstants.BoundariesMode.BDS_NORMAL)
                            {
                                newElem.INVirtual.Value.SetDateToNull();
                                newElem.OUTVirtual.Value.SetDateToNull();
                            }
                            else
                            {
                                newElem.BoundariesMode.Value = RenlaNix.CIPRemoteConstants.BoundariesMode.BDS_FORCE;
                            }
                            // UpdateElem receives new and old versions, the undo ID and the
                            // borne-out check flag; its result becomes the method's return value.
                            retVal = m_PlaylistsXT.UpdateElem(newElem, elem, undoID, _forceCheckBorneOut);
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
                // A nested try keeps a failure while closing the operation from escaping the
                // finally block; it is logged instead.
                try
                {
                    // The pending operation is closed only when a main playlist is present.
                    if (m_PlaylistsXT != null && m_PlaylistsXT.MainPlaylist != null)
                    {
                        m_PlaylistsXT.TreatOperationSucceed(uint.MaxValue);
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Generates the TC.
        /// </summary>
        /// <param name="_TCFinal">The _ TC final.</param>
        /// <param name="_TC">The _ TC.</param>
        /// <param name="_Date">The _ date.</param>
        /// <returns>bool</returns>
        private bool GenerateTC(ref TimeCode _TCFinal, string _TC, DateTime _Date)
        {
            // Returns false when the string does not parse; _TCFinal is then left untouched.
            bool retVal = false;
            TimeCode tc = null;
            try
            {
                tc = new TimeCode();
                // Only the time of day and frame come from the string; the date comes from _Date.
                if (tc.FromString(_TC))
                {
                    // A null target is replaced by a new TimeCode, which the caller receives
                    // through ref.
                    if (_TCFinal == null)
                    {
                        _TCFinal = new TimeCode();
                    }
                    // Rebuilds the target from _Date's year, month and day plus the parsed hour,
                    // minute, second and frame.
                    _TCFinal.SetDateTime((uint)_Date.Year, (uint)_Date.Month, (uint)_Date.Day, (uint)tc.Hour, (uint)tc.Minute,
                        (uint)tc.Second, tc.Frame, false);
                    retVal = true;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return retVal;
        }

        /// <summary>
        /// play() method exposed for remote control
        /// </summary>	
        public void play()
        {
            try
            {
                // Lo-res players always play at 100, regardless of the on-air element.
                if (this.m_PlayerControler.IsLoResPlayer)
                    this.m_PlayerControler.Play((short)100);
                else if (this.m_elemOnAir != null &&
                    this.m_elemOnAir.SpeedD.Value != 0)
                {
                    // Otherwise the on-air element's SpeedN over SpeedD is used; with no on-air
                    // element or a zero SpeedD, play falls back to 100.
                    this.m_PlayerControler.Play(this.m_elemOnAir.SpeedN.Value, (ushort)this.m_elemOnAir.SpeedD.Value);
                }
                else
                {                
                    this.m_PlayerControler.Play((short)100);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// live continue() method exposed for remote control
        /// </summary>	        
        public void live()
        {
            try
            {
                // The parameterless live uses an empty camera and the current channel's serial
                // number.
                m_PlayerControler.Live("", m_PlayerControler.CurrentChannelInfo.LsmSerialNumber);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void live(CChannelSummaryInfos _channelInfo)
        {
            try
            {
                // Uses the camera and serial number from the given summary; a null argument ends
                // in the logged exception.
                m_PlayerControler.Live(_channelInfo.Camera, _channelInfo.LsmSerialNum);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// next() method exposed for remote control
        /// </summary>	        
        public bool next()
        {
            bool retVal = false;
            try
            {
                // Returns GotoNext's result; an exception yields false.
                retVal = GotoNext(int.MaxValue);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return retVal;
        }

        /// <summary>
        /// skip() method exposed for remote control
        /// </summary>	        
        public void skip()
        {
            try
            {
                // Skip is sent only when VerifyLockAndRight passes with both flags false.
                if (VerifyLockAndRight(false, false))
                {
                    m_PlayerControler.Skip();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// pause() method exposed for remote control
        /// </summary>	        
        public void pause()
        {
            try
            {
                // Pause is sent without the lock and right check that skip performs.
                m_PlayerControler.Pause();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// recue method exposed for remote control, search index of the next elem
        /// to cue
        /// </summary>	        
        public void recue(int _indexElem)
        {
            // Forwards without forced preload; the result is discarded.
            recue(_indexElem, false);
        }

        /// <summary>
        /// recues the specified _ index elem.
        /// </summary>
        /// <param name="_indexElem">The _ index elem.</param>
        /// <param name="_ForcePreloadEvenIfPLIsAlreadyLoaded">if set to <c>true</c> [_ force preload even if PL is already loaded].</param>
        /// <returns>bool</returns>
        public bool recue(int _indexElem, bool _ForcePreloadEvenIfPLIsAlreadyLoaded)
        {
            // The return value only reports whether the playlist has elements, not whether a
            // preload was sent.
            bool retVal = false;
            try
            {
                if (m_PlaylistItem != null && m_PlaylistItem.PlaylistElems.Count > 0)
                {
                    retVal = true;
                }
                // Preload is sent only for players linked to PGM that pass VerifyLockAndRight, are
                // not in ASAPAndLocalLocked, and for which DisplayLockMsgInErrorList returns true.
                if (m_PlayerControler.IsLinkedToPGM)
                {
                    if (VerifyLockAndRight(false, false))
                    {
                        if (m_PlayerControler.LockType != LockType.ASAPAndLocalLocked)
                        {
                            if (DisplayLockMsgInErrorList())
                            {
                                if (m_PlayerControler.IsLinkedToPGM && PlaylistElem != null && PlaylistElem.Count > 0)
                                {
                                    int index = _indexElem;
                                    // Index 0 means the first clip: the scan moves forward to the
                                    // first clip-type element; other indexes are used as given.
                                    if (_indexElem == 0)
                                    {
                                        #region Find first clip
                                        index = _indexElem;
                                        for (; (index < PlaylistElem.Count); index++)
                                        {
                                            if (PlaylistElem[index].Value.ElemType.Value == RenlaNix.CIPRemoteConstants.ElemPlsType.CST_PLSELEM_TYPE_CLIP)
                                            {
                                                break;
                                            }
                                        }
                                        #endregion
                                    }
                                    // Force-sync elements are not preloaded.
                                    if (PlaylistElem[index].Value.TypeBorneIn.Value != RenlaNix.CIPRemoteConstants.ElemPlsTypeBorneIn.LPBINTYPE_FORCESYNC)
                                    {
                                        // Virtual clips are cued at INVirtual as a field count,
                                        // other clips at VideoBorneIn; the position is narrowed to
                                        // ushort and 0, 255, 255 are the alphas as CueIn names
                                        // them.
                                        if (PlaylistElem[index].Value.ClipLouthID.Value == CUtilities.s_VirtualClipLouthID)
                                        {
                                            m_PlayerControler.PreloadPlaylist(PlaylistItem, (ushort)PlaylistElem[index].Value.Position.Value,
                                                PlaylistElem[index].Value.INVirtual.Value.ToIRQ(), 0, 255, 255);
                                        }
                                        else
                                        {
                                            m_PlayerControler.PreloadPlaylist(PlaylistItem, (ushort)PlaylistElem[index].Value.Position.Value,
                                                PlaylistElem[index].Value.VideoBorneIn.Value, 0, 255, 255);
                                        }
                                    }
                                }
                                else if (m_PlayerControler.IsLinkedToPGM && PlaylistElem != null && PlaylistElem.Count == 0
                                    && m_PlayerControler.IsLoResPlayer)
                                {
                                    // A lo-res player with an empty list preloads position 0 and
                                    // tells the view the playlist is gone.
                                    m_PlayerControler.PreloadPlaylist(PlaylistItem, 0, 0, 0, 255, 255);
                                    m_View.PlaylistDeleted();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return retVal;
        }

        /// <summary>
        /// recues the in.
        /// </summary>
        public void CueIn()
        {
            try
            {
                if (VerifyLockAndRight(false, false))
                {
                    // Same foreground, white and black alphas that recue passes positionally.
                    byte foregroundAlpha = 0;
                    byte whiteAlpha = System.Convert.ToByte(255);
                    byte blackAlpha = System.Convert.ToByte(255);
                    // Cues the on-air element at its VideoBorneIn with its video TC in and GUID;
                    // with no on-air element the resulting exception is logged.
                    m_PlayerControler.PreloadPlaylist(m_PlaylistItem, (ushort)m_elemOnAir.Position.Value, m_elemOnAir.VideoBorneIn.Value,
                        foregroundAlpha, whiteAlpha, blackAlpha, m_elemOnAir.VideoTCInPrimary.Value, true, false, m_elemOnAir.ElemGuid.Value);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

    }
}

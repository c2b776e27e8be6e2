/*
 * Converts edit-decision-list entries into playlist-controller element objects. EdlElementToPlElem
 * fills a playable element from an EDL element in three steps: first its media, which may be a
 * virtual clip, black, white or a real asset; then its effects; then its events, which become
 * tags. EdlCommentToPlElem builds a comment element with optional colours. GetAssetItemIDByGuid is
 * called only for a real media item that has neither a VarID nor a ClipLouthID, and it looks up
 * the asset ID in the database. Both converters log any exception and still return the partly
 * filled object, so a caller can receive an incomplete element rather than an error.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
 using System;

using RenlaNix;
using Log;
using IpdDataObject;
using CIpRemoteDb;
using TorvoLinReturnCode;

namespace EdlManager
{
	public partial class EdlManager
	{
        /// <summary>
        /// Transform CEdlElement to PlaylistElem
        /// </summary>
        /// <param name="_pos">position for ElemDB</param>
        /// <param name="_ipdPosition">position for IPD</param>
        /// <param name="_edlElem">CEdlElement</param>
        /// <param name="_videoFormat">video format</param>
        /// <returns>the PlaylistElem</returns>
        static private DataObject<PlaylistCtrlPlaylistElem> EdlElementToPlElem(ref Int16 _pos, ref Int16 _ipdPosition, CEdlElement _edlElem, byte _videoFormat)
        {
            // Created before the try so that it is returned even if a later step throws; any
            // fields set before the failure stay set.
            DataObject<PlaylistCtrlPlaylistElem> playListCtrlPlaylistElem = new DataObject<PlaylistCtrlPlaylistElem>();

            try
            {
                // Both stay empty unless the non-virtual media branch below replaces them.
                string varID = "";
                string clipLouthID = "";

                playListCtrlPlaylistElem.Value.ElemType.ForceValue = RenlaNix.CIPRemoteConstants.ElemPlsType.PLAYABLE;
                playListCtrlPlaylistElem.Value.Position.ForceValue = _pos;
                playListCtrlPlaylistElem.Value.IpdPosition.ForceValue = _ipdPosition;
                playListCtrlPlaylistElem.Value.AudioEffectType.ForceValue = 1;
                playListCtrlPlaylistElem.Value.AudioEffectType.ForceValue = 1;
                playListCtrlPlaylistElem.Value.ClipName.ForceValue = _edlElem.EltInfo.Name;
                // Exactly six custom fields are read; an array with fewer entries throws here, and
                // the catch below leaves every later field unset.
                playListCtrlPlaylistElem.Value.CustomField1.ForceValue = _edlElem.EltInfo.CustomsFields[0];
                playListCtrlPlaylistElem.Value.CustomField2.ForceValue = _edlElem.EltInfo.CustomsFields[1];
                playListCtrlPlaylistElem.Value.CustomField3.ForceValue = _edlElem.EltInfo.CustomsFields[2];
                playListCtrlPlaylistElem.Value.CustomField4.ForceValue = _edlElem.EltInfo.CustomsFields[3];
                playListCtrlPlaylistElem.Value.CustomField5.ForceValue = _edlElem.EltInfo.CustomsFields[4];
                playListCtrlPlaylistElem.Value.CustomField6.ForceValue = _edlElem.EltInfo.CustomsFields[5];
                playListCtrlPlaylistElem.Value.SpeedD.ForceValue = _edlElem.SpeedD;
                playListCtrlPlaylistElem.Value.SpeedN.ForceValue = _edlElem.SpeedN;
                playListCtrlPlaylistElem.Value.StartMode.ForceValue = _edlElem.StartModeType;
                // Only one side value is set: the GPI number for GPI mode, or the start time for
                // TSTART and TTRIGGER. Any other mode leaves both unset.
                if (_edlElem.StartModeType == RenlaNix.CIPRemoteConstants.ElemPlsStartMode.GPI)
                {
                    playListCtrlPlaylistElem.Value.StartModeGPI.Value = _edlElem.StartModeGpi;
                }
                else if (_edlElem.StartModeType == RenlaNix.CIPRemoteConstants.ElemPlsStartMode.TSTART
                    || _edlElem.StartModeType == RenlaNix.CIPRemoteConstants.ElemPlsStartMode.TTRIGGER)
                {
                    playListCtrlPlaylistElem.Value.StartModeTime.ForceValue = _edlElem.StartModeTime;
                }
                // A direct enum cast, so the stop-mode values must share their numeric values with
                // ElemPlsStillMode.
                playListCtrlPlaylistElem.Value.StillMode.ForceValue = (RenlaNix.CIPRemoteConstants.ElemPlsStillMode)_edlElem.StopModeType;
                playListCtrlPlaylistElem.Value.TransitionTimer.ForceValue = _edlElem.TransitionTimer;
                playListCtrlPlaylistElem.Value.ElemGuid.ForceValue = _edlElem.EltInfo.Guid;

                // With no media, the clip identity and bounds stay unset, but effects and events
                // are still converted below.
                if (_edlElem.Media != null)
                {
                    if (_edlElem.Media.IsVirtual)
                    {
                        // A virtual clip uses the shared virtual LouthID plus its own VarID. Its
                        // out bound is In plus Duration, so an In of 100 and a Duration of 50 give
                        // 150.
                        if (_edlElem.Media.VirtualType == virtuelTypeEnum.virtualclip)
                        {
                            playListCtrlPlaylistElem.Value.IsVirtualClip.ForceValue = true;
                            playListCtrlPlaylistElem.Value.ClipLouthID.ForceValue = RenlaNix.CUtilities.s_VirtualClipLouthID;
                            playListCtrlPlaylistElem.Value.VarID.ForceValue = _edlElem.Media.VarID;
                            playListCtrlPlaylistElem.Value.BoundariesMode.ForceValue = (RenlaNix.CIPRemoteConstants.BoundariesMode)_edlElem.Media.BoundaryMode;
                            playListCtrlPlaylistElem.Value.VideoBorneIn.ForceValue = _edlElem.In;
                            // The duration TimeCode is built for the video format passed in, not
                            // for a format taken from the media.
                            TimeCode tc = new TimeCode(_videoFormat);
                            tc.SetIRQ(_edlElem.Duration);
                            playListCtrlPlaylistElem.Value.VideoTCDuration.ForceValue = tc;

                            playListCtrlPlaylistElem.Value.VideoBorneOut.ForceValue = _edlElem.In + _edlElem.Duration;
                        }
                        else  if(_edlElem.Media.VirtualType == virtuelTypeEnum.noir)
                        {
                            // Black is flagged as a black clip. Its LouthID comes from the colour
                            // dictionary under Color.Black, and if no entry exists ClipLouthID
                            // stays unset.
                            playListCtrlPlaylistElem.Value.IsBlackClip.ForceValue = true;
                            playListCtrlPlaylistElem.Value.VideoBorneIn.ForceValue = _edlElem.In;
                            playListCtrlPlaylistElem.Value.VideoBorneOut.ForceValue = _edlElem.In + _edlElem.Duration;
                            TimeCode tc = new TimeCode(_videoFormat);
                            tc.SetIRQ(_edlElem.Duration);
                            playListCtrlPlaylistElem.Value.VideoTCDuration.ForceValue = tc;

                            string noirID = "";
                            if (RenlaNix.CUtilities.s_BlackClipColorDico.TryGetValue(System.Drawing.Color.Black, out noirID))
                            {
                                playListCtrlPlaylistElem.Value.ClipLouthID.ForceValue = noirID;
                            }
                        }
                        else if (_edlElem.Media.VirtualType == virtuelTypeEnum.whiteclip)
                        {
                            // White also raises IsBlackClip. It differs from black only by the
                            // LouthID found under Color.White. Any other virtual type gets none of
                            // these media fields.
                            playListCtrlPlaylistElem.Value.IsBlackClip.ForceValue = true;
                            playListCtrlPlaylistElem.Value.VideoBorneIn.ForceValue = _edlElem.In;
                            playListCtrlPlaylistElem.Value.VideoBorneOut.ForceValue = _edlElem.In + _edlElem.Duration;
                            TimeCode tc = new TimeCode(_videoFormat);
                            tc.SetIRQ(_edlElem.Duration);
                            playListCtrlPlaylistElem.Value.VideoTCDuration.ForceValue = tc;

                            string whiteID = "";
                            if (RenlaNix.CUtilities.s_BlackClipColorDico.TryGetValue(System.Drawing.Color.White, out whiteID))
                            {
                                playListCtrlPlaylistElem.Value.ClipLouthID.ForceValue = whiteID;
                            }
                        }
                    }
                    else
                    {
                        // Only the first media item is used; a null or empty list leaves every
                        // media field unset.
                        if (_edlElem.Media.MediaItem != null && _edlElem.Media.MediaItem.Count > 0)
                        {
                            varID = _edlElem.Media.MediaItem[0].AssetItem.VarID.Value;
                            clipLouthID = _edlElem.Media.MediaItem[0].AssetItem.ClipLouthID.Value;
                            playListCtrlPlaylistElem.Value.ClipLouthID.Value = clipLouthID;
                            playListCtrlPlaylistElem.Value.VarID.ForceValue = varID;
                            playListCtrlPlaylistElem.Value.UmID.ForceValue = clipLouthID;

                            // The database lookup happens only when both IDs are null; empty
                            // strings do not trigger it. If the lookup fails, AssetItemID receives
                            // -1.
                            if (varID == null && clipLouthID == null)
                            {
                                playListCtrlPlaylistElem.Value.AssetItemID.ForceValue = GetAssetItemIDByGuid(_edlElem.Media.MediaItem[0].AssetItem.Guid.Value);
                            }
                            // The element's format comes from the media item, while the durations
                            // below use the _videoFormat argument.
                            playListCtrlPlaylistElem.Value.VideoFormat.Value = _edlElem.Media.MediaItem[0].VideoFormat;
                            playListCtrlPlaylistElem.Value.AudioBorneIn.ForceValue = _edlElem.In;
                            // Audio and video in-bounds are equal. Unlike the virtual branches, no
                            // out-bound is set here.
                            playListCtrlPlaylistElem.Value.VideoBorneIn.ForceValue = playListCtrlPlaylistElem.Value.AudioBorneIn.Value;
                            // Built with the video format, as in the virtual branches; the
                            // same instance is then used for both audio and video durations.
                            TimeCode tc = new TimeCode(_videoFormat);
                            tc.SetIRQ(_edlElem.Duration);
                            playListCtrlPlaylistElem.Value.AudioTCDuration.ForceValue = tc;
                            playListCtrlPlaylistElem.Value.VideoTCDuration.ForceValue = tc;
                        }
                    }

                }
                // Effects are scanned twice. The first pass copies the FreezeType of the first
                // freeze effect onto the element, and the second turns effects into tags.
                if (_edlElem.Effect != null && _edlElem.Effect.Count > 0)
                {
                    bool FreezeInBorne = false;
                    foreach (CEdlEffect eff in _edlElem.Effect)
                    {
                        if (eff.Type == effectType.freeze)
                        {
                            playListCtrlPlaylistElem.Value.FreezeMode.ForceValue = eff.FreezeType;
                            FreezeInBorne = true;
                            break;
                        }
                    }
                    foreach (CEdlEffect eff in _edlElem.Effect)
                    {
                        DataObject<PlaylistTag> tag = new DataObject<PlaylistTag>();
                        // Once a freeze effect has set FreezeMode, every freeze and video_freeze
                        // effect is left out of the tags. Without one, they become tags too. For
                        // example, the effects [freeze, audio_mute_on, video_freeze] give a single
                        // AUDIO_IN tag.
                        if (!FreezeInBorne || (eff.Type != effectType.video_freeze && eff.Type != effectType.freeze))
                        {
                            tag.Value.AdvanceDelay.ForceValue = (byte)eff.DelayType;
                            tag.Value.AdvanceDelayDuration.ForceValue = eff.DelayAdvance;
                            // Hide effects map to VIDEO_IN, mute and swap effects to AUDIO_IN, and
                            // audio_in_level to AUDIO_IN_SET. Any other type leaves Command unset,
                            // but the tag is still added.
                            if (eff.Type == effectType.video_hide_off || eff.Type == effectType.video_hide_on || eff.Type == effectType.video_hide)
                            {
                                tag.Value.Command.ForceValue = (byte)RenlaNix.CIPRemoteConstants.PlaylistTagCommand.VIDEO_IN;
                            }
                            else if (eff.Type == effectType.audio_mute_off || eff.Type == effectType.audio_mute_on || eff.Type == effectType.audio_swap)
                            {
                                tag.Value.Command.ForceValue = (byte)RenlaNix.CIPRemoteConstants.PlaylistTagCommand.AUDIO_IN;
                            }
                            else if (eff.Type == effectType.audio_in_level)
                            {
                                tag.Value.Command.ForceValue = (byte)RenlaNix.CIPRemoteConstants.PlaylistTagCommand.AUDIO_IN_SET;
                            }
                            tag.Value.Comment.ForceValue = eff.Description;
                            // The effect position is cast to a byte to serve as the tag's link
                            // target.
                            tag.Value.LinkTo.ForceValue = (byte)eff.Position;
                            tag.Value.Param.ForceValue = eff.Param;
                            tag.Value.TcField.ForceValue = eff.TcOffset;
                            playListCtrlPlaylistElem.Value.tags.Add(tag);
                        }
                    }
                }

                // events  
                if (_edlElem.EltEvent != null && _edlElem.EltEvent.Count > 0)
                {
                    // Each event becomes one PULSE_OUT tag. Its delay, link and offset are copied
                    // like an effect's, and its GPI settings are packed into the parameter string.
                    foreach (CEdlEvent eve in _edlElem.EltEvent)
                    {
                        DataObject<PlaylistTag> tag = new DataObject<PlaylistTag>();
                        tag.Value.AdvanceDelay.ForceValue = (byte)eve.DelayType;
                        tag.Value.AdvanceDelayDuration.ForceValue = (UInt32)eve.DelayAdvance;

                        tag.Value.Command.ForceValue = (byte)RenlaNix.CIPRemoteConstants.PlaylistTagCommand.PULSE_OUT;
                        tag.Value.Comment.ForceValue = eve.Description;
                        tag.Value.LinkTo.ForceValue = (byte)eve.Position;
                        tag.Value.TcField.ForceValue = (UInt32)eve.TcOffset;

                        // The parameter is an 11-character buffer cleared to zero. Only the first
                        // four characters are filled below, so the rest stay zero.
                        char[] param = new char[11];
                        for (int i = 0; i < param.Length; i++)
                        {
                            param[i] = System.Convert.ToChar(0);
                        }

                        // GPI numbers 1 to 8 are stored as the raw character code in slot 0. Zero,
                        // or any number outside that range, leaves slot 0 at zero.
                        if (eve.NumGPI != 0)
                        {
                            switch (eve.NumGPI)
                            {
                                case 1:  param[0] = System.Convert.ToChar(1); break;
                                case 2:  param[0] = System.Convert.ToChar(2); break;
                                case 3:  param[0] = System.Convert.ToChar(3); break;
                                case 4:  param[0] = System.Convert.ToChar(4); break;
                                case 5:  param[0] = System.Convert.ToChar(5); break;
                                case 6:  param[0] = System.Convert.ToChar(6); break;
                                case 7:  param[0] = System.Convert.ToChar(7); break;
                                case 8:  param[0] = System.Convert.ToChar(8); break;
                            }
                        }

                        param[1] = System.Convert.ToChar((object)eve.GpiType);
                        // The pulse duration is split into its low byte in slot 2 and its high
                        // byte in slot 3. For example, 300 (0x012C) gives 44 and 1.
                        param[2] = System.Convert.ToChar((byte)((eve.PulseDuration & 0x0ff)));
                        param[3] = System.Convert.ToChar((byte)((eve.PulseDuration & 0xff00) >> 8));
                        // The full 11-character string, trailing zeros included, becomes the tag
                        // parameter.
                        tag.Value.Param.ForceValue = new string(param);
                        playListCtrlPlaylistElem.Value.tags.Add(tag);
                    }
                }


            }
            catch (Exception e)
            {
                // A failure at any step ends the conversion here. The element is returned with
                // whatever was set before it, including tags already added.
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return playListCtrlPlaylistElem;
        }
        
        /// <summary>
        /// Looks up the AssetItem ID for a GUID using a parameterised query, with the GUID passed
        /// as a string. It returns -1 if the call fails, no row matches or the ID is null. If
        /// several rows match, the last non-null ID read wins.
        /// </summary>
        static private int GetAssetItemIDByGuid(Guid _guid)
        {
            CIpRemoteDb.CIpRemoteDb ipRemote = null;
            System.Data.SqlClient.SqlDataReader rd = null;
            int id = -1;
            try
            {
                ipRemote = new CIpRemoteDb.CIpRemoteDb("GetAssetItemIDByGuid", m_LogType);
                string req = "Select ID from AssetItem where Guid = @1";

                // Rows are read only when the Select call returns the OK code; any other code
                // leaves the result at -1.
                if (ipRemote.Select(ref rd, req, _guid.ToString()) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    if (rd != null)
                    {
                        while (rd.Read())
                        {
                            if (!rd.IsDBNull(0))
                            {
                                id = rd.GetInt32(0);
                            }
                        }
                    }
                }

            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Cleanup has its own try, so an error while closing the reader or destroying the
                // connection object is logged instead of replacing the return value. The reader is
                // closed before the connection object is destroyed.
                try
                {
                    if (rd != null)
                    {
                        rd.Close();
                        rd = null;
                    }
                    if( ipRemote != null )
                    {
                        ipRemote.Destroy();
                        ipRemote = null;
                    }
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }
            return id;
        }

        /// <summary>
        /// Transform EdlCommentary to PlaylistElem
        /// </summary>
        /// <param name="_pos">position for ElemDB</param>
        /// <param name="_ipdPosition">position for IPD</param>
        /// <param name="_edlElem">EdlCommentary</param>
        /// <returns>the PlaylistElem</returns>
        private static DataObject<PlaylistCtrlPlaylistElem> EdlCommentToPlElem(ref Int16 _pos, ref Int16 _ipdPosition, CEdlCommentary _edlElem)
        {
            DataObject<PlaylistCtrlPlaylistElem> playListCtrlPlaylistElem = new DataObject<PlaylistCtrlPlaylistElem>();

            try
            {
                // A comment element carries its text, GUID and IPD position, but no media, effects
                // or events.
                playListCtrlPlaylistElem.Value.ElemType.ForceValue = RenlaNix.CIPRemoteConstants.ElemPlsType.COMMENT;
                playListCtrlPlaylistElem.Value.Comment.ForceValue = _edlElem.Content;
                // Position is set to null rather than to _pos, so a comment element has only an
                // IPD position.
                playListCtrlPlaylistElem.Value.Position.SetToNull();
                playListCtrlPlaylistElem.Value.IpdPosition.ForceValue = _ipdPosition;
                playListCtrlPlaylistElem.Value.ElemGuid.ForceValue = _edlElem.Guid;
                // Colours are copied only when metadata is present; otherwise the colour fields
                // keep whatever the new object starts with.
                if (_edlElem.Metadata != null)
                {
                    playListCtrlPlaylistElem.Value.ForeColor_R.ForceValue = _edlElem.Metadata.ForeColor_R;
                    playListCtrlPlaylistElem.Value.ForeColor_G.ForceValue = _edlElem.Metadata.ForeColor_G;
                    playListCtrlPlaylistElem.Value.ForeColor_B.ForceValue = _edlElem.Metadata.ForeColor_B;
                    playListCtrlPlaylistElem.Value.BackColor_R.ForceValue = _edlElem.Metadata.BackColor_R;
                    playListCtrlPlaylistElem.Value.BackColor_G.ForceValue = _edlElem.Metadata.BackColor_G;
                    playListCtrlPlaylistElem.Value.BackColor_B.ForceValue = _edlElem.Metadata.BackColor_B;
                }
            }
            catch (Exception e)
            {
                // As in the playable converter, an exception is logged and the partly filled
                // comment element is still returned.
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return playListCtrlPlaylistElem;
        }
    }
}

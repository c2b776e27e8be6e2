#region Using Directives

// Standard assemblies
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
// Internal assemblies
using RenlaNix;
using CIpRemoteCom;
using CIpRemoteDb;
using ErrorManager;
using IpdConnection;
using IpdDataObject;
using IpdUtilities;
using CLog = Log.CLog;
using MetadataII;
using MonitoringManager;
using PlayerControler;
using ScreenManager;
using ShuttlePro;
using VirtuelPlaylistElemManager;

#endregion

namespace PlaylistControler
{
    public partial class CPlaylistControler : IMonitorable, IChannelView
    {

        /// <summary>
        /// Seeks the player to timecode _tc inside the first selected playlist row and returns true
        /// only when a preload was sent. It aligns _tc's video format and date with the row, then
        /// computes an in-clip video position from the row's limits (plain clip, virtual clip or
        /// train). If the position is in range it calls PreloadPlaylist; otherwise it reports
        /// PLAYLIST_ERROR_TCNOTINRANGE. On failure, and unless _GoToRemainingTime is set, the view
        /// is put back into timecode edit mode.
        /// </summary>
        public bool GotoTC(TimeCode _tc, bool _GoToRemainingTime)
        {
            // Starts false, so every path that neither preloads nor reports success, including an
            // exception, yields false.
            bool gRes = false;
            List<int> lCurrentSelection;
            int lSelectedRow;

            try
            {
                // The view's selected rows are reordered first, so index 0 is the row
                // ReorderSelectedItems puts first rather than the first row the user clicked.
                lCurrentSelection = ReorderSelectedItems(m_View.getClipListSelectedRows());
                // An empty list makes this index throw; the catch below logs it and the method
                // returns false without reaching the edit-mode step.
                lSelectedRow = lCurrentSelection[0];

                // Nothing is preloaded unless a real row is selected (-1 means none) and the
                // player is linked to PGM; otherwise gRes stays false and only the edit-mode step
                // runs.
                if (lSelectedRow != -1 && m_PlayerControler.IsLinkedToPGM)
                {
                    // The target format is taken from the primary video timecode-in, and the train
                    // timecode-in overrides it when the row is a train.
                    CIPRemoteConstants.LSM_Video lVideoFormat = m_PlaylistItem.PlaylistElems[lSelectedRow].Value.VideoTCInPrimary.Value.VideoFormat;

                    if (m_PlaylistItem.PlaylistElems[lSelectedRow].Value.isTrain.Value)
                    {
                        lVideoFormat = m_PlaylistItem.PlaylistElems[lSelectedRow].Value.TrainVideoTCINPrimary.Value.VideoFormat;
                    }

                    // _tc is converted to the row's format before any comparison, so the
                    // comparisons and the IRQ values below use one format.
                    if (_tc.VideoFormat != lVideoFormat)
                    {
                        _tc.SetVideoFormat(lVideoFormat);
                    }

                    // Stays 0 on the virtual-clip path, which passes _tc.ToIRQ() to the preload
                    // instead.
                    uint lVideoPosition = 0;

                    // Only clip elements are handled; any other element type leaves gRes false.
                    if (m_PlaylistItem.PlaylistElems[lSelectedRow].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.eClip)
                    {
                        if (!m_PlaylistItem.PlaylistElems[lSelectedRow].Value.isTrain.Value)
                        {
                            // With a duration-type out limit, or no out limit at all, the date
                            // reference is the limit-in; otherwise it is the limit-out.
                            if (m_PlaylistItem.PlaylistElems[lSelectedRow].Value.TypeBorneOut.Value == CIPRemoteConstants.ElemPlsTypeBorneOut.eDuree || m_PlaylistItem.PlaylistElems[lSelectedRow].Value.LimitOutPrimary.IsNull)
                            {
                                TimeCode lLimitIn = m_PlaylistItem.PlaylistElems[lSelectedRow].Value.LimitInPrimary.Value;

                                // Only an earlier date is moved forward to the limit's date. A _tc
                                // already on that date or later keeps its own date for the range
                                // checks below.
                                if (_tc.ToDateTime().Date < lLimitIn.ToDateTime().Date)
                                {
                                    _tc.SetDate(lLimitIn.ToDateTime());
                                }
                            }
                            else if (_tc.ToDateTime().Date < m_PlaylistItem.PlaylistElems[lSelectedRow].Value.LimitOutPrimary.Value.ToDateTime().Date)
                            {
                                _tc.SetDate(m_PlaylistItem.PlaylistElems[lSelectedRow].Value.LimitOutPrimary.Value.ToDateTime());
                            }

                            // Virtual clips are range-checked against asset limits or virtual
                            // IN/OUT points instead of the video position used for ordinary clips.
                            if (m_PlaylistItem.PlaylistElems[lSelectedRow].Value.ClipLouthID.Value == CUtilities.s_VirtualClipLouthID)
                            {
                                // Set only when _tc falls inside the clip's usable range; it alone
                                // decides between a preload and an error below.
                                bool isInsideStop = false;

                                //need to take asset infos because virtual clip TC might not be set (TC in video = -1)
                                if (m_PlaylistItem.PlaylistElems[lSelectedRow].Value.AssetItemID.Value > 0)
                                {
                                    // With no limit-out the range is open-ended, so any _tc at or
                                    // after the limit-in qualifies.
                                    if (m_PlaylistItem.PlaylistElems[lSelectedRow].Value.LimitOutPrimary.IsNull)
                                    {
                                        if (_tc >= m_PlaylistItem.PlaylistElems[lSelectedRow].Value.LimitInPrimary.Value)
                                        {
                                            isInsideStop = true;
                                        }
                                    }
                                    else
                                    {
                                        // Duration between _tc and the limit-in, which is then
                                        // added back onto the limit-in and tested against the
                                        // limit-out.
                                        TimeCode lTCDur = TimeCode.GetDuration(_tc, m_PlaylistItem.PlaylistElems[lSelectedRow].Value.LimitInPrimary.Value);

                                        if (_tc >= m_PlaylistItem.PlaylistElems[lSelectedRow].Value.LimitInPrimary.Value && m_PlaylistItem.PlaylistElems[lSelectedRow].Value.LimitInPrimary.Value + lTCDur.ToIRQ() < m_PlaylistItem.PlaylistElems[lSelectedRow].Value.LimitOutPrimary.Value)
                                        {
                                            isInsideStop = true;
                                        }
                                    }
                                }
                                else
                                {
                                    // Half-open IRQ test: INVirtual is included and OUTVirtual is
                                    // excluded, so a _tc equal to OUTVirtual is out of range.
                                    if (_tc.ToIRQ() >= m_PlaylistItem.PlaylistElems[lSelectedRow].Value.INVirtual.Value.ToIRQ() && _tc.ToIRQ() < m_PlaylistItem.PlaylistElems[lSelectedRow].Value.OUTVirtual.Value.ToIRQ())
                                    {
                                        isInsideStop = true;
                                    }
                                }

                                if (isInsideStop)
                                {
                                    Byte lNewE = Convert.ToByte(255);
                                    Byte lFunctionType = Convert.ToByte(255);

                                    // For virtual clips the preload position is _tc's own IRQ
                                    // value, not an offset computed from the clip's limits.
                                    m_PlayerControler.PreloadPlaylist(m_PlaylistItem, (ushort)m_PlaylistItem.PlaylistElems[lSelectedRow].Value.Position.Value, _tc.ToIRQ(), 0, lNewE, lFunctionType, _tc, false, false, m_PlaylistItem.PlaylistElems[lSelectedRow].Value.ElemGuid.Value);
                                    gRes = true;
                                }
                                else
                                {
                                    // The error text uses the virtual name, with the asset display
                                    // key appended only when that key is present.
                                    if (m_PlaylistItem.PlaylistElems[lSelectedRow].Value.AssetItemDisplayLsmKey.IsNull)
                                    {
                                        CErrorManager.ErrorManager.AddError(m_View.ParentForm, "PLAYLIST_ERROR_TCNOTINRANGE", m_PlaylistItem.PlaylistElems[lSelectedRow].Value.NameVirtual.ToString().Trim());
                                    }
                                    else
                                    {
                                        CErrorManager.ErrorManager.AddError(m_View.ParentForm, "PLAYLIST_ERROR_TCNOTINRANGE", m_PlaylistItem.PlaylistElems[lSelectedRow].Value.NameVirtual.ToString().Trim() + " - " + m_PlaylistItem.PlaylistElems[lSelectedRow].Value.AssetItemDisplayLsmKey.Value);
                                    }

                                    gRes = false;
                                }
                            }
                            else
                            {
                                TimeCode lTCDur = TimeCode.GetDuration(_tc, m_PlaylistItem.PlaylistElems[lSelectedRow].Value.LimitInPrimary.Value);

                                // A _tc before the clip's primary video timecode-in is rejected at
                                // once without computing a position.
                                if (_tc >= m_PlaylistItem.PlaylistElems[lSelectedRow].Value.VideoTCInPrimary.Value)
                                {
                                    // The position is ProtectIn plus the IRQ duration between _tc
                                    // and the limit-in. For example, ProtectIn 100 and a duration
                                    // of 250 give 350.
                                    lVideoPosition = m_PlaylistItem.PlaylistElems[lSelectedRow].Value.ProtectIn.Value + TimeCode.GetDuration(_tc, m_PlaylistItem.PlaylistElems[lSelectedRow].Value.LimitInPrimary.Value).ToIRQ();

                                    // Continuing the example, 350 must be at least VideoBorneIn
                                    // and below VideoBorneOut. A duration-type out limit skips the
                                    // upper check entirely.
                                    if (lVideoPosition >= m_PlaylistItem.PlaylistElems[lSelectedRow].Value.VideoBorneIn.Value)
                                    {
                                        if (lVideoPosition < m_PlaylistItem.PlaylistElems[lSelectedRow].Value.VideoBorneOut.Value ||
                                            m_PlaylistItem.PlaylistElems[lSelectedRow].Value.TypeBorneOut.Value == CIPRemoteConstants.ElemPlsTypeBorneOut.eDuree)
                                        {
                                            Byte lNewE = Convert.ToByte(255);
                                            Byte lFunctionType = Convert.ToByte(255);

                                            // The row's Position, the computed video position, the
                                            // adjusted _tc and the row's GUID go to the player
                                            // controller. The two byte arguments are 255, as on
                                            // every preload path in this method.
                                            m_PlayerControler.PreloadPlaylist(m_PlaylistItem, (ushort)m_PlaylistItem.PlaylistElems[lSelectedRow].Value.Position.Value, lVideoPosition, 0, lNewE, lFunctionType, _tc, false, false, m_PlaylistItem.PlaylistElems[lSelectedRow].Value.ElemGuid.Value);
                                            gRes = true;
                                        }
                                        else
                                        {
                                            CErrorManager.ErrorManager.AddError(m_View.ParentForm, "PLAYLIST_ERROR_TCNOTINRANGE", m_PlaylistItem.PlaylistElems[lSelectedRow].Value.ClipName.ToString().Trim() + " - " + m_PlaylistItem.PlaylistElems[lSelectedRow].Value.AssetItemDisplayLsmKey);
                                            gRes = false;
                                        }
                                    }
                                    else
                                    {
                                        // Position lies before VideoBorneIn; the same error code
                                        // is raised as for the other out-of-range cases.
                                        CErrorManager.ErrorManager.AddError(m_View.ParentForm, "PLAYLIST_ERROR_TCNOTINRANGE", m_PlaylistItem.PlaylistElems[lSelectedRow].Value.ClipName.ToString().Trim() + " - " + m_PlaylistItem.PlaylistElems[lSelectedRow].Value.AssetItemDisplayLsmKey);
                                        gRes = false;
                                    }
                                }
                                else
                                {
                                    // _tc precedes the primary video timecode-in.
                                    CErrorManager.ErrorManager.AddError(m_View.ParentForm, "PLAYLIST_ERROR_TCNOTINRANGE", m_PlaylistItem.PlaylistElems[lSelectedRow].Value.ClipName.ToString().Trim() + " - " + m_PlaylistItem.PlaylistElems[lSelectedRow].Value.AssetItemDisplayLsmKey);
                                    gRes = false;
                                }
                            }
                        }
                        else
                        {
                            // Trains whose in limit is of type eFixeDuree are not handled, so gRes
                            // stays false.
                            if (m_PlaylistItem.PlaylistElems[lSelectedRow].Value.TypeBorneIn.Value != CIPRemoteConstants.ElemPlsTypeBorneIn.eFixeDuree)
                            {
                                // With both train IN and OUT set, the date is aligned to the train
                                // OUT. With only OUT empty, the reference depends on the out-limit
                                // type; with IN empty alone, the date is left unchanged.
                                if (m_PlaylistItem.PlaylistElems[lSelectedRow].Value.TrainVideoTCINPrimary.Value != TimeCode.Empty && m_PlaylistItem.PlaylistElems[lSelectedRow].Value.TrainVideoTCOUTPrimary.Value != TimeCode.Empty)
                                {
                                    if (_tc.ToDateTime().Date < m_PlaylistItem.PlaylistElems[lSelectedRow].Value.TrainVideoTCOUTPrimary.Value.ToDateTime().Date)
                                    {
                                        _tc.SetDate(m_PlaylistItem.PlaylistElems[lSelectedRow].Value.TrainVideoTCOUTPrimary.Value.ToDateTime());
                                    }
                                }
                                else if (m_PlaylistItem.PlaylistElems[lSelectedRow].Value.TrainVideoTCOUTPrimary.Value == TimeCode.Empty)
                                {
                                    if (m_PlaylistItem.PlaylistElems[lSelectedRow].Value.TypeBorneOut.Value == CIPRemoteConstants.ElemPlsTypeBorneOut.eAutoOut)
                                    {
                                        // For auto-out, the reference end is the train IN plus
                                        // VideoBorneOut.
                                        TimeCode lTcAutoOut = m_PlaylistItem.PlaylistElems[lSelectedRow].Value.TrainVideoTCINPrimary.Value + m_PlaylistItem.PlaylistElems[lSelectedRow].Value.VideoBorneOut.Value;

                                        if (_tc.ToDateTime().Date < lTcAutoOut.ToDateTime().Date)
                                        {
                                            _tc.SetDate(lTcAutoOut.ToDateTime());
                                        }
                                    }
                                    else if (m_PlaylistItem.PlaylistElems[lSelectedRow].Value.TypeBorneOut.Value == CIPRemoteConstants.ElemPlsTypeBorneOut.eDuree)
                                    {
                                        // For duration type, the date used is derived from the
                                        // train IN plus _tc's IRQ value, but only when _tc's date
                                        // is earlier than the train IN's date.
                                        TimeCode lTcDuree = m_PlaylistItem.PlaylistElems[lSelectedRow].Value.TrainVideoTCINPrimary.Value + _tc.ToIRQ();

                                        if (_tc.ToDateTime().Date < m_PlaylistItem.PlaylistElems[lSelectedRow].Value.TrainVideoTCINPrimary.Value.ToDateTime().Date)
                                        {
                                            _tc.SetDate(lTcDuree.ToDateTime());
                                        }
                                    }
                                }

                                // Train position is VideoBorneIn plus the IRQ duration from the
                                // train IN to _tc. For example, VideoBorneIn 500 and a duration of
                                // 200 give 700.
                                lVideoPosition = m_PlaylistItem.PlaylistElems[lSelectedRow].Value.VideoBorneIn.Value + TimeCode.GetDuration(_tc, m_PlaylistItem.PlaylistElems[lSelectedRow].Value.TrainVideoTCINPrimary.Value).ToIRQ();

                                // A _tc before the train IN is rejected even though a position was
                                // already computed.
                                if (_tc >= m_PlaylistItem.PlaylistElems[lSelectedRow].Value.TrainVideoTCINPrimary.Value)
                                {
                                    if (lVideoPosition >= m_PlaylistItem.PlaylistElems[lSelectedRow].Value.VideoBorneIn.Value)
                                    {
                                        // A fixed out limit requires the position to be below
                                        // VideoBorneOut. Auto-out and duration types pass here and
                                        // are checked, if at all, in the next test.
                                        if ((lVideoPosition < m_PlaylistItem.PlaylistElems[lSelectedRow].Value.VideoBorneOut.Value &&
                                           m_PlaylistItem.PlaylistElems[lSelectedRow].Value.TypeBorneOut.Value == CIPRemoteConstants.ElemPlsTypeBorneOut.eFixe) ||
                                           m_PlaylistItem.PlaylistElems[lSelectedRow].Value.TypeBorneOut.Value == CIPRemoteConstants.ElemPlsTypeBorneOut.eAutoOut ||
                                           m_PlaylistItem.PlaylistElems[lSelectedRow].Value.TypeBorneOut.Value == CIPRemoteConstants.ElemPlsTypeBorneOut.eDuree)
                                        {
                                            // Only auto-out gets an extra bound: VideoBorneIn plus
                                            // VideoBorneOut must exceed the position. With 500 and
                                            // 300 the bound is 800, so 700 preloads and 800 fails.
                                            if (m_PlaylistItem.PlaylistElems[lSelectedRow].Value.TypeBorneOut.Value != CIPRemoteConstants.ElemPlsTypeBorneOut.eAutoOut || (m_PlaylistItem.PlaylistElems[lSelectedRow].Value.VideoBorneIn.Value + m_PlaylistItem.PlaylistElems[lSelectedRow].Value.VideoBorneOut.Value > lVideoPosition))
                                            {
                                                Byte lNewE = Convert.ToByte(255);
                                                Byte lFunctionType = Convert.ToByte(255);

                                                m_PlayerControler.PreloadPlaylist(m_PlaylistItem, (ushort)m_PlaylistItem.PlaylistElems[lSelectedRow].Value.Position.Value, lVideoPosition, 0, lNewE, lFunctionType, _tc, false, false, m_PlaylistItem.PlaylistElems[lSelectedRow].Value.ElemGuid.Value);
                                                gRes = true;
                                            }
                                            else
                                            {
                                                CErrorManager.ErrorManager.AddError(m_View.ParentForm, "PLAYLIST_ERROR_TCNOTINRANGE", m_PlaylistItem.PlaylistElems[lSelectedRow].Value.ClipName.ToString().Trim() + " - " + m_PlaylistItem.PlaylistElems[lSelectedRow].Value.AssetItemDisplayLsmKey);
                                                // Returns immediately, so this path skips the
                                                // edit-mode step below, unlike the other error
                                                // branches.
                                                return false;
                                            }
                                        }
                                        else
                                        {
                                            CErrorManager.ErrorManager.AddError(m_View.ParentForm, "PLAYLIST_ERROR_TCNOTINRANGE", m_PlaylistItem.PlaylistElems[lSelectedRow].Value.ClipName.ToString().Trim() + " - " + m_PlaylistItem.PlaylistElems[lSelectedRow].Value.AssetItemDisplayLsmKey);
                                            gRes = false;
                                        }
                                    }
                                    else
                                    {
                                        CErrorManager.ErrorManager.AddError(m_View.ParentForm, "PLAYLIST_ERROR_TCNOTINRANGE", m_PlaylistItem.PlaylistElems[lSelectedRow].Value.ClipName.ToString().Trim() + " - " + m_PlaylistItem.PlaylistElems[lSelectedRow].Value.AssetItemDisplayLsmKey);
                                        gRes = false;
                                    }
                                }
                                else
                                {
                                    // Unlike the other branches, the clip name is not trimmed
                                    // here.
                                    CErrorManager.ErrorManager.AddError(m_View.ParentForm, "PLAYLIST_ERROR_TCNOTINRANGE", m_PlaylistItem.PlaylistElems[lSelectedRow].Value.ClipName.ToString() + " - " + m_PlaylistItem.PlaylistElems[lSelectedRow].Value.AssetItemDisplayLsmKey);
                                    gRes = false;
                                }
                            }
                        }
                    }
                }

                // Selection du champ TCIn à editer
                if (!gRes && !_GoToRemainingTime)
                {
                    // Also reached when no row is selected, the player is not linked to PGM, or
                    // the element type is not handled, because gRes is still false in those cases.
                    m_View.EnterEditModeGoToTC();
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a failed selection lookup, is logged and swallowed, so
                // the caller just sees false.
                CLog.Log.AddException(m_LogType, ex);
            }

            // True only when one of the PreloadPlaylist calls above returned normally.
            return gRes;
        }

    }
}

/*
 * Handles an F5 refresh, a desktop sleep and wake cycle, and an on/off quick filter for the grid.
 * Clicking the quick filter button flips its checked state and hands that state to
 * RefreshWithQuickFilter, which either adds a WHERE clause built from the layout's playlist ids or
 * calls ClearQuickFilter, then re-indexes the model. DesktopSleep and DesktopWakeUp share
 * m_DesktopSleepWasLinkedToLoResPlayer, so a wake-up relinks the player only after a sleep that
 * unlinked it. Each method logs exceptions to m_LogType instead of rethrowing them.
 */
using RenlaNix;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Schema;
using IpdInterfaces;
using IpdDataObject;
using LanlaVo;

using PlayerControler;

using ZensaRo = TORVOLINMessageBox.ZensaRo;

using LorviDor;
using QuickFilterManager;
using MonitoringManager;
using PlaylistControler;

namespace IpdDataGridControl
{
    public partial class IpdGridView : UserControl, IChildForm, IMonitorable, IChannelView, IKeywordListener, IPlaylistView, IMessageFilter, IChildDesktop
    {
        /// <summary>
        /// ret is never set to true, so every message continues to its target control even after it
        /// triggers a refresh.
        /// </summary>
        public bool PreFilterMessage(ref System.Windows.Forms.Message m)
        {
            // preFilterMessage retourne true si il faut arrêter la propagation du message windows

            bool ret = false;
            try
            {
                // 0x0100 is the Windows WM_KEYDOWN message, so other messages are ignored.
                if (m.Msg == 0x0100)
                {
                    // 0x74 is the F5 virtual key; the refresh runs only while this view is the
                    // activated one.
                    if (m.WParam.ToInt32() == 0x74 && this.IsActivated)
                    {
                        RefreshAll(false);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return ret;
        }

        /// <summary>
        /// Must run before DesktopWakeUp, which reads the flag set here; the player is unlinked
        /// before the grid itself sleeps.
        /// </summary>
        public void DesktopSleep()
        {
            try
            {
                if (this.m_PlayerControler.IsLoResPlayer)
                {
                    m_DesktopSleepWasLinkedToLoResPlayer = true;

                    // on remet le media player du logger sur la bon media et au bon endroit
                    m_PlayerControler.UnLink();
                }

                this.m_IpdGrid.DesktopSleep();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void DesktopWakeUp()
        {
            try
            {
                // The flag is cleared before relinking, so a second wake-up without a sleep in
                // between does not relink again.
                if (m_DesktopSleepWasLinkedToLoResPlayer)
                {
                    m_DesktopSleepWasLinkedToLoResPlayer = false;

                    // on remet le media player dans le logger
                    m_PlayerControler.LinkToExistingPlayerControler();
                }

                this.m_IpdGrid.DesktopWakeUp();

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void btnQuickFilter_Click(object sender, EventArgs e)
        {
            try
            {
                // The state is flipped here first, so RefreshWithQuickFilter gets the new value
                // and finds the button already matching it.
                btnQuickFilter.Checked = !btnQuickFilter.Checked;
                RefreshWithQuickFilter(btnQuickFilter.Checked);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

        }

        /// <summary>
        /// The model is re-indexed on both branches, even when turning the filter on adds no
        /// clause.
        /// </summary>
        private void RefreshWithQuickFilter(bool _triggered)
        {
            try
            {
                if (btnQuickFilter.Checked != _triggered)
                {
                    btnQuickFilter.Checked = _triggered;
                }

                if (_triggered) // on utilise les parametres de la table pour passer le filtre 
                {
                    SetBtnQuickFilterColor(Color.Green);

                    // pour le moment on applique le filtre uniquement si on a une conf avec 1 seul paramètre
                    if ((LayoutQuickFilterParam.Count == 1) && (LayoutQuickFilterGuid == QuickFilterManager.QuickFilterManager.Instance.NotInPlaylistQuickFilterGuid))
                    {
                        // The one layout parameter is read as a comma-separated list of playlist
                        // ids, and one PlaylistItem is reused for every load. For "12,x,7" where
                        // both ids load, _plIds becomes [12, 7] and _playlistNames becomes the two
                        // trimmed names joined by a comma.
                        var _playlistItem = new IpdDataObject.PlaylistItem();
                        int _playListId;
                        var _filter = "";
                        var _playlistNames = "";
                        var _ids = (string)LayoutQuickFilterParam[0];
                        var _plIds = new List<int>();
                        var _conf = _ids.Split(',');
                        foreach (var _c in _conf)
                        {
                            // A non-numeric or empty entry, such as the one left by a trailing
                            // comma, is skipped. An id that doesn't load is skipped.
                            if (!int.TryParse(_c, out _playListId)) continue;
                            _playlistItem.ID.Value = _playListId;
                            if (_playlistItem.LoadFromDB(false))
                            {
                                _plIds.Add(_playlistItem.ID.Value);
                                if (_playlistNames.Length > 0) _playlistNames += ",";
                                _playlistNames += _playlistItem.Name.Value.Trim();
                            }
                        }

                        // When no id loads, no clause is added, yet the button stays checked and
                        // green.
                        if (_plIds.Count > 0)
                        {
                            _filter = m_QuickFilterManager.GetQuickFilterFromClause(m_CurrentRealPlugin, _plIds);
                            if (_filter.Length > 0)
                            {
                                toolTip1.SetToolTip(btnQuickFilter, m_QuickFilterManager.GetButtonText() + " : " + _playlistNames);
                                
                                // Tagging the clause with the QuickFilter origin lets
                                // ClearQuickFilter remove it later without touching filters from
                                // other origins.
                                m_Modele.m_SQLWhere.Add(enumFiltersOrigin.QuickFilter, _filter);
                            }
                        }
                    }
                }
                else
                {
                    ClearQuickFilter();
                }

                m_Modele.RefreshIndex(false);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Does nothing while the button is hidden. It does not re-index the model itself, since
        /// RefreshWithQuickFilter does that right after calling it.
        /// </summary>
        private void ClearQuickFilter()
        {
            try
            {
                if (btnQuickFilter.Visible)
                {
                    if (btnQuickFilter.Checked)
                    {
                        btnQuickFilter.Checked = false;
                    }

                    toolTip1.SetToolTip(btnQuickFilter, "");
                    SetBtnQuickFilterColor(Color.Red);
                    // Quick filter entries are removed from both FROM and WHERE, so a turned-off
                    // filter leaves no join or condition behind.
                    m_Modele.m_SQLFrom.RemoveFilterAll(enumFiltersOrigin.QuickFilter);
                    m_Modele.m_SQLWhere.RemoveFilterAll(enumFiltersOrigin.QuickFilter);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

    }
}

/*
 * Applies localized text to the TleView control and prepares its replace settings. ChangeLanguage
 * rebuilds the speed drop-down, sets toolbar tooltips and relabels checkboxes, labels and
 * context-menu items, mostly from JallaDex.JallaDex.RessourceManager. SetReplaceSettings fills
 * m_ReplaceSettings once, from ReplaceForm's default settings. When ReplaceForm has no defaults
 * yet, it first builds them from the timeline's video tracks and their swap elements. Both methods
 * catch and log any exception with m_LogType instead of passing it on, so a failure part way
 * through leaves the later steps undone.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

using TleDataClasses;
using TimeLine;

namespace TimeLine_Engine
{
    public partial class TleView : UserControl, ITimeLineChild, ITLEView
    {
        #region ChangeLanguage
        /// <summary>
        /// change language
        /// </summary>
        public void ChangeLanguage()
        {
            // An exception stops relabeling at the step where it occurs, so items after that point
            // keep their previous text.
            try
            {

                System.Windows.Forms.ToolStripItem item;

                // The speed menu is rebuilt only when it exists; its caption is set further down
                // under the same check.
                if (mitSetSpeed != null)
                {
                    // The drop-down is cleared before items are added again, so repeated calls do
                    // not leave duplicate entries.
                    mitSetSpeed.DropDownItems.Clear();
                    // Each entry's Tag holds the value it stands for: null for this bracketed
                    // placeholder and for separators, a percentage for each preset, and 0 for the
                    // custom entry.
                    item = new System.Windows.Forms.ToolStripMenuItem("<" + JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_SPEED_NOLASTCUSTOM") + ">");
                    item.Tag = null;//default
                    mitSetSpeed.DropDownItems.Add(item);
                    item = new System.Windows.Forms.ToolStripSeparator();
                    item.Tag = null;
                    mitSetSpeed.DropDownItems.Add(item);
                    // Presets run from 33 to 200, and each Tag is the integer shown in its text,
                    // so "150%" carries 150.
                    item = new System.Windows.Forms.ToolStripMenuItem("33%");
                    item.Tag = 33;
                    mitSetSpeed.DropDownItems.Add(item);
                    item = new System.Windows.Forms.ToolStripMenuItem("50%");
                    item.Tag = 50;
                    mitSetSpeed.DropDownItems.Add(item);
                    item = new System.Windows.Forms.ToolStripMenuItem("66%");
                    item.Tag = 66;
                    mitSetSpeed.DropDownItems.Add(item);
                    item = new System.Windows.Forms.ToolStripMenuItem("75%");
                    item.Tag = 75;
                    mitSetSpeed.DropDownItems.Add(item);
                    item = new System.Windows.Forms.ToolStripMenuItem("100%");
                    item.Tag = 100;
                    mitSetSpeed.DropDownItems.Add(item);
                    item = new System.Windows.Forms.ToolStripMenuItem("150%");
                    item.Tag = 150;
                    mitSetSpeed.DropDownItems.Add(item);
                    item = new System.Windows.Forms.ToolStripMenuItem("200%");
                    item.Tag = 200;
                    mitSetSpeed.DropDownItems.Add(item);
                    // The custom entry gets Tag 0, which differs from every preset percentage.
                    item = new System.Windows.Forms.ToolStripMenuItem(JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_SPEED_CUSTOM"));
                    item.Tag = 0;
                    mitSetSpeed.DropDownItems.Add(item);
                    item = new System.Windows.Forms.ToolStripSeparator();
                    item.Tag = null;
                    mitSetSpeed.DropDownItems.Add(item);
                    // The reset entry carries Tag 100, the same value as the "100%" preset, so
                    // both entries hold the same speed.
                    item = new System.Windows.Forms.ToolStripMenuItem(JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_SPEED_RESETSPEED"));
                    item.Tag = 100;
                    mitSetSpeed.DropDownItems.Add(item);
                }
                // Top
                toolTip1.SetToolTip(btnUndo, JallaDex.JallaDex.RessourceManager.GetString("IPTIMELINEVISU_UNDO"));
                // SetToolTip replaces any tooltip the control already has, so calling
                // ChangeLanguage again swaps the text rather than stacking tooltips.
                toolTip1.SetToolTip(btnRedo, JallaDex.JallaDex.RessourceManager.GetString("IPTIMELINEVISU_REDO"));
                toolTip1.SetToolTip(btnInsertOverwrite, JallaDex.JallaDex.RessourceManager.GetString("IPTIMELINEVISU_INSERT_OVERWRITE"));
                toolTip1.SetToolTip(btnBlankFill, JallaDex.JallaDex.RessourceManager.GetString("IPTIMELINEVISU_BLANKFILLMODE"));
                toolTip1.SetToolTip(btnMarkIn, JallaDex.JallaDex.RessourceManager.GetString("IPTIMELINEVISU_MARKIN"));
                toolTip1.SetToolTip(btnMarkOut, JallaDex.JallaDex.RessourceManager.GetString("IPTIMELINEVISU_MARKOUT"));
                toolTip1.SetToolTip(btnMarkClips, JallaDex.JallaDex.RessourceManager.GetString("IPTIMELINEVISU_MARKCLIP"));
                toolTip1.SetToolTip(btnClearMark, JallaDex.JallaDex.RessourceManager.GetString("IPTIMELINEVISU_CLEARMARK"));
                toolTip1.SetToolTip(btnDelBetweenMarks, JallaDex.JallaDex.RessourceManager.GetString("IPTIMELINEVISU_DELMARK"));
                toolTip1.SetToolTip(btnSelClipsFromNL, JallaDex.JallaDex.RessourceManager.GetString("IPTIMELINEVISU_SELCLIPFROMNL"));
                toolTip1.SetToolTip(btnSplit, JallaDex.JallaDex.RessourceManager.GetString("IPTIMELINEVISU_SPLIT"));
                toolTip1.SetToolTip(btnBlankClear, JallaDex.JallaDex.RessourceManager.GetString("IPTIMELINEVISU_BLANKCLEAR"));
                toolTip1.SetToolTip(btnExtend, JallaDex.JallaDex.RessourceManager.GetString("IPTIMELINEVISU_EXTEND"));
                toolTip1.SetToolTip(btnExtendSlow, JallaDex.JallaDex.RessourceManager.GetString("IPTIMELINEVISU_EXTENDSLOWFAST"));
                // The timecode fields for mark in, mark out, mark duration and the now line get
                // tooltips as well as the buttons.
                toolTip1.SetToolTip(tcMarkIn, JallaDex.JallaDex.RessourceManager.GetString("IPTIMELINEVISU_TCMARKIN"));
                toolTip1.SetToolTip(tcMarkOut, JallaDex.JallaDex.RessourceManager.GetString("IPTIMELINEVISU_TCMARKOUT"));
                toolTip1.SetToolTip(tcMarkDur, JallaDex.JallaDex.RessourceManager.GetString("IPTIMELINEVISU_TCMARKDURATION"));
                toolTip1.SetToolTip(tcNowLine, JallaDex.JallaDex.RessourceManager.GetString("IPTIMELINEVISU_NOWLINETC"));
                toolTip1.SetToolTip(btnRecue, JallaDex.JallaDex.RessourceManager.GetString("IPTIMELINEVISU_RECUE"));
                toolTip1.SetToolTip(btnPlay, JallaDex.JallaDex.RessourceManager.GetString("IPTIMELINEVISU_PLAY"));
                toolTip1.SetToolTip(btnPause, JallaDex.JallaDex.RessourceManager.GetString("IPTIMELINEVISU_PAUSE"));
                toolTip1.SetToolTip(lblTimeLineName, JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_VIEW_TOOLTIP_NAME"));
                toolTip1.SetToolTip(btnMatchFrame, JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_VIEW_TOOLTIP_MATCHFRAME"));
                toolTip1.SetToolTip(btnAddFX, JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_VIEW_TOOLTIP_ADDFX"));
                toolTip1.SetToolTip(btnDelFX, JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_VIEW_TOOLTIP_DELFX"));
                toolTip1.SetToolTip(btnRec, JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_VIEW_TOOLTIP_STARTREPLACE"));
                toolTip1.SetToolTip(btnMakeClip, JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_VIEW_TOOLTIP_CREATECLIP"));

                // Track FX
                chkAFX.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_MENU_AFX");
                // Each FX checkbox shows its text directly, with no tooltip.
                chkVFX.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_MENU_VFX");

                // On Air
                lblOnAir.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_MENU_ONAIR");

                // Element Menu
                mitDeleteElement.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_MENU_DELETE");
                // Element context-menu captions are set here, including the swap, settings, fit,
                // replace and resync entries.
                mitRenameElement.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_MENU_RENAME");
                mitAddSwapElement.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_MENU_ADDSWAP");
                mitModifySwapElement.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_MENU_MODIFYSWAP");
                mitDeleteSwapElement.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_MENU_DELETESWAP");
                mitSettingsElement.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_MENU_IPSETTINGS");
                mitFitToContentElement.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_MENU_FITTOCONTENT");
                mitReplaceSettingsElement.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_MENU_REPLACESETTINGS");
                mitResyncAVElement.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_MENU_RESYNCAV");
                mitResyncVAElement.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_MENU_RESYNCVA");

                mitReplaceBToolStripMenuItem.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_MENU_REPLACEBY");
                // These two captions are fixed English strings, so they do not change when the
                // language changes.
                mitSelectCameraToolStripMenuItem.Text = "Select Camera";
                mitSetTimecodeslipToolStripMenuItem.Text = "Set Timecode (slip)";

                // Only the speed menu's own caption is set here; its drop-down entries were
                // rebuilt above under the same null check.
                if (mitSetSpeed != null)
                    mitSetSpeed.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_MENU_SETSPEED");
                
                
                // The zoom menu reuses the element menu's resource keys, so matching entries in
                // both menus always show the same text.
                mitAddSwapZoom.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_MENU_ADDSWAP");
                mitModifySwapZoom.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_MENU_MODIFYSWAP");
                mitDeleteSwapZoom.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_MENU_DELETESWAP");
                mitFitToContentZoom.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_MENU_FITTOCONTENT");
                mitSettingsZoom.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_MENU_IPSETTINGS");

                // LOC_AND_GPI
                mitAddLoc.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_MENU_ADDLOC");
                mitModLoc.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_MENU_MODIFYLOC");
                mitDelLoc.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_MENU_DELETELOC");
                mitAddGpi.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_MENU_ADDGPI");
                mitModGpi.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_MENU_MODIFYGPI");
                mitDelGpi.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_MENU_DELETEGPI");

                // The three reset entries cover a single track, a single clip and everything.
                mitResetTrack.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_MENU_RESETTRACKVA");
                mitResetClip.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_MENU_RESETCLIPVA");
                mitResetAll.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_MENU_RESETVA");

                // The audio menu also reuses the FITTOCONTENT and IPSETTINGS keys used by the
                // element and zoom menus.
                mitFitAudio.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_MENU_FITTOCONTENT");
                mitSettingsAudio.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_MENU_IPSETTINGS");
            }
            catch (Exception e)
            {
                // The exception is logged and not rethrown, so the caller continues even when
                // relabeling stops early.
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion

        #region ITLEView Members

        /// <summary>
        /// Fills m_ReplaceSettings on first use. Once it is set, later calls change nothing, even
        /// if the timeline's tracks have changed since.
        /// </summary>
        public void SetReplaceSettings()
        {
            try
            {
                // A non-null m_ReplaceSettings makes the whole method a no-op.
                if (m_ReplaceSettings == null)
                {
                    // Defaults are built only when ReplaceForm has none. Otherwise the existing
                    // defaults are taken as they are, even if they came from a different timeline.
                    if (ReplaceForm.DefaultSettings == null)
                    {
                        int tleA;
                        int tleS;
                        int tleD;

                        // The array is sized by the total track count but filled only for video
                        // tracks, indexed by position in videoIds. For example, with 5 tracks of
                        // which 2 are video, swaps[0] and swaps[1] are set and swaps[2] to
                        // swaps[4] stay null.
                        byte[][] swaps = new byte[m_model.TimeLine.TrackList.Count][];
                        List<int> videoIds = m_model.TimeLine.GetTracksByType(TleTrackType.Video);
                        int i = 0;
                        foreach (int trackId in videoIds)
                        {
                            // GetTrackMonos returns three values for the track. Only tleA and tleS
                            // are passed on to look up the swap element.
                            TleModel.GetTrackMonos(trackId, out tleA, out tleS, out tleD);

                            // i counts video tracks, so swaps[i] lines up with the i-th entry of
                            // videoIds, not with the track id itself.
                            swaps[i] = TleModel.GetSwapElement(tleA, tleS);
                            i++;
                        }
                        // The video track ids, the timeline format and the swap array are handed
                        // over together, so their order must stay in step with videoIds.
                        ReplaceForm.InitDefaultSettings(videoIds, m_model.TimeLine.Format, swaps, false);
                    }
                    // Reached either after building the defaults or when they already existed, so
                    // m_ReplaceSettings takes ReplaceForm.DefaultSettings in both cases.
                    m_ReplaceSettings = ReplaceForm.DefaultSettings;
                }
            }
            catch (Exception e)
            {
                // If the exception came before the assignment, m_ReplaceSettings stays null and
                // the next call tries again from the start.
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion
    }
}

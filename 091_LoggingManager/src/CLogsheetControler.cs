/*
 * Holds the state of one logging screen: the open logsheet, its relevant media, an optional linked
 * player, the log editor's colour choice and the last open-dialog search. Each screen command is
 * handed to the LoggingManager singleton, and then the view's menus, buttons or grid are refreshed
 * to match the new state. Assigning the Logsheet property reloads the media list and both menu and
 * button states, so code that changes the logsheet or its media reassigns it rather than the
 * field. The player view is created lazily by OpenChannel and dropped by UnlinkPlayer, and the
 * "new log from player" button and the controller passed to the manager follow it. A logsheet
 * counts as active when one is open and the manager does not report its ID as deactivated.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IpdDataObject;
using LoggingManager;
using MetadataII;
using RenlaNix;
using CLog = Log.CLog;

namespace LogsheetControler
{
    /// <summary>
    /// Controller of a logging screen (ILoggingView): holds the open logsheet, its relevant media,
    /// the linked player and the colour choice of the log editor, and carries the screen's
    /// commands out through LoggingManager.Instance.
    /// </summary>
    public class CLogsheetControler
    {
        /// <summary>
        /// Where the timecode of a new log comes from: a recorder (live) or the player.
        /// </summary>
        public class TCLiveMode
        {
            public enum EnumMode { None, Recorder, Player }

            public EnumMode Mode { get; set; }
        }

        private int m_LogType = (int)CLog.LogType.LOGGING_CLOGSHEETCONTROLER;
        private ILoggingView m_View;
        private Logsheet m_Logsheet;
        /// <summary>
        /// Never null: the setter swaps in a new empty list when the logsheet is cleared, so Count
        /// checks need no null test.
        /// </summary>
        private List<LogsheetRelevantMedia> m_RelevantMedias = new List<LogsheetRelevantMedia>();
        /// <summary>
        /// One instance is passed to every NewLog call from this screen, so a colour the user chose
        /// to keep carries over to the next log.
        /// </summary>
        private LogColorSetting m_LogColorSetting = new LogColorSetting();
        /// <summary>
        /// Handed to the open dialog and replaced by the dialog's parameters only after OK with a
        /// selection, so the dialog reopens with the last search; a cancel keeps the previous one.
        /// </summary>
        private LogSheetSearchParams m_SearchParams = new LogSheetSearchParams();
        /// <summary>
        /// Null until OpenChannel links a player; m_PlayerControler and IsBtnNewPlayerAvailable
        /// both derive from it.
        /// </summary>
        private PlayerView m_PlayerView;

        public CLogsheetControler(ILoggingView _View)
        {
            m_View = _View;
        }

        /// <summary>The open logsheet; setting it reloads its relevant media and the menus.</summary>
        public Logsheet Logsheet
        {
            get { return m_Logsheet; }
            set
            {
                m_Logsheet = value;
                // The media list is replaced before the two refresh calls because
                // ActivateDeactivateButtonLog enables the live button from its Count.
                m_RelevantMedias = (value == null) ? new List<LogsheetRelevantMedia>() : value.GetRelevantMedias();
                RefreshFileMenuStatus();
                ActivateDeactivateButtonLog();
            }
        }

        public List<LogsheetRelevantMedia> RelevantMedias
        {
            get { return m_RelevantMedias; }
        }

        public int GetLogsheetID()
        {
            // Yields -1 both when nothing is open and when the open logsheet's ID is null; callers
            // pass that value straight to the manager.
            return (m_Logsheet == null || m_Logsheet.ID.IsNull) ? -1 : m_Logsheet.ID.Value;
        }

        public List<IpdDataObject.Log> GetLogs(orderBy<IpdDataObject.Log> _order)
        {
            return (m_Logsheet == null) ? new List<IpdDataObject.Log>() : m_Logsheet.GetLogs(_order);
        }

        private bool IsLogsheetActive()
        {
            return m_Logsheet != null && !LoggingManager.LoggingManager.Instance.IsLogsheetDeactivated(GetLogsheetID());
        }

        public void RefreshFileMenuStatus()
        {
            // New and Import stay on at all times; export, print, publish and coverage need only
            // an open logsheet, while properties, offset, protect and thumbnails need an active
            // one. For an open logsheet exactly one of Deactivate and Reactivate is enabled; with
            // none open both are off.
            bool open = m_Logsheet != null;
            bool active = IsLogsheetActive();
            m_View.EnableNewLSMenu(true);
            m_View.EnableImportMenu(true);
            m_View.EnableExportMenu(open);
            m_View.EnableExportProfile(open);
            m_View.EnableProperties(active);
            m_View.EnablePrint(open);
            m_View.EnablePublishMenu(open);
            m_View.EnableDesactivate(active, active);
            m_View.EnableReactivate(open && !active, open && !active);
            m_View.EnableEnterTCOffset(active);
            m_View.EnableProtectAll(active);
            m_View.EnableRecreateAllThumbnails(active);
            m_View.EnableDisplayCoverage(open);
        }

        public void ActivateDeactivateButtonLog()
        {
            bool active = IsLogsheetActive();
            // "New live" needs at least one relevant media, "new from player" a linked player;
            // both need the logsheet active.
            m_View.EnableBtnNewLive(active && m_RelevantMedias.Count > 0);
            m_View.EnableBtnNewPlayer(active && IsBtnNewPlayerAvailable());
        }

        private PlayerControler.CPlayerControler m_PlayerControler
        {
            // Null when no player is linked; that null is passed on to the manager calls
            // unchanged, and Play checks for it.
            get { return (m_PlayerView == null) ? null : m_PlayerView.Player; }
        }

        public bool IsBtnNewPlayerAvailable()
        {
            return m_PlayerView != null;
        }

        /// <summary>
        /// A new log at the given timecode in the open, active logsheet, opened in the log editor; a new log has no
        /// comment flag and the new status, as the logs read from XML get them.
        /// </summary>
        public void DoNewLog(TimeCodeGlobalInfo _TC, Control _ParentControl, MetadataController _metadatactrl)
        {
            // Inactive or missing logsheets make this a silent no-op, with no message to the user.
            if (!IsLogsheetActive())
            {
                return;
            }
            IpdDataObject.Log log = new IpdDataObject.Log();
            log.LogsheetID.Value = GetLogsheetID();
            log.TimeCodeGlobalInfo = _TC;
            log.FlagComment.Value = 0;
            log.Status.Value = CIPRemoteConstants.SQLStatus.NEW;
            LoggingManager.LoggingManager.Instance.NewLog(log, m_PlayerControler, _ParentControl, _metadatactrl, m_LogColorSetting, m_Logsheet);
        }

        public void EditLog(int _logId, MetadataController _metadatactrl)
        {
            LoggingManager.LoggingManager.Instance.DoEditLog(_logId, m_View.LoggingForm, m_PlayerControler, _metadatactrl, m_Logsheet);
        }

        /// <summary>Opens the log under the grid cursor in the player and in the log editor.</summary>
        public void ViewAndEditLog(MetadataController _metadatactrl)
        {
            int logId = m_View.LoggingDataGrid.Modele.GetCursorIDElem();
            // Only a positive ID from the grid cursor opens the log; zero or negative returns are
            // ignored.
            if (logId > 0)
            {
                LoggingManager.LoggingManager.Instance.DoEditAndViewLog(logId, m_PlayerControler, m_View.LoggingForm, _metadatactrl, m_Logsheet);
            }
        }

        public void DoNewLogsheet(Control _parentForm, MetadataController _metadatactrl)
        {
            // Opens the created logsheet only when the returned ID is positive.
            int id = LoggingManager.LoggingManager.Instance.DoCreateLogTree(0, _parentForm);
            if (id > 0)
            {
                OpenLogsheet(id, _metadatactrl);
            }
        }

        public void DoOpenLogsheet(Control _parentForm, MetadataController _metadatactrl)
        {
            using (frmLogSheetOpen form = new frmLogSheetOpen(m_SearchParams))
            {
                if (form.ShowDialog(_parentForm) == DialogResult.OK && form.SelectedLogSheet != null)
                {
                    m_SearchParams = form.LsSearchParams;
                    OpenLogsheet(form.SelectedLogSheet.ID.Value, _metadatactrl);
                }
            }
        }

        public void OpenLogsheet(int _logsheetID, MetadataController _metadatactrl)
        {
            Logsheet logsheet = new Logsheet();
            logsheet.ID.Value = _logsheetID;
            // When loading fails, the current logsheet, label and grid are left unchanged.
            if (logsheet.LoadFromDB(false))
            {
                // Assigned through the property so relevant media, menus and buttons are reloaded
                // for the new logsheet.
                Logsheet = logsheet;
                m_View.UpdateApplicationLabel(logsheet.Name.Value);
                m_View.UpdateMetadataCtrl(_metadatactrl);
                RefreshLogIpdGrid();
            }
        }

        public void EditLogsheet()
        {
            if (m_Logsheet != null)
            {
                // Only the file menu is refreshed afterwards; the relevant media list is not
                // reloaded here.
                LoggingManager.LoggingManager.Instance.DoUpdateLogSheet(m_Logsheet, null, m_RelevantMedias, false);
                RefreshFileMenuStatus();
            }
        }

        /// <summary>
        /// Imports the logsheet files (XML, V1 or V2, alone or with their logs) that the user picks, as the logsheets
        /// of their names, then refreshes the hierarchy; a file that does not import is logged.
        /// </summary>
        public void DoImport(Control _parentControl)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_EXPORT_XMLFILE") + " (*.xml)|*.xml";
                dialog.Multiselect = true;
                dialog.Title = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_MENU_IMPORT_TOOLTIP");
                if (dialog.ShowDialog(_parentControl) != DialogResult.OK)
                {
                    return;
                }
                foreach (string file in dialog.FileNames)
                {
                    System.Xml.XmlDocument document = new System.Xml.XmlDocument();
                    document.Load(file);
                    Logsheet imported;
                    bool isNewVersion;
                    List<XMLReturnCode> errors;
                    // The imported logsheet, version flag and error list come back as out values
                    // and are not used here.
                    LoggingManager.LoggingManager.Instance.DoImportLogSheet(document.DocumentElement, CIPRemoteConstants.AutoExportMode.ifNewVersion, out imported, out isNewVersion, out errors, _parentControl);
                }
            }
            // Runs once after all picked files; a cancelled dialog returns before reaching it.
            LoggingManager.LoggingManager.Instance.RefreshHierarchy();
        }

        public void DoExport(Control _parentForm)
        {
            LoggingManager.LoggingManager.Instance.DoExport(m_Logsheet, _parentForm);
        }

        public void DoExportLogSheetProfile(Control _parentForm)
        {
            LoggingManager.LoggingManager.Instance.DoExportLogSheetProfile(_parentForm, m_Logsheet);
        }

        public void DoDeactivateLogsheet(Control _parentControl, bool _closingLS)
        {
            // Deactivating changes the active state, so both menus and log buttons are recomputed
            // from the manager's new answer.
            LoggingManager.LoggingManager.Instance.DoDeactivateLogsheet(_parentControl, GetLogsheetID(), _closingLS);
            RefreshFileMenuStatus();
            ActivateDeactivateButtonLog();
        }

        public void DoReactivateLogsheet()
        {
            LoggingManager.LoggingManager.Instance.DoReactivateLogsheet(GetLogsheetID());
            RefreshFileMenuStatus();
            ActivateDeactivateButtonLog();
        }

        public void DoSetOffset(Control _parentForm)
        {
            LoggingManager.LoggingManager.Instance.DoSetOffset(_parentForm, m_Logsheet);
            // The grid is reloaded so the logs show their shifted timecodes.
            RefreshLogIpdGrid();
        }

        public void DoViewPMCoverage(Control _parentForm)
        {
            using (frmLogsheetCoverage form = new frmLogsheetCoverage(this))
            {
                form.ShowDialog(_parentForm);
            }
        }

        public void DoProtectAllLogs()
        {
            LoggingManager.LoggingManager.Instance.DoProtectAllLogs(GetLogsheetID());
        }

        public void DoCreateThumbnailsForLogs()
        {
            // Logs are fetched from the manager by ID rather than from m_Logsheet, so with nothing
            // open the ID passed is -1.
            LoggingManager.LoggingManager.Instance.GrabThumbnail(LoggingManager.LoggingManager.Instance.GetLogs(GetLogsheetID()));
        }

        public void Publish(Control _sender)
        {
            // _sender is not used. This overload of AutoExportLogsheet exports without checking
            // the logsheet's AutomaticExport flag, unlike the ID overload; exceptions there are
            // caught and logged.
            LoggingManager.LoggingManager.Instance.AutoExportLogsheet(m_Logsheet);
        }

        public void DragEnter(object sender, DragEventArgs e)
        {
            // Copy is offered only for CExchangeObjects data while the logsheet is active;
            // anything else shows no drop effect.
            e.Effect = (IsLogsheetActive() && e.Data.GetDataPresent(typeof(CExchangeObjects))) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        public void DragDrop(object sender, DragEventArgs e, MetadataController _metadatactrl)
        {
            // A payload of another type casts to null and the drop is ignored.
            CExchangeObjects objects = e.Data.GetData(typeof(CExchangeObjects)) as CExchangeObjects;
            if (objects != null)
            {
                ProcessDragDrop(objects, _metadatactrl);
            }
        }

        /// <summary>Dropped assets become media of the open logsheet.</summary>
        public void ProcessDragDrop(CExchangeObjects _ddObjects, MetadataController _metadatactrl)
        {
            // Checked again here because this method is public and can be called without passing
            // through DragEnter.
            if (!IsLogsheetActive())
            {
                return;
            }
            List<int> assetIDs = new List<int>();
            foreach (CExchangeObject exchangeObject in _ddObjects)
            {
                // Each dropped object's PrimaryKey is passed on as an asset ID.
                assetIDs.Add(exchangeObject.PrimaryKey);
            }
            LoggingManager.LoggingManager.Instance.DoDropAssetInLogSheet(assetIDs, m_View.LoggingForm, m_Logsheet);
            // Reassigning the same logsheet reruns the setter, reloading relevant media that the
            // drop may have added and refreshing menus and buttons.
            Logsheet = m_Logsheet;
        }

        public void OpenChannel(Byte _ChannelNumber, int _LsmSerialNum, string _ChannelName, UInt32 _Channel_RoutageMachineNum, bool _fromDatagrid)
        {
            if (m_PlayerView == null)
            {
                // Created once and reused when another channel is opened later.
                m_PlayerView = new PlayerView(m_View);
            }
            m_PlayerView.LinkToPlayer(_ChannelNumber, _LsmSerialNum, _ChannelName, _Channel_RoutageMachineNum, _fromDatagrid);
            m_View.RefreshChannelName(_ChannelName, System.Drawing.Color.White, System.Drawing.Color.Black);
            ActivateDeactivateButtonLog();
        }

        public void UnlinkPlayer()
        {
            if (m_PlayerView != null)
            {
                m_PlayerView.Unlink();
                // Cleared so m_PlayerControler returns null and the player button is disabled by
                // the refresh below.
                m_PlayerView = null;
            }
            ActivateDeactivateButtonLog();
        }

        public void Play()
        {
            if (m_PlayerControler != null)
            {
                m_PlayerControler.Play(100);
            }
        }

        /// <summary>Closes the logsheet (or only the player) and empties the screen.</summary>
        public void Unlink(bool _UnlinkAll, MetadataController _metadatactrl)
        {
            // The player is always unlinked; the logsheet, label and grid are cleared only when
            // _UnlinkAll is true.
            UnlinkPlayer();
            if (_UnlinkAll)
            {
                // Setting null through the property empties the media list and disables logsheet
                // menus and log buttons.
                Logsheet = null;
                m_View.UpdateApplicationLabel(string.Empty);
                ResetLogIpdGrid();
            }
        }

        public void ResetLogIpdGrid()
        {
            // Only puts the grid to sleep; RefreshLogIpdGrid wakes it again after selecting the
            // plugin.
            m_View.LoggingDataGrid.Sleep();
        }

        /// <summary>The grid lists the logs of the open logsheet (054's logs plugin, keys of Critere).</summary>
        public void RefreshLogIpdGrid()
        {
            System.Collections.Hashtable data = new System.Collections.Hashtable();
            data.Add(Critere.Type, CIPRemoteConstants.PluginGridType.Logs);
            data.Add(Critere.EventType, (int)CIPRemoteConstants.EventType.LOGSHEET);
            // With no logsheet open the ID is -1.
            data.Add(Critere.ID, GetLogsheetID());
            m_View.LoggingDataGrid.SelectPlugin(CIPRemoteConstants.PluginGridType.Logs, data, CIPRemoteConstants.ClientDBTreeNodeType.NONE, true);
            m_View.LoggingDataGrid.WakeUp();
        }
    }
}

namespace LoggingManager
{
    /// <summary>The log editor's "keep this colour for the next logs" choice, kept per logging screen.</summary>
    public class LogColorSetting
    {
        /// <summary>
        /// Both start at their defaults (false and the enum's default value) until the log editor
        /// sets them.
        /// </summary>
        public bool KeepColor { get; set; }
        public CIPRemoteConstants.LogColor ColorKept { get; set; }
    }

    /// <summary>The last search of the open-logsheet dialog: folder, sort and name filter.</summary>
    public class LogSheetSearchParams
    {
        /// <summary>
        /// Starts at -1, and the name filter starts empty, until the open dialog returns its own
        /// search parameters.
        /// </summary>
        public int LogTreePK { get; set; } = -1;
        public int OrderByIndex { get; set; }
        public int AscDescIndex { get; set; }
        public string LogSheetName { get; set; } = string.Empty;
    }
}

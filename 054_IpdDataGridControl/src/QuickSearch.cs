/*
 * Connects a text combo box, a time code editor and a clear button to the filters of an
 * IpdGridView model, and keeps a separate quick search for each grid plugin. Typed text is
 * checked, sanitized and parsed by DetectFormat into a Token, which the model applies. A time code
 * is applied through FilterQuickTCSearch. After a filter is applied, LaunchSearch runs unless
 * automatic refresh is off, and RefreshAsked is raised. Back colors show the state of each filter:
 * the default color means empty, green means applied and shown, and red means edited but not
 * applied, or the grid was updated. When the grid switches plugin, the outgoing filters are saved
 * in a dictionary keyed by plugin type, the incoming ones are restored with automatic search
 * suppressed, and a single search runs at the end.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using IpdDataObject;
using LanlaVo;
using IpdContextMenu;
using JallaDex;
using RenlaNix;
using Settings;

using LorviDor.TimeCodeEdit;
using LorviDor;

namespace IpdDataGridControl
{
    /// <summary>
    /// Holds references to controls passed in by the owner and subscribes to their events; Dispose
    /// unsubscribes and drops those references, so the controls are not owned here.
    /// </summary>
    public class QuickSearch : IDisposable
    {
        public delegate void QuickTCChangedHandler(QuickSearch _Sender);
        /// <summary>
        /// The public accessors forward to a private event field so that only this class can raise
        /// it, through PerformQuickTCChanged.
        /// </summary>
        public event QuickTCChangedHandler QuickTCChanged
        {
            add { privateQuickTCChanged += value; }
            remove { privateQuickTCChanged -= value; }
        }
        private event QuickTCChangedHandler privateQuickTCChanged;
        /// <summary>
        /// Any exception thrown by a subscriber is logged and swallowed, so it never reaches the
        /// caller; a handler that throws still stops the later handlers in the multicast list.
        /// </summary>
        protected void PerformQuickTCChanged()
        {
            try
            {
                if (privateQuickTCChanged != null)
                    privateQuickTCChanged(this);
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }
        }

        public delegate void QuickTextChangedHandler(QuickSearch _Sender);
        /// <summary>
        /// Same forwarding pattern as QuickTCChanged, backed by privateQuickTextChanged and raised
        /// through PerformQuickTextChanged.
        /// </summary>
        public event QuickTextChangedHandler QuichTextChanged
        {
            add { privateQuickTextChanged += value; }
            remove { privateQuickTextChanged -= value; }
        }
        private event QuickTextChangedHandler privateQuickTextChanged;
        protected void PerformQuickTextChanged()
        {
            try
            {
                if (privateQuickTextChanged != null)
                    privateQuickTextChanged(this);
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Raised after each clear or validation that changes the model filters, so the owner can
        /// refresh once the grid filters are different.
        /// </summary>
        public delegate void RefreshAskedHandler(QuickSearch _Sender);
        public event RefreshAskedHandler RefreshAsked
        {
            add { privateRefreshAsked += value; }
            remove { privateRefreshAsked -= value; }
        }
        private event RefreshAskedHandler privateRefreshAsked;
        /// <summary>
        /// Called by both clear methods and both validation paths, including when LaunchSearch was
        /// skipped because RefreshIndexAutoEnable is false.
        /// </summary>
        protected void PerformRefreshAsked()
        {
            try
            {
                if (privateRefreshAsked != null)
                    privateRefreshAsked(this);
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }
        }

        

        #region Attributs privées

        /// <summary>
        /// The time code filter last applied to the model; TimeCode.Empty means no time code
        /// filter. It is compared with the editor's TOD value to pick colors.
        /// </summary>
        private TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode m_CurrentTCFilter;
        private LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode m_CurrentTCDisplayMode;
        /// <summary>
        /// The sanitized text last applied to the model; it is compared with the combo text to
        /// decide between green, red and the default color.
        /// </summary>
        private string m_CurrentTextFilter;
        private ComboBox m_ComboBox;
        private LorviDor.TimeCodeEdit.IpdTimeCode m_TimeCode;

        private IpdGridView m_GridView;
        private DetectFormat m_DetectFormat;
        /// <summary>
        /// Saved filters for each plugin type, written by SaveState and read by LoadState when the
        /// grid raises PluginChanged.
        /// </summary>
        private Dictionary<RenlaNix.CIPRemoteConstants.PluginGridType, QuickSearchElem> m_SaveQuickSearch;
        /// <summary>
        /// Plugin whose filters the current fields belong to; AUCUN means none, and SaveState skips
        /// saving in that case.
        /// </summary>
        private RenlaNix.CIPRemoteConstants.PluginGridType m_CurrentPluginType;

        private int m_LogType;

        private LorviDor.IpdButton m_btnQuickTextClear;

        private bool m_SearchOnAllColumns;
        /// <summary>
        /// When false, both validation paths skip LaunchSearch; the plugin change handler clears it
        /// while restoring state, so a single search runs at the end.
        /// </summary>
        private bool m_RefreshIndexAutoEnable;
        #endregion
        #region Attributs publiques

        public string CurrentFilterText
        {
            get { return m_CurrentTextFilter; }
            // Stores the value, then mirrors it into the combo (which fires TextChanged and
            // recolors), then forces validation, which re-reads the trimmed combo text and applies
            // it.
            set
            {
                m_CurrentTextFilter = value;
                if (m_ComboBox != null)
                    m_ComboBox.Text = value;
                ValidateQuickTextSearch(true);
            }
        }

        public TimeCode CurrentFilterTC
        {
            get { return m_CurrentTCFilter; }
            // A null value is ignored and the previous filter is kept. The value is cloned so that
            // later changes to the caller's object do not alter the stored filter, and the editor
            // gets its own clone.
            set
            {
                if (value != null)
                {
                    m_CurrentTCFilter = (TimeCode)value.Clone();
                    if (m_TimeCode != null)
                    {
                        m_TimeCode.SetValue((TimeCode)m_CurrentTCFilter.Clone());
                        // Display mode is written again after SetValue, so the editor shows the
                        // stored mode alongside the new value.
                        m_TimeCode.DisplayMode = m_CurrentTCDisplayMode;
                    }
                    ValidateQuickTCSearch();
                }
            }
        }

        public LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode CurrentTCDisplayMode
        {
            get { return m_CurrentTCDisplayMode; }
            // A mode change also runs ValidateQuickTCSearch, which re-applies the time code filter
            // and may launch a search.
            set
            {
                m_CurrentTCDisplayMode = value;
                if (m_TimeCode != null)
                    m_TimeCode.DisplayMode = value;
                ValidateQuickTCSearch();
            }
        }

        /// <summary>
        /// Reports the mode of the current detector, which follows the user's date format setting
        /// and is rebuilt by SettingsUpdated.
        /// </summary>
        public DetectFormatMode DetectFormat
        {
            get { return m_DetectFormat.Mode; }
        }


        public bool SearchOnAllColumns
        {
            get { return m_SearchOnAllColumns; }
            set { m_SearchOnAllColumns = value; }
        }


        public bool RefreshIndexAutoEnable
        {
            get { return m_RefreshIndexAutoEnable; }
            set { m_RefreshIndexAutoEnable = value; }
        }
        #endregion

        #region Constructeur & Destructeur

        /// <summary>
        /// Starts with empty text and time code filters, Image display mode and plugin AUCUN. When
        /// a grid is given, the plugin is taken from its CurrentRealPlugin.
        /// </summary>
        public QuickSearch(LorviDor.TimeCodeEdit.IpdTimeCode _TimeCode, ComboBox _ComboBox, LorviDor.IpdButton _btnQuickTextClear, IpdGridView _GridView)
        {
            m_CurrentTCFilter = TimeCode.Empty;
            m_CurrentTCDisplayMode = IpdTimeCode.TimeCodeDisplayMode.Image;
            m_CurrentTextFilter = String.Empty;

            m_CurrentPluginType = RenlaNix.CIPRemoteConstants.PluginGridType.AUCUN;

            m_LogType = 121;
            m_RefreshIndexAutoEnable = true;
            try
            {
                m_ComboBox = _ComboBox;
                m_TimeCode = _TimeCode;
                m_GridView = _GridView;
                m_btnQuickTextClear = _btnQuickTextClear;

                if (_GridView != null)
                    m_CurrentPluginType = m_GridView.CurrentRealPlugin;

                // France is the default passed by reference. Any setting value other than France
                // selects USA detection; SettingsUpdated repeats the same choice.
                CSettingList.GeneralDateFormat UserDateFormat = CSettingList.GeneralDateFormat.France;
                UserManager.CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.DateFormat, ref UserDateFormat);
                if (UserDateFormat == CSettingList.GeneralDateFormat.France)
                    m_DetectFormat = new DetectFormat(DetectFormatMode.France);
                else
                    m_DetectFormat = new DetectFormat(DetectFormatMode.USA);

                m_SaveQuickSearch = new Dictionary<RenlaNix.CIPRemoteConstants.PluginGridType, QuickSearchElem>();

                // Subscribes last, so handlers only fire once every field above is assigned.
                RegisterEvent();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }

        }

        #endregion



        /// <summary>
        /// Subscribes only to controls that are not null; a missing control is skipped without
        /// error.
        /// </summary>
        private void RegisterEvent()
        {
            try
            {
                #region Quick text search
                if (m_ComboBox != null)
                {
                    m_ComboBox.Leave += new EventHandler(ComboBox_Leave);
                    m_ComboBox.KeyPress += new KeyPressEventHandler(ComboBox_KeyPress);
                    m_ComboBox.Enter += new EventHandler(ComboBox_Enter);
                    m_ComboBox.SelectedIndexChanged += new EventHandler(ComboBox_SelectedIndexChanged);
                    m_ComboBox.TextChanged += new EventHandler(ComboBox_TextChanged);
                    m_ComboBox.GotFocus += new EventHandler(ComboBox_GotFocus);
                }
                #endregion


                #region Time code
                if (m_TimeCode != null)
                {
                    m_TimeCode.EventEnterEditMode += new IpdTimeCode.EventEditModeHandler(m_TimeCode_EventEnterEditMode);
                    m_TimeCode.LeaveTC += new IpdTimeCode.LeaveTCEventHandler(m_TimeCode_LeaveTC);
                    m_TimeCode.GotoTC += new IpdTimeCode.GotoTCEventHandler(m_TimeCode_GotoTC);
                    m_TimeCode.DisplayModeChanged += new IpdTimeCode.DisplayModeChangedHandler(m_TimeCode_DisplayModeChanged);
                    m_TimeCode.EscapePressed += new IpdTimeCode.EscapePressedHandler(m_TimeCode_EscapePressed);
                }
                #endregion


                #region GridView
                if (m_GridView != null)
                {
                    m_GridView.PluginChanged += new IpdGridView.PluginChangedEventHandler(m_GridView_PluginChanged);
                }
                #endregion
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Removing with new delegate instances works because delegates compare equal when target
        /// and method match.
        /// </summary>
        private void UnregisterEvent()
        {
            try
            {
                #region Quick text search
                if (m_ComboBox != null)
                {
                    m_ComboBox.Leave -= new EventHandler(ComboBox_Leave);
                    m_ComboBox.KeyPress -= new KeyPressEventHandler(ComboBox_KeyPress);
                    m_ComboBox.Enter -= new EventHandler(ComboBox_Enter);
                    m_ComboBox.SelectedIndexChanged -= new EventHandler(ComboBox_SelectedIndexChanged);
                    m_ComboBox.TextChanged -= new EventHandler(ComboBox_TextChanged);
                    m_ComboBox.GotFocus -= new EventHandler(ComboBox_GotFocus);
                }
                #endregion

                #region Quick Time Code Search
                if (m_TimeCode != null)
                {
                    m_TimeCode.EventEnterEditMode -= new IpdTimeCode.EventEditModeHandler(m_TimeCode_EventEnterEditMode);
                    m_TimeCode.LeaveTC -= new IpdTimeCode.LeaveTCEventHandler(m_TimeCode_LeaveTC);
                    m_TimeCode.GotoTC -= new IpdTimeCode.GotoTCEventHandler(m_TimeCode_GotoTC);
                    m_TimeCode.DisplayModeChanged -= new IpdTimeCode.DisplayModeChangedHandler(m_TimeCode_DisplayModeChanged);
                    m_TimeCode.EscapePressed -= new IpdTimeCode.EscapePressedHandler(m_TimeCode_EscapePressed);
                }
                #endregion

                #region GridView
                if (m_GridView != null)
                {
                    m_GridView.PluginChanged -= new IpdGridView.PluginChangedEventHandler(m_GridView_PluginChanged);
                }
                #endregion
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        #region Public

        /// <summary>
        /// RAZ de la recherche Filtres
        /// </summary>
        public void ClearQuickTextSearch()
        {
            try
            {
                // The whole clear depends on the grid. The field, color and combo are reset first,
                // so with a null model the box still shows empty but no filter is cleared and no
                // search runs.
                if (m_GridView != null)
                {
                    m_CurrentTextFilter = "";
                    SetQuickTextColor(IpdColors.ComboBoxBackColor);
                    m_ComboBox.Text = "";

                    if (m_GridView.Modele != null)
                    {
                        m_GridView.Modele.FilterQuickTextSearchClear();

                        m_GridView.LaunchSearch();

                        PerformRefreshAsked();
                    }
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Reads the value from the control and refreshes the client list; used by key press,
        /// selection, the text setter and plugin restore.
        /// </summary>
        public void ValidateQuickTextSearch( bool _Force)
        {
            ValidateQuickTextSearch(_Force, true, true);
        }

        /// <summary>
        /// Ajout de la recherche dans la DB
        /// </summary>  
        public void ValidateQuickTextSearch(bool _Force, bool _ReloadControlValue)
        {
            // Same as the three-argument overload with the client refresh left on; SettingsUpdated
            // calls it with the control reload turned off.
            ValidateQuickTextSearch(_Force, _ReloadControlValue, true);
        }
        /// <summary>
        /// If the text equals the stored filter and validation is not forced, only the color
        /// changes. Otherwise the quick search filters are reset, and then the text is cleared, or
        /// checked, sanitized, parsed and applied. Search and RefreshAsked happen only when a
        /// filter was actually cleared or applied.
        /// </summary>
        public void ValidateQuickTextSearch(bool _Force, bool _ReloadControlValue, bool _RefreshClientDB)
        {
            bool _ReloadList = false;
            string _QuickTextSearch = "";
            try
            {

                if (m_ComboBox != null)
                {
                    // Example: combo text "  news " becomes "news". Passing false instead
                    // revalidates the stored filter, so the combo contents are not read.
                    if (_ReloadControlValue)
                        _QuickTextSearch = m_ComboBox.Text.Trim();
                    else
                        _QuickTextSearch = m_CurrentTextFilter;

                    // Unchanged and not forced: no model change and no search, only a green
                    // background, and this also applies when both values are empty.
                    if (m_CurrentTextFilter == _QuickTextSearch && !_Force)
                    {
                        SetQuickTextColor(IpdColors.Green);
                    }
                    else
                    {
                        // Runs before validation, so rejected or unparsable text leaves the model
                        // with no quick search filter.
                        m_GridView.Modele.FiltersReset(enumFiltersOrigin.QuickSearch);

                        if (_QuickTextSearch == "")
                        {
                            _ReloadList = true;
                            SetQuickTextColor(IpdColors.ComboBoxBackColor);
                            m_ComboBox.Text = _QuickTextSearch;
                            m_CurrentTextFilter = _QuickTextSearch;
                        }
                        else
                        {
                            // Text with invalid syntax skips parsing and shows the message box
                            // below; m_CurrentTextFilter keeps its old value.
                            if (m_DetectFormat.VerifQuickTextSearchSyntaxe(_QuickTextSearch))
                            {
                                _QuickTextSearch = m_DetectFormat.SanitizeQuickTextSearchSyntaxe(_QuickTextSearch);
                                // The sanitized form is written back only when the value came from
                                // the combo, so a revalidation from the stored value leaves what
                                // the user typed untouched.
                                if (_QuickTextSearch != m_ComboBox.Text.Trim())
                                    if (_ReloadControlValue)
                                        m_ComboBox.Text = _QuickTextSearch;

                                Token myToken = m_DetectFormat.Parse(_QuickTextSearch, DetectFormatType.All, TokenOperator.Default, true);
                                // A null token applies nothing, leaves the stored filter unchanged
                                // and keeps _ReloadList false, so no search runs.
                                if (myToken != null)
                                {
                                    m_GridView.Modele.FilterQuickTextSearch(myToken);

                                    // The history list is deduplicated by exact string, and only
                                    // successfully parsed entries are added.
                                    if (!m_ComboBox.Items.Contains(_QuickTextSearch))
                                        m_ComboBox.Items.Add(_QuickTextSearch);
                                    
                                    m_CurrentTextFilter = _QuickTextSearch;
                                    // The background turns red when the applied filter differs
                                    // from what the combo shows, which can happen when validating
                                    // the stored value while the combo holds other text.
                                    if (_QuickTextSearch == m_ComboBox.Text.Trim())
                                    {
                                        SetQuickTextColor(IpdColors.Green);
                                    }
                                    else
                                    {                                        
                                        SetQuickTextColor(Color.Red);
                                    }
                                    _ReloadList = true;
                                }
                            }
                            else
                            {
                                TORVOLINMessageBox.ZensaRo.MessageBox.Show(JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_SEARCH_DEL_CONTE"), JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_SEARCH_DEL_CONTE_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                                // Puts shortcuts back in the deactivated state that the combo's
                                // Enter and GotFocus handlers set while it is in use.
                                if (RenlaNix.StaticMatrixFunction.matrix != null)
                                    RenlaNix.StaticMatrixFunction.matrix.DeactivateShortcut();
                            }
                        }
                    }

                    if (_ReloadList)
                    {
                        if (_RefreshClientDB)
                        {
                            // LaunchSearch is skipped while automatic refresh is off, but
                            // RefreshAsked is still raised.
                            if (m_GridView != null && m_RefreshIndexAutoEnable)
                                m_GridView.LaunchSearch();
                            PerformRefreshAsked();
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
        /// The color is assigned only when it differs from the current one.
        /// </summary>
        private void SetQuickTextColor(Color _Color)
        {
            try
            {
                if (m_ComboBox != null)
                {
                    if (m_ComboBox.BackColor != _Color)
                        m_ComboBox.BackColor = _Color;
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// RAZ du filtre code temps
        /// </summary>        
        public void ClearQuickTCSearch()
        {
            try
            {
                // Resets the field, colors and editor before touching the model; as with the text
                // clear, a null model means no filter clear and no search.
                if (m_GridView != null)
                {
                    m_CurrentTCFilter = TimeCode.Empty;
                    SetQuickTCColor(Color.Black, Color.White);
                    // Writes the empty value directly into the editor's TOD value instead of
                    // calling SetValue.
                    m_TimeCode.Value.TOD.Value = TimeCode.Empty;

                    if (m_GridView.Modele != null)
                    {
                        m_GridView.Modele.FilterQuickTCSearchClear();
                        m_GridView.LaunchSearch();
                        PerformRefreshAsked();
                    }
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }


        /// <summary>
        /// Vérification du filtre code temps et lancement de la recherche
        /// </summary>   
        private void ValidateQuickTCSearch()
        {
            // Not forced, so the editor is recolored only when its value already equals the
            // filter.
            ValidateQuickTCSearch(false);
        }

        /// <summary>
        /// Vérification du filtre code temps et lancement de la recherche
        /// </summary>
        /// <param name="_force"></param>
        private void ValidateQuickTCSearch(bool _force)
        {
            try
            {

                // The model is always cleared before the new filter is applied, so at most one
                // quick time code filter is active.
                if (m_GridView != null && m_GridView.Modele != null)
                {
                    if(m_CurrentTCFilter == TimeCode.Empty)
                        m_GridView.Modele.FilterQuickTCSearchClear();
                    else
                    {
                        m_GridView.Modele.FilterQuickTCSearchClear();
                        m_GridView.Modele.FilterQuickTCSearch(m_CurrentTCFilter);
                    }
                }

                // Forced calls, from GotoTC, recolor even when the editor's value object differs
                // from the stored filter. Empty gives black, any other value gives green.
                if (m_CurrentTCFilter == m_TimeCode.Value.TOD.Value || _force)
                {
                    if (m_CurrentTCFilter != TimeCode.Empty)
                        SetQuickTCColor(IpdColors.Green, Color.White);
                    else
                        SetQuickTCColor(Color.Black, Color.White);
                }

                // Search depends on the grid and RefreshIndexAutoEnable; RefreshAsked is raised in
                // every case that reaches this point.
                if (m_GridView != null && m_RefreshIndexAutoEnable)
                {
                    m_GridView.LaunchSearch();
                }

                PerformRefreshAsked();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Each color is assigned only when it differs; the other color is left alone.
        /// </summary>
        private void SetQuickTCColor(Color _BackColor, Color _ForeColor)
        {
            try
            {
                if (m_TimeCode != null)
                {
                    if (m_TimeCode.BackColor != _BackColor)
                        m_TimeCode.BackColor = _BackColor;
                    if (m_TimeCode.ForeColor != _ForeColor)
                        m_TimeCode.ForeColor = _ForeColor;
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Save le filtre en cours avant de changer de plugin
        /// </summary>
        private void SaveState()
        {
            try
            {
                // Remove then Add replaces an existing entry for the plugin, because Add alone
                // throws when the key is already present.
                if (m_CurrentPluginType != RenlaNix.CIPRemoteConstants.PluginGridType.AUCUN)
                {
                    if (m_SaveQuickSearch.ContainsKey(m_CurrentPluginType))
                        m_SaveQuickSearch.Remove(m_CurrentPluginType);
                    m_SaveQuickSearch.Add(m_CurrentPluginType, new QuickSearchElem(m_CurrentTCFilter, m_CurrentTextFilter, m_CurrentTCDisplayMode));
                }                    
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Repositionne le filtre du plugin selectionné
        /// </summary>
        private void LoadState()
        {
            try
            {
                // A plugin with no saved entry falls back to an empty element, so it starts with
                // no text, no time code and Image mode.
                if (m_SaveQuickSearch.ContainsKey(m_GridView.CurrentRealPlugin))
                    SetState(m_SaveQuickSearch[m_GridView.CurrentRealPlugin]);
                else
                    SetState(new QuickSearchElem(TimeCode.Empty, string.Empty, IpdTimeCode.TimeCodeDisplayMode.Image));
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        internal void ClearQTSave()
        {
            // Forgets every saved per-plugin filter, recreating the dictionary if it is null; the
            // filters currently applied are not touched.
            try
            {
                if (m_SaveQuickSearch == null)
                    m_SaveQuickSearch = new Dictionary<RenlaNix.CIPRemoteConstants.PluginGridType, QuickSearchElem>();
                else
                    m_SaveQuickSearch.Clear();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Reposition le filtre du plugin
        /// </summary>
        /// <param name="_Elem"></param>
        private void SetState(QuickSearchElem _Elem)
        {
            TimeCode _TimeCodeValue = TimeCode.Empty;
            string _Text = String.Empty;
            // Defaults used when nothing is restored: empty text, empty time code and the current
            // display mode.
            IpdTimeCode.TimeCodeDisplayMode _DisplayMode = CurrentTCDisplayMode;

            try
            {
                if (_Elem != null)
                {
                    // The time code editor is disabled for REPLAYLIST and RUNNINGORDER and enabled
                    // for every other plugin.
                    if (m_GridView.CurrentRealPlugin == RenlaNix.CIPRemoteConstants.PluginGridType.REPLAYLIST 
                        || m_GridView.CurrentRealPlugin == RenlaNix.CIPRemoteConstants.PluginGridType.RUNNINGORDER)
                    {
                        m_TimeCode.Enabled = false;
                    }
                    else
                    {
                        m_TimeCode.Enabled = true;
                    }

                    if (m_ComboBox != null)
                    {
                        _Text = _Elem.TextSearch;
                    }

                    // The saved time code and mode are restored only while the editor is visible;
                    // otherwise the time code resets to empty and the current mode is kept.
                    if (m_TimeCode != null && m_TimeCode.Visible)
                    {
                        _TimeCodeValue = _Elem.TCSearch;
                        _DisplayMode = _Elem.TCDisplayMode;
                    }
                }
                else
                {
                    // A null element clears both filters and resets the mode to Image.
                    if (m_ComboBox != null)
                    {
                        _Text = string.Empty;
                    }

                    if (m_TimeCode != null)
                    {
                        _TimeCodeValue = TimeCode.Empty;
                        _DisplayMode = IpdTimeCode.TimeCodeDisplayMode.Image;
                    }
                }
                // Order matters because each setter validates on its own. The time code setter
                // applies its filter, the text setter forces text validation, and the mode setter
                // validates the time code again. A null TCSearch is ignored by the setter.
                CurrentFilterTC = _TimeCodeValue;
                CurrentFilterText = _Text;
                CurrentTCDisplayMode = _DisplayMode;
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }


        #endregion

        #region Events

        /// <summary>
        /// RAZ code temps et texte
        /// </summary>   
        public void Clear()
        {
            // Time code first, then text; each clear runs its own LaunchSearch and RefreshAsked,
            // so two searches run.
            try
            {
                ClearQuickTCSearch();
                ClearQuickTextSearch();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Méthode pour prévenir une mise à jour sur la grille en cours et un recherche en cours
        /// </summary>
        public void ElemUpdated()
        {
            try
            {
                // Calls from another thread are marshalled to the FormMatrix UI thread and return
                // at once; the marshalled call then passes this check.
                if (RenlaNix.StaticMatrixFunction.FormMatrix.InvokeRequired)
                {
                    RenlaNix.StaticMatrixFunction.DoInvoke(new RenlaNix.CCShowDelegate.DelegateDo(this.ElemUpdated));
                    return;
                }

                // Only when both a text filter and a time code filter are active are both controls
                // marked red; the time code editor gets red for both back and fore colors.
                if (CurrentFilterText != "" && CurrentFilterTC != TimeCode.Empty)
                {
                    SetQuickTCColor(IpdColors.Red, IpdColors.Red);
                    SetQuickTextColor(Color.Red);
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Méthode pour prévenir une mise à jour des options du client
        /// </summary>
        public void SettingsUpdated()
        {
            try
            {
                // Rebuilds the detector for the new date format, then revalidates the stored text
                // with force. Dates in the current filter are reparsed under the new format while
                // the combo text stays as typed.
                CSettingList.GeneralDateFormat UserDateFormat = CSettingList.GeneralDateFormat.France;
                UserManager.CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.DateFormat, ref UserDateFormat);
                if (UserDateFormat == CSettingList.GeneralDateFormat.France)
                    m_DetectFormat = new DetectFormat(DetectFormatMode.France);
                else
                    m_DetectFormat = new DetectFormat(DetectFormatMode.USA);
                ValidateQuickTextSearch(true, false);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }


        public void SetFilterStatus(bool _IsFilterActive)
        {
            try
            {
                if (m_btnQuickTextClear != null)
                {
                    // Marshals to the UI thread with the bool argument, like ElemUpdated.
                    if (RenlaNix.StaticMatrixFunction.FormMatrix.InvokeRequired)
                    {
                        RenlaNix.StaticMatrixFunction.DoInvoke(new RenlaNix.CCShowDelegate.DelegateDoWithBool(this.SetFilterStatus), _IsFilterActive);
                        return;
                    }
                    // Only a true value changes the button, to blue; false leaves its color as it
                    // is.
                    if (_IsFilterActive == true)
                        m_btnQuickTextClear.BackColor = Color.Blue;          
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        private void ComboBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Compares the untrimmed text. Example: combo "news " against filter "news" shows
                // red even though validation would trim both to the same value.
                if (m_CurrentTextFilter == m_ComboBox.Text)
                    if (m_CurrentTextFilter != "")
                        SetQuickTextColor(IpdColors.Green);
                    else
                        SetQuickTextColor(IpdColors.ComboBoxBackColor);
                else
                {
                    SetQuickTextColor(Color.Red);
                }
            }
            catch (Exception ee)
            {
                Log.CLog.Log.AddException(m_LogType, ee);
            }
        }

        private void ComboBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                //Quand appui sur la touche entrée ou escape
                if (e.KeyChar == 13)
                {
                    // Not forced: text equal to the applied filter only turns green, and different
                    // text is applied.
                    ValidateQuickTextSearch(false);
                }
                else if (e.KeyChar == 27)
                {
                    // Restores the last applied text; the resulting TextChanged then recolors the
                    // box to match.
                    if (m_CurrentTextFilter != null)
                        m_ComboBox.Text = m_CurrentTextFilter;
                }
            }
            catch (Exception ee)
            {
                Log.CLog.Log.AddException(m_LogType, ee);
            }
        }

        private void ComboBox_Leave(object sender, EventArgs e)
        {
            try
            {
                // Paired with Enter and GotFocus below, which deactivate the same shortcuts while
                // the combo has focus.
                if (RenlaNix.StaticMatrixFunction.matrix != null)
                    RenlaNix.StaticMatrixFunction.matrix.ActivateShortcut();                               
            }
            catch (Exception ee)
            {
                Log.CLog.Log.AddException(m_LogType, ee);
            }
        }

        private void ComboBox_Enter(object sender, EventArgs e)
        {
            try
            {
                if (RenlaNix.StaticMatrixFunction.matrix != null)
                    RenlaNix.StaticMatrixFunction.matrix.DeactivateShortcut();
            }
            catch (Exception ee)
            {
                Log.CLog.Log.AddException(m_LogType, ee);
            }
        }

        private void ComboBox_GotFocus(object sender, EventArgs e)
        {
            try
            {
                if (RenlaNix.StaticMatrixFunction.matrix != null)
                    RenlaNix.StaticMatrixFunction.matrix.DeactivateShortcut();
            }
            catch (Exception ee)
            {
                Log.CLog.Log.AddException(m_LogType, ee);
            }
        }

        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Picking a history entry changes the combo text first, so the unforced comparison
                // sees the new value and applies it.
                ValidateQuickTextSearch(false);
            }
            catch (Exception ee)
            {
                Log.CLog.Log.AddException(m_LogType, ee);
            }
        }

        /// <summary>
        /// Not subscribed in RegisterEvent; the owner attaches it to its clear button.
        /// </summary>
        public void QuickTextClear_Click(object sender, EventArgs e)
        {
            try
            {
                ClearQuickTextSearch();
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Only records the mode and resets the editor value, without validating. Time mode seeds
        /// the editor with the current date and time, and every other mode clears it; the applied
        /// filter stays as it was.
        /// </summary>
        private void m_TimeCode_DisplayModeChanged(LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode _mode)
        {
            try
            {
                m_CurrentTCDisplayMode = _mode;
                if (_mode == LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.Time)
                {
                    TimeCode _tmp = new TimeCode();
                    _tmp.SetDate(DateTime.Now);
                    m_TimeCode.SetValue(_tmp);
                }
                else
                {
                    m_TimeCode.SetValue(TimeCode.Empty);
                }
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Takes the TOD value from the event arguments without cloning, then forces validation so
        /// the editor turns green even if its value object differs.
        /// </summary>
        private void m_TimeCode_GotoTC(object sender, LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventArgs e)
        {
            try
            {
                m_CurrentTCFilter = e.TimeCodeGlobalInfo.TOD.Value;
                ValidateQuickTCSearch(true);
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }
        }

        private void m_TimeCode_LeaveTC(object sender, LorviDor.TimeCodeEdit.IpdTimeCode.LeaveTCEventArgs e)
        {
            try
            {
                ResetQuickTCColor();
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// If the editor matches the applied filter, colors follow its emptiness (green or black);
        /// otherwise both colors turn red to show an unapplied edit.
        /// </summary>
        private void ResetQuickTCColor()
        {
            try
            {
                if (m_CurrentTCFilter == m_TimeCode.Value.TOD.Value)
                {
                    if (m_CurrentTCFilter != TimeCode.Empty)
                        SetQuickTCColor(IpdColors.Green, Color.White);
                    else
                        SetQuickTCColor(Color.Black, Color.White);
                }
                else
                    SetQuickTCColor(IpdColors.Red, Color.Red);
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }
        }

        private void m_TimeCode_EventEnterEditMode()
        {
        }

        private void m_TimeCode_EscapePressed()
        {
            try
            {
                ResetQuickTCColor();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void QuickTCClear_Click(object sender, EventArgs e)
        {
            try
            {
                ClearQuickTCSearch();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// SaveState runs before m_CurrentPluginType is updated, so the outgoing filters are stored
        /// under the old plugin's key; LoadState reads the grid's new CurrentRealPlugin.
        /// </summary>
        private void m_GridView_PluginChanged(object sender, RenlaNix.CIPRemoteConstants.PluginGridType _Plugin)
        {
            try
            {
                try
                {
                    // Suppresses LaunchSearch in each validation triggered by the restore;
                    // RefreshAsked is still raised by them.
                    RefreshIndexAutoEnable = false;

                    SaveState();
                    m_CurrentPluginType = m_GridView.CurrentRealPlugin;
                    LoadState();

                    // Forced text validation and time code validation re-apply the restored
                    // filters to the model, after the quick search filters were reset.
                    ValidateQuickTextSearch(true);
                    ValidateQuickTCSearch();
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
            finally
            {
                // The finally block re-enables automatic refresh and runs one LaunchSearch(true),
                // even when the restore threw.
                RefreshIndexAutoEnable = true;
                if (m_GridView != null)
                    m_GridView.LaunchSearch(true);                
            }
        }
        #endregion

        /// <summary>
        /// Shows the help form modally, positioned by ScreenManager; the using block disposes it
        /// when the dialog closes.
        /// </summary>
        public void Help_Click(object sender, EventArgs e)
        {
            try
            {
                using (QuickTextSearchHelp _frmHelp = new QuickTextSearchHelp())
                {
                    ScreenManager.ScreenManager.SetFormLocation(_frmHelp);
                    _frmHelp.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Unsubscribes while the control references are still set, then drops them; the clear
        /// button reference is kept.
        /// </summary>
        public void Dispose()
        {
            try
            {
                UnregisterEvent();

                m_ComboBox = null;
                m_TimeCode = null;
                m_GridView = null;
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        #endregion
    }










    /// <summary>
    /// Classe pour sauvegarder le filtre de chaque plugin
    /// </summary>
    public class QuickSearchElem
    {
        #region attributs
        /// <summary>
        /// Field defaults match an empty filter: no text, no time code and Image mode, which the
        /// parameterless constructor keeps.
        /// </summary>
        private string m_TextSearch = string.Empty;
        private TimeCode m_TCSearch = TimeCode.Empty;
        private IpdTimeCode.TimeCodeDisplayMode m_TCDisplayMode = IpdTimeCode.TimeCodeDisplayMode.Image;

        private int m_LogType = 93;

        public string TextSearch
        {
            get { return m_TextSearch; }
            set { m_TextSearch = value; }
        }
        public TimeCode TCSearch
        {
            get { return m_TCSearch; }
            set { m_TCSearch = value; }
        }
        public IpdTimeCode.TimeCodeDisplayMode TCDisplayMode
        {
            get { return m_TCDisplayMode; }
            set { m_TCDisplayMode = value; }
        }
        #endregion

        #region constructeur
        public QuickSearchElem() { }
        /// <summary>
        /// Text defaults to empty and mode to Image.
        /// </summary>
        public QuickSearchElem(TimeCode _TCSearch) : this(_TCSearch, string.Empty, IpdTimeCode.TimeCodeDisplayMode.Image) { }
        /// <summary>
        /// Time code defaults to empty and mode to Image.
        /// </summary>
        public QuickSearchElem(string _TextSearch) : this(TimeCode.Empty, _TextSearch, IpdTimeCode.TimeCodeDisplayMode.Image) { }
        /// <summary>
        /// Stores the values as given, without cloning or checking; a null time code passes on to
        /// CurrentFilterTC, which ignores it on restore.
        /// </summary>
        public QuickSearchElem(TimeCode _TCSearch, string _TextSearch, IpdTimeCode.TimeCodeDisplayMode _displayMode)
        {
            try
            {
                m_TCSearch = _TCSearch;
                m_TextSearch = _TextSearch;
                m_TCDisplayMode = _displayMode;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion
    }
}

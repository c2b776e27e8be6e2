using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using CLog = Log.CLog;
using LanlaVo;
using static RenlaNix.TorvoLinSystemColors;
using static JallaDex.JallaDex;
using IpdDataObject;
using ScreenManager;
using System.Drawing;

namespace KeywordManager
{
    public class ucKeywordFilter : UserControl, IMessageFilter, IUserControlFilterBase, IUserControlFilterWithSisterBase, IExpandedNodesProvider
    {
        // ======================================================================
        // ======================================================================
        #region Fields

        public int m_LogType = 121;

        private FilterData m_FilterDataKeyword = new FilterData();
        private FilterData m_FilterDataParticipant = new FilterData();

        private ucKeywordList m_ucKeywordList = new ucKeywordList();
        private ucSelectedKeyword m_ucSelectedKeyword = new ucSelectedKeyword();
        private KeywordDataBase m_KeywordData;

        private int m_lastKwGridOpened = -1;
        private int m_lastDicoOpened = -1;
        private string m_lastSearchKw = "";

        // Keep keyword position on future openings
        public static int s_lastDicoID = -1;
        public static int s_lastKWID = -1;
        public static string s_KWSearch = "";

        private FilterBindingList<KeywordGrid> m_keywordGridList = new FilterBindingList<KeywordGrid>();
        private FilterBindingList<KeywordTree> m_keywordTreeList = new FilterBindingList<KeywordTree>();
        private Dictionary<int, List<int>> _expandedNodes;
        private string m_OldKeywordGridText = string.Empty;
        private string m_OldKeywordTreeText = string.Empty;
        private static String s_filterKeywordGrid = string.Empty;
        private static String s_filterKeywordTree = string.Empty;

        #endregion
        // ======================================================================
        // ======================================================================
        #region Constructor

        public ucKeywordFilter(params FilterData[] _FilterDatas)
        {
            try
            {
                if (_FilterDatas.Length > 0)
                {
                    m_FilterDataKeyword = _FilterDatas[0];
                    if (_FilterDatas.Length > 1 && _FilterDatas[1] != null)
                    {
                        m_FilterDataParticipant = _FilterDatas[1];
                    }
                    else
                    {
                        m_FilterDataParticipant = null;
                    }
                }

                InitializeComponent();
                ChangeLanguage();
                this.Dock = DockStyle.Fill;

                KeywordGrid kG = new KeywordGrid();

                List<KeywordGrid> list = kG.SelectFromDbEx();
                m_keywordGridList = new FilterBindingList<KeywordGrid>();

                m_keywordGridList.Filter(new Predicate<KeywordGrid>(KeywordGridContains));

                foreach (KeywordGrid item in list)
                {
                    m_keywordGridList.Add(item);
                }
                list = null;
                cboKeywordGrids.FormattingEnabled = true;
                cboKeywordGrids.DropDownStyle = ComboBoxStyle.DropDown;
                cboKeywordGrids.AutoCompleteMode = AutoCompleteMode.None;
                cboKeywordGrids.DisplayMember = "DisplayedName";
                cboKeywordGrids.SelectedIndex = -1;
                cboKeywordGrids.MaxDropDownItems = 20;
                cboKeywordGrids.DataSource = m_keywordGridList;

                lvOperators.DefaultOperator = LogicalOperators.AND;
                lvOperators.DisplayedOperators = new LogicalOperators.LogicalOperator[] { LogicalOperators.AND, LogicalOperators.OR };


                // Init Dictionaries
                {
                    KeywordTree kT = new KeywordTree();

                    List<KeywordTree> list2 = kT.SelectFromDbEx();
                    m_keywordTreeList = new FilterBindingList<KeywordTree>();
                    m_keywordTreeList.Filter(new Predicate<KeywordTree>(KeywordTreeContains));

                    foreach (KeywordTree item in list2)
                    {
                        m_keywordTreeList.Add(item);
                    }
                    list2 = null;
                    cboDictionaries.FormattingEnabled = true;
                    cboDictionaries.DropDownStyle = ComboBoxStyle.DropDown;
                    cboDictionaries.AutoCompleteMode = AutoCompleteMode.None;
                    cboDictionaries.DisplayMember = "DisplayedName";
                    cboDictionaries.SelectedIndex = -1;
                    cboDictionaries.MaxDropDownItems = 20;
                    cboDictionaries.DataSource = m_keywordTreeList;


                    // Attach Events
                    cboKeywordGrids.SelectedIndexChanged += new EventHandler(cboKeywordGrids_SelectedIndexChanged);
                    cboKeywordGrids.SelectionChangeCommitted += new EventHandler(cboKeywordGrids_SelectionChangeCommitted);
                    cboDictionaries.SelectedIndexChanged += new EventHandler(cboDictionaries_SelectedIndexChanged);
                    cboDictionaries.SelectionChangeCommitted += new EventHandler(cboDictionaries_SelectionChangeCommitted);

                    cboKeywordGrids.Enter += new EventHandler(cboKeywordGrids_Enter);
                    cboDictionaries.Enter += new EventHandler(cboDictionaries_Enter);

                    cboKeywordGrids.TextUpdate += new EventHandler(cboKeywordGrids_TextUpdate);
                    cboDictionaries.TextUpdate += new EventHandler(cboDictionaries_TextUpdate);

                    cboKeywordGrids.TextChanged += new EventHandler(cboKeywordGrids_TextChanged);
                    cboDictionaries.TextChanged += new EventHandler(cboDictionaries_TextChanged);

                    cboKeywordGrids.KeyPress += new KeyPressEventHandler(cboKeywordGrids_KeyPress);
                    cboDictionaries.KeyPress += new KeyPressEventHandler(cboDictionaries_KeyPress);

                    TorvoLinSystemColor.InitializeColor(this);

                    DisplayFilterData();
                    InitUCSelectedKeyword();


                    if (m_ucKeywordList != null)
                    {
                        int nMissingKW = m_ucKeywordList.CompareKWCount();

                        if (nMissingKW > 0)
                        {
                            btnRefresh.Enabled = true;
                            if (nMissingKW <= 1)
                                lbkwmissing.Text = RsxMgr.GetString("KEYWORDFILTER_1_KW_MISSING").Replace("%1", nMissingKW.ToString());
                            else
                                lbkwmissing.Text = RsxMgr.GetString("KEYWORDFILTER_2_AND_MORE_KW_MISSING").Replace("%1", nMissingKW.ToString());
                            lbkwmissing.ForeColor = Color.Red;
                        }
                        else if (nMissingKW < 0)
                        {
                            int nDeletedKW = System.Math.Abs(nMissingKW);
                            btnRefresh.Enabled = true;
                            if (nDeletedKW <= 1)
                                lbkwmissing.Text = RsxMgr.GetString("KEYWORDFILTER_1_KW_DELETED").Replace("%1", nDeletedKW.ToString());
                            else
                                lbkwmissing.Text = RsxMgr.GetString("KEYWORDFILTER_2_AND_MORE_KW_DELETED").Replace("%1", nDeletedKW.ToString());
                            lbkwmissing.ForeColor = Color.Red;
                        }
                        else if (m_ucKeywordList.CheckModifyKW())
                        {
                            btnRefresh.Enabled = true;
                            lbkwmissing.Text = RsxMgr.GetString("KEYWORDFILTER_SOME_KW_NOT_UPTODATE");
                            lbkwmissing.ForeColor = Color.Red;
                        }
                        else
                        {
                            btnRefresh.Enabled = false;
                            lbkwmissing.Text = RsxMgr.GetString("KEYWORDFILTER_NO_KW_MISSING");
                            lbkwmissing.ForeColor = Color.Black;
                        }
                    }

                    pnlSelectedKw.Controls.Add(m_ucSelectedKeyword);
                    m_ucSelectedKeyword.KeywordRemoved += new KeywordDataBase.KeywordRemovedHandler(ucKeywordFilter_KeywordRemoved);
                    m_ucSelectedKeyword.KeywordTreeElemRemoved += new KeywordDataBase.KeywordTreeElemRemovedHandler(m_ucSelectedKeyword_KeywordTreeElemRemoved);

                    if (s_lastDicoID > 0)
                    {
                        OpenDictionary(s_lastDicoID);
                    }
                    else if (s_lastKWID > 0)
                    {
                        OpenKeywordGrid(s_lastKWID);
                    }
                    else if (s_KWSearch.Trim() != "")
                    {
                        OpenKeywordList();
                        txtKeywordList.Text = s_KWSearch.Trim();
                    }
                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        #endregion
        // ======================================================================
        // ======================================================================
        #region Language

        private void ChangeLanguage()
        {
            try
            {
                lblKeywordsCondition.Text = RsxMgr.GetString("KEYWORDFILTER_KEYWORDS_CONDITION");
                lbSelectedKeywords.Text = RsxMgr.GetString("KEYWORDFILTER_SELECTED_KEYWORDS");
                btnClear.Text = RsxMgr.GetString("KEYWORDFILTER_CLEAR");
                groupBox1.Text = RsxMgr.GetString("KEYWORDFILTER_SEARCH_FOR");
                lblDictionaries.Text = RsxMgr.GetString("KEYWORDFILTER_DICTIONARIES");
                lblKeywordGrids.Text = RsxMgr.GetString("KEYWORDFILTER_KWGRID");
                groupBox2.Text = RsxMgr.GetString("KEYWORDFILTER_SEARCH_IN_KW_LIST");
                groupBox3.Text = RsxMgr.GetString("KEYWORDFILTER_SEL_LOG_OPERATOR");
                btnOK.Text = RsxMgr.GetString("OK");
                btnCancel.Text = RsxMgr.GetString("NOT_OK");

                label2.Text = RsxMgr.GetString("KEYWORDFILTER_PARTICIPANT_CONDITION");
                label1.Text = RsxMgr.GetString("KEYWORDFILTER_AND");

                btnRefresh.Text = RsxMgr.GetString("KEYWORDFILTER_REFRESH");
                lbkwmissing.Text = RsxMgr.GetString("KEYWORDFILTER_NO_KW_MISSING");
           }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        #endregion
        // ======================================================================
        // ======================================================================
        #region Filter & Sorted events

        private void cboDictionaries_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (cboDictionaries.Text.ToUpper() != m_OldKeywordTreeText.ToUpper())
                {
                    cboDictionaries.Text = m_OldKeywordTreeText;
                }
                cboDictionaries.Select(cboDictionaries.Text.Length, 1);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void cboDictionaries_TextUpdate(object sender, EventArgs e)
        {
            try
            {
                if (cboDictionaries.Text.ToUpper() != m_OldKeywordTreeText.ToUpper())
                {
                    m_OldKeywordTreeText = cboDictionaries.Text;
                }

                s_filterKeywordTree = cboDictionaries.Text;
                m_keywordTreeList.Filter(s_filterKeywordTree);

                if (m_keywordTreeList.Count == 0)
                {
                    if (cboDictionaries.Items.Count == 0)
                        cboDictionaries.Items.Add("");
                }
                else
                {
                    cboDictionaries.DataSource = m_keywordTreeList;
                    cboDictionaries.DisplayMember = "Value";
                    cboDictionaries.Invalidate(true);
                }
                cboDictionaries.DroppedDown = true;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void InitUCSelectedKeyword()
        {
            try
            {
                m_ucSelectedKeyword.AddKeywords(m_ucKeywordList.getSelectedKeyword(m_FilterDataKeyword, m_FilterDataParticipant));
                m_ucSelectedKeyword.AddKeywords(m_ucKeywordList.getSelectedKeywordTreeElem(m_FilterDataKeyword, m_FilterDataParticipant));
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void cboKeywordGrids_TextUpdate(object sender, EventArgs e)
        {
            try
            {
                if (cboKeywordGrids.Text.ToUpper() != m_OldKeywordGridText.ToUpper())
                {
                    m_OldKeywordGridText = cboKeywordGrids.Text;
                }

                s_filterKeywordGrid = cboKeywordGrids.Text;
                m_keywordGridList.Filter(s_filterKeywordGrid);
                cboKeywordGrids.DroppedDown = true;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void cboKeywordGrids_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (cboKeywordGrids.Text.ToUpper() != m_OldKeywordGridText.ToUpper())
                {
                    cboKeywordGrids.Text = m_OldKeywordGridText;
                }
                cboKeywordGrids.Select(cboKeywordGrids.Text.Length, 1);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        static public bool KeywordGridContains(KeywordGrid _keywordGrid)
        {
            if (s_filterKeywordGrid.Length == 0)
                return true;
            else
                return (_keywordGrid.DisplayedName.Value.ToUpper().Contains(s_filterKeywordGrid.ToUpper()));
        }

        static public bool KeywordTreeContains(KeywordTree _keywordTree)
        {
            if (s_filterKeywordTree.Length == 0)
                return true;
            else
                return (_keywordTree.DisplayedName.Value.ToUpper().Contains(s_filterKeywordTree.ToUpper()));
        }

        #endregion
        // ======================================================================
        // ======================================================================
        #region GUI

        private void cboDictionaries_Enter(object sender, EventArgs e)
        {
            try
            {
                if (m_lastDicoOpened > 0)
                {
                    if (m_KeywordData is ucKeywordList || m_KeywordData is ucKeywordGrid)
                    {
                        OpenDictionary(m_lastDicoOpened);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void cboKeywordGrids_Enter(object sender, EventArgs e)
        {
            try
            {
                if (m_lastKwGridOpened > 0)
                {
                    if (m_KeywordData is ucKeywordList || m_KeywordData is ucKeywordTree)
                    {
                        OpenKeywordGrid(m_lastKwGridOpened);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void cboDictionaries_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)Keys.Escape)
                {
                    m_keywordTreeList.Filter("");
                    cboDictionaries.Text = m_OldKeywordTreeText;
                }
                else if (e.KeyChar == (char)Keys.Return)
                {
                    if (cboDictionaries.SelectedIndex != -1 && IsHandleCreated)
                    {
                        OpenDictionary((int)((KeywordTree)cboDictionaries.SelectedItem).ID);
                        cboDictionaries.SelectAll();
                        txtKeywordList.Text = "";
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void cboKeywordGrids_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)Keys.Escape)
                {
                    m_keywordGridList.Filter("");
                    cboKeywordGrids.Text = m_OldKeywordGridText;
                }
                else if (e.KeyChar == (char)Keys.Return)
                {
                    if (cboKeywordGrids.SelectedIndex != -1 && IsHandleCreated)
                    {
                        OpenKeywordGrid((int)((KeywordGrid)cboKeywordGrids.SelectedItem).ID);
                        cboKeywordGrids.SelectAll();
                        txtKeywordList.Text = "";
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void cboKeywordGrids_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cboKeywordGrids.SelectedItem != null)
                {
                    if (cboKeywordGrids.Text[0] == ((string)((KeywordGrid)cboKeywordGrids.SelectedItem).DisplayedName)[0])
                    {
                        m_OldKeywordGridText = cboKeywordGrids.SelectedText;
                    }
                }

                // Ne rien faire ici, reagir sur SelectionChangeCommitted pour permettre la navigation dans la liste deroulante.
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void cboKeywordGrids_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                if (cboKeywordGrids.SelectedIndex != -1 && IsHandleCreated)
                {
                    OpenKeywordGrid((int)((KeywordGrid)cboKeywordGrids.SelectedItem).ID);
                    cboKeywordGrids.SelectAll();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void cboDictionaries_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cboDictionaries.SelectedItem != null)
                {
                    if (cboDictionaries.Text[0] == ((string)((KeywordTree)cboDictionaries.SelectedItem).DisplayedName)[0])
                    {
                        m_OldKeywordTreeText = cboDictionaries.SelectedText;
                    }
                }

                // Ne rien faire ici, reagir sur SelectionChangeCommitted pour permettre la navigation dans la liste deroulante.
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void cboDictionaries_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cboDictionaries.SelectedIndex != -1 && IsHandleCreated)
            {
                OpenDictionary((int)((KeywordTree)cboDictionaries.SelectedItem).ID);
                cboDictionaries.SelectAll();
            }
        }

        private void txtKeywordList_Enter(object sender, EventArgs e)
        {
            try
            {
                OpenKeywordList();
                cboDictionaries.SelectedIndex = -1;
                cboKeywordGrids.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void OpenKeywordGrid(int _KeywordGridID)
        {
            try
            {
                ucKeywordTree tree = m_KeywordData as ucKeywordTree;
                if (tree != null)
                {
                    tree.SaveExpandedNodes();
                }

                // Destroy specific keyword list
                if (m_KeywordData != null && !(m_KeywordData is ucKeywordGrid))
                {
                    RemoveCurrentKeywordData();
                }

                if (m_KeywordData == null)
                {
                    m_KeywordData = new ucKeywordGrid();
                    m_KeywordData.Dock = DockStyle.Fill;
                    pnlDatas.Controls.Add(m_KeywordData);
                    m_KeywordData.KeywordAdded += new KeywordDataBase.KeywordAddedHandler(ucKeywordFilter_KeywordAdded);
                    m_KeywordData.KeywordRemoved += new KeywordDataBase.KeywordRemovedHandler(ucKeywordFilter_KeywordRemoved);
                    m_KeywordData.ListLoaded += new KeywordDataBase.ListLoadedHandler(m_KeywordData_ListLoaded);
                }

                List<Token> currentTokens = new List<Token>();
                currentTokens.AddRange(m_FilterDataKeyword.FilterToken.Sons);
                if (m_FilterDataParticipant != null)
                {
                    currentTokens.AddRange(m_FilterDataParticipant.FilterToken.Sons);
                }

                ((ucKeywordGrid)m_KeywordData).LinkToKeywordGrid(_KeywordGridID, currentTokens);
                m_lastKwGridOpened = _KeywordGridID;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void OpenDictionary(int _KeywordTreeID)
        {
            try
            {
                // Destroy specific keyword list
                if (m_KeywordData != null && !(m_KeywordData is ucKeywordTree))
                {
                    RemoveCurrentKeywordData();
                }

                if (m_KeywordData == null)
                {
                    m_KeywordData = new ucKeywordTree(true, this);
                    ((ucKeywordTree)m_KeywordData).Recursive = m_FilterDataKeyword.Recursive;
                    ((ucKeywordTree)m_KeywordData).IsInFilterMode = true;
                    m_KeywordData.Dock = DockStyle.Fill;
                    pnlDatas.Controls.Add(m_KeywordData);
                    m_KeywordData.KeywordTreeNodeAdded += new KeywordDataBase.KeywordTreeNodeAddedHandler(m_KeywordData_KeywordTreeNodeAdded);
                    m_KeywordData.KeywordTreeNodeRemoved += new KeywordDataBase.KeywordTreeNodeRemovedHandler(m_KeywordData_KeywordTreeNodeRemoved);
                    m_KeywordData.ListLoaded += new KeywordDataBase.ListLoadedHandler(m_KeywordData_ListLoaded);
                    m_KeywordData.RecursiveChanged += new KeywordDataBase.RecursiveChangedHandler(m_KeywordData_RecursiveChanged);
                }

                List<Token> currentTokens = new List<Token>();
                currentTokens.AddRange(m_FilterDataKeyword.FilterToken.Sons);
                if (m_FilterDataParticipant != null)
                {
                    currentTokens.AddRange(m_FilterDataParticipant.FilterToken.Sons);
                }

                ((ucKeywordTree)m_KeywordData).LinkToKeywordTree(_KeywordTreeID, currentTokens);
                m_lastDicoOpened = _KeywordTreeID;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void OpenKeywordList()
        {
            try
            {
                ucKeywordTree tree = m_KeywordData as ucKeywordTree;
                if (tree != null)
                {
                    tree.SaveExpandedNodes();
                }

                // Destroy specific keyword list
                if (m_KeywordData != null && !(m_KeywordData is ucKeywordList))
                {
                    RemoveCurrentKeywordData();
                }

                if (m_KeywordData == null)
                {
                    List<Token> currentTokens = new List<Token>();
                    if (m_FilterDataKeyword != null)
                    {
                        currentTokens.AddRange(m_FilterDataKeyword.FilterToken.Sons);
                    }

                    if (m_FilterDataParticipant != null)
                    {
                        currentTokens.AddRange(m_FilterDataParticipant.FilterToken.Sons);
                    }

                    m_KeywordData = m_ucKeywordList;
                    m_KeywordData.KeywordAdded += new KeywordDataBase.KeywordAddedHandler(ucKeywordFilter_KeywordAdded);
                    m_KeywordData.KeywordRemoved += new KeywordDataBase.KeywordRemovedHandler(ucKeywordFilter_KeywordRemoved);
                    pnlDatas.Controls.Add(m_KeywordData);
                    if (m_lastSearchKw.Trim() != "")
                    {
                        txtKeywordList.Text = m_lastSearchKw.Trim();
                    }

                    ((ucKeywordList)m_KeywordData).RefreshGraphics(currentTokens);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void RemoveCurrentKeywordData()
        {
            try
            {
                pnlDatas.Controls.Remove(m_KeywordData);
                m_KeywordData.KeywordAdded -= new KeywordDataBase.KeywordAddedHandler(ucKeywordFilter_KeywordAdded);
                m_KeywordData.KeywordRemoved -= new KeywordDataBase.KeywordRemovedHandler(ucKeywordFilter_KeywordRemoved);
                m_KeywordData.KeywordTreeNodeAdded -= new KeywordDataBase.KeywordTreeNodeAddedHandler(m_KeywordData_KeywordTreeNodeAdded);
                m_KeywordData.KeywordTreeNodeRemoved -= new KeywordDataBase.KeywordTreeNodeRemovedHandler(m_KeywordData_KeywordTreeNodeRemoved);
                m_KeywordData.RecursiveChanged -= new KeywordDataBase.RecursiveChangedHandler(m_KeywordData_RecursiveChanged);
                if (!(m_KeywordData is ucKeywordList))
                {
                    m_KeywordData.Dispose();
                }
                m_KeywordData = null;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void m_KeywordData_ListLoaded()
        {
            try
            {
                if (m_KeywordData is ucKeywordGrid)
                {
                    if ((KeywordGrid)cboKeywordGrids.SelectedItem != ((ucKeywordGrid)m_KeywordData).CurrentKeywordGrid)
                    {
                        cboKeywordGrids.SelectedItem = ((ucKeywordGrid)m_KeywordData).CurrentKeywordGrid;
                    }
                }
                else if (m_KeywordData is ucKeywordTree)
                {
                    if ((KeywordTree)cboDictionaries.SelectedItem != ((ucKeywordTree)m_KeywordData).CurrentKeywordTree)
                    {
                        cboDictionaries.SelectedItem = ((ucKeywordTree)m_KeywordData).CurrentKeywordTree;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion
        // ======================================================================
        // ======================================================================
        #region Filter keyword list

        private void ucKeywordFilter_KeywordRemoved(Keyword _Keyword)
        {
            FilterData currentFilterData = null;

            try
            {
                // Determine la bonne liste de filtres
                if (_Keyword.Type.Value == RenlaNix.CIPRemoteConstants.KeywordType.Participant && m_FilterDataParticipant != null)
                {
                    currentFilterData = m_FilterDataParticipant;
                }
                else
                {
                    currentFilterData = m_FilterDataKeyword;
                }

                if (currentFilterData != null)
                {
                    for (int i = 0; i < currentFilterData.FilterToken.Sons.Count; i++)
                    {
                        if (currentFilterData.FilterToken.Sons[i].Type == DetectFormatType.Keyword && (Int32)currentFilterData.FilterToken.Sons[i].Value == _Keyword.ID.Value)
                        {

                            currentFilterData.FilterToken.Sons.RemoveAt(i);
                            for (int j = i - 1; j >= 0; j--)
                            {
                                if (currentFilterData.FilterToken.Sons[j].Type != DetectFormatType.LogicalOperator)
                                    break;
                                currentFilterData.FilterToken.Sons.RemoveAt(j);
                            }
                            break;
                        }
                    }
                }

                CheckFilterTokenValidity();
                DisplayFilterData();

                // Delete the keyword from ucSelectedKeyword
                m_ucSelectedKeyword.RemoveKeyword(_Keyword);

                if (m_KeywordData is ucKeywordList)
                {
                    ((ucKeywordList)m_KeywordData).RemoveKeyword(_Keyword.ID.Value);
                }
                if (m_KeywordData is ucKeywordGrid)
                {
                    ((ucKeywordGrid)m_KeywordData).RemoveKeyword(_Keyword.ID.Value);
                }
                if (m_KeywordData is ucKeywordTree)
                {
                    ((ucKeywordTree)m_KeywordData).RemoveKeyword(_Keyword.ID.Value);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void m_ucSelectedKeyword_KeywordTreeElemRemoved(KeywordTreeElem _KeywordTreeElem)
        {
            FilterData currentFilterData = null;

            try
            {
                // Determine la bonne liste de filtres
                if (_KeywordTreeElem.Keyword.Value.Type.Value == RenlaNix.CIPRemoteConstants.KeywordType.Participant && m_FilterDataParticipant != null)
                {
                    currentFilterData = m_FilterDataParticipant;
                }
                else
                {
                    currentFilterData = m_FilterDataKeyword;
                }

                if (currentFilterData != null)
                {
                    for (int i = 0; i < currentFilterData.FilterToken.Sons.Count; i++)
                    {
                        if (currentFilterData.FilterToken.Sons[i].Type == DetectFormatType.KeywordTreeElem && (Int32)currentFilterData.FilterToken.Sons[i].Value == _KeywordTreeElem.ID.Value)
                        {
                            currentFilterData.FilterToken.Sons.RemoveAt(i);
                            for (int j = i - 1; j >= 0; j--)
                            {
                                if (currentFilterData.FilterToken.Sons[j].Type != DetectFormatType.LogicalOperator)
                                    break;
                                currentFilterData.FilterToken.Sons.RemoveAt(j);
                            }
                            break;
                        }
                    }
                }

                CheckFilterTokenValidity();
                DisplayFilterData();

                // Delete the keyword from ucSelectedKeyword
                m_ucSelectedKeyword.RemoveKeyword(_KeywordTreeElem);

                if (m_KeywordData is ucKeywordTree)
                {
                    (m_KeywordData as ucKeywordTree).RemoveKeywordTreeNode(_KeywordTreeElem.ID.Value);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void m_KeywordData_RecursiveChanged(bool _Recursive)
        {
            try
            {
                m_FilterDataKeyword.Recursive = _Recursive;
                m_FilterDataParticipant.Recursive = _Recursive;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void m_KeywordData_KeywordTreeNodeRemoved(KeywordTreeElem _TreeNode)
        {
            FilterData currentFilterData = null;

            try
            {
                // Determine la bonne liste de filtres
                if (_TreeNode.Keyword.Value.Type.Value == RenlaNix.CIPRemoteConstants.KeywordType.Participant && m_FilterDataParticipant != null)
                {
                    currentFilterData = m_FilterDataParticipant;
                }
                else
                {
                    currentFilterData = m_FilterDataKeyword;
                }


                for (int i = 0; i < currentFilterData.FilterToken.Sons.Count; i++)
                {
                    if (currentFilterData.FilterToken.Sons[i].Type == DetectFormatType.KeywordTreeElem && (Int32)currentFilterData.FilterToken.Sons[i].Value == _TreeNode.ID.Value)
                    {
                        currentFilterData.FilterToken.Sons.RemoveAt(i);
                        for (int j = i - 1; j >= 0; j--)
                        {
                            if (currentFilterData.FilterToken.Sons[j].Type != DetectFormatType.LogicalOperator)
                                break;
                            currentFilterData.FilterToken.Sons.RemoveAt(j);
                        }
                        break;
                    }
                }

                CheckFilterTokenValidity();
                DisplayFilterData();

                // Delete the keyword from ucSelectedKeyword
                m_ucSelectedKeyword.RemoveKeyword(_TreeNode);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void ucKeywordFilter_KeywordAdded(Keyword _Keyword)
        {
            FilterData currentFilterData = null;

            try
            {
                // Determine la bonne liste de filtres
                if (_Keyword.Type.Value == RenlaNix.CIPRemoteConstants.KeywordType.Participant && m_FilterDataParticipant != null)
                {
                    currentFilterData = m_FilterDataParticipant;
                }
                else
                {
                    currentFilterData = m_FilterDataKeyword;
                }

                // ajouter l'operateur logique d'abord
                AddSelectedOperator(currentFilterData);
                if (currentFilterData.FilterToken.Sons.Count == 0 || currentFilterData.FilterToken.Sons[currentFilterData.FilterToken.Sons.Count - 1].Type == DetectFormatType.LogicalOperator)
                {
                    currentFilterData.FilterToken.Sons.Add(new Token(DetectFormatType.Keyword, _Keyword.Value.Value, _Keyword.ID.Value, currentFilterData.FilterToken));
                }
                else if (currentFilterData.FilterToken.Sons.Count > 0)
                {
                    // Remplacer le dernier élement ajouté par le mot-clef que l'on veut ajouter :
                    if (currentFilterData.FilterToken.Sons[currentFilterData.FilterToken.Sons.Count - 1].Type == DetectFormatType.Keyword)
                    {
                        m_KeywordData.RemoveKeyword((Int32)currentFilterData.FilterToken.Sons[currentFilterData.FilterToken.Sons.Count - 1].Value);
                    }
                    else
                    {
                        m_KeywordData.RemoveKeywordTreeNode((Int32)currentFilterData.FilterToken.Sons[currentFilterData.FilterToken.Sons.Count - 1].Value);
                    }
                    currentFilterData.FilterToken.Sons.RemoveAt(currentFilterData.FilterToken.Sons.Count - 1);
                    currentFilterData.FilterToken.Sons.Add(new Token(DetectFormatType.Keyword, _Keyword.Value.Value, _Keyword.ID.Value, currentFilterData.FilterToken));
                }
                DisplayFilterData();


                // Add the keyword in the ucSelectedKeyword
                m_ucSelectedKeyword.AddKeyword(_Keyword);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void m_KeywordData_KeywordTreeNodeAdded(KeywordTreeElem _TreeNode)
        {
            FilterData currentFilterData = null;
            try
            {
                // Determine la bonne liste de filtres

                if (_TreeNode.Keyword.Value.Type.Value == RenlaNix.CIPRemoteConstants.KeywordType.Participant && m_FilterDataParticipant != null)
                {
                    currentFilterData = m_FilterDataParticipant;
                }
                else
                {
                    currentFilterData = m_FilterDataKeyword;
                }

                AddSelectedOperator(currentFilterData);
                if (currentFilterData != null)
                {
                    if (currentFilterData.FilterToken.Sons.Count == 0 || currentFilterData.FilterToken.Sons[currentFilterData.FilterToken.Sons.Count - 1].Type == DetectFormatType.LogicalOperator)
                    {
                        currentFilterData.FilterToken.Sons.Add(new Token(DetectFormatType.KeywordTreeElem, (string)_TreeNode.Keyword.Value.Value, _TreeNode.ID.Value, currentFilterData.FilterToken));
                    }
                    else if (currentFilterData.FilterToken.Sons.Count > 0)
                    {
                        if (currentFilterData.FilterToken.Sons[currentFilterData.FilterToken.Sons.Count - 1].Type == DetectFormatType.Keyword)
                        {
                            m_KeywordData.RemoveKeyword((Int32)currentFilterData.FilterToken.Sons[currentFilterData.FilterToken.Sons.Count - 1].Value);
                        }
                        else
                        {
                            m_KeywordData.RemoveKeywordTreeNode((Int32)currentFilterData.FilterToken.Sons[currentFilterData.FilterToken.Sons.Count - 1].Value);
                        }
                        currentFilterData.FilterToken.Sons.RemoveAt(currentFilterData.FilterToken.Sons.Count - 1);
                        currentFilterData.FilterToken.Sons.Add(new Token(DetectFormatType.KeywordTreeElem, (string)_TreeNode.Keyword.Value.Value, _TreeNode.ID.Value, currentFilterData.FilterToken));
                    }
                }
                DisplayFilterData();

                // Add the keyword in the ucSelectedKeyword
                m_ucSelectedKeyword.AddKeywordTreeElem(_TreeNode);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void DisplayFilterData()
        {
            try
            {
                String strKeyword = "";
                for (int i = 0; i < m_FilterDataKeyword.FilterToken.Sons.Count; i++)
                {
                    strKeyword += m_FilterDataKeyword.FilterToken.Sons[i].OriginalValue + " ";
                }
                txtKeywordsCondition.Text = strKeyword;
                if (txtKeywordsCondition.Text.Length > 0)
                {
                    txtKeywordsCondition.Select(txtKeywordsCondition.Text.Length - 1, 0);
                }

                strKeyword = "";
                if (m_FilterDataParticipant != null)
                {
                    strKeyword = "";
                    for (int i = 0; i < m_FilterDataParticipant.FilterToken.Sons.Count; i++)
                    {
                        strKeyword += m_FilterDataParticipant.FilterToken.Sons[i].OriginalValue + " ";
                    }
                }

                txtParticipantsCondition.Text = strKeyword;
                if (txtParticipantsCondition.Text.Length > 0)
                {
                    txtParticipantsCondition.Select(txtParticipantsCondition.Text.Length - 1, 0);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                // Réinitialiser :
                // 1) filterData
                // 2) libelle du filterData,
                // 3) la liste ucKeywordList
                if (m_KeywordData != null)
                {
                    m_KeywordData.Clear();
                }
                if (m_FilterDataKeyword != null)
                {
                    m_FilterDataKeyword.FilterToken.Sons.Clear();
                }
                if (m_FilterDataParticipant != null)
                {
                    m_FilterDataParticipant.FilterToken.Sons.Clear();
                }
                DisplayFilterData();

                // 4) Clear Keyword Selection 
                m_ucSelectedKeyword.ClearSelection();

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #region Check filter valid

        private void CheckFilterTokenValidity()
        {
            try
            {
                CheckFilterTokenValidityForOneFilterData(m_FilterDataKeyword);
                CheckFilterTokenValidityForOneFilterData(m_FilterDataParticipant);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void CheckFilterTokenValidityForOneFilterData(FilterData _FilterData)
        {
            try
            {
                bool bExpectingOperator = true;
                bool bExpectingOr = false;
                bool bExpectingLink = true;

                for (int i = 0; i < _FilterData.FilterToken.Sons.Count; i++)
                {
                    if (_FilterData.FilterToken.Sons[i].Type == DetectFormatType.LogicalOperator)
                    {
                        if (LogicalOperators.GetLogicalOperator((TokenOperator)_FilterData.FilterToken.Sons[i].Value).IsALinkOperator == true)
                        {
                            if (bExpectingOr == false)
                            {
                                _FilterData.FilterToken.Sons.RemoveAt(i);
                                i--;
                            }
                            else
                            {
                                bExpectingOperator = true;
                                bExpectingOr = false;
                                bExpectingLink = true;
                            }
                        }
                        else
                        {
                            if (bExpectingLink == false)
                            {
                                _FilterData.FilterToken.Sons.RemoveAt(i);
                                i--;
                            }
                            else
                            {
                                bExpectingOperator = true;
                                bExpectingOr = false;
                                bExpectingLink = false;
                            }
                        }
                    }
                    else if (_FilterData.FilterToken.Sons[i].Type == DetectFormatType.Keyword || _FilterData.FilterToken.Sons[i].Type == DetectFormatType.KeywordTreeElem)
                    {
                        if (bExpectingOperator == false)
                        {
                            _FilterData.FilterToken.Sons.RemoveAt(i);
                            i--;
                        }
                        else
                        {
                            bExpectingOperator = false;
                            bExpectingOr = true;
                            bExpectingLink = false;
                        }
                    }
                }

                // Enlever dernier Link operator
                for (int i = _FilterData.FilterToken.Sons.Count - 1; i >= 0; i--)
                {
                    if (_FilterData.FilterToken.Sons[i].Type != DetectFormatType.LogicalOperator)
                    {
                        break;
                    }
                    _FilterData.FilterToken.Sons.RemoveAt(i);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        private void txtKeywordList_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_KeywordData is ucKeywordList)
                {
                    ((ucKeywordList)m_KeywordData).SearchForKeyword(txtKeywordList.Text);
                    m_lastSearchKw = txtKeywordList.Text;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void AddSelectedOperator(FilterData _FilterData)
        {
            try
            {
                // S'ils sont presents, ajouter les opérateurs logiques :
                LogicalOperators.LogicalOperator linkOperator = null;
                if (lvOperators.SelectedItems.Count > 0)
                {
                    // d'abord les liens entre tokens précédent (and, or)
                    for (int i = 0; i < lvOperators.SelectedItems.Count; i++)
                    {
                        if (((LogicalOperators.LogicalOperator)lvOperators.SelectedItems[i]).IsALinkOperator == true)
                        {
                            linkOperator = ((LogicalOperators.LogicalOperator)lvOperators.SelectedItems[i]);
                            break;
                        }
                    }

                    if (linkOperator != null && _FilterData.FilterToken.Sons.Count > 0)
                    {
                        if (_FilterData.FilterToken.Sons[_FilterData.FilterToken.Sons.Count - 1].Type == DetectFormatType.LogicalOperator)
                        {
                            if (linkOperator.IsALinkOperator == true || LogicalOperators.GetLogicalOperator((TokenOperator)_FilterData.FilterToken.Sons[_FilterData.FilterToken.Sons.Count - 1].Value).ID == linkOperator.ID)
                            {
                                _FilterData.FilterToken.Sons.RemoveAt(_FilterData.FilterToken.Sons.Count - 1);
                            }
                        }

                        if (_FilterData.FilterToken.Sons[_FilterData.FilterToken.Sons.Count - 1].Type == DetectFormatType.LogicalOperator && linkOperator.IsALinkOperator == true)
                        {
                            _FilterData.FilterToken.Sons.RemoveAt(_FilterData.FilterToken.Sons.Count - 1);
                        }

                        if (linkOperator.IsALinkOperator == true || _FilterData.FilterToken.Sons[_FilterData.FilterToken.Sons.Count - 1].Type == DetectFormatType.LogicalOperator)
                        {
                            _FilterData.FilterToken.Sons.Add(new Token(DetectFormatType.LogicalOperator, linkOperator.Value, linkOperator.ID, _FilterData.FilterToken));
                        }
                    }

                    // Then the and, or
                    linkOperator = null;
                    for (int i = 0; i < lvOperators.SelectedItems.Count; i++)
                    {
                        if (((LogicalOperators.LogicalOperator)lvOperators.SelectedItems[i]).IsALinkOperator == false)
                        {
                            linkOperator = (LogicalOperators.LogicalOperator)lvOperators.SelectedItems[i];
                            break;
                        }
                    }
                    if (linkOperator != null)
                    {
                        _FilterData.FilterToken.Sons.Add(new Token(DetectFormatType.LogicalOperator, linkOperator.Value, linkOperator.ID, _FilterData.FilterToken));
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            try
            {
                Application.AddMessageFilter(this);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            base.OnLoad(e);

        }

        public void Destroy()
        {
            try
            {

                try
                {
                    // Keep keyword position on future openings
                    if (m_KeywordData is ucKeywordTree)
                    {
                        s_lastDicoID = m_lastDicoOpened;
                        s_lastKWID = -1;
                        s_KWSearch = "";
                    }
                    else if (m_KeywordData is ucKeywordGrid)
                    {
                        s_lastKWID = m_lastKwGridOpened;
                        s_lastDicoID = -1;
                        s_KWSearch = "";
                    }
                    else if (m_lastSearchKw.Trim() != "")
                    {
                        s_KWSearch = m_lastSearchKw;
                        s_lastDicoID = -1;
                        s_lastKWID = -1;
                    }

                    RemoveCurrentKeywordData();
                    Application.RemoveMessageFilter(this);

                    if (m_ucKeywordList != null)
                    {
                        m_ucKeywordList.Dispose();
                        m_ucKeywordList = null;
                    }

                    if (m_ucSelectedKeyword != null)
                    {
                        m_ucSelectedKeyword.KeywordRemoved -= new KeywordDataBase.KeywordRemovedHandler(ucKeywordFilter_KeywordRemoved);
                        m_ucSelectedKeyword.KeywordTreeElemRemoved -= new KeywordDataBase.KeywordTreeElemRemovedHandler(m_ucSelectedKeyword_KeywordTreeElemRemoved);
                        m_ucSelectedKeyword.Dispose();
                        m_ucSelectedKeyword = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }


            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Destroy();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        // ======================================================================
        // ======================================================================
        #region IMessageFilter Members

        public bool PreFilterMessage(ref Message m)
        {
            try
            {
                if (m.Msg == 0x20a && m_KeywordData != null)
                {
                    if (m_KeywordData is ucKeywordList)
                    {
                        bool bForMe = false;
                        if (m.HWnd == this.Handle || (this.ParentForm != null && m.HWnd == this.ParentForm.Handle))
                        {
                            bForMe = true;
                        }
                        else
                        {
                            Control c = System.Windows.Forms.Control.FromChildHandle(m.HWnd);

                            if (c != null && this.Contains(c))
                            {
                                bForMe = true;
                            }
                        }

                        if (bForMe)
                        {
                            Point ptCursor = Cursor.Position;
                            Rectangle rcTreeList = this.RectangleToScreen(m_KeywordData.Bounds);
                            if (ptCursor.X > rcTreeList.X
                                && ptCursor.X < rcTreeList.X + rcTreeList.Width
                                && ptCursor.Y > rcTreeList.Y
                                && ptCursor.Y < rcTreeList.Y + rcTreeList.Height)
                            {
                                ((ucKeywordList)m_KeywordData).AddMessageToScrollBar(m);
                            }
                            return true; // Filter the message out
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return false;
        }

        #endregion

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                ParentForm.DialogResult = DialogResult.OK;
                ParentForm.Close();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                ParentForm.DialogResult = DialogResult.Cancel;
                ParentForm.Close();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #region IUserControlFilterWithSisterBase Members

        public FilterData FilterDataSister
        {
            get
            {
                return m_FilterDataParticipant;
            }
            set
            {

            }
        }
        #endregion

        #region

        public FilterData FilterData
        {
            get
            {
                return m_FilterDataKeyword;
            }
            set
            {
            }
        }

        public List<ChoiceValue> ChoiceValues
        {
            get
            {
                return new List<ChoiceValue>();
            }
            set
            {
            }
        }

        #endregion

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_ucKeywordList != null)
                {
                    m_ucKeywordList.DoRefreshKeywordList();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void txtKeywordList_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Give focus to list pressing enter in search edit
            try
            {
                if (e.KeyChar == (char)Keys.Return && m_KeywordData is ucKeywordList)
                {
                    ((ucKeywordList)m_KeywordData).Focus();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #region IExpandedNodesProvider Members

        public Dictionary<int, List<int>> ExpandedNodes
        {
            get
            {
                if (_expandedNodes == null)
                    _expandedNodes = new Dictionary<int, List<int>>();
                return _expandedNodes;
            }
        }

        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbSelectedKeywords = new System.Windows.Forms.Label();
            this.lblKeywordsCondition = new System.Windows.Forms.Label();
            this.txtKeywordsCondition = new System.Windows.Forms.TextBox();
            this.btnClear = new LorviDor.IpdButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cboDictionaries = new System.Windows.Forms.ComboBox();
            this.cboKeywordGrids = new System.Windows.Forms.ComboBox();
            this.lblDictionaries = new System.Windows.Forms.Label();
            this.lblKeywordGrids = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtKeywordList = new LorviDor.IpdTextBox.IpdTextBox(this.components);
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lvOperators = new LanlaVo.LogicalOperatorListView();
            this.pnlDatas = new System.Windows.Forms.Panel();
            this.btnOK = new LorviDor.IpdButton();
            this.btnCancel = new LorviDor.IpdButton();
            this.txtParticipantsCondition = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.lbkwmissing = new System.Windows.Forms.Label();
            this.pnlSelectedKw = new System.Windows.Forms.Panel();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbSelectedKeywords
            // 
            this.lbSelectedKeywords.AutoSize = true;
            this.lbSelectedKeywords.Location = new System.Drawing.Point(6, 155);
            this.lbSelectedKeywords.Name = "lbSelectedKeywords";
            this.lbSelectedKeywords.Size = new System.Drawing.Size(107, 13);
            this.lbSelectedKeywords.TabIndex = 0;
            this.lbSelectedKeywords.Text = "Selected Keyword(s):";
            // 
            // lblKeywordsCondition
            // 
            this.lblKeywordsCondition.Location = new System.Drawing.Point(3, 10);
            this.lblKeywordsCondition.Name = "lblKeywordsCondition";
            this.lblKeywordsCondition.Size = new System.Drawing.Size(125, 13);
            this.lblKeywordsCondition.TabIndex = 0;
            this.lblKeywordsCondition.Text = "Keywords condition :";
            // 
            // txtKeywordsCondition
            // 
            this.txtKeywordsCondition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtKeywordsCondition.Location = new System.Drawing.Point(134, 7);
            this.txtKeywordsCondition.Name = "txtKeywordsCondition";
            this.txtKeywordsCondition.ReadOnly = true;
            this.txtKeywordsCondition.Size = new System.Drawing.Size(785, 20);
            this.txtKeywordsCondition.TabIndex = 1;
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.AutoCheck = false;
            this.btnClear.AutoPaintButton = true;
            this.btnClear.BackColor = System.Drawing.Color.Transparent;
            this.btnClear.ButtonColorFrom = System.Drawing.Color.White;
            this.btnClear.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnClear.Checked = false;
            this.btnClear.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnClear.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClear.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.btnClear.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnClear.EnabledColorTo = System.Drawing.Color.White;
            this.btnClear.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.ForeColorButton = System.Drawing.Color.Black;
            this.btnClear.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnClear.IndexImageChecked = -1;
            this.btnClear.IndexImageDisable = -1;
            this.btnClear.IndexImageEnable = -1;
            this.btnClear.IndexImageMouseHover = -1;
            this.btnClear.LinkSurroundToAutoCheck = false;
            this.btnClear.Location = new System.Drawing.Point(925, 7);
            this.btnClear.MyImageList = null;
            this.btnClear.Name = "btnClear";
            this.btnClear.NextControlToFocus = null;
            this.btnClear.PreviousControlToFocus = null;
            this.btnClear.RadiusButton = 2F;
            this.btnClear.ResizeSurroundedButton = 4;
            this.btnClear.ShowFocus = true;
            this.btnClear.Size = new System.Drawing.Size(61, 65);
            this.btnClear.SpaceSeparator = false;
            this.btnClear.Surround = false;
            this.btnClear.SurroundAllow = false;
            this.btnClear.SurroundColor = System.Drawing.Color.Empty;
            this.btnClear.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnClear.TabIndex = 0;
            this.btnClear.TabStop = false;
            this.btnClear.Text = "Clear";
            this.btnClear.TextAjust = LorviDor.IpdButton.enumTextAjust.Center;
            this.btnClear.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnClear.TextButton = "Clear";
            this.btnClear.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cboDictionaries);
            this.groupBox1.Controls.Add(this.cboKeywordGrids);
            this.groupBox1.Controls.Add(this.lblDictionaries);
            this.groupBox1.Controls.Add(this.lblKeywordGrids);
            this.groupBox1.Location = new System.Drawing.Point(6, 78);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(608, 75);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Search For...";
            // 
            // cboDictionaries
            // 
            this.cboDictionaries.FormattingEnabled = true;
            this.cboDictionaries.Location = new System.Drawing.Point(445, 42);
            this.cboDictionaries.Name = "cboDictionaries";
            this.cboDictionaries.Size = new System.Drawing.Size(150, 21);
            this.cboDictionaries.TabIndex = 1;
            // 
            // cboKeywordGrids
            // 
            this.cboKeywordGrids.FormattingEnabled = true;
            this.cboKeywordGrids.Location = new System.Drawing.Point(9, 42);
            this.cboKeywordGrids.Name = "cboKeywordGrids";
            this.cboKeywordGrids.Size = new System.Drawing.Size(426, 21);
            this.cboKeywordGrids.TabIndex = 1;
            // 
            // lblDictionaries
            // 
            this.lblDictionaries.AutoSize = true;
            this.lblDictionaries.Location = new System.Drawing.Point(442, 25);
            this.lblDictionaries.Name = "lblDictionaries";
            this.lblDictionaries.Size = new System.Drawing.Size(62, 13);
            this.lblDictionaries.TabIndex = 0;
            this.lblDictionaries.Text = "Dictionaries";
            // 
            // lblKeywordGrids
            // 
            this.lblKeywordGrids.AutoSize = true;
            this.lblKeywordGrids.Location = new System.Drawing.Point(6, 25);
            this.lblKeywordGrids.Name = "lblKeywordGrids";
            this.lblKeywordGrids.Size = new System.Drawing.Size(73, 13);
            this.lblKeywordGrids.TabIndex = 0;
            this.lblKeywordGrids.Text = "Keyword grids";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.txtKeywordList);
            this.groupBox2.Location = new System.Drawing.Point(620, 78);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(219, 75);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Search in Keyword list";
            // 
            // txtKeywordList
            // 
            this.txtKeywordList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtKeywordList.AutoPaint = true;
            this.txtKeywordList.Location = new System.Drawing.Point(6, 43);
            this.txtKeywordList.Name = "txtKeywordList";
            this.txtKeywordList.NextControlToFocus = null;
            this.txtKeywordList.PreviousControlToFocus = null;
            this.txtKeywordList.SelectAllWhenFocused = false;
            this.txtKeywordList.Size = new System.Drawing.Size(207, 20);
            this.txtKeywordList.TabIndex = 0;
            this.txtKeywordList.TextChanged += new System.EventHandler(this.txtKeywordList_TextChanged);
            this.txtKeywordList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKeywordList_KeyPress);
            this.txtKeywordList.Enter += new System.EventHandler(this.txtKeywordList_Enter);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.lvOperators);
            this.groupBox3.Location = new System.Drawing.Point(845, 78);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(141, 75);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Select Logical operator";
            // 
            // lvOperators
            // 
            this.lvOperators.DefaultOperator = null;
            this.lvOperators.DisplayedOperators = null;
            this.lvOperators.LastLinkedOperatorSelected = null;
            this.lvOperators.LastNotLinkedOperatorSelected = null;
            this.lvOperators.Location = new System.Drawing.Point(6, 25);
            this.lvOperators.Name = "lvOperators";
            this.lvOperators.NotOperatorSelected = null;
            this.lvOperators.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lvOperators.Size = new System.Drawing.Size(128, 43);
            this.lvOperators.TabIndex = 0;
            // 
            // pnlDatas
            // 
            this.pnlDatas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDatas.Location = new System.Drawing.Point(275, 172);
            this.pnlDatas.Name = "pnlDatas";
            this.pnlDatas.Size = new System.Drawing.Size(710, 410);
            this.pnlDatas.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.AutoCheck = false;
            this.btnOK.AutoPaintButton = true;
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.ButtonColorFrom = System.Drawing.Color.White;
            this.btnOK.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnOK.Checked = false;
            this.btnOK.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOK.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.btnOK.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnOK.EnabledColorTo = System.Drawing.Color.White;
            this.btnOK.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColorButton = System.Drawing.Color.Black;
            this.btnOK.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnOK.IndexImageChecked = -1;
            this.btnOK.IndexImageDisable = -1;
            this.btnOK.IndexImageEnable = -1;
            this.btnOK.IndexImageMouseHover = -1;
            this.btnOK.LinkSurroundToAutoCheck = false;
            this.btnOK.Location = new System.Drawing.Point(843, 588);
            this.btnOK.MyImageList = null;
            this.btnOK.Name = "btnOK";
            this.btnOK.NextControlToFocus = null;
            this.btnOK.PreviousControlToFocus = null;
            this.btnOK.RadiusButton = 2F;
            this.btnOK.ResizeSurroundedButton = 4;
            this.btnOK.ShowFocus = true;
            this.btnOK.Size = new System.Drawing.Size(70, 20);
            this.btnOK.SpaceSeparator = false;
            this.btnOK.Surround = false;
            this.btnOK.SurroundAllow = false;
            this.btnOK.SurroundColor = System.Drawing.Color.Empty;
            this.btnOK.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnOK.TabIndex = 0;
            this.btnOK.TabStop = false;
            this.btnOK.Text = "OK";
            this.btnOK.TextAjust = LorviDor.IpdButton.enumTextAjust.Center;
            this.btnOK.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnOK.TextButton = "OK";
            this.btnOK.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.AutoCheck = false;
            this.btnCancel.AutoPaintButton = true;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ButtonColorFrom = System.Drawing.Color.White;
            this.btnCancel.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnCancel.Checked = false;
            this.btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.btnCancel.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnCancel.EnabledColorTo = System.Drawing.Color.White;
            this.btnCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColorButton = System.Drawing.Color.Black;
            this.btnCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnCancel.IndexImageChecked = -1;
            this.btnCancel.IndexImageDisable = -1;
            this.btnCancel.IndexImageEnable = -1;
            this.btnCancel.IndexImageMouseHover = -1;
            this.btnCancel.LinkSurroundToAutoCheck = false;
            this.btnCancel.Location = new System.Drawing.Point(916, 588);
            this.btnCancel.MyImageList = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NextControlToFocus = null;
            this.btnCancel.PreviousControlToFocus = null;
            this.btnCancel.RadiusButton = 2F;
            this.btnCancel.ResizeSurroundedButton = 4;
            this.btnCancel.ShowFocus = true;
            this.btnCancel.Size = new System.Drawing.Size(70, 20);
            this.btnCancel.SpaceSeparator = false;
            this.btnCancel.Surround = false;
            this.btnCancel.SurroundAllow = false;
            this.btnCancel.SurroundColor = System.Drawing.Color.Empty;
            this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnCancel.TabIndex = 0;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.Center;
            this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnCancel.TextButton = "Cancel";
            this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtParticipantsCondition
            // 
            this.txtParticipantsCondition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtParticipantsCondition.Location = new System.Drawing.Point(134, 52);
            this.txtParticipantsCondition.Name = "txtParticipantsCondition";
            this.txtParticipantsCondition.ReadOnly = true;
            this.txtParticipantsCondition.Size = new System.Drawing.Size(785, 20);
            this.txtParticipantsCondition.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(93, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "AND";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(3, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(125, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Participant condition :";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Enabled = false;
            this.btnRefresh.Location = new System.Drawing.Point(15, 588);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(62, 23);
            this.btnRefresh.TabIndex = 4;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // lbkwmissing
            // 
            this.lbkwmissing.AutoSize = true;
            this.lbkwmissing.Location = new System.Drawing.Point(83, 593);
            this.lbkwmissing.Name = "lbkwmissing";
            this.lbkwmissing.Size = new System.Drawing.Size(101, 13);
            this.lbkwmissing.TabIndex = 5;
            this.lbkwmissing.Text = "No keyword missing";
            // 
            // pnlSelectedKw
            // 
            this.pnlSelectedKw.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSelectedKw.Location = new System.Drawing.Point(6, 172);
            this.pnlSelectedKw.Name = "pnlSelectedKw";
            this.pnlSelectedKw.Size = new System.Drawing.Size(282, 410);
            this.pnlSelectedKw.TabIndex = 3;
            // 
            // ucKeywordFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbkwmissing);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.pnlSelectedKw);
            this.Controls.Add(this.pnlDatas);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.txtParticipantsCondition);
            this.Controls.Add(this.txtKeywordsCondition);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblKeywordsCondition);
            this.Controls.Add(this.lbSelectedKeywords);
            this.Name = "ucKeywordFilter";
            this.Size = new System.Drawing.Size(994, 612);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lbSelectedKeywords;
        private System.Windows.Forms.Label lblKeywordsCondition;
        private System.Windows.Forms.TextBox txtKeywordsCondition;
        private LorviDor.IpdButton btnClear;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox cboKeywordGrids;
        private System.Windows.Forms.Label lblKeywordGrids;
        private System.Windows.Forms.ComboBox cboDictionaries;
        private System.Windows.Forms.Label lblDictionaries;
        private LanlaVo.LogicalOperatorListView lvOperators;
        private System.Windows.Forms.Panel pnlDatas;
        private LorviDor.IpdButton btnOK;
        private LorviDor.IpdButton btnCancel;
        private System.Windows.Forms.TextBox txtParticipantsCondition;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Label lbkwmissing;
        private System.Windows.Forms.Panel pnlSelectedKw;
        private LorviDor.IpdTextBox.IpdTextBox txtKeywordList;
    }
}

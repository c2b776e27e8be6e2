/*
 * Shows a dialog where the user chooses which grid columns are visible and in what order, using
 * two trees. The left tree lists hidden columns and the profile entries read from the database,
 * grouped under meta-profile and profile nodes. The right tree lists the visible columns in order.
 * The caller sets DefaultListColumn and ListColumn before the form loads. Load queries the
 * entries, marks those already present as columns, and FillTreeListColumns builds both trees from
 * a working clone. Buttons, double clicks and drag and drop edit that clone and the entries'
 * Visible flags, then rebuild the trees; OK hands the clone back through ListColumn.
 */
using LorviDor;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace LanlaVo
{
    /// <summary>
    /// Derives from IpdForm, whose pnlControls panel receives every control created in
    /// InitializeComponent; both trees share the same drag, drop and double-click handlers, which
    /// tell the trees apart by sender.
    /// </summary>
    public class frmSelectColumn : IpdForm
    {
        /// <summary>
        /// Holds the name of each movable column placed in the trees on the last rebuild. It is
        /// created in Load and cleared at the start of every FillTreeListColumns, so the trees
        /// cannot be built before Load has run.
        /// </summary>
        private List<string> m_ValueSelected;
        /// <summary>
        /// Editable copy of the caller's list; every move, hide, add and remove acts on this list,
        /// and it replaces m_CurrentListColumn only when OK is pressed.
        /// </summary>
        private ListColumn m_WorkListColumn;
        /// <summary>
        /// The list supplied by the caller; its Level and Type are read whenever a new column is
        /// created for a profile entry.
        /// </summary>
        private ListColumn m_CurrentListColumn;
        /// <summary>
        /// Used to restore missing non-userfield columns and by the reset button. Load reads its
        /// element 0, so it must be set and non-empty before the form is shown.
        /// </summary>
        private ListColumn m_DefaultListColumn;
        /// <summary>
        /// One entry per row of the profile query, or null until a query succeeds. Visible true
        /// means the entry is still offered in the left tree; false means a column for its ID is
        /// already in the working list.
        /// </summary>
        private List<sUFProfile> m_ListUFProfile;
        /// <summary>
        /// Its name replaces the %1 placeholder in the Quicktimeline titles.
        /// </summary>
        private RenlaNix.CIPRemoteConstants.PluginGridType m_PluginType = RenlaNix.CIPRemoteConstants.PluginGridType.Unknow;
        /// <summary>
        /// Chooses the caption texts and, in Quicktimeline mode, which column types are left out of
        /// the trees.
        /// </summary>
        private enumSelectColumnType m_SelectColumnType;
        /// <summary>
        /// Passed with every logged exception and to the database helper.
        /// </summary>
        private int m_LogType = 121;
        /// <summary>
        /// -1 means no logsheet; both InitUserFieldListLog and FillTreeListColumns act on it only
        /// when it is greater than 0.
        /// </summary>
        private int m_IdLogsheet = -1;
        /// <summary>
        /// An '@' tag equal to this name selects every entry in ToRight and MoveAllSelectedColumn,
        /// not only the entries of that meta-profile.
        /// </summary>
        private string m_LogsheetProfilName = "";

        /// <summary>
        /// Setting a non-null list also clones it into the working list, so edits leave the
        /// caller's list untouched until OK. Setting null keeps the previous working list. After OK
        /// the getter returns the working list object itself.
        /// </summary>
        public ListColumn ListColumn
        {
            get { return m_CurrentListColumn; }
            set
            {
                m_CurrentListColumn = value;
                if (m_CurrentListColumn != null)
                {
                    m_WorkListColumn = (ListColumn)m_CurrentListColumn.Clone();
                }
            }
        }

        public ListColumn DefaultListColumn
        {
            get { return m_DefaultListColumn; }
            set { m_DefaultListColumn = value; }
        }
        public RenlaNix.CIPRemoteConstants.PluginGridType PluginType
        {
            get { return m_PluginType; }
            set { m_PluginType = value; }
        }
        /// <summary>
        /// Logsheet Id
        /// </summary>
        public int IdLogsheet
        {
            get { return m_IdLogsheet; }
            set { m_IdLogsheet = value; }
        }

        /// <summary>
        /// InitializeComponent and InitColors run in every case, but the mode, plugin type, texts
        /// and arrow images are applied only at run time. Exceptions are logged and not rethrown,
        /// so the form is still built if setup fails.
        /// </summary>
        public frmSelectColumn(enumSelectColumnType _SelectColumnType, RenlaNix.CIPRemoteConstants.PluginGridType _PluginType)
        {
            InitializeComponent();
            InitColors();
            try
            {
                if (!RenlaNix.CUtilities.IsDesignMode())
                {
                    m_SelectColumnType = _SelectColumnType;
                    m_PluginType = _PluginType;
                    // Must follow the two assignments above because it switches on
                    // m_SelectColumnType and prints m_PluginType.
                    ChangeLanguage();
                    btnToLeft.MyImageList = LorviDor.IpdImages.ipdImage.ImageList16x16;
                    btnToLeft.IndexImageEnable = (int)LorviDor.ImageBitmap.CST16x16.RightLeft_HeadLeft;
                    btnToRight.MyImageList = LorviDor.IpdImages.ipdImage.ImageList16x16;
                    btnToRight.IndexImageEnable = (int)LorviDor.ImageBitmap.CST16x16.RightLeft_HeadRight;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        //-------------------------------------------------------------------------
        /// <summary>
        /// change the language of the UI
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                // Quicktimeline shows the description label and puts the plugin type into the %1
                // placeholders. Any other mode hides the label, replaces %1 with an empty string,
                // appends " : " to the right box title and gives btnVisibleColumns the
                // back-to-defaults text.
                switch (m_SelectColumnType)
                {
                    case enumSelectColumnType.Quicktimeline:
                        // If the resource text contains %1 and the plugin type is named X, the
                        // title shows X in that place; a text without %1 is left as it is.
                        this.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_SELECT_COLUMN_QT_TITLE").Replace("%1", m_PluginType.ToString());
                        lblDescription.Visible = true;
                        lblDescription.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_SELECT_COLUMN_QT_DESC");
                        groupBoxLeft.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_SELECT_COLUMN_QT_LEFT").Replace("%1", m_PluginType.ToString());
                        groupBoxRight.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_SELECT_COLUMN_QT_RIGHT");
                        btnVisibleColumns.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_SELECT_COLUMN_QT_VISIBLE");
                        break;
                    default:
                        this.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_SELECTCOLUMNS");
                        lblDescription.Visible = false;
                        groupBoxLeft.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_SELECT_COLUMN_QT_LEFT").Replace("%1", "");
                        groupBoxRight.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_SELECT_COLUMN_QT_VISIBLE") + " : ";
                        btnVisibleColumns.Text = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_BACK_DEFAULT_VALUES");
                        break;
                }
                btnOK.Text = JallaDex.JallaDex.RsxMgr.GetString("OK");
                btnCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
                btnSelectAll.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_SELECT_COLUMN_QT_SELECT");
                btnUnselectAll.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_SELECT_COLUMN_QT_UNSELECT");
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        //-------------------------------------------------------------------------
        /// <summary>
        /// Initialize the colors of the user interface.
        /// </summary>
        public void InitColors()
        {
            try
            {
                // Applies the shared system color scheme to this form; a failure is only logged,
                // so the form keeps its designer colors.
                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        //----------------------------------------------------
        /// <summary>
        /// remplie la tree avec les ufs et les meta datas
        /// </summary>
        private void FillTreeListColumns()
        {
            // Rebuilds both trees from scratch out of m_WorkListColumn and m_ListUFProfile. Every
            // handler that edits the working list calls this afterwards. Node tags carry the keys
            // the other handlers use: a column Name, '@' plus a meta-profile name, '#' plus a
            // profile ID, or an entry ID as digits.
            IpdTreeNode fatherNode = null;
            IpdTreeNode childNode = null;
            IpdTreeNode metaNode = null;
            try
            {
                // BeginUpdate suspends redrawing while nodes are cleared and added; EndUpdate
                // below resumes it.
                treeListColumn.BeginUpdate();
                treeListSelectColumn.BeginUpdate();
                m_ValueSelected.Clear();//on vide les valeurs selectionnees qui ont permis de remplir les 2 trees
                treeListColumn.Nodes.Clear();
                treeListSelectColumn.Nodes.Clear();
                // When the counts differ, each non-userfield default column whose Name is absent
                // from the working list is put back just before the first UserfieldColumn, so
                // userfield columns stay at the end. Example: working [A, C, UF10] and default [A,
                // B, C]: B is missing, the first UserfieldColumn is at index 2, so the list
                // becomes [A, C, B, UF10]. The count compared is that of m_CurrentListColumn, and
                // equal counts skip the whole step even if the names differ.
                if (m_CurrentListColumn.Count != m_DefaultListColumn.Count)
                {
                    bool exist = false;
                    for (int iDefault = 0; iDefault < m_DefaultListColumn.Count; iDefault++)
                    {
                        if (m_DefaultListColumn[iDefault] as UserfieldColumn == null)
                        {
                            exist = false;
                            for (int iWork = 0; iWork < m_WorkListColumn.Count; iWork++)
                            {
                                if (m_DefaultListColumn[iDefault].Name == m_WorkListColumn[iWork].Name)
                                {
                                    exist = true;
                                    break;
                                }
                            }
                            if (!exist)
                            {
                                // Finds the index of the first UserfieldColumn, or the list's
                                // Count when there is none, so the insert then appends.
                                int i = 0;
                                while (i < m_WorkListColumn.Count)
                                {
                                    if (m_WorkListColumn[i] as UserfieldColumn != null)
                                        break;
                                    i++;
                                }
                                m_WorkListColumn.Insert(i, ((ListColumn)m_DefaultListColumn.Clone())[iDefault]);
                            }
                        }
                    }
                }

                if (m_CurrentListColumn != null)
                {
                    // Only movable columns get nodes; other columns stay in the list and keep
                    // their place but never appear in either tree. The node Tag is the column
                    // Name, which the move and hide handlers look up.
                    foreach (Column column in m_WorkListColumn.FindAll(delegate(Column c) { return c.IsMovable; }))
                    {
                        childNode = new IpdTreeNode();
                        childNode.Text = column.DisplayedName;
                        childNode.Tag = column.Name;
                        m_ValueSelected.Add(column.Name);
                        // In Quicktimeline mode, columns of type AssetItem, Combobox, Duration,
                        // Status or None are left out of both trees; every other mode shows every
                        // movable column. Visible columns go to the right tree and hidden ones to
                        // the left.
                        if ((m_SelectColumnType != enumSelectColumnType.Quicktimeline) ||
                            ((m_SelectColumnType == enumSelectColumnType.Quicktimeline) && (column.ColumnType != ColumnType.AssetItem) && (column.ColumnType != ColumnType.Combobox) && (column.ColumnType != ColumnType.Duration) && (column.ColumnType != ColumnType.Status) && (column.ColumnType != ColumnType.None)))
                        {
                            if (column.Visible)
                            {
                                treeListSelectColumn.Nodes.Add(childNode);
                            }
                            else
                            {
                                treeListColumn.Nodes.Add(childNode);
                            }
                        }
                    }
                }

                // Header nodes are created only when the meta-profile name or the profile ID
                // differs from the previous entry. Both queries order their rows so that entries
                // of one group are adjacent. Entries with Visible false are skipped, so a profile
                // whose entries are all in use gets no node at all.
                if (m_ListUFProfile != null && m_ListUFProfile.Count > 0)
                {
                    int iLastID = -1;
                    string strLastMetaProfileName = "";
                    foreach (sUFProfile ufp in m_ListUFProfile)
                    {
                        if (ufp.Visible)
                        {
                            //TRAITEMENT POUR LES METADATAS
                            if (ufp.MetaProfileName != strLastMetaProfileName)
                            {
                                metaNode = new IpdTreeNode();
                                metaNode.Text = ufp.MetaProfileName;
                                //S'il s'agit d'un logsheet
                                if (m_IdLogsheet > 0)
                                {
                                    m_LogsheetProfilName = ufp.MetaProfileName;
                                }
                                metaNode.Tag = "@" + metaNode.Text;
                                treeListColumn.Nodes.Add(metaNode);
                                strLastMetaProfileName = ufp.MetaProfileName;
                            }

                            //TRAITEMENT POUR LES PROFILS
                            if (ufp.ProfileID != iLastID)
                            {
                                fatherNode = new IpdTreeNode();
                                fatherNode.Text = ufp.ProfileName;
                                fatherNode.Tag = "#" + ufp.ProfileID;
                                if (metaNode != null)
                                {
                                    metaNode.Nodes.Add(fatherNode);
                                }
                                else
                                {
                                    treeListColumn.Nodes.Add(fatherNode);
                                }
                                iLastID = ufp.ProfileID;
                            }
                            //TRAITEMENT POUR LES UFs
                            childNode = new IpdTreeNode();
                            childNode.Text = ufp.Name;
                            childNode.Tag = ufp.ID.ToString();
                            fatherNode.Nodes.Add(childNode);
                        }
                    }
                }

                // OK is enabled only when the right tree has at least one node, so the dialog
                // cannot be confirmed with no visible column.
                if (treeListSelectColumn.Nodes.Count == 0)
                {
                    btnOK.Enabled = false;
                }
                else
                {
                    btnOK.Enabled = true;
                }
                treeListColumn.EndUpdate();
                treeListSelectColumn.EndUpdate();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        //----------------------------------------------------
        /// <summary>
        /// initialise la liste des ufs des profils
        /// </summary>

        private void InitUserFieldList()
        {
            string strSql = "";
            CIpRemoteDb.CIpRemoteDb ipRemoteBase = null;
            SqlDataReader ipSqlDataReader = null;
            try
            {
                strSql = "SELECT UFProfileDefinition.ID, [Profile].ID As ProfileID, [Profile].[Name], UFProfileDefinition.FieldName FROM UFProfileDefinition, ProfileUFs, [Profile] WHERE ProfileUFs.UFProfileDefinitionID = UFProfileDefinition.ID AND ProfileUFs.ProfileID = [Profile].ID ORDER BY [Profile].[Name], [Profile].ID, ProfileUFs.DisplayOrder";

                ipRemoteBase = new CIpRemoteDb.CIpRemoteDb("InitUserFieldList", m_LogType);
                if (ipRemoteBase.Select(ref ipSqlDataReader, strSql) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    m_ListUFProfile = new List<sUFProfile>();
                    while (ipSqlDataReader.Read())
                    {
                        // Reader columns: 0 entry ID, 1 profile ID, 2 profile name, 3 field name.
                        m_ListUFProfile.Add(new sUFProfile(ipSqlDataReader.GetInt32(0), ipSqlDataReader.GetInt32(1), ipSqlDataReader.GetString(2), ipSqlDataReader.GetString(3), true));
                    }
                    // The reader is closed and nulled here so that the finally block does not
                    // close it a second time.
                    ipSqlDataReader.Close();
                    ipSqlDataReader = null;

                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Releases the reader and the database helper even after an exception; a failure
                // during cleanup is logged as well.
                try
                {
                    if (ipSqlDataReader != null)
                    {
                        ipSqlDataReader.Close();
                        ipSqlDataReader = null;
                    }

                    if (ipRemoteBase != null)
                    {
                        ipRemoteBase.Destroy();
                        ipRemoteBase = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
        }
        //----------------------------------------------------
        /// <summary>
        /// initialise la liste des ufs et des aks des metaprofils de logsheet
        /// </summary>
        private void InitUserFieldListLog(int _LogsheetID)
        {
            string strSql = "";
            CIpRemoteDb.CIpRemoteDb ipRemoteBase = null;
            SqlDataReader ipSqlDataReader = null;
            try
            {
                strSql = "SELECT LogsheetMetaProfile.Name AS MetaProfileName, 'UF' AS Type, Profile.ID AS ProfileID, Profile.Name AS ProfileName, ProfileUFs.UFProfileDefinitionID AS UFID, UFProfileDefinition.FieldName AS UFName, ProfileUFs.DisplayOrder " +
            "FROM LogsheetMetaProfile, Profile, ProfileUFs, UFProfileDefinition " +
            "WHERE Profile.ID = LogsheetMetaProfile.LogsheetProfileID " +
            "AND ProfileUFs.ProfileID = LogsheetMetaProfile.LogsheetProfileID " +
            "AND UFProfileDefinition.ID = ProfileUFs.UFProfileDefinitionID " +
            "AND 1=1 " +
            "UNION " +
            "SELECT LogsheetMetaProfile.Name AS MetaProfileName, 'AK' AS Type, Profile.ID AS ProfileID, Profile.Name AS ProfileName, ProfileUFs.UFProfileDefinitionID AS UFID, UFProfileDefinition.FieldName AS UFName, ProfileUFs.DisplayOrder " +
            "FROM LogsheetMetaProfile, Profile, ProfileUFs, UFProfileDefinition " +
            "WHERE Profile.ID = LogsheetMetaProfile.AKProfileID " +
            "AND ProfileUFs.ProfileID = LogsheetMetaProfile.AKProfileID " +
            "AND UFProfileDefinition.ID = ProfileUFs.UFProfileDefinitionID " +
            "AND 2=2 " +
            "ORDER BY MetaProfileName, Type ASC, ProfileUFs.DisplayOrder ";

                // With a positive ID, both halves are first disabled. If the logsheet loads and is
                // of type Log, each half whose profile ID is positive becomes "Profile.ID = id",
                // and a half without an ID stays disabled. Example: ProfileID 5 and AKProfileID
                // null keep only the UF rows of profile 5. A logsheet of another type restores
                // both markers, returning all meta-profiles, and a failed load leaves both
                // disabled, returning no rows.
                if (_LogsheetID > 0)
                {
                    IpdDataObject.Logsheet l_LogsheetDO = new IpdDataObject.Logsheet();
                    // The record is loaded by m_IdLogsheet; the parameter only decides whether
                    // this filtering takes place.
                    l_LogsheetDO.ID.Value = m_IdLogsheet;
                    strSql = strSql.Replace("1=1", "1=0");
                    strSql = strSql.Replace("2=2", "2=0");
                    if (l_LogsheetDO.LoadFromDB(false))
                    {
                        if (l_LogsheetDO.Type.Value == RenlaNix.CIPRemoteConstants.EventType.Log)
                        {
                            m_LogsheetProfilName = l_LogsheetDO.Name.Value;
                            if (((!l_LogsheetDO.ProfileID.IsNull) && (l_LogsheetDO.ProfileID.Value > 0)) ||
                                ((!l_LogsheetDO.AKProfileID.IsNull) && (l_LogsheetDO.AKProfileID.Value > 0)))
                            {
                                if ((!l_LogsheetDO.ProfileID.IsNull) && (l_LogsheetDO.ProfileID.Value > 0))
                                    strSql = strSql.Replace("1=0", "Profile.ID = " + l_LogsheetDO.ProfileID.Value);
                                if ((!l_LogsheetDO.AKProfileID.IsNull) && (l_LogsheetDO.AKProfileID.Value > 0))
                                    strSql = strSql.Replace("2=0", "Profile.ID = " + l_LogsheetDO.AKProfileID.Value);
                            }
                        }
                        else
                        {
                            strSql = strSql.Replace("1=0", "1=1");
                            strSql = strSql.Replace("2=0", "2=2");
                        }
                    }
                }

                ipRemoteBase = new CIpRemoteDb.CIpRemoteDb("InitUserFieldList", m_LogType);
                if (ipRemoteBase.Select(ref ipSqlDataReader, strSql) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    m_ListUFProfile = new List<sUFProfile>();
                    while (ipSqlDataReader.Read())
                    {
                        // Reader columns: 4 entry ID, 2 profile ID, 0 meta-profile name, 3 profile
                        // name, 5 field name, and 1 the type, where any value other than "UF"
                        // becomes AK.
                        m_ListUFProfile.Add(new sUFProfile(ipSqlDataReader.GetInt32(4), ipSqlDataReader.GetInt32(2), ipSqlDataReader.GetString(0), ipSqlDataReader.GetString(3), ipSqlDataReader.GetString(5), true, (ipSqlDataReader.GetString(1) == "UF" ? sUFProfile.enumType.UF : sUFProfile.enumType.AK)));
                    }
                    ipSqlDataReader.Close();
                    ipSqlDataReader = null;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (ipSqlDataReader != null)
                    {
                        ipSqlDataReader.Close();
                        ipSqlDataReader = null;
                    }

                    if (ipRemoteBase != null)
                    {
                        ipRemoteBase.Destroy();
                        ipRemoteBase = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
        }
        //----------------------------------------------------
        /// <summary>
        /// met à jour l'état visible/invisible d'un uf donné
        /// </summary>
        private void SetStatusUserFieldList(int _ID, bool _Visible)
        {
            try
            {
                if (m_ListUFProfile != null && m_ListUFProfile.Count > 0)
                {
                    foreach (sUFProfile ufp in m_ListUFProfile)
                    {
                        if (ufp.ID == _ID)
                        {
                            ufp.Visible = _Visible;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        //----------------------------------------------------
        /// <summary>
        /// retourne l'état visible/invisible d'un uf donné
        /// </summary>
        private bool GetStatusUserFieldList(int _ID)
        {
            bool bReturn = false;
            try
            {

                if (m_ListUFProfile != null && m_ListUFProfile.Count > 0)
                {
                    foreach (sUFProfile ufp in m_ListUFProfile)
                    {
                        if (ufp.ID == _ID)
                        {
                            bReturn = ufp.Visible;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return bReturn;
        }
        //----------------------------------------------------
        private void ToRight(string _Tag, List<int> _UfAdded)
        {

            int iID = 0;
            string strMetaProfileName = "";

            try
            {

                //si meta donnee
                if (_Tag[0] == '@')
                {
                    strMetaProfileName = _Tag.Substring(1);
                    foreach (sUFProfile ufp in m_ListUFProfile)
                    {
                        // When the tag names the stored logsheet profile name, the first test is
                        // true for every entry, so all entries are added, not only that
                        // meta-profile's.
                        if (strMetaProfileName == m_LogsheetProfilName || ufp.MetaProfileName == strMetaProfileName)
                        {
                            // Skips an ID already added in this batch or already present as a
                            // column in the working list.
                            if ((!_UfAdded.Contains(ufp.ID)) && (!m_WorkListColumn.ContainsUFColumn(ufp.ID)))
                            {
                                ufp.Visible = false;
                                _UfAdded.Add(ufp.ID);
                                // The grid type follows the entry's type: AK gives
                                // AdditionalKeywords, UF gives UserfieldsMetaprofiles, and None,
                                // the type of rows from InitUserFieldList, uses the current list's
                                // own type.
                                switch (ufp.Type)
                                {
                                    case sUFProfile.enumType.AK:
                                        m_WorkListColumn.Add(ColumnFactory.GetColumn(ufp.ID, m_CurrentListColumn.Level, RenlaNix.CIPRemoteConstants.GridElementType.EventGrid_AdditionalKeywords, true));
                                        break;
                                    case sUFProfile.enumType.UF:
                                        m_WorkListColumn.Add(ColumnFactory.GetColumn(ufp.ID, m_CurrentListColumn.Level, RenlaNix.CIPRemoteConstants.GridElementType.EventGrid_UserfieldsMetaprofiles, true));
                                        break;
                                    default:
                                        m_WorkListColumn.Add(ColumnFactory.GetColumn(ufp.ID, m_CurrentListColumn.Level, m_CurrentListColumn.Type, true));
                                        break;
                                }
                            }
                        }
                    }

                    //on met les ufs en invisible
                    foreach (sUFProfile ufp in m_ListUFProfile)
                    {
                        if (_UfAdded.Contains(ufp.ID) && ufp.Visible)
                        {
                            ufp.Visible = false;
                        }
                    }

                }

                //si profil
                else if (_Tag[0] == '#')
                {
                    // The text after '#' is the profile ID; each still-unused entry of that
                    // profile is added.
                    iID = Convert.ToInt32(_Tag.Substring(1));

                    if (m_ListUFProfile != null && m_ListUFProfile.Count > 0)
                    {
                        foreach (sUFProfile ufp in m_ListUFProfile)
                        {
                            if ((ufp.ProfileID == iID) && (!_UfAdded.Contains(ufp.ID)) && (!m_WorkListColumn.ContainsUFColumn(ufp.ID)))
                            {
                                ufp.Visible = false;
                                _UfAdded.Add(ufp.ID);
                                switch (ufp.Type)
                                {
                                    case sUFProfile.enumType.AK:
                                        m_WorkListColumn.Add(ColumnFactory.GetColumn(ufp.ID, m_CurrentListColumn.Level, RenlaNix.CIPRemoteConstants.GridElementType.EventGrid_AdditionalKeywords, true));
                                        break;
                                    case sUFProfile.enumType.UF:
                                        m_WorkListColumn.Add(ColumnFactory.GetColumn(ufp.ID, m_CurrentListColumn.Level, RenlaNix.CIPRemoteConstants.GridElementType.EventGrid_UserfieldsMetaprofiles, true));
                                        break;
                                    default:
                                        m_WorkListColumn.Add(ColumnFactory.GetColumn(ufp.ID, m_CurrentListColumn.Level, m_CurrentListColumn.Type, true));
                                        break;
                                }
                            }
                        }

                        //on met les ufs en invisible
                        foreach (sUFProfile ufp in m_ListUFProfile)
                        {
                            if (_UfAdded.Contains(ufp.ID) && ufp.Visible)
                            {
                                ufp.Visible = false;
                            }
                        }
                    }
                }

                //si uf
                else
                {
                    // A tag that does not parse, or parses to 0, is the Name of a regular column,
                    // which is just marked visible. Any other number is an entry ID, added only
                    // while its entry is still available and then made unavailable.
                    if (!int.TryParse(_Tag, out iID))
                    {
                        iID = 0;
                    }
                    if (iID == 0)
                    {
                        foreach (Column column in m_WorkListColumn)
                        {
                            if (column.Name == _Tag)
                            {
                                column.Visible = true;
                            }
                        }
                    }
                    else
                    {
                        if (GetStatusUserFieldList(iID))
                        {
                            SetStatusUserFieldList(iID, false);
                            // For an AdditionalKeywords list, the entry's type picks the grid
                            // type: UF gives UserfieldsMetaprofiles and anything else keeps
                            // AdditionalKeywords. For other lists the current list's type is used.
                            if (m_CurrentListColumn.Type == RenlaNix.CIPRemoteConstants.GridElementType.EventGrid_AdditionalKeywords)
                            {
                                RenlaNix.CIPRemoteConstants.GridElementType l_ColType = RenlaNix.CIPRemoteConstants.GridElementType.EventGrid_AdditionalKeywords;
                                foreach (sUFProfile l_UF in m_ListUFProfile)
                                {
                                    if (l_UF.ID == iID)
                                    {
                                        if (l_UF.Type == sUFProfile.enumType.UF)
                                            l_ColType = RenlaNix.CIPRemoteConstants.GridElementType.EventGrid_UserfieldsMetaprofiles;
                                        break;
                                    }
                                }
                                m_WorkListColumn.Add(ColumnFactory.GetColumn(iID, m_CurrentListColumn.Level, l_ColType, true));
                            }
                            else
                            {
                                m_WorkListColumn.Add(ColumnFactory.GetColumn(iID, m_CurrentListColumn.Level, m_CurrentListColumn.Type, true));
                            }
                        }
                    }
                    // This branch rebuilds the trees itself; btnToRight_Click rebuilds them again
                    // after its loop.
                    FillTreeListColumns();

                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        //----------------------------------------------------
        private void MovePositionColumn(string _Name, int _NewPosition)
        {
            Column removedColumn = null;
            try
            {
                if (m_WorkListColumn != null && m_WorkListColumn.Count > 0)
                {
                    for (int i = 0; i < m_WorkListColumn.Count; i++)
                    {
                        if (m_WorkListColumn[i].Name == _Name)
                        {
                            removedColumn = m_WorkListColumn[i];
                            m_WorkListColumn.RemoveAt(i);
                            if (i < _NewPosition)
                            {
                                _NewPosition--;
                            }
                            break;
                        }
                    }

                    if (removedColumn != null)
                    {
                        m_WorkListColumn.Insert(_NewPosition, removedColumn);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        //----------------------------------------------------
        private void MoveAllSelectedColumn(IpdTreeView _TreeOfSelection, int _StartPosition)
        {
            int id;
            List<int> ufAdded = new List<int>();
            try
            {
                // Metaprofile ("@") and profile ("#") nodes expand to each of their userfields,
                // which go to consecutive positions. Any other tag is moved as one column, after
                // the columns already moved in this batch.
                for (int i = 0; i < _TreeOfSelection.NodeselectedList.Count; i++)
                {
                    if (Convert.ToString(((IpdTreeNode)_TreeOfSelection.NodeselectedList[i]).Tag)[0] == '@')
                    {
                        string strMetaProfileName = Convert.ToString(((IpdTreeNode)_TreeOfSelection.NodeselectedList[i]).Tag).Substring(1);
                        if (m_ListUFProfile != null && m_ListUFProfile.Count > 0)
                        {
                            foreach (sUFProfile ufp in m_ListUFProfile)
                            {
                                if ((strMetaProfileName == m_LogsheetProfilName || ufp.MetaProfileName == strMetaProfileName) && (!ufAdded.Contains(ufp.ID)))
                                {
                                    ufAdded.Add(ufp.ID);
                                    MovePositionColumn(ufp.ID.ToString(), _StartPosition);
                                    _StartPosition++;
                                }
                            }
                        }
                    }
                    else if (Convert.ToString(((IpdTreeNode)_TreeOfSelection.NodeselectedList[i]).Tag)[0] == '#')
                    {
                        id = Convert.ToInt32(((IpdTreeNode)_TreeOfSelection.NodeselectedList[i]).Tag.ToString().Substring(1));
                        if (m_ListUFProfile != null && m_ListUFProfile.Count > 0)
                        {
                            foreach (sUFProfile ufp in m_ListUFProfile)
                            {
                                if ((ufp.ProfileID == id) && (!ufAdded.Contains(ufp.ID)))
                                {
                                    MovePositionColumn(ufp.ID.ToString(), _StartPosition);
                                    _StartPosition++;
                                }
                            }
                        }
                    }
                    else
                    {
                        // The start advances only if the column sat at or after it. Example: [A,
                        // B, C, D] with start 1 and D then C selected: D (index 3) moves to 1
                        // giving [A, D, B, C], start 2; C (index 3) moves to 2 giving [A, D, C,
                        // B]. A column taken from before the start lands one place earlier, so the
                        // next column still goes right after it.
                        bool l_After = PositionOfNode((IpdTreeNode)_TreeOfSelection.NodeselectedList[i]) >= _StartPosition;
                        MovePositionColumn(((IpdTreeNode)_TreeOfSelection.NodeselectedList[i]).Tag.ToString(), _StartPosition);
                        if (l_After)
                        {
                            _StartPosition++;
                        }
                    }
                }
                // Rebuilds the trees after the whole batch has been moved.
                FillTreeListColumns();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        //----------------------------------------------------
        /// <summary>
        /// retourne la position du node sélectionné
        /// </summary>
        /// <param name="_Node">Node dont on veut connaitre la position</param>
        /// <returns>position du node</returns>
        private int PositionOfNode(IpdTreeNode _Node)
        {
            int iPositionOfNode = 0; ;
            try
            {
                for (int j = 0; j < m_WorkListColumn.Count; j++)
                {
                    if (m_WorkListColumn[j].Name == _Node.Tag.ToString())
                    {
                        iPositionOfNode = j;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return iPositionOfNode;
        }
        //----------------------------------------------------------------------------------
        private void frmSelectColumn_Load(object sender, EventArgs e)
        {
            try
            {
                ScreenManager.ScreenManager.SetFormLocation(this, this.Owner);
                if (!RenlaNix.CUtilities.IsDesignMode())
                {
                    if (m_DefaultListColumn[0].Type == RenlaNix.CIPRemoteConstants.GridElementType.EventGrid_AdditionalKeywords)
                    {
                        InitUserFieldListLog(m_IdLogsheet);
                    }
                    else if ((m_DefaultListColumn[0].Type != RenlaNix.CIPRemoteConstants.GridElementType.EventGrid_UserfieldsMetaprofiles) &&
                        (m_DefaultListColumn[0].Type != RenlaNix.CIPRemoteConstants.GridElementType.EventGrid_Metadata) &&
                        (m_DefaultListColumn[0].Type != RenlaNix.CIPRemoteConstants.GridElementType.EventGrid_AdditionalData))
                    {
                        InitUserFieldList();
                    }
                    // Created here, before FillTreeListColumns clears it.
                    m_ValueSelected = new List<string>();
                    if ((m_CurrentListColumn != null) && (m_CurrentListColumn.Count > 0))
                    {
                        foreach (Column col in m_CurrentListColumn)
                        {
                            if (col as UserfieldColumn != null)
                            {
                                SetStatusUserFieldList(((UserfieldColumn)col).UFDefinition.ID.Value, false);
                            }
                        }
                    }

                    FillTreeListColumns();

                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        //----------------------------------------------------------------------------------
        private void btnVisibleColumns_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_DefaultListColumn != null)
                {
                    if ((m_WorkListColumn != null) && (m_WorkListColumn.Count > 0))
                    {
                        foreach (Column col in m_WorkListColumn)
                        {
                            if (col as UserfieldColumn != null)
                            {
                                SetStatusUserFieldList(((UserfieldColumn)col).UFDefinition.ID.Value, true);
                            }
                        }
                    }
                    m_WorkListColumn = (ListColumn)(m_DefaultListColumn.Clone());
                    FillTreeListColumns();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        //----------------------------------------------------------------------------------
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (TreeNode n in treeListSelectColumn.Nodes)
                {
                    if (!treeListSelectColumn.NodeselectedList.Contains((IpdTreeNode)n))
                    {
                        treeListSelectColumn.NodeselectedList.Add((IpdTreeNode)n);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        //----------------------------------------------------------------------------------
        private void btnUnselectAll_Click(object sender, EventArgs e)
        {
            try
            {
                treeListSelectColumn.NodeselectedList.Clear();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        //----------------------------------------------------------------------------------
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                m_CurrentListColumn = m_WorkListColumn;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        //----------------------------------------------------------------------------------
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        //----------------------------------------------------------------------------------
        private void btnToRight_Click(object sender, EventArgs e)
        {
            List<int> ufAdded = new List<int>();
            try
            {
                foreach (IpdTreeNode node in (List<IpdTreeNode>)treeListColumn.NodeselectedList)
                {
                    ToRight(node.Tag.ToString(), ufAdded);
                }
                FillTreeListColumns();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        //----------------------------------------------------------------------------------
        private void btnToLeft_Click(object sender, EventArgs e)
        {
            int iID = 0;

            try
            {
                foreach (IpdTreeNode node in (List<IpdTreeNode>)treeListSelectColumn.NodeselectedList)
                {
                    if (!int.TryParse(node.Tag.ToString(), out iID))
                    {
                        iID = 0;
                    }
                    if (iID == 0)
                    {
                        foreach (Column column in m_WorkListColumn)
                        {
                            if (node.Tag.ToString() == column.Name)
                            {
                                column.Visible = false;
                                break;
                            }
                        }
                    }
                    else
                    {
                        int position = 0;
                        bool find = false;
                        SetStatusUserFieldList(iID, true);
                        while (!find)
                        {
                            if (m_WorkListColumn[position].Name == iID.ToString())
                            {
                                m_WorkListColumn.RemoveAt(position);
                                find = true;
                            }
                            position++;
                        }
                    }
                }
                FillTreeListColumns();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        //----------------------------------------------------------------------------------
        private void treeListColumn_Enter(object sender, EventArgs e)
        {
            try
            {
                treeListSelectColumn.NodeselectedList.Clear();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        //----------------------------------------------------------------------------------
        private void treeListSelectColumn_Enter(object sender, EventArgs e)
        {
            try
            {
                treeListColumn.NodeselectedList.Clear();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        //----------------------------------------------------------------------------------
        private void tree_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Only IpdTreeNode items start a drag. The drop handlers read the trees' selection
            // lists rather than the dragged data.
            try
            {
                // Set the drag node and initiate the DragDrop
                if (e.Item is IpdTreeNode)
                {
                    DoDragDrop(e.Item, DragDropEffects.Move);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        //----------------------------------------------------------------------------------
        private void tree_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                if (sender == treeListColumn && treeListColumn.NodeselectedList.Count > 0)
                {
                    e.Effect = DragDropEffects.None;
                }
                else if (((IpdTreeView)sender).HighLightTracker.DragDropPosition == LorviDor.DragDropPosition.On)
                {
                    e.Effect = DragDropEffects.None;
                }
                else
                {
                    e.Effect = DragDropEffects.Move;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        //----------------------------------------------------------------------------------
        private void tree_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                if (sender == treeListColumn)
                {
                    if (treeListSelectColumn.NodeselectedList.Count > 0)
                    {
                        btnToLeft_Click(sender, e);
                    }
                }
                else if (sender == treeListSelectColumn)
                {
                    int position = PositionOfNode(treeListSelectColumn.HighLightTracker.DragDropOnNode);
                    if (treeListSelectColumn.HighLightTracker.DragDropPosition != LorviDor.DragDropPosition.Before)
                    {
                        if (position < m_WorkListColumn.Count)
                        {
                            position++;
                        }
                    }
                    if (treeListColumn.NodeselectedList.Count > 0)
                    {
                        btnToRight_Click(sender, e);
                        MoveAllSelectedColumn(treeListColumn, position);
                    }
                    else if (treeListSelectColumn.NodeselectedList.Count > 0)
                    {
                        MoveAllSelectedColumn(treeListSelectColumn, position);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        //----------------------------------------------------------------------------------
        private void tree_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (sender == treeListColumn)
                {
                    btnToRight_Click(sender, e);
                }
                else if (sender == treeListSelectColumn)
                {
                    btnToLeft_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        //----------------------------------------------------------------------------------
        protected class sUFProfile
        {
            public int ID;
            public int ProfileID;
            public string MetaProfileName;
            public string ProfileName;
            public string Name;
            public bool Visible;
            public enumType Type;

            /// <summary>
            /// None marks rows from InitUserFieldList; ToRight then uses the current list's own
            /// grid type.
            /// </summary>
            public enum enumType { None, AK, UF }

            /// <summary>
            /// Used for rows without a meta-profile: the name is empty and the type is None.
            /// </summary>
            public sUFProfile(int _ID, int _ProfileID, string _ProfileName, string _Name, bool _Visible)
                : this(_ID, _ProfileID, "", _ProfileName, _Name, _Visible, sUFProfile.enumType.None)
            {
            }

            public sUFProfile(int _ID, int _ProfileID, string _MetaProfileName, string _ProfileName, string _Name, bool _Visible, sUFProfile.enumType _Type)
            {
                ID = _ID;
                ProfileID = _ProfileID;
                ProfileName = _ProfileName;
                Name = _Name;
                Visible = _Visible;
                MetaProfileName = _MetaProfileName;
                Type = _Type;
            }
        }

        #region Code généré par le Concepteur Windows Form
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer component container as well as the base form when disposing is
        /// true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IpdTreeView treeListColumn;
        private IpdButton btnOK;
        private IpdButton btnCancel;
        private IpdButton btnToLeft;
        private IpdButton btnToRight;
        private IpdButton btnVisibleColumns;
        private IpdButton btnSelectAll;
        private IpdButton btnUnselectAll;
        private IpdLabel lblDescription;
        private System.Windows.Forms.GroupBox groupBoxRight;
        private IpdTreeView treeListSelectColumn;
        private System.Windows.Forms.GroupBox groupBoxLeft;

        /// <summary>
        /// Every button has DialogResult None, so btnOK_Click and btnCancel_Click set the dialog
        /// result themselves. treeListSelectColumn selects on mouse down and treeListColumn does
        /// not; both trees allow drops and multiple selection.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnCancel = new LorviDor.IpdButton();
            this.btnOK = new LorviDor.IpdButton();
            this.treeListColumn = new LorviDor.IpdTreeView();
            this.btnUnselectAll = new LorviDor.IpdButton();
            this.btnSelectAll = new LorviDor.IpdButton();
            this.btnVisibleColumns = new LorviDor.IpdButton();
            this.btnToRight = new LorviDor.IpdButton();
            this.btnToLeft = new LorviDor.IpdButton();
            this.lblDescription = new LorviDor.IpdLabel();
            this.groupBoxLeft = new System.Windows.Forms.GroupBox();
            this.groupBoxRight = new System.Windows.Forms.GroupBox();
            this.treeListSelectColumn = new LorviDor.IpdTreeView();
            this.pnlControls.SuspendLayout();
            this.groupBoxLeft.SuspendLayout();
            this.groupBoxRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.groupBoxRight);
            this.pnlControls.Controls.Add(this.groupBoxLeft);
            this.pnlControls.Controls.Add(this.lblDescription);
            this.pnlControls.Controls.Add(this.btnToLeft);
            this.pnlControls.Controls.Add(this.btnToRight);
            this.pnlControls.Controls.Add(this.btnVisibleColumns);
            this.pnlControls.Controls.Add(this.btnSelectAll);
            this.pnlControls.Controls.Add(this.btnUnselectAll);
            this.pnlControls.Controls.Add(this.btnOK);
            this.pnlControls.Controls.Add(this.btnCancel);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(665, 671);
            // 
            // btnCancel
            // 
            this.btnCancel.AutoCheck = false;
            this.btnCancel.AutoPaintButton = true;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ButtonColorFrom = System.Drawing.Color.White;
            this.btnCancel.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnCancel.Checked = false;
            this.btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.UnChecked;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.DisplayMode = LorviDor.IpdButton.DisplayModes.ColorGradient;
            this.btnCancel.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnCancel.EnabledColorTo = System.Drawing.Color.White;
            this.btnCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColorButton = System.Drawing.Color.Black;
            this.btnCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleRight;
            this.btnCancel.IndexImageChecked = -1;
            this.btnCancel.IndexImageDisable = -1;
            this.btnCancel.IndexImageEnable = -1;
            this.btnCancel.IndexImageMouseHover = -1;
            this.btnCancel.LinkSurroundToAutoCheck = false;
            this.btnCancel.Location = new System.Drawing.Point(587, 641);
            this.btnCancel.MyImageList = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NextControlToFocus = null;
            this.btnCancel.PreviousControlToFocus = null;
            this.btnCancel.RadiusButton = 2F;
            this.btnCancel.ResizeSurroundedButton = 4;
            this.btnCancel.ShowFocus = true;
            this.btnCancel.Size = new System.Drawing.Size(69, 20);
            this.btnCancel.SpaceSeparator = false;
            this.btnCancel.Surround = false;
            this.btnCancel.SurroundAllow = false;
            this.btnCancel.SurroundColor = System.Drawing.Color.Empty;
            this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.AllLines;
            this.btnCancel.TabIndex = 9;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.TextShortened;
            this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleRight;
            this.btnCancel.TextButton = "Cancel";
            this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Industry;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.AutoCheck = false;
            this.btnOK.AutoPaintButton = true;
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.ButtonColorFrom = System.Drawing.Color.White;
            this.btnOK.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnOK.Checked = false;
            this.btnOK.CheckedState = LorviDor.IpdButton.enumCheckState.UnChecked;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOK.DisplayMode = LorviDor.IpdButton.DisplayModes.ColorGradient;
            this.btnOK.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnOK.EnabledColorTo = System.Drawing.Color.White;
            this.btnOK.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColorButton = System.Drawing.Color.Black;
            this.btnOK.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleRight;
            this.btnOK.IndexImageChecked = -1;
            this.btnOK.IndexImageDisable = -1;
            this.btnOK.IndexImageEnable = -1;
            this.btnOK.IndexImageMouseHover = -1;
            this.btnOK.LinkSurroundToAutoCheck = false;
            this.btnOK.Location = new System.Drawing.Point(512, 641);
            this.btnOK.MyImageList = null;
            this.btnOK.Name = "btnOK";
            this.btnOK.NextControlToFocus = null;
            this.btnOK.PreviousControlToFocus = null;
            this.btnOK.RadiusButton = 2F;
            this.btnOK.ResizeSurroundedButton = 4;
            this.btnOK.ShowFocus = true;
            this.btnOK.Size = new System.Drawing.Size(69, 20);
            this.btnOK.SpaceSeparator = false;
            this.btnOK.Surround = false;
            this.btnOK.SurroundAllow = false;
            this.btnOK.SurroundColor = System.Drawing.Color.Empty;
            this.btnOK.SurroundType = LorviDor.IpdButton.enumSurroundType.AllLines;
            this.btnOK.TabIndex = 8;
            this.btnOK.TabStop = false;
            this.btnOK.Text = "OK";
            this.btnOK.TextAjust = LorviDor.IpdButton.enumTextAjust.TextShortened;
            this.btnOK.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleRight;
            this.btnOK.TextButton = "OK";
            this.btnOK.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Industry;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // treeListColumn
            // 
            this.treeListColumn.ActivatedNode = null;
            this.treeListColumn.AllowDrop = true;
            this.treeListColumn.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeListColumn.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.treeListColumn.HScrollPos = 0;
            this.treeListColumn.Indent = 15;
            this.treeListColumn.ItemHeight = 16;
            this.treeListColumn.Location = new System.Drawing.Point(6, 19);
            this.treeListColumn.MultiSelect = true;
            this.treeListColumn.Name = "treeListColumn";
            this.treeListColumn.ReadOnly = false;
            this.treeListColumn.SelectedColor = System.Drawing.Color.RoyalBlue;
            this.treeListColumn.SelectOnCollapse = false;
            this.treeListColumn.SelectOnExpand = false;
            this.treeListColumn.SelectOnMouseDown = false;
            this.treeListColumn.SelectOnRightClick = true;
            this.treeListColumn.Size = new System.Drawing.Size(280, 551);
            this.treeListColumn.TabIndex = 1;
            this.treeListColumn.UseHightLightTracker = true;
            this.treeListColumn.VScrollPos = 0;
            this.treeListColumn.DoubleClick += new System.EventHandler(this.tree_DoubleClick);
            this.treeListColumn.Enter += new System.EventHandler(this.treeListColumn_Enter);
            this.treeListColumn.DragDrop += new System.Windows.Forms.DragEventHandler(this.tree_DragDrop);
            this.treeListColumn.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tree_ItemDrag);
            this.treeListColumn.DragOver += new System.Windows.Forms.DragEventHandler(this.tree_DragOver);
            // 
            // btnUnselectAll
            // 
            this.btnUnselectAll.AutoCheck = false;
            this.btnUnselectAll.AutoPaintButton = true;
            this.btnUnselectAll.BackColor = System.Drawing.Color.Transparent;
            this.btnUnselectAll.ButtonColorFrom = System.Drawing.Color.White;
            this.btnUnselectAll.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnUnselectAll.Checked = false;
            this.btnUnselectAll.CheckedState = LorviDor.IpdButton.enumCheckState.UnChecked;
            this.btnUnselectAll.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnUnselectAll.DisplayMode = LorviDor.IpdButton.DisplayModes.ColorGradient;
            this.btnUnselectAll.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnUnselectAll.EnabledColorTo = System.Drawing.Color.White;
            this.btnUnselectAll.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUnselectAll.ForeColorButton = System.Drawing.Color.Black;
            this.btnUnselectAll.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleRight;
            this.btnUnselectAll.IndexImageChecked = -1;
            this.btnUnselectAll.IndexImageDisable = -1;
            this.btnUnselectAll.IndexImageEnable = -1;
            this.btnUnselectAll.IndexImageMouseHover = -1;
            this.btnUnselectAll.LinkSurroundToAutoCheck = false;
            this.btnUnselectAll.Location = new System.Drawing.Point(559, 600);
            this.btnUnselectAll.MyImageList = null;
            this.btnUnselectAll.Name = "btnUnselectAll";
            this.btnUnselectAll.NextControlToFocus = null;
            this.btnUnselectAll.PreviousControlToFocus = null;
            this.btnUnselectAll.RadiusButton = 2F;
            this.btnUnselectAll.ResizeSurroundedButton = 4;
            this.btnUnselectAll.ShowFocus = true;
            this.btnUnselectAll.Size = new System.Drawing.Size(97, 20);
            this.btnUnselectAll.SpaceSeparator = false;
            this.btnUnselectAll.Surround = false;
            this.btnUnselectAll.SurroundAllow = false;
            this.btnUnselectAll.SurroundColor = System.Drawing.Color.Empty;
            this.btnUnselectAll.SurroundType = LorviDor.IpdButton.enumSurroundType.AllLines;
            this.btnUnselectAll.TabIndex = 7;
            this.btnUnselectAll.TabStop = false;
            this.btnUnselectAll.Text = "Unselect All";
            this.btnUnselectAll.TextAjust = LorviDor.IpdButton.enumTextAjust.TextShortened;
            this.btnUnselectAll.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleRight;
            this.btnUnselectAll.TextButton = "Unselect All";
            this.btnUnselectAll.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Industry;
            this.btnUnselectAll.Click += new System.EventHandler(this.btnUnselectAll_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.AutoCheck = false;
            this.btnSelectAll.AutoPaintButton = true;
            this.btnSelectAll.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectAll.ButtonColorFrom = System.Drawing.Color.White;
            this.btnSelectAll.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnSelectAll.Checked = false;
            this.btnSelectAll.CheckedState = LorviDor.IpdButton.enumCheckState.UnChecked;
            this.btnSelectAll.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSelectAll.DisplayMode = LorviDor.IpdButton.DisplayModes.ColorGradient;
            this.btnSelectAll.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnSelectAll.EnabledColorTo = System.Drawing.Color.White;
            this.btnSelectAll.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectAll.ForeColorButton = System.Drawing.Color.Black;
            this.btnSelectAll.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleRight;
            this.btnSelectAll.IndexImageChecked = -1;
            this.btnSelectAll.IndexImageDisable = -1;
            this.btnSelectAll.IndexImageEnable = -1;
            this.btnSelectAll.IndexImageMouseHover = -1;
            this.btnSelectAll.LinkSurroundToAutoCheck = false;
            this.btnSelectAll.Location = new System.Drawing.Point(460, 600);
            this.btnSelectAll.MyImageList = null;
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.NextControlToFocus = null;
            this.btnSelectAll.PreviousControlToFocus = null;
            this.btnSelectAll.RadiusButton = 2F;
            this.btnSelectAll.ResizeSurroundedButton = 4;
            this.btnSelectAll.ShowFocus = true;
            this.btnSelectAll.Size = new System.Drawing.Size(97, 20);
            this.btnSelectAll.SpaceSeparator = false;
            this.btnSelectAll.Surround = false;
            this.btnSelectAll.SurroundAllow = false;
            this.btnSelectAll.SurroundColor = System.Drawing.Color.Empty;
            this.btnSelectAll.SurroundType = LorviDor.IpdButton.enumSurroundType.AllLines;
            this.btnSelectAll.TabIndex = 6;
            this.btnSelectAll.TabStop = false;
            this.btnSelectAll.Text = "Select All";
            this.btnSelectAll.TextAjust = LorviDor.IpdButton.enumTextAjust.TextShortened;
            this.btnSelectAll.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleRight;
            this.btnSelectAll.TextButton = "Select All";
            this.btnSelectAll.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Industry;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnVisibleColumns
            // 
            this.btnVisibleColumns.AutoCheck = false;
            this.btnVisibleColumns.AutoPaintButton = true;
            this.btnVisibleColumns.BackColor = System.Drawing.Color.Transparent;
            this.btnVisibleColumns.ButtonColorFrom = System.Drawing.Color.White;
            this.btnVisibleColumns.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnVisibleColumns.Checked = false;
            this.btnVisibleColumns.CheckedState = LorviDor.IpdButton.enumCheckState.UnChecked;
            this.btnVisibleColumns.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnVisibleColumns.DisplayMode = LorviDor.IpdButton.DisplayModes.ColorGradient;
            this.btnVisibleColumns.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnVisibleColumns.EnabledColorTo = System.Drawing.Color.White;
            this.btnVisibleColumns.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVisibleColumns.ForeColorButton = System.Drawing.Color.Black;
            this.btnVisibleColumns.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleRight;
            this.btnVisibleColumns.IndexImageChecked = -1;
            this.btnVisibleColumns.IndexImageDisable = -1;
            this.btnVisibleColumns.IndexImageEnable = -1;
            this.btnVisibleColumns.IndexImageMouseHover = -1;
            this.btnVisibleColumns.LinkSurroundToAutoCheck = false;
            this.btnVisibleColumns.Location = new System.Drawing.Point(361, 600);
            this.btnVisibleColumns.MyImageList = null;
            this.btnVisibleColumns.Name = "btnVisibleColumns";
            this.btnVisibleColumns.NextControlToFocus = null;
            this.btnVisibleColumns.PreviousControlToFocus = null;
            this.btnVisibleColumns.RadiusButton = 2F;
            this.btnVisibleColumns.ResizeSurroundedButton = 4;
            this.btnVisibleColumns.ShowFocus = true;
            this.btnVisibleColumns.Size = new System.Drawing.Size(97, 20);
            this.btnVisibleColumns.SpaceSeparator = false;
            this.btnVisibleColumns.Surround = false;
            this.btnVisibleColumns.SurroundAllow = false;
            this.btnVisibleColumns.SurroundColor = System.Drawing.Color.Empty;
            this.btnVisibleColumns.SurroundType = LorviDor.IpdButton.enumSurroundType.AllLines;
            this.btnVisibleColumns.TabIndex = 5;
            this.btnVisibleColumns.TabStop = false;
            this.btnVisibleColumns.Text = "Visible Columns";
            this.btnVisibleColumns.TextAjust = LorviDor.IpdButton.enumTextAjust.TextShortened;
            this.btnVisibleColumns.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleRight;
            this.btnVisibleColumns.TextButton = "Visible Columns";
            this.btnVisibleColumns.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Industry;
            this.btnVisibleColumns.Click += new System.EventHandler(this.btnVisibleColumns_Click);
            // 
            // btnToRight
            // 
            this.btnToRight.AutoCheck = false;
            this.btnToRight.AutoPaintButton = true;
            this.btnToRight.BackColor = System.Drawing.Color.Transparent;
            this.btnToRight.ButtonColorFrom = System.Drawing.Color.White;
            this.btnToRight.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnToRight.Checked = false;
            this.btnToRight.CheckedState = LorviDor.IpdButton.enumCheckState.UnChecked;
            this.btnToRight.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnToRight.DisplayMode = LorviDor.IpdButton.DisplayModes.ColorGradient;
            this.btnToRight.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnToRight.EnabledColorTo = System.Drawing.Color.White;
            this.btnToRight.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnToRight.ForeColorButton = System.Drawing.Color.Black;
            this.btnToRight.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleRight;
            this.btnToRight.IndexImageChecked = -1;
            this.btnToRight.IndexImageDisable = -1;
            this.btnToRight.IndexImageEnable = -1;
            this.btnToRight.IndexImageMouseHover = -1;
            this.btnToRight.LinkSurroundToAutoCheck = false;
            this.btnToRight.Location = new System.Drawing.Point(308, 217);
            this.btnToRight.MyImageList = null;
            this.btnToRight.Name = "btnToRight";
            this.btnToRight.NextControlToFocus = null;
            this.btnToRight.PreviousControlToFocus = null;
            this.btnToRight.RadiusButton = 2F;
            this.btnToRight.ResizeSurroundedButton = 4;
            this.btnToRight.ShowFocus = true;
            this.btnToRight.Size = new System.Drawing.Size(48, 47);
            this.btnToRight.SpaceSeparator = false;
            this.btnToRight.Surround = false;
            this.btnToRight.SurroundAllow = false;
            this.btnToRight.SurroundColor = System.Drawing.Color.Empty;
            this.btnToRight.SurroundType = LorviDor.IpdButton.enumSurroundType.AllLines;
            this.btnToRight.TabIndex = 3;
            this.btnToRight.TabStop = false;
            this.btnToRight.TextAjust = LorviDor.IpdButton.enumTextAjust.TextShortened;
            this.btnToRight.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleRight;
            this.btnToRight.TextButton = "";
            this.btnToRight.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Industry;
            this.btnToRight.Click += new System.EventHandler(this.btnToRight_Click);
            // 
            // btnToLeft
            // 
            this.btnToLeft.AutoCheck = false;
            this.btnToLeft.AutoPaintButton = true;
            this.btnToLeft.BackColor = System.Drawing.Color.Transparent;
            this.btnToLeft.ButtonColorFrom = System.Drawing.Color.White;
            this.btnToLeft.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnToLeft.Checked = false;
            this.btnToLeft.CheckedState = LorviDor.IpdButton.enumCheckState.UnChecked;
            this.btnToLeft.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnToLeft.DisplayMode = LorviDor.IpdButton.DisplayModes.ColorGradient;
            this.btnToLeft.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnToLeft.EnabledColorTo = System.Drawing.Color.White;
            this.btnToLeft.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnToLeft.ForeColorButton = System.Drawing.Color.Black;
            this.btnToLeft.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleRight;
            this.btnToLeft.IndexImageChecked = -1;
            this.btnToLeft.IndexImageDisable = -1;
            this.btnToLeft.IndexImageEnable = -1;
            this.btnToLeft.IndexImageMouseHover = -1;
            this.btnToLeft.LinkSurroundToAutoCheck = false;
            this.btnToLeft.Location = new System.Drawing.Point(308, 332);
            this.btnToLeft.MyImageList = null;
            this.btnToLeft.Name = "btnToLeft";
            this.btnToLeft.NextControlToFocus = null;
            this.btnToLeft.PreviousControlToFocus = null;
            this.btnToLeft.RadiusButton = 2F;
            this.btnToLeft.ResizeSurroundedButton = 4;
            this.btnToLeft.ShowFocus = true;
            this.btnToLeft.Size = new System.Drawing.Size(48, 47);
            this.btnToLeft.SpaceSeparator = false;
            this.btnToLeft.Surround = false;
            this.btnToLeft.SurroundAllow = false;
            this.btnToLeft.SurroundColor = System.Drawing.Color.Empty;
            this.btnToLeft.SurroundType = LorviDor.IpdButton.enumSurroundType.AllLines;
            this.btnToLeft.TabIndex = 4;
            this.btnToLeft.TabStop = false;
            this.btnToLeft.TextAjust = LorviDor.IpdButton.enumTextAjust.TextShortened;
            this.btnToLeft.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleRight;
            this.btnToLeft.TextButton = "";
            this.btnToLeft.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Industry;
            this.btnToLeft.Click += new System.EventHandler(this.btnToLeft_Click);
            // 
            // lblDescription
            // 
            this.lblDescription.AutoPaintButton = true;
            this.lblDescription.BackColor = System.Drawing.Color.Transparent;
            this.lblDescription.BackGroundColorFrom = System.Drawing.Color.Transparent;
            this.lblDescription.BackGroundColorTo = System.Drawing.Color.Transparent;
            this.lblDescription.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescription.ImageAlign = LorviDor.IpdLabel.enumImageAlign.MiddleRight;
            this.lblDescription.IndexImage = -1;
            this.lblDescription.LabelForeColor = System.Drawing.Color.Black;
            this.lblDescription.Location = new System.Drawing.Point(10, 7);
            this.lblDescription.MyImageList = null;
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Radius = 5F;
            this.lblDescription.Size = new System.Drawing.Size(646, 20);
            this.lblDescription.TabIndex = 13;
            this.lblDescription.Text = "ipdLabel1";
            this.lblDescription.TextAlign = LorviDor.IpdLabel.enumTextAlign.MiddleRight;
            this.lblDescription.TextImageRelation = LorviDor.IpdLabel.enumTextImageRelation.Industry;
            // 
            // groupBoxLeft
            // 
            this.groupBoxLeft.Controls.Add(this.treeListColumn);
            this.groupBoxLeft.Location = new System.Drawing.Point(10, 44);
            this.groupBoxLeft.Name = "groupBoxLeft";
            this.groupBoxLeft.Size = new System.Drawing.Size(292, 576);
            this.groupBoxLeft.TabIndex = 15;
            this.groupBoxLeft.TabStop = false;
            this.groupBoxLeft.Text = "groupBox1";
            // 
            // groupBoxRight
            // 
            this.groupBoxRight.Controls.Add(this.treeListSelectColumn);
            this.groupBoxRight.Location = new System.Drawing.Point(361, 44);
            this.groupBoxRight.Name = "groupBoxRight";
            this.groupBoxRight.Size = new System.Drawing.Size(292, 541);
            this.groupBoxRight.TabIndex = 16;
            this.groupBoxRight.TabStop = false;
            this.groupBoxRight.Text = "groupBox1";
            // 
            // treeListSelectColumn
            // 
            this.treeListSelectColumn.ActivatedNode = null;
            this.treeListSelectColumn.AllowDrop = true;
            this.treeListSelectColumn.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeListSelectColumn.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.treeListSelectColumn.HScrollPos = 0;
            this.treeListSelectColumn.Indent = 15;
            this.treeListSelectColumn.ItemHeight = 16;
            this.treeListSelectColumn.Location = new System.Drawing.Point(6, 19);
            this.treeListSelectColumn.MultiSelect = true;
            this.treeListSelectColumn.Name = "treeListSelectColumn";
            this.treeListSelectColumn.ReadOnly = false;
            this.treeListSelectColumn.SelectedColor = System.Drawing.Color.RoyalBlue;
            this.treeListSelectColumn.SelectOnCollapse = false;
            this.treeListSelectColumn.SelectOnExpand = false;
            this.treeListSelectColumn.SelectOnMouseDown = true;
            this.treeListSelectColumn.SelectOnRightClick = true;
            this.treeListSelectColumn.Size = new System.Drawing.Size(280, 516);
            this.treeListSelectColumn.TabIndex = 1;
            this.treeListSelectColumn.UseHightLightTracker = true;
            this.treeListSelectColumn.VScrollPos = 0;
            this.treeListSelectColumn.DoubleClick += new System.EventHandler(this.tree_DoubleClick);
            this.treeListSelectColumn.Enter += new System.EventHandler(this.treeListSelectColumn_Enter);
            this.treeListSelectColumn.DragDrop += new System.Windows.Forms.DragEventHandler(this.tree_DragDrop);
            this.treeListSelectColumn.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tree_ItemDrag);
            this.treeListSelectColumn.DragOver += new System.Windows.Forms.DragEventHandler(this.tree_DragOver);
            // 
            // frmSelectColumn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(670, 694);
            this.Name = "frmSelectColumn";
            this.Text = "SelectColumn";
            this.Load += new System.EventHandler(this.frmSelectColumn_Load);
            this.pnlControls.ResumeLayout(false);
            this.groupBoxLeft.ResumeLayout(false);
            this.groupBoxRight.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

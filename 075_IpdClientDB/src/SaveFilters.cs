/*
 * Keeps named, per-user filter presets for the grid plugin shown in an IpdGridView, lists them in
 * a multi-select list box, and applies, creates, renames, updates, deletes or publishes them.
 * Setting GridView subscribes to the grid's PluginChanged, so a plugin switch reloads the list
 * through ChangePlugin and RefreshList; Load does the first fill, and both read
 * m_GridView.CurrentRealPlugin, so GridView must be set before the control loads. The context
 * menu's BeforeRefreshMenu copies the selected IDs into the menu's ListID, and MenuClick then acts
 * on those IDs. Changes are announced through a static event, so every live instance showing the
 * same plugin reloads, and publishing runs on the global CommandQueue.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LorviDor;
using IpdDataObject;
using LanlaVo;
using CIpRemoteDb;
using System.Data.SqlClient;
using IpdContextMenu;
using RenlaNix;
using LoggingManager;
using CLog = Log.CLog;
using UserManager;
using TORVOLINMessageBox;
using ScreenManager;
using IpdDataGridControl;
using CommandQueuing;

namespace IpdClientDB
{
    public partial class SaveFilters : UserControl
    {
        #region Delegate
        /// <summary>
        /// The delegate carries the plugin whose saved filters changed, so each listener can decide
        /// whether its own list is affected.
        /// </summary>
        public delegate void DispatchRefreshListEventHandler(CIPRemoteConstants.PluginGridType _Plugin);
        #endregion

        #region Event
        
        /// <summary>
        /// The event is static and shared by every instance. Add and remove only forward to the
        /// private backing event, so outside code can subscribe but can raise it only through
        /// PerformDispatchRefreshList. Because it is static, its invocation list keeps a reference
        /// to each subscribed instance until Destroy removes the handler.
        /// </summary>
        public static event DispatchRefreshListEventHandler DispatchRefreshList
        {
            add
            {
                privateDispatchRefreshList += value;
            }
            remove
            {
                privateDispatchRefreshList -= value;
            }
        }
        
        /// <summary>
        /// The backing event is null while no instance is subscribed, which is why
        /// PerformDispatchRefreshList checks it before invoking.
        /// </summary>
        private static event DispatchRefreshListEventHandler privateDispatchRefreshList;
        #endregion

        #region Private Variable
        // Definition du log
        private int m_LogType = 3;

        /// <summary>
        /// Filled from frmPublish.GroupIDs when the publish dialog returns OK, and read by Publish
        /// when the queued command runs. If it is null or empty, Publish finds no target users and
        /// copies nothing.
        /// </summary>
        private int[] groupIDs = null;

        /// <summary>
        /// Attribut du quicksearch possible que si n'the pas d'editor à appeler quickSearch
        /// </summary>
        private IpdDataGridControl.QuickSearch m_QuickSearch;
        /// <summary>
        /// The grid whose CurrentRealPlugin decides which filters are listed, applied and saved. It
        /// is assigned only through the GridView setter, so the PluginChanged subscription stays in
        /// step with it.
        /// </summary>
        private IpdDataGridControl.IpdGridView m_GridView;
        /// <summary>
        /// Created only outside design mode, so it is null in the designer. Its ListID holds the
        /// filter IDs captured from the selection just before the menu opens, and every menu action
        /// works on that list rather than on the live selection.
        /// </summary>
        private SearchFilters m_SearchFilterContextMenu;
        /// <summary>
        /// Starts at 0 and holds the last index reached by SelectNextItems or SelectPrevItems. It
        /// is restored when those methods run with nothing selected.
        /// </summary>
        private int m_IndexSelected = 0;

        #endregion

        #region Property
        /// <summary>
        /// Renseigne la source pour l'affichage du plugin dans la grid
        /// </summary>
        public IpdDataGridControl.IpdGridView GridView
        {
            // The property has only a setter. The handler is detached from the old grid before the
            // field is swapped, so a replaced grid can no longer trigger ChangePlugin here.
            // Removing with a new delegate works because delegates with the same target and method
            // compare equal. Assigning null, as Destroy does, only detaches.
            set
            {
                if (m_GridView != null)
                    m_GridView.PluginChanged -= new IpdDataGridControl.IpdGridView.PluginChangedEventHandler(m_GridView_PluginChanged);

                m_GridView = value;

                if (m_GridView != null)
                    m_GridView.PluginChanged += new IpdDataGridControl.IpdGridView.PluginChangedEventHandler(m_GridView_PluginChanged);
            }  
        }

        /// <summary>
        /// Variable d'attribut du textbox que l'on a toucher en dernier
        /// </summary>
        public IpdDataGridControl.QuickSearch QuickSearch
        {
            set 
            {
                m_QuickSearch = value;
            }
        }
        #endregion

        #region Function Public
        /// <summary>
        /// Constructeur par défaut.
        /// </summary>
        public SaveFilters()
        {
            // Every step is inside one try, so a failure part way through is only logged and
            // leaves the control partly set up, for example with no context menu.
            try
            {
                this.InitializeComponent();

                // In design mode the image setup, context menu and static event subscription are
                // skipped, so the designer never runs code that needs the application's runtime
                // services.
                if (!CUtilities.IsDesignMode())
                {
                    this.InitColors();
                    this.ChangeLanguage();
                    // The same image index is assigned to the checked, disabled, enabled and hover
                    // states, so the search button shows one icon whatever its state, aligned to
                    // the right.
                    btnSearchFilters.MyImageList = LorviDor.IpdImages.ipdImage.ImageList20x20;
                    btnSearchFilters.IndexImageChecked = 8;
                    btnSearchFilters.IndexImageDisable = 8;
                    btnSearchFilters.IndexImageEnable = 8;
                    btnSearchFilters.IndexImageMouseHover = 8;
                    btnSearchFilters.ImageAlign = IpdButton.enumImageAlign.ALIGN_RIGHT;

                    // The designer leaves components null when nothing needs a container. Dispose
                    // calls Destroy only when components is not null, so creating the container
                    // here is also what makes Destroy run when the control is disposed.
                    if (components == null)
                    {
                        components = new System.ComponentModel.Container();
                    }

                    // The menu receives this control as its owner and the shared container.
                    m_SearchFilterContextMenu = new SearchFilters(components, this);
                    m_SearchFilterContextMenu.MenuClick += new IpdContextMenu.ContextMenuBase.MenuClickEventHandler(SearchFilterContextMenu_MenuClick);
                    listSearchFilter.ContextMenuStrip = m_SearchFilterContextMenu;
                    // BeforeRefreshMenu must fill ListID before any MenuClick handler reads it,
                    // because every menu action indexes into that list.
                    m_SearchFilterContextMenu.BeforeRefreshMenu += new IpdContextMenu.ContextMenuBase.BeforeRefreshMenuEventHandler(SearchFilterContextMenu_BeforeRefreshMenu);

                    // Each runtime instance joins the static broadcast, so a change made in any
                    // instance reloads this list when the plugin matches. Destroy removes the
                    // subscription.
                    DispatchRefreshList += new DispatchRefreshListEventHandler(SaveFilters_DispatchRefreshList);
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Change la langue des textes de ce contrôle.
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                // The constructor calls this before m_SearchFilterContextMenu is created, so the
                // null check below skips the menu on that first call. Later calls also relabel the
                // menu.
                this.btnApplyFilters.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_UPPER_APPLY");

                if (m_SearchFilterContextMenu != null)
                    m_SearchFilterContextMenu.ChangeLanguage();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Permet de modifier les couleurs des contrôles de cette interface
        /// </summary>
        public void InitColors()
        {
            
        }

        /// <summary>
        /// Permet de réinitialiser les filtres
        /// </summary>
        public void ResetStatus()
        {
            // The list is emptied and not reloaded here. If the apply click reaches
            // btnApplyFilters_Click, it finds no selected items, loads nothing and only clears the
            // selection.
            try
            {
                listSearchFilter.Items.Clear();
                btnApplyFilters.PerformClick();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Retourne l'état du contrôle
        /// </summary>
        public string[] GetState()
        {
            string[] m_StateArray = new string[0];

            try
            {
                SearchFilter m_SearchFilter = new SearchFilter();
                List<SearchFilter> m_ListOfSearchFilter = new List<SearchFilter>();
                string strSQLSelect = "SELECT SearchFilter.* FROM SearchFilter WHERE ID IN (";

                foreach (ItemList curItem in listSearchFilter.SelectedItems)
                {
                    strSQLSelect += curItem.Value.ToString() + ",";
                }
                strSQLSelect = strSQLSelect.TrimEnd(',') + ")";
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return m_StateArray;
        }

        /// <summary>
        /// Moves a single selection forward by _step and clamps it at the last item. Example: with
        /// 5 items, index 3 selected and a step of 4, 3 + 4 = 7 is at least 5, so index 4 is
        /// selected. With nothing selected, the remembered m_IndexSelected is restored instead. On
        /// an empty list that assignment throws ArgumentOutOfRangeException, and the catch logs it.
        /// </summary>
        public void SelectNextItems(int _step)
        {            
            try
            {
                int indexofselect = -1;
                // In this multi-select list SelectedIndex returns the lowest selected index, so
                // stepping starts from the first selected item when several are selected.
                if (listSearchFilter.SelectedIndex != -1)
                {
                    indexofselect = listSearchFilter.SelectedIndex;
                    // The selection is cleared first so the new index becomes the only selected
                    // item instead of joining the previous selection.
                    listSearchFilter.ClearSelected();
                    if (indexofselect + _step >= listSearchFilter.Items.Count)
                        listSearchFilter.SelectedIndex = listSearchFilter.Items.Count - 1;
                    else
                        listSearchFilter.SelectedIndex = indexofselect + _step;

                    // The clamped index is kept so a later call with no selection can come back to
                    // it.
                    m_IndexSelected = listSearchFilter.SelectedIndex;
                }
                else
                    listSearchFilter.SelectedIndex = m_IndexSelected;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Mirror of SelectNextItems that clamps at the first item. Example: index 2 selected and a
        /// step of 5 gives 2 - 5 = -3, which is below 0, so index 0 is selected. With nothing
        /// selected, m_IndexSelected is restored.
        /// </summary>
        public void SelectPrevItems(int _step)
        {
            try
            {
                int indexofselect = -1;
                if (listSearchFilter.SelectedIndex != -1)
                {
                    indexofselect = listSearchFilter.SelectedIndex;
                    // The selection is cleared so only the target index stays selected in the
                    // multi-select list.
                    listSearchFilter.ClearSelected();
                    if (indexofselect - _step < 0)
                        listSearchFilter.SelectedIndex = 0;
                    else
                        listSearchFilter.SelectedIndex = indexofselect - _step;

                    m_IndexSelected = listSearchFilter.SelectedIndex;
                }
                else
                    listSearchFilter.SelectedIndex = m_IndexSelected;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Goes through the button's PerformClick, so applying from outside runs the same
        /// btnApplyFilters_Click path as a user click.
        /// </summary>
        public void AppplySelection()
        {
            try
            {
                btnApplyFilters.PerformClick();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Accepts a configuration string but only writes a log line; the control's state does not
        /// change.
        /// </summary>
        public void SetState(string _config)
        {            
            Log.CLog.Log.AddLog(m_LogType, "SetState de SaveFilters - pas applicable !!!");
        }

        /// <summary>
        /// Like SetState, this only logs; the column argument is not used to change anything.
        /// </summary>
        public void SetTextSearchColumn(ListColumn _listColumn)
        {
            Log.CLog.Log.AddLog(m_LogType, "SetTextSearchColumn de SaveFilters - pas applicable !!!");
        }

        #endregion

        #region Functions Protected
        /// <summary>
        /// Builds a blank SearchFilter, sets Type to the grid's current plugin and Owner to the
        /// logged-in user, and passes it to SelectFromDB. Each returned row becomes an ItemList
        /// with the name as text and the ID as value. If m_GridView is not set yet, reading
        /// CurrentRealPlugin throws, the catch only logs, and the list stays as it was.
        /// </summary>
        protected void RefreshList(bool _ClearBefore)
        {
            bool found = false;
            SearchFilter filter = null;
            List<SearchFilter> m_ListOfSearchFilter = null;

            try
            {
                // With _ClearBefore true the list is emptied and every returned filter is added.
                // With false the existing items stay, nothing is removed or renamed, and only rows
                // whose ID is not yet listed are appended. Example: the list holds IDs 4 and 7 and
                // the query returns 4, 7 and 9, so only 9 is added.
                if (_ClearBefore)
                    listSearchFilter.Items.Clear();
                
                filter = new SearchFilter();
                filter.Type.Value = m_GridView.CurrentRealPlugin;
                filter.Owner.Value = CUserManager.UserManager.UserID;
                m_ListOfSearchFilter = filter.SelectFromDB<SearchFilter>(false, new orderBy<SearchFilter>());

                // A null result leaves the list as it stands, which is empty when _ClearBefore
                // cleared it.
                if (m_ListOfSearchFilter != null)
                {
                    foreach (SearchFilter curItem in m_ListOfSearchFilter)
                    {
                        found = false;

                        // Ajout du menu que i'il faut faire le refresh des items
                        if (!_ClearBefore)
                        {
                            foreach (ItemList itemL in listSearchFilter.Items)
                            {
                                // On vérifié si on le trouve pas alors on met l'item sinon On le met pas ou on le change pas
                                if (Convert.ToInt32(itemL.Value) == curItem.ID.Value)
                                {
                                    found = true; // Déjà dans la liste
                                    break;
                                }
                            }//Fin foreach
                        }

                        // Si i'il faut reset la list que je le mettre dans la liste
                        if (_ClearBefore || !found)
                            listSearchFilter.Items.Add(new ItemList(curItem.Name.Value, curItem.ID.Value));
                    }
                }
            }//Fin Try
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }//Fin function RefreshList

        /// <summary>
        /// Reloads from m_GridView.CurrentRealPlugin rather than from _Plugin. ListID is cleared so
        /// a later menu action cannot work on filter IDs captured under the previous plugin.
        /// </summary>
        protected void ChangePlugin(CIPRemoteConstants.PluginGridType _Plugin)
        {
            try
            {
                listSearchFilter.Items.Clear();

                if (m_SearchFilterContextMenu.ListID != null)
                    m_SearchFilterContextMenu.ListID.Clear();

                RefreshList(true);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Runs from Dispose only when components is not null. It leaves the static event, so
        /// disposed controls are no longer kept alive or refreshed by broadcasts. It then detaches
        /// both menu handlers and sets GridView to null, which through the setter removes the
        /// PluginChanged subscription.
        /// </summary>
        protected void Destroy()
        {
            try
            {
                DispatchRefreshList -= new DispatchRefreshListEventHandler(SaveFilters_DispatchRefreshList);

                if (m_SearchFilterContextMenu != null)
                {
                    m_SearchFilterContextMenu.MenuClick -= new IpdContextMenu.ContextMenuBase.MenuClickEventHandler(SearchFilterContextMenu_MenuClick);
                    m_SearchFilterContextMenu.BeforeRefreshMenu -= new IpdContextMenu.ContextMenuBase.BeforeRefreshMenuEventHandler(SearchFilterContextMenu_BeforeRefreshMenu);
                    m_SearchFilterContextMenu = null;
                }
                GridView = null;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Copies each filter in ListID to every active user of the chosen groups. It loads the
        /// source filters, resolves the groups to user IDs and logins, and drops the current user.
        /// For each target user it reads the names that user already has for the plugin, saves a
        /// renamed clone, copies the clone's ColumnSaved rows, and rewrites references to the
        /// current user inside those columns. ListID and groupIDs are read when the queued command
        /// runs, not when it is enqueued.
        /// </summary>
        protected void Publish()
        {
            int NewId = 0;
            bool found = false;
            string m_SearchForEnqueue = "";
            string curName = "";
            List<int> m_List = null;
            ColumnSaved column = null;
            SearchFilter m_Search = null;
            List<String> m_ExistingName = null;
            List<SearchFilter> m_List2 = null;
            List<ColumnSaved> m_List3 = null;
            Dictionary<int, string> userIds = null;
            CIpRemoteDb.CIpRemoteDb remoteDB = null;
            SqlDataReader curReader = null;
            try
            {
                m_List = new List<int>();
                // Uses its own connection because it runs from the command queue after the publish
                // dialog's connection is destroyed. The finally block destroys it.
                remoteDB = new CIpRemoteDb.CIpRemoteDb("Publish", m_LogType);

                // Select on recupere les SearchFilter en question
                m_SearchForEnqueue = "SELECT * FROM SearchFilter WHERE ID IN (";
                // Turns the captured IDs into an IN list. Example: ListID holding 3 and 8 gives
                // "SELECT * FROM SearchFilter WHERE ID IN (3,8)" after TrimEnd removes the final
                // comma.
                for (int i = 0; i < m_SearchFilterContextMenu.ListID.Count; i++)
                {
                    m_SearchForEnqueue = m_SearchForEnqueue + m_SearchFilterContextMenu.ListID[i].ToString() + ",";
                }
                m_SearchForEnqueue = m_SearchForEnqueue.TrimEnd(',') + ")";
                if (remoteDB.Select(ref curReader, m_SearchForEnqueue) == TorvoLinReturnCode.General.Default.OK)
                {
                    m_Search = new SearchFilter();
                    m_List2 = m_Search.FillObjects<SearchFilter>(curReader, false);
                }
                // The reader is closed and cleared after each query so the same curReader variable
                // can be passed by ref to the next Select.
                if (curReader != null)
                {
                    curReader.Close();
                    curReader.Dispose();
                    curReader = null;
                }

                // Only users with Status = 0 linked under the chosen parent IDs are kept. DISTINCT
                // matters because userIds.Add throws on a duplicate key if a user sits under more
                // than one chosen group.
                if (this.groupIDs != null && this.groupIDs.Length > 0)
                {
                    // Select on recupere les user_group en question
                    m_SearchForEnqueue = "SELECT DISTINCT UserTree.ChildID, Users.Login FROM UserTree, Users WHERE UserTree.ChildID = Users.ID AND Users.Status = 0 AND ParentID IN (";
                    foreach (int groupID in this.groupIDs)
                    {
                        m_SearchForEnqueue = m_SearchForEnqueue + groupID.ToString() + ",";
                    }
                    m_SearchForEnqueue = m_SearchForEnqueue.TrimEnd(',') + ")";
                    if (remoteDB.Select(ref curReader, m_SearchForEnqueue) == TorvoLinReturnCode.General.Default.OK)
                    {
                        userIds = new Dictionary<int, string>();

                        while (curReader.Read())
                        {
                            m_List.Add(curReader.GetInt32(0));
                            userIds.Add(curReader.GetInt32(0), curReader.GetString(1));
                        }
                    }
                    if (curReader != null)
                    {
                        curReader.Close();
                        curReader.Dispose();
                        curReader = null;
                    }
                    // Si l'utilisateur courant appartient aux groupes de destination, on lui épargne un enregistrement en double
                    if (m_List.Contains(CUserManager.UserManager.UserID))
                        m_List.Remove(CUserManager.UserManager.UserID);
                }

                // With no groups, no matching users, or only the current user, m_List is empty and
                // nothing is written.
                if (m_List.Count > 0)
                {
                    foreach (int idUser in m_List)
                    {
                        m_ExistingName = null;
                        // The owner and plugin are passed as @1 and @2. The names found seed
                        // m_ExistingName for that one user, so the free-name check below is per
                        // target user.
                        m_SearchForEnqueue = "SELECT Name FROM SearchFilter WHERE Owner = @1 AND Type = @2;";
                        if (remoteDB.Select(ref curReader, m_SearchForEnqueue, idUser, m_GridView.CurrentRealPlugin) == TorvoLinReturnCode.General.Default.OK)
                        {
                            m_ExistingName = new List<string>();
                            while (curReader.Read())
                            {
                                m_ExistingName.Add(curReader.GetString(0));
                            }
                        }
                        if (curReader != null)
                        {
                            curReader.Close();
                            curReader.Dispose();
                            curReader = null;
                        }
                        // Each source filter gets its own copy for the current target user, so n
                        // filters and m users give n times m new SearchFilter rows.
                        foreach (SearchFilter currentSearch in m_List2)
                        {
                            // on recupère le nom du filtre pour vérifier si il n'est pas déjà pris par l'utilisateur en question
                            found = false;
                            NewId = 0;
                            curName = currentSearch.Name.Value;

                            // Picks the first free name by suffixing a counter: if "Night" and
                            // "Night_1" already exist, the copy is named "Night_2". NewId restarts
                            // at 0 for every filter; names given to earlier copies in this loop
                            // are added to m_ExistingName.
                            while (!found)
                            {
                                if (!m_ExistingName.Contains(curName))
                                    found = true;
                                else
                                {
                                    NewId++;
                                    curName = currentSearch.Name.Value + "_" + NewId.ToString();
                                }
                            }
                            // on set le nouveau nom dans le search
                            // on test la présence de find pour dupliquer le search que s'il a trouvé un nom de filtre libre
                            m_Search = (SearchFilter)currentSearch.CloneRecursif();
                            // The clone is reassigned to the target user under the free name
                            // chosen above.
                            m_Search.Owner.Value = idUser;
                            m_Search.Name.Value = curName;
                            m_ExistingName.Add(curName);
                            // The ID is marked null before SaveIntoDB so the clone is not saved
                            // under the source filter's ID. Afterwards m_Search.ID.Value is read
                            // as the new filter's ID.
                            m_Search.ID.IsNull = true;
                            // Only a saved clone gets columns. They are copied on the server by
                            // INSERT ... SELECT: every ColumnSaved row of the source filter is
                            // repeated with the new filter's ID as SavedFilterID. NewId is reused
                            // here as the out value, which does not matter because it is reset for
                            // each filter.
                            if (m_Search.SaveIntoDB(false))
                            {
                                //On recupere les colonnes associes aux filtres avec l'id l'ancien filtre
                                m_SearchForEnqueue = "INSERT INTO ColumnSaved ([Type], GridElementType, PluginGridType, Origin, TypeID, [Order], " +
                                    "Position, Width, Visible, [Level], SavedFilterID, FilterData, FilterDataSQL, FilterDataDisplay) SELECT [Type], " +
                                    "GridElementType, PluginGridType, Origin, TypeID, [Order], Position, Width, Visible, [Level], " +
                                        m_Search.ID.Value.ToString() +
                                        ", FilterData, FilterDataSQL, FilterDataDisplay FROM ColumnSaved WHERE SavedFilterID = " +
                                        currentSearch.ID.Value.ToString() + ";";

                                remoteDB.Insert(out NewId, m_SearchForEnqueue);
                            }

                            //on le save et par la même occasion recupere son id dans l'insert et on copy les colonnes avec sa "FloatingFilter" avec le nouvel id du "SavedFilter"

                            //On recupere les colonnes associes aux filtres avec l'id l'ancien filtre où le FilterData concerne le mien
                            m_SearchForEnqueue = "SELECT * FROM ColumnSaved WHERE SavedFilterID = " + m_Search.ID.Value.ToString() +
                                " AND FilterData LIKE '%OriginalValueFilter=\"Mine\"%'";
                            // Selects the copied column rows whose FilterData carries
                            // OriginalValueFilter="Mine". Only those contain a reference to the
                            // publishing user that must point at the target user instead.
                            column = new ColumnSaved();
                            if (column.SelectFromDB<ColumnSaved>(m_SearchForEnqueue, new object[0], false, out m_List3) == TorvoLinReturnCode.General.Default.OK)
                            {
                                for (int j = 0; j < m_List3.Count; j++)
                                {
                                    column = m_List3[j];
                                    // The old SQL text is kept before rewriting, because
                                    // FilterData embeds that text and is patched with it two steps
                                    // later.
                                    string oldValue = column.FilterDataSQL.Value;
                                    // Replaces a comma followed by the current user's ID, when no
                                    // further digit follows, with the target ID. Example: current
                                    // user 12, target 57, text ",12,120)" gives ",57,120)". ",120"
                                    // is left alone because the digit 0 follows 12. An ID not
                                    // preceded by a comma is not matched.
                                    column.FilterDataSQL.Value = System.Text.RegularExpressions.Regex.Replace(column.FilterDataSQL.Value, "," + CUserManager.UserManager.UserID + @"(?!\d)", "," + idUser);
                                    // Swaps the Value/OriginalValue attribute pair from the
                                    // current user's ID and login to the target's ID and login,
                                    // taken from userIds.
                                    column.FilterData.Value = column.FilterData.Value.Replace("Value=\"" + CUserManager.UserManager.UserID + "\" OriginalValue=\"" + CUserManager.UserManager.UserLogin + "\"",
                                        "Value=\"" + idUser + "\" OriginalValue=\"" + userIds[idUser] + "\"");
                                    column.FilterData.Value = column.FilterData.Value.Replace(oldValue, column.FilterDataSQL.Value);
                                    // Only one of three rewrites applies to the display text: a
                                    // leading login, a trailing login, or the login between
                                    // spaces. Example: login "alpha", target "beta", display
                                    // "alpha OR x" becomes "beta OR x".
                                    if (column.FilterDataDisplay.Value.StartsWith(CUserManager.UserManager.UserLogin))
                                    {
                                        column.FilterDataDisplay.Value = userIds[idUser] + column.FilterDataDisplay.Value.Substring(CUserManager.UserManager.UserLogin.Length);
                                    }
                                    else if (column.FilterDataDisplay.Value.EndsWith(CUserManager.UserManager.UserLogin))
                                    {
                                        column.FilterDataDisplay.Value = column.FilterDataDisplay.Value.Substring(0, column.FilterDataDisplay.Value.Length - CUserManager.UserManager.UserLogin.Length) + userIds[idUser];
                                    }
                                    else
                                    {
                                        column.FilterDataDisplay.Value = column.FilterDataDisplay.Value.Replace(" " + CUserManager.UserManager.UserLogin + " ", " " + userIds[idUser] + " ");
                                    }
                                    // Each rewritten column row is saved back separately.
                                    column.SaveIntoDB(false);
                                }
                            }
                        }
                    }
                }
            }//Fin Try
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Runs whether the copy succeeded or failed. It closes any reader left open by an
                // exception and destroys the connection, and its own try keeps a cleanup error
                // from escaping.
                try
                {
                    if (curReader != null)
                    {
                        curReader.Close();
                        curReader = null;
                    }
                    if (remoteDB != null)
                    {
                        remoteDB.Destroy();
                        remoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        #endregion

        #region Event

        protected void btnSearchFilters_Click(object sender, EventArgs e)
        {
            try
            {
                // The event args are cast to MouseEventArgs; a click raised without mouse data
                // (such as PerformClick) gives null here, and the menu opens at the control's
                // origin instead.
                MouseEventArgs mEvent = e as MouseEventArgs;
                // The menu is null in design mode, so the click then does nothing. Otherwise the
                // menu opens over the button that was clicked.
                if (m_SearchFilterContextMenu != null)
                    m_SearchFilterContextMenu.Show((Control)sender, mEvent != null ? mEvent.Location : System.Drawing.Point.Empty);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// For each selected item, loads the SearchFilter by ID and asks the grid to load the
        /// filter's saved columns on the current plugin. It then merges the saved quick-search text
        /// and TC value into the grid's QuickSearch. With several items selected they are applied
        /// in turn, and the last non-null TC value is the one kept.
        /// </summary>
        protected void btnApplyFilters_Click(object sender, EventArgs e)
        {
            int filterID = -1;
            SearchFilter searchfilter = null;
            try
            {
                // The count is taken once before the loop. Selected items are read by index and
                // the selection is only cleared after the loop.
                int cnt = listSearchFilter.SelectedItems.Count;

                for (int i = 0; i < cnt; ++i)
                {
                    filterID = Convert.ToInt32(((ItemList)listSearchFilter.SelectedItems[i]).Value);
                    searchfilter = new SearchFilter();
                    searchfilter.ID.Value = filterID;

                    if (searchfilter.LoadFromDB(false) && m_GridView != null)
                    {
                        m_GridView.LoadOnPlugin(m_GridView.CurrentRealPlugin, CIPRemoteConstants.ColumnSavedOrigin.SAVEDFILTER, searchfilter.ID.Value,true);
                        // faire le quicksearch
                        if (m_GridView.QuickSearch != null)
                        {
                            // Saved text is appended after a space only when the current text does
                            // not already contain it. Example: current "abc" and saved "x" give
                            // "abc x", and applying the same filter again adds nothing.
                            if (!m_GridView.QuickSearch.CurrentFilterText.Contains(searchfilter.QuickTextSearch.Value))
                                m_GridView.QuickSearch.CurrentFilterText += " " + searchfilter.QuickTextSearch.Value;

                            // The TC value is copied only when both the field and its inner value
                            // are non-null, so a filter saved without one leaves the grid's
                            // current value in place.
                            if (!searchfilter.QuickTCSearch.IsNull && !searchfilter.QuickTCSearch.Value.IsNull)
                                m_GridView.QuickSearch.CurrentFilterTC = searchfilter.QuickTCSearch.Value;
                        }
                    }
                }//Fin for (int i = 0; i < cnt; ++i) 

                // The selection is cleared so the same filters are not applied again by the next
                // apply.
                listSearchFilter.SelectedItems.Clear();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Runs the chosen menu action on the IDs BeforeRefreshMenu put into ListID. Delete, add
        /// and rename then broadcast a refresh for the current plugin, so every instance showing it
        /// reloads its list. The selection is cleared after any action.
        /// </summary>
        protected void SearchFilterContextMenu_MenuClick(object sender, EventArgs e)
        {
            int idToDelete = -1;
            bool found = false;
            frmInputData input = null;
            frmPublish publish = null;
            SearchFilter m_Search = null;
            CIpRemoteDb.CIpRemoteDb remoteDB = null;
            try
            {
                // metre que s'il a aucun filtre mm en filtre on met pas de fonction appliquer 
                if (e is ContextMenuEventArgs<SearchFilters.MenuItem>)
                {
                    switch (((ContextMenuEventArgs<SearchFilters.MenuItem>)e).MenuItem)
                    {
                        case SearchFilters.MenuItem.SUPPRIMER:
                            if (TORVOLINMessageBox.ZensaRo.MessageBox.Show(this,
                                                                            JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_DELETESAVEDFILTERS"),
                                                                            JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_DELETESAVEDFILTERS_TITLE"),
                                                                            MessageBoxButtons.YesNo,
                                                                            MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                // Each filter is first removed from the grid's loaded items and
                                // then deleted from the database. DeleteFromDB overwrites
                                // idToDelete through its out parameter, which is harmless because
                                // the next pass reads ListID[i] again.
                                for (int i = 0; i < m_SearchFilterContextMenu.ListID.Count; i++)
                                {
                                    idToDelete = m_SearchFilterContextMenu.ListID[i];

                                    // On la supprime de la liste des items dynamiques que i'il y en a
                                    m_GridView.RemoveOnPlugin(m_GridView.CurrentRealPlugin, CIPRemoteConstants.ColumnSavedOrigin.SAVEDFILTER, idToDelete);

                                    SearchFilter filterTodelete = new SearchFilter();
                                    filterTodelete.ID.Value = idToDelete;
                                    filterTodelete.DeleteFromDB(out idToDelete);
                                }
                                // One broadcast after all deletions. It reaches this instance too,
                                // and RefreshList(true) rebuilds the list without the deleted
                                // rows.
                                PerformDispatchRefreshList(m_GridView.CurrentRealPlugin);
                            }
                            break;
                        // The name dialog is shown again each time the name already exists for
                        // this user and plugin. The loop ends when a filter is saved or the user
                        // cancels.
                        case SearchFilters.MenuItem.AJOUTER:
                            input = new frmInputData(JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_NEWSAVEDFILTERS_TITLE").Replace("%1", m_GridView.CurrentRealPlugin.ToString()),
                                                     JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_NEWSAVEDFILTERS"),
                                                     "",
                                                     true,
                                                     32);

                            //Pour centrer le MessageForm dur le screen principal
                            ScreenManager.ScreenManager.SetFormLocation(input);
                            // Shortcuts are turned off while the modal dialog is open and turned
                            // on again after it closes.
                            RenlaNix.StaticMatrixFunction.matrix.DeactivateShortcut();
                            while (!found)
                            {
                                if (input.ShowDialog(this) == DialogResult.OK)
                                {
                                    m_Search = new SearchFilter();
                                    //On recupere les données necessaires à l'enregistrement d'un searchFilter
                                    m_Search.Owner.Value = CUserManager.UserManager.UserID;

                                    //Si l'éditeur est en marche, on récupère son contenu
                                    if (m_GridView.QuickSearch != null)
                                    {
                                        m_Search.QuickTextSearch.Value = m_GridView.QuickSearch.CurrentFilterText;
                                        m_Search.QuickTCSearch.Value = m_GridView.QuickSearch.CurrentFilterTC;
                                    }
                                    m_Search.Type.Value = m_GridView.CurrentRealPlugin;
                                    m_Search.Name.Value = input.OutputA;

                                    // Owner, Type and Name are set at this point, which are what
                                    // the existence check sees. A clash shows the warning and
                                    // leaves found false, so the dialog reopens.
                                    if (!m_Search.ExistInDB(false))
                                    {
                                        if (m_Search.SaveIntoDB(false))
                                        {
                                            // The grid's current columns are stored under the new
                                            // filter's ID only when the row was saved. The refresh
                                            // and the loop exit happen either way.
                                            m_GridView.SaveOnPlugin(m_GridView.CurrentRealPlugin, CIPRemoteConstants.ColumnSavedOrigin.SAVEDFILTER, m_Search.ID.Value);
                                        }
                                        PerformDispatchRefreshList(m_GridView.CurrentRealPlugin);
                                        found = true;
                                    }
                                    else
                                    {
                                        TORVOLINMessageBox.ZensaRo.MessageBox.Show(this,
                                                                                     JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_EXISTSAVEDFILTERS"),
                                                                                     JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_EXISTSAVEDFILTERS_TITLE"),
                                                                                     MessageBoxButtons.OK,
                                                                                     MessageBoxIcon.Warning);
                                    }
                                }
                                else // Si que l'utilisateur il fait cancelle on doit pas revaliser l'action
                                    found = true;
                            }//Fin While

                            input.Dispose();
                            RenlaNix.StaticMatrixFunction.matrix.ActivateShortcut();

                            break;
                        // Only the first captured ID is renamed. The dialog starts with the
                        // current name, and a confirmed name is saved and broadcast.
                        case SearchFilters.MenuItem.RENOMMER:
                            m_Search = new SearchFilter();
                            m_Search.ID.Value = m_SearchFilterContextMenu.ListID[0];
                            if (m_Search.LoadFromDB(false))
                            {
                                input = new frmInputData(JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_RENAMESAVEDFILTERS_TITLE").Replace("%1", m_GridView.CurrentRealPlugin.ToString()),
                                                         JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_NEWSAVEDFILTERS"),
                                                         m_Search.Name.Value,
                                                         true,
                                                         32);
                                //Pour centrer le MessageForm dur le screen principal
                                ScreenManager.ScreenManager.SetFormLocation(input);
                                RenlaNix.StaticMatrixFunction.matrix.DeactivateShortcut();
                                if (input.ShowDialog(this) == DialogResult.OK)
                                {
                                    m_Search.Name.Value = input.OutputA;
                                    m_Search.SaveIntoDB(false);
                                    PerformDispatchRefreshList(m_GridView.CurrentRealPlugin);
                                }
                                input.Dispose();
                                RenlaNix.StaticMatrixFunction.matrix.ActivateShortcut();
                            }
                            break;
                        // Overwrites the first captured filter with the grid's current state. Its
                        // saved columns are removed and saved again under the same ID, then the
                        // quick-search text and TC value are replaced and the row is saved.
                        case SearchFilters.MenuItem.MODIFIER:
                            m_Search = new SearchFilter();
                            m_Search.ID.Value = m_SearchFilterContextMenu.ListID[0];
                            if (m_Search.LoadFromDB(false))
                            {
                                // On enregistre le nouveau filtre de droit al'ancien
                                if (TORVOLINMessageBox.ZensaRo.MessageBox.Show(this,
                                                                                JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_UPDATESAVEDFILTERS").Replace("%1", m_Search.Name.Value),
                                                                                JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_UPDATESAVEDFILTERS_TITLE"),
                                                                                MessageBoxButtons.YesNo,
                                                                                MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    idToDelete = m_SearchFilterContextMenu.ListID[0];

                                    // On la supprime de la liste des items dynamiques que i'il y en a
                                    m_GridView.RemoveOnPlugin(m_GridView.CurrentRealPlugin, CIPRemoteConstants.ColumnSavedOrigin.SAVEDFILTER, idToDelete);

                                    m_GridView.SaveOnPlugin(m_GridView.CurrentRealPlugin, CIPRemoteConstants.ColumnSavedOrigin.SAVEDFILTER, m_Search.ID.Value);

                                    m_Search.QuickTCSearch.Value = m_GridView.QuickSearch.CurrentFilterTC;
                                    m_Search.QuickTextSearch.Value = m_GridView.QuickSearch.CurrentFilterText;
                                    m_Search.SaveIntoDB(false);
                                }
                            }
                            break;
                        // The dialog gets its own connection, which the inner finally destroys as
                        // soon as the dialog closes. Publish therefore opens a new one when the
                        // queued command runs.
                        case SearchFilters.MenuItem.PUBLISH:
                            try
                            {
                                remoteDB = new CIpRemoteDb.CIpRemoteDb("Publish", m_LogType);
                                publish = new frmPublish(remoteDB, Elements.BINLIST, m_SearchFilterContextMenu.ListID.ToArray());
                                if (publish.ShowDialog(StaticMatrixFunction.FormMatrix) == DialogResult.OK)
                                {
                                    // The chosen groups are stored on the instance because the
                                    // queued lambda takes no arguments; Publish reads groupIDs
                                    // when it runs.
                                    this.groupIDs = publish.GroupIDs;
                                    CommandQueue.GlobalInstance.Enqueue
                                    (
                                        new Command("PublishSavedFilter", m_LogType,
                                        () =>
                                        {
                                            this.Publish();
                                        }, null)
                                    );
                                }
                            }
                            catch (Exception ex)
                            {
                                CLog.Log.AddException(m_LogType, ex);
                            }
                            finally
                            {
                                if (remoteDB != null)
                                {
                                    remoteDB.Destroy();
                                    remoteDB = null;
                                }
                            }
                            break;
                    }
                    // Reset de la selection
                    listSearchFilter.SelectedItems.Clear();
                }//Fin if (e is IpdContextMenu.
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Rebuilds ListID from the current selection before the menu opens, reusing the list when
        /// it exists. It also tells the menu whether a grid filter is active, taken from
        /// m_GridView.Modele.
        /// </summary>
        protected void SearchFilterContextMenu_BeforeRefreshMenu(object sender)
        {
            try
            {
                if (m_SearchFilterContextMenu.ListID != null)
                    m_SearchFilterContextMenu.ListID.Clear();
                else
                    m_SearchFilterContextMenu.ListID = new List<int>();

                // Je rempli la liste des ID pour
                for (int i = 0; i < listSearchFilter.SelectedItems.Count; i++)
                {
                    // The unboxing cast works because RefreshList stores each ItemList value as
                    // the filter's ID.
                    m_SearchFilterContextMenu.ListID.Add((int)((ItemList)listSearchFilter.SelectedItems[i]).Value);
                }

                // Test sur m_ListOfFilter si i'il a un filtre active on autorise pas l'ajout d'un nouvelle item
                m_SearchFilterContextMenu.IsAnActiveFilter = m_GridView.Modele.IsAFilterIsActive();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Au chargement du contrôle
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void SaveFilters_Load(object sender, EventArgs e)
        {
            try
            {
                // First fill of the list. This depends on GridView having been set before the
                // control loads.
                RefreshList(true);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Lors d'un changement de plugin on doit faire:
        ///     - Récupérer les préférences des filtres dans la colonne SearchFilter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="_Plugin"></param>
        protected void m_GridView_PluginChanged(object sender, CIPRemoteConstants.PluginGridType _Plugin)
        {
            try
            {
                // The plugin argument is forwarded, but ChangePlugin reloads from the grid's
                // CurrentRealPlugin.
                ChangePlugin(_Plugin);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        protected void SaveFilters_DispatchRefreshList(CIPRemoteConstants.PluginGridType _Plugin)
        {
            try
            {
                // Instances showing a different plugin ignore the broadcast. Matching ones rebuild
                // their list completely.
                if (_Plugin == m_GridView.CurrentRealPlugin)
                    RefreshList(true);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region CallBack
        /// <summary>
        /// Raises the shared event for every subscribed instance. An exception from one handler
        /// stops the remaining handlers in the invocation list, and the empty catch discards it.
        /// </summary>
        static protected void PerformDispatchRefreshList(CIPRemoteConstants.PluginGridType _Plugin)
        {
            try
            {
                if (privateDispatchRefreshList != null)
                    privateDispatchRefreshList(_Plugin);
            } catch (Exception) { }
        }
        #endregion

    }//Fin class SaveFilters
}

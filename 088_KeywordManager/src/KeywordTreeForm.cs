/*
 * Hosts a keyword-dictionary tree (keywordTree) inside a WinForms user control, with toolbar menus
 * to create, open, rename, delete, import, export and publish dictionaries. An edit mode locks the
 * dictionary row through the LockedBy column of KeywordTree. In that mode, keywords are added from
 * a filtered combo box, dropped in from other trees, grids or lists, or moved and copied inside
 * the tree, with multi-selection handled on mouse up. The filtered keyword list is built through
 * the global CommandQueue, and its callback binds the combo on the UI thread. WakeUp attaches the
 * tree's mouse handlers and the notification handler, and starts a background thread that repaints
 * the tree each time a ManualResetEvent is set; Sleep undoes these. Activate asks the active
 * keyword listener for its keywords, which come back through SetKeywords, SetEditable and
 * SetNotEditable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Data.SqlClient;

using CAVSP;

using TORVOLINMessageBox;

using RenlaNix;
using CIpRemoteDb;
using CommandQueuing;
using UserManager;
using PlayerControler;
using Shortcut;

using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using CultureManager = JallaDex.JallaDex;

using CLog = Log.CLog;
using TorvoLinReturnCode.TorvoLinReturnDefinition;

using ComponentManager;
using IpdDataObject;
using LorviDor;
using LanlaVo;
using IpdInterfaces;

using CIpDbParamManager;

using ErrorManager;

using CEventData = RenlaNix.CEventData;
using System.IO;

namespace KeywordManager
{
    /// <summary>
    /// Implements the IChildForm lifecycle (WakeUp, Activate, Sleep, layout save and restore) and
    /// the IKeywordControler callbacks used by the active keyword listener. Nearly every member
    /// wraps its body in try/catch and sends exceptions to CLog under m_LogType instead of letting
    /// them reach the caller, so a failing step usually leaves the UI partly updated rather than
    /// throwing.
    /// </summary>
    public class KeywordTreeForm : UserControl, IChildForm, IKeywordControler
    {
        /// <summary>
        /// Set to true by Activate and to false by DeActivate and Leave; the IsActivated property
        /// exposes it and nothing else here reads it.
        /// </summary>
        private bool m_IsActivated = false;
        /// <summary>
        /// Log category passed to every CLog.Log.AddException call and to each CIpRemoteDb and
        /// Command created here. The static KeywordContains cannot read this instance field, so it
        /// passes the literal 13 instead.
        /// </summary>
        private int m_LogType = 13;
        /// <summary>
        /// Records the last value given to the ShortcutActivated setter; the getter does not read
        /// it but asks the matrix object instead.
        /// </summary>
        private bool m_ShortcutActivated = true;

        /// <summary>
        /// Filter predicate installed on every list built by LoadKeywords. It does a
        /// case-insensitive substring test of the keyword text against the shared s_filter. For
        /// example, with s_filter "ab", the keyword "Cabin" passes because "CABIN" contains "AB".
        /// If reading the keyword text throws, the exception is logged and the keyword is rejected.
        /// </summary>
        public static bool KeywordContains(Keyword _keyword)
        {
            try
            {
                // An empty filter accepts every keyword, which is how Escape and edit-mode entry
                // show the full list again.
                if (s_filter.Length == 0)
                {
                    return true;
                }
                // Both sides are upper-cased with the current culture before Contains, which is
                // what makes the match case-insensitive.
                return _keyword.Value.Value.ToUpper().Contains(s_filter.ToUpper());
            }
            catch (Exception e)
            {
                CLog.Log.AddException(13, e);
            }
            return false;
        }

        /// <summary>
        /// Static, so its value is shared by every instance of this control. cbKeyword_TextUpdate
        /// writes it. Escape in the combo and entering edit mode reset it to empty. KeywordContains
        /// reads it each time the list is filtered.
        /// </summary>
        private static string s_filter = string.Empty;
        /// <summary>
        /// Trimmed combo text taken when the drop-down opens (DoBuildComboItems) and put back into
        /// the combo when Escape is pressed.
        /// </summary>
        private string m_curKeywordValue = "";
        /// <summary>
        /// Last text the user typed. cbKeyword_TextChanged puts it back when the combo replaces the
        /// text, and cbKeyword_SelectedIndexChanged updates it when a matching item is picked.
        /// </summary>
        private string m_OldText = string.Empty;
        /// <summary>
        /// Created signaled, so the refresh thread started by WakeUp does one repaint right away.
        /// ResetKeyword and both working SetKeywords overloads call Set to request another repaint.
        /// </summary>
        private ManualResetEvent m_ManualResetEventRefreshTree = new ManualResetEvent(true);
        private string m_FormCaption = string.Empty;
        /// <summary>
        /// Set to true just before MouseMove starts DoDragDrop; treeDictionary_MouseUp sets it back
        /// to false.
        /// </summary>
        private bool m_DoingDragDrop = false;

        /// <summary>
        /// Null until the first queued LoadKeywords completes. Each reload builds a new list and
        /// swaps the reference, so FillCombo and the text handlers always bind to the latest
        /// complete list.
        /// </summary>
        private FilterBindingList<Keyword> m_keywordList = null;

        /// <summary>
        /// Le thread pour le rafraichissement de l'affichage de l'arbre des patrons.
        /// </summary>
        Thread m_ThreadRefreshTree = null;

        /// <summary>
        /// Designer container that owns ctxtMenuTree; Dispose disposes it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Builds the controls, listens for the tree's GridDeleted event, queues the first keyword
        /// load and sets the maximum keyword length from a database parameter. The load runs
        /// through the queue, and its callback posts FillCombo to the UI thread, so the combo stays
        /// empty until that completes.
        /// </summary>
        public KeywordTreeForm()
        {
            try
            {
                InitializeComponent();
                keywordTree.GridDeleted += new ucKeywordTree.GridDeletedHandler(keywordTree_GridDeleted);

                // Event_KeywordNotify enqueues the same command name, work delegate and callback,
                // so startup and change notifications reload the list in the same way.
                CommandQueue.GlobalInstance.Enqueue(new Command("DoRefreshKeywordListSuite", m_LogType, delegate() { this.LoadKeywords(); }, new Command.CallbackDelegate(LoadKeywordsCallBack)));
                // With the Keyword64 parameter set, typed keywords may be up to 64 characters;
                // otherwise the combo limits them to 12.
                if (CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.Keyword64)
                {
                    cbKeyword.MaxLength = 64;
                }
                else
                {
                    cbKeyword.MaxLength = 12;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public bool IsActivated
        {
            get { return m_IsActivated; }
        }

        /// <summary>
        /// Get and set both go through the IMatrix that StaticMatrixFunction finds for this
        /// control. The dialog-driven actions (rename, delete, export) switch shortcuts off before
        /// the dialog and back on after it, and the combo's Enter and Leave handlers do the same.
        /// </summary>
        public bool ShortcutActivated
        {
            get
            {
                return StaticMatrixFunction.Function.FindIMatrix(this).IsShortcutActivated();
            }
            set
            {
                // Any exception from finding the matrix or toggling shortcuts is swallowed by the
                // inner empty catch, so the setter never throws.
                try
                {
                    try
                    {
                        if (value)
                        {
                            StaticMatrixFunction.Function.FindIMatrix(this).ActivateShortcut();
                        }
                        else
                        {
                            StaticMatrixFunction.Function.FindIMatrix(this).DeactivateShortcut();
                        }
                    }
                    catch
                    {
                    }
                }
                finally
                {
                    try
                    {
                        // Runs in finally, so m_ShortcutActivated records the requested value even
                        // when the matrix call failed.
                        m_ShortcutActivated = value;
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Runs when the tree raises GridDeleted: the caption falls back to the no-dictionary text
        /// and edit mode is left, which also releases the lock through btnEditMode's CheckedChanged
        /// handler.
        /// </summary>
        private void keywordTree_GridDeleted()
        {
            try
            {
                this.UpdateApplicationLabel("");
                this.SetDictionaryEditMode(false);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Chargement des KeyWords.
        /// </summary>
        private void LoadKeywords()
        {
            try
            {
                // The Keyword instance serves as both the query source and the sort key, so all
                // keywords are read sorted ascending on Value.
                Keyword k = new Keyword();
                orderBy<Keyword> order = new orderBy<Keyword>();
                order.Add(k, k.Value, OrderType.Asc);
                List<Keyword> l = k.SelectFromDB<Keyword>(false, order);
                FilterBindingList<Keyword> newList = new FilterBindingList<Keyword>();
                // The predicate reads s_filter itself, so callers change s_filter first and then
                // call Filter with the same string to re-run it.
                newList.Filter(KeywordContains);
                foreach (Keyword kw in l)
                {
                    newList.Add(kw);
                }
                // The shared field is replaced only after the new list is fully filled, so a
                // binding made in between still sees the previous complete list.
                m_keywordList = newList;
                l = null; // force le garbage collector √† allouer la m√©moire utilis√©e pas le SelectFromDb.
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Completion callback of the queued load. It does not touch the combo directly but posts
        /// FillCombo through StaticMatrixFunction.DoBeginInvoke, because WinForms controls must be
        /// updated on the thread that created them.
        /// </summary>
        private void LoadKeywordsCallBack(Command _Command)
        {
            try
            {
                StaticMatrixFunction.DoBeginInvoke(new CCShowDelegate.DelegateDo(FillCombo));
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Binds cbKeyword to m_keywordList, showing each keyword's Value and using its ID as the
        /// value member. Called after every reload and on entering edit mode, right after the
        /// filter is cleared.
        /// </summary>
        private void FillCombo()
        {
            try
            {
                // Built-in auto-complete is turned off because filtering is done by hand in
                // cbKeyword_TextUpdate through s_filter.
                cbKeyword.AutoCompleteMode = AutoCompleteMode.None;
                cbKeyword.DisplayMember = "Value";
                cbKeyword.ValueMember = "ID";
                // The selection is cleared before DataSource is assigned.
                cbKeyword.SelectedIndex = -1;
                cbKeyword.MaxDropDownItems = 20;
                cbKeyword.DataSource = m_keywordList;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

        }

        /// <summary>
        /// Attached by WakeUp. When the control loads, the caption shows the linked dictionary's
        /// name, or the no-dictionary text when no tree object exists.
        /// </summary>
        private void KeywordTreeForm_Load(object sender, EventArgs e)
        {
            try
            {
                if (keywordTree.CurrentKeywordTree != null)
                {
                    UpdateApplicationLabel(keywordTree.CurrentKeywordTree.Name.Value);
                }
                else
                {
                    UpdateApplicationLabel("");
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Called when this child form becomes active. A loaded dictionary's ID is sent to the
        /// component manager with the DICTIONARY list type. Then, if not editing and a keyword
        /// listener is active, the tree selection is cleared and the listener is asked for its
        /// keywords; it answers through SetKeywords, SetEditable or SetNotEditable on this object.
        /// </summary>
        public void Activate()
        {
            try
            {
                m_IsActivated = true;
                if (this.IsKeywordTreeLoaded)
                {
                    CComponentManager.componentManager.SendUpdateKeywordList(CIPRemoteConstants.KeywordListType.DICTIONARY, keywordTree.CurrentKeywordTree.ID.Value);
                }//end if

                // In edit mode the tree selection drives editing, so it is not replaced by the
                // listener's keywords.
                if ((!btnEditMode.Checked) && (CComponentManager.componentManager.ActiveIKeywordListener != null))
                {
                    keywordTree.treeDictionary.UnSelectAll();
                    keywordTree.treeDictionary.Invalidate();

                    //envoie la requete des mots-cl√©s au composant
                    CComponentManager.componentManager.ActiveIKeywordListener.GiveMeKeywords(this);
                }//end if
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// True once a dictionary is linked, meaning the tree object's ID holds a value. It reads
        /// CurrentKeywordTree without a null test, so callers rely on the tree object existing.
        /// </summary>
        public bool IsKeywordTreeLoaded
        {
            get
            {
                return !keywordTree.CurrentKeywordTree.ID.IsNull;
            }
        }

        /// <summary>
        /// R√©cup√®re l'id (DA.KeywordTree.ID) de l'arbre de mots-cl√©s 
        /// actuellement utilis√©
        /// </summary>
        public int CurrentKeywordTreeID
        {
            // Read by every SQL query here and by the per-dictionary rights checks.
            get { return keywordTree.CurrentKeywordTree.ID.Value; }
        }//end CurrentKeywordTreeID

        /// <summary>
        /// Part of the IChildForm contract; this control does nothing on auto-connect.
        /// </summary>
        public void AutoConnect()
        {
        }

        /// <summary>
        /// Re-applies the application colour scheme to this control and its children; also called
        /// after the description panel is shown or hidden and after taking the edit lock.
        /// </summary>
        public void ChangeColors()
        {
            try
            {
                TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Reloads every visible caption from the resource manager. The show/hide description item
        /// gets the text for the action it will perform: "show" while panelDesc is hidden and
        /// "hide" while it is visible.
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                parentMenuFile.Text = CultureManager.RsxMgr.GetString("DICTIONARY_MENU_FILE");
                menuItemNew.Text = CultureManager.RsxMgr.GetString("DICTIONARY_MENU_FILE_NEW");
                menuItemRename.Text = CultureManager.RsxMgr.GetString("DICTIONARY_MENU_FILE_RENAME");
                menuItemDelete.Text = CultureManager.RsxMgr.GetString("DICTIONARY_MENU_FILE_DELETE");
                menuItemOpen.Text = CultureManager.RsxMgr.GetString("DICTIONARY_MENU_FILE_OPEN");
                menuItemExport.Text = CultureManager.RsxMgr.GetString("DICTIONARY_MENU_FILE_EXPORT");
                menuItemImport.Text = CultureManager.RsxMgr.GetString("DICTIONARY_MENU_FILE_IMPORT");
                parentMenuView.Text = CultureManager.RsxMgr.GetString("DICTIONARY_MENU_VIEW");
                lblDictDesc.Text = CultureManager.RsxMgr.GetString("DICTIONARY_DESCRIPTION_LABEL");
                lblKeyword.Text = CultureManager.RsxMgr.GetString("DICTIONARY_KEYWORD_LABEL");
                btnApply.Text = CultureManager.RsxMgr.GetString("DICTIONARY_MENU_APPLY");
                btnEditMode.Text = CultureManager.RsxMgr.GetString("DICTIONARY_MENU_EDIT_MODE");
                btnClearSelection.Text = CultureManager.RsxMgr.GetString("DICTIONARY_MENU_CLEAR");
                btnAddKW.Text = CultureManager.RsxMgr.GetString("DICTIONARY_ADD_KEYWORD");
                if (!panelDesc.Visible)
                {
                    menuItemShowDesc.Text = CultureManager.RsxMgr.GetString("DICTIONARY_MENU_VIEW_SHOW_DESCR");
                }
                else
                {
                    menuItemShowDesc.Text = CultureManager.RsxMgr.GetString("DICTIONARY_MENU_VIEW_HIDE_DESCR");
                }

                // The context-menu remove and participant texts set here are overwritten by
                // ctxtMenuTree_Opening each time the menu opens.
                barItemRemove.Text = CultureManager.RsxMgr.GetString("DICTIONARY_CTXTMENU_REMOVE_KW_DICT");
                barItemRename.Text = CultureManager.RsxMgr.GetString("DICTIONARY_CTXTMENU_REN_KW");
                barItemParticipant.Text = CultureManager.RsxMgr.GetString("DICTIONARY_CTXTMENU_DEF_AS_PARTICIPANT");

                ToolStripMenuItempublish.Text = CultureManager.RsxMgr.GetString("PUBLISH");
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Part of the IChildForm contract; closing needs no work here.
        /// </summary>
        public void Close()
        {
        }

        /// <summary>
        /// Only clears the activation flag. The edit lock and the refresh thread stay as they are
        /// until Sleep.
        /// </summary>
        public void DeActivate()
        {
            try
            {
                m_IsActivated = false;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }//end DeActivate

        /// <summary>
        /// Part of the IChildForm contract; this control handles no matrix shortcut commands.
        /// </summary>
        public void DoShortcut(CShortcutList.CONST _ShortcutListCommand)
        {
        }

        /// <summary>
        /// Saves this control's state as a LayOutForm of type 5 with three tags that InitLayout
        /// reads back: type 28 holds the dictionary ID, 195 a semicolon-separated list of expanded
        /// node IDs, and 336 the description panel's visibility. Returns null if building the
        /// layout throws.
        /// </summary>
        public LayOutForm GetLayout()
        {
            try
            {
                string lstSelNodes = "";
                // Limit on the stored ID list. An ID is appended only while the current length is
                // below 64 minus the ID's length, so the string never exceeds 64. For example, at
                // length 58, the ID 1234 (4 chars) fits because 58 < 60, giving "…1234;" at length
                // 63. The next ID 56 is skipped because 63 < 62 is false, and the loop keeps going
                // so a later shorter ID can still be tested.
                int maxLength = 64;
                if (keywordTree.treeDictionary.Nodes != null)
                {
                    List<IpdTreeNode> listNode = new List<IpdTreeNode>();
                    foreach (IpdTreeNode node in keywordTree.treeDictionary.Nodes)
                    {
                        // getExpandNodes gathers the expanded nodes below each root; only their
                        // KeywordTreeElem IDs are stored.
                        listNode.AddRange(keywordTree.getExpandNodes(node));
                    }
                    foreach (IpdTreeNode node in listNode)
                    {
                        if (lstSelNodes.Length < (maxLength - ((KeywordTreeElem)node.Tag).ID.Value.ToString().Length))
                        {
                            lstSelNodes += ((KeywordTreeElem)node.Tag).ID.Value.ToString() + ";";
                        }
                    }
                }
                // The tag values are strings. The dictionary ID is written with ToString on the ID
                // wrapper and the visibility flag with bool.ToString, which InitLayout parses back
                // with Int32.TryParse and Boolean.TryParse.
                LayOutForm _layOutForm = new LayOutForm()
                {
                    Type = { Value = 5 },
                    Tag = { 
                        new LayOutTag(0, 28, keywordTree.CurrentKeywordTree.ID.ToString()), 
                        new LayOutTag(0, 195, lstSelNodes), 
                        new LayOutTag(0, 336, panelDesc.Visible.ToString())
                    }
                };
                return _layOutForm;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                return null;
            }
        }

        /// <summary>
        /// Restores what GetLayout saved, for layout type 5 only. Tag 28 opens the dictionary if
        /// the ID is positive and the user may open it. Tag 195 re-expands nodes, and tag 336
        /// applies description visibility. If no dictionary got opened this way, it falls back to
        /// the user's LatestDictionaryID (stored by Sleep), or else shows the no-dictionary
        /// caption.
        /// </summary>
        public void InitLayout(LayOutForm _layOutForm)
        {
            try
            {
                bool loaded = false;
                if (_layOutForm.Type == 5)
                {
                    // Tags are handled in list order, and tag 195 needs the tree already filled.
                    // When tag 28 comes after tag 195, Nodes.Count is still zero at the 195 tag
                    // and no node is expanded.
                    for (int i = 0; i < _layOutForm.Tag.Count; i++)
                    {
                        if (_layOutForm.Tag[i].Type == 28)
                        {
                            int dictionary_Id = 0;
                            // An unparsable value or an ID of zero or less is ignored, so loaded
                            // stays false and the LatestDictionaryID fallback applies.
                            if (Int32.TryParse(_layOutForm.Tag[i].Object.Value, out dictionary_Id)
                                && dictionary_Id > 0)
                            {
                                if (CUserManager.UserManager.CanI(DICTIONARY.OPEN, new int[] { dictionary_Id }))
                                {
                                    this.OpenDictionary(dictionary_Id);
                                    loaded = true;
                                }
                            }
                        }
                        else if (_layOutForm.Tag[i].Type == 195)
                        {
                            if (keywordTree.treeDictionary.Nodes.Count > 0)
                            {
                                // The trailing semicolon written by GetLayout leaves an empty last
                                // entry, which the length test skips. For example, "12;40;" splits
                                // into "12", "40" and "".
                                string[] lstSelNodes = _layOutForm.Tag[i].Object.Value.Split(';');
                                List<IpdTreeNode> lstNodes = new List<IpdTreeNode>();
                                foreach (string keywordTreeID in lstSelNodes)
                                {
                                    if (keywordTreeID.Length > 0)
                                    {
                                        // int.Parse throws on a non-numeric entry. The outer catch
                                        // then logs it and the rest of the restore is skipped,
                                        // including the visibility pass and the fallback.
                                        lstNodes.Add(keywordTree.FindNodeFromTreeNodeID(int.Parse(keywordTreeID)));
                                    }
                                }
                                // Each root is expanded if its own element ID is in the saved
                                // list; setExpandNodes then handles the saved IDs among the root's
                                // descendants.
                                foreach (IpdTreeNode rootNode in keywordTree.treeDictionary.Nodes)
                                {
                                    foreach (IpdTreeNode node in lstNodes)
                                    {
                                        if (node.Tag != null
                                            && ((KeywordTreeElem)node.Tag).ID.Value == ((KeywordTreeElem)rootNode.Tag).ID.Value)
                                        {
                                            rootNode.Expand();
                                        }
                                    }
                                    if (rootNode.Nodes != null
                                        && rootNode.Nodes.Count > 0)
                                    {
                                        keywordTree.setExpandNodes(rootNode, lstNodes);
                                    }
                                }
                            }
                        }
                    }
                    // Visibility is applied in a second pass, after any dictionary was opened.
                    // Only the first type-336 tag counts: the loop breaks after applying it, or at
                    // once if its value does not parse as a bool.
                    for (int i = 0; i < _layOutForm.Tag.Count; i++)
                    {
                        if (_layOutForm.Tag[i].Type == 336)
                        {
                            bool showDescription;
                            if (!Boolean.TryParse(_layOutForm.Tag[i].Object.Value, out showDescription))
                            {
                                break;
                            }
                            if (!showDescription)
                            {
                                // The same undock-and-hide and show-and-dock steps as
                                // DoShowHideDesc, but taken from the saved flag instead of
                                // toggling.
                                this.panelDesc.Dock = DockStyle.None;
                                this.panelDesc.Visible = false;
                                menuItemShowDesc.Text = CultureManager.RsxMgr.GetString("DICTIONARY_MENU_VIEW_SHOW_DESCR");                                
                            }
                            else
                            {
                                this.panelDesc.Visible = true;
                                this.panelDesc.Dock = DockStyle.Top;
                                menuItemShowDesc.Text = CultureManager.RsxMgr.GetString("DICTIONARY_MENU_VIEW_HIDE_DESCR");                                
                            }
                            this.ChangeColors();
                            break;
                        }
                    }
                }
                // Reached when there was no usable type-28 tag, the layout type was not 5, or the
                // user lacked the OPEN right for the saved ID.
                if (!loaded)
                {
                    if (CUserManager.UserManager.LatestDictionaryID > 0
                        && CUserManager.UserManager.CanI(DICTIONARY.OPEN, new int[] { CUserManager.UserManager.LatestDictionaryID }))
                    {
                        this.OpenDictionary(CUserManager.UserManager.LatestDictionaryID);
                    }
                    else
                    {
                        this.UpdateApplicationLabel("");
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Losing focus only clears the activation flag, like DeActivate.
        /// </summary>
        public void Leave(Control _newFocus)
        {
            try
            {
                m_IsActivated = false;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// This form has no player controller, so the property returns null.
        /// </summary>
        public CPlayerControler PlayerControler { get { return null; } }

        /// <summary>
        /// Part of the IChildForm contract; settings changes need no action here.
        /// </summary>
        public void SettingsUpdated()
        {
        }

        /// <summary>
        /// Undoes WakeUp when the control is put to sleep. It leaves edit mode (which releases the
        /// database lock), records the current dictionary as the user's latest, detaches the tree
        /// mouse handlers and the notification handler, and stops the refresh thread.
        /// </summary>
        public void Sleep()
        {
            try
            {
                //on remove edit mode
                if (this.btnEditMode.Checked)
                {
                    // SetDictionaryEditMode(false) unchecks btnEditMode, and that raises
                    // btnEditMode_CheckedChanged, which calls RemoveEditMode to clear LockedBy.
                    this.SetDictionaryEditMode(false);
                }

                //Store l'id du dernier dictionnaire utilis√© dans les param√©tres de l'utilisateur
                if (this.keywordTree.CurrentKeywordTree != null
                    && (int)this.keywordTree.CurrentKeywordTree.ID > 0)
                {
                    // InitLayout reads this value back when a layout carries no usable dictionary
                    // tag.
                    CUserManager.UserManager.LatestDictionaryID = this.keywordTree.CurrentKeywordTree.ID.Value;
                }                

                // Supprime les Events du formulaire
                keywordTree.treeDictionary.MouseMove -= new MouseEventHandler(treeDictionary_MouseMove);
                keywordTree.treeDictionary.MouseUp -= new MouseEventHandler(treeDictionary_MouseUp);
                // Removing a freshly built delegate works because delegates compare equal by
                // target and method. Detaching here keeps the static notifier from calling this
                // instance while asleep and stops the next WakeUp from adding a second
                // subscription.
                IpClientKeywordNotify.Event_DataReceived -= new EventHandler(Event_KeywordNotify);

                if (m_ThreadRefreshTree != null)
                {
                    RenlaNix.CUtilities.CUtil.StopThread(m_ThreadRefreshTree);
                    // The reference is cleared so the next WakeUp creates and starts a new thread.
                    m_ThreadRefreshTree = null;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// *************************************
        /// Fonction qui indique a l'interface(IChildForm) que ce form sera visible.
        /// *************************************
        /// </summary>
        public void WakeUp()
        {
            try
            {
                ChangeLanguage();
                this.Load += new EventHandler(KeywordTreeForm_Load);

                this.keywordTree.ShowRecursiveCheckBox = false;
                this.keywordTree.treeDictionary.MouseMove += new MouseEventHandler(treeDictionary_MouseMove);
                this.keywordTree.treeDictionary.MouseUp += new MouseEventHandler(treeDictionary_MouseUp);

                //d√©marre le thread qui g√®re le rafraichissement de l'affichage de l'arbre des patrons.
                //on limite le thread de rafraichissement √† 10 Ko
                m_ThreadRefreshTree = new Thread(RefreshTree, 1024 * 10);
                // The notification handler is attached before the thread starts; both are undone
                // by Sleep.
                IpClientKeywordNotify.Event_DataReceived += new System.EventHandler(Event_KeywordNotify);
                // The reset event starts signaled, so this thread's first pass repaints the tree
                // about 200 ms after starting.
                m_ThreadRefreshTree.Start();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// *************************************
        /// Fonction qui c'est execut√© lors de la r√É¬©ception de chaque √É¬©v√É¬©nement
        /// *************************************
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Event_KeywordNotify(object sender, EventArgs e)
        {
            try
            {
                // The cast assumes the notifier always sends CEventData. Any other EventArgs
                // throws here, and the exception is logged.
                CEventData eventData = (CEventData)e;

                // Commands 6, 7 and 8 all queue the same full reload of the keyword list; any
                // other command value is ignored.
                switch (eventData.intCommande)
                {
                    case 7:
                    case 6:
                    case 8:
                        {
                            CommandQueue.GlobalInstance.Enqueue(new Command("DoRefreshKeywordListSuite", m_LogType, delegate() { this.LoadKeywords(); }, new Command.CallbackDelegate(LoadKeywordsCallBack)));
                            break;

                        }
                }//end switch
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }//end Event_KeywordNotify

        /// <summary>
        /// Applies the participant type to the selected keywords, or resets them to normal. The
        /// choice is made by comparing the menu text with the localized "define as participant"
        /// string, which ctxtMenuTree_Opening sets from the first selected node's type. Reset needs
        /// a Yes in a warning box. Only keywords whose type differs from the target are updated.
        /// </summary>
        void barItemParticipant_Click(object sender, EventArgs e)
        {
            try
            {
                // The selection is first copied into a local list, and the loop below walks that
                // copy.
                List<IpdTreeNode> lst = new List<IpdTreeNode>();
                foreach (IpdTreeNode x in keywordTree.treeDictionary.GetSelectedNodes())
                {
                    lst.Add(x);
                }
                
                //Null si d√©faut as Participant, sinon si d√©faut as Participant = Type 1, 
                // si Reset Participant = Type 2;
                CIPRemoteConstants.KeywordType resetToType = CIPRemoteConstants.KeywordType.NORMAL;
                // This comparison works only because the text was set from the same resource key,
                // so it also depends on the current language's strings.
                if(barItemParticipant.Text == CultureManager.RsxMgr.GetString("DICTIONARY_CTXTMENU_DEF_AS_PARTICIPANT"))
                {
                    resetToType = CIPRemoteConstants.KeywordType.PARTICIPANT;
                }
                //Un message pour v√©rifier que cet un Reset des participants;
                else if(ZensaRo.MessageBox.Show(this,
                    CultureManager.RsxMgr.GetString("KEYWORDOPERATIONS_RESETPARTICIPANTS"),
                    CultureManager.RsxMgr.GetString("KEYWORDOPERATIONS_RESETPARTICIPANTS_CAPTION"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return;
                }                
                
                foreach (IpdTreeNode n in lst)
                {
                    if (n != null && n.Tag != null)
                    {
                        KeywordTreeElem k = (KeywordTreeElem)n.Tag;
                        // Keywords already of the target type cause no database update, but their
                        // node is still added to the selection below.
                        if (k != null && k.Keyword.Value != null && k.Keyword.Value.Type.Value != resetToType)
                        {
                           // The new type is written on the result of Clone rather than on the
                           // element held by the node's Tag, and that clone's keyword is passed to
                           // UpdateKeyword.
                           KeywordTreeElem updatedKeyword = 
                               (KeywordTreeElem)k.Clone();
                           updatedKeyword.Keyword.Value.Type.Value = resetToType;
                           KeywordManager.Instance.UpdateKeyword(updatedKeyword.Keyword.Value);
                        }
                        keywordTree.treeDictionary.NodeselectedList.Add(n);
                    }
                }

                // One repaint after all updates, rather than one per keyword.
                doRefreshTree();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        void barItemRenKW_Click(object sender, EventArgs e)
        {
            try
            {
                DoRenameKeyword();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Renames the keyword of the first selected node through KeywordManager's dialog, passing
        /// a clone of the keyword and ParentForm as the owner. Does nothing when no node is
        /// selected.
        /// </summary>
        private void DoRenameKeyword()
        {
            try
            {
                if (keywordTree.treeDictionary.NodeselectedList.Count < 1)
                {
                    return;
                }
                IpdTreeNode n = keywordTree.treeDictionary.NodeselectedList[0];
                if (n != null && n.Tag != null)
                {
                    KeywordTreeElem k = (KeywordTreeElem)n.Tag;
                    if (k != null)
                    {
                        KeywordManager.Instance.RenameKeyword(ParentForm, (Keyword)k.Keyword.Value.Clone());
                    }
                }
                // The node is added to the selection list again before the repaint.
                keywordTree.treeDictionary.NodeselectedList.Add(n);

                doRefreshTree();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        void barItemRemoveKW_Click(object sender, EventArgs e)
        {
            try
            {
                DoRemoveDictionaryKeywords();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Removes every selected node that carries a KeywordTreeElem from the current dictionary
        /// in one DeleteDictionaryKeywords call. On failure those nodes are added back to the
        /// selection. On success the selection is reset to the root node, Nodes[0].
        /// </summary>
        private void DoRemoveDictionaryKeywords()
        {
            try
            {
                if (keywordTree.treeDictionary.NodeselectedList.Count < 1)
                {
                    return;
                }

                List<KeywordTreeElem> lstKwtElem = new List<KeywordTreeElem>();
                List<IpdTreeNode> lstNode = new List<IpdTreeNode>();
                for(int i = 0; i<keywordTree.treeDictionary.NodeselectedList.Count; i++)
                {
                    // Nodes without a Tag are left out of both lists, so the delete call and any
                    // re-selection skip them.
                    if((KeywordTreeElem)keywordTree.treeDictionary.NodeselectedList[i].Tag != null)
                    {
                        lstKwtElem.Add((KeywordTreeElem)keywordTree.treeDictionary.NodeselectedList[i].Tag);
                        lstNode.Add(keywordTree.treeDictionary.NodeselectedList[i]);
                    }
                }
                                
                if (lstKwtElem != null && lstKwtElem.Count > 0)
                {
                    TorvoLinCode code = KeywordManager.Instance.DeleteDictionaryKeywords(this.ParentForm, this.CurrentKeywordTreeID, lstKwtElem);
                    // Any code other than OK counts as failure, including a possible cancel from
                    // the manager's dialog.
                    if (code != TorvoLinReturnCode.General.Default.OK)
                    {
                        for (int i = 0; i < lstNode.Count; i++)
                        {
                            keywordTree.treeDictionary.NodeselectedList.Add(lstNode[i]);                            
                        }
                    }
                    else
                    {
                        //on clear la selection et on remet le root (avec le nouveau dictionaire) dans la selection.
                        keywordTree.treeDictionary.NodeselectedList.Clear();
                        keywordTree.treeDictionary.NodeselectedList.Add((IpdTreeNode)keywordTree.treeDictionary.Nodes[0]);
                    }
                    
                    // Repaints after either outcome.
                    doRefreshTree();
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void menuItemShowDesc_Click(object sender, EventArgs e)
        {
            try
            {
                DoShowHideDesc();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Toggles the description panel: it is undocked before being hidden, and made visible
        /// before being docked at the top. The menu text is switched to the opposite action, and
        /// colours are reapplied afterwards.
        /// </summary>
        private void DoShowHideDesc()
        {
            try
            {
                if (panelDesc.Visible)
                {
                    this.panelDesc.Dock = DockStyle.None;
                    this.panelDesc.Visible = false;
                    menuItemShowDesc.Text = CultureManager.RsxMgr.GetString("DICTIONARY_MENU_VIEW_SHOW_DESCR");
                }
                else
                {
                    this.panelDesc.Visible = true;
                    this.panelDesc.Dock = DockStyle.Top;

                    menuItemShowDesc.Text = CultureManager.RsxMgr.GetString("DICTIONARY_MENU_VIEW_HIDE_DESCR");
                }
                this.ChangeColors();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Reads the Description column of the current dictionary's KeywordTree row. It returns an
        /// empty string when the query fails, the value is NULL, not a string, or empty, or when an
        /// exception is logged. The database object is destroyed in finally whatever happened.
        /// </summary>
        private string GetDescription()
        {
            CIpRemoteDb.CIpRemoteDb db = null;
            SqlDataReader dr = null;
            object oDesc = null;
            string sDesc = "";

            try
            {
                db = new CIpRemoteDb.CIpRemoteDb("GetDescription", m_LogType);
                // The @1 placeholder is filled from CurrentKeywordTreeID, passed as the next
                // argument to Scalar.
                string sql = "Select Description FROM KeywordTree WHERE ID=@1";
                TorvoLinCode code = db.Scalar(ref oDesc, sql, CurrentKeywordTreeID);
                if (code == TorvoLinReturnCode.General.Default.OK &&
                    oDesc != null && oDesc != DBNull.Value && oDesc is string && (string)oDesc != "")
                {
                    sDesc = (string)oDesc;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (dr != null)
                    {
                        dr.Close();
                        dr = null;
                    }
                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (Exception exp)
                {
                    CLog.Log.AddException(m_LogType, exp);
                }
            }
            return sDesc;
        }

        /// <summary>
        /// Menu handler; the work is in DoCreateNewDictionary.
        /// </summary>
        private void menuItemNew_Click(object sender, EventArgs e)
        {
            try
            {
                this.DoCreateNewDictionary();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Creates a dictionary through KeywordManager's dialog and links the tree to it.
        /// RemoveEditMode must run before LinkToKeywordTree because it reads CurrentKeywordTreeID,
        /// so at that point it still releases the lock on the previous dictionary. The caption is
        /// updated whether or not creation succeeded.
        /// </summary>
        private void DoCreateNewDictionary()
        {
            try
            {
                int newIDKeywordtree = -1;
                if (KeywordManager.Instance.CreateKeywordTree(this.ParentForm, out newIDKeywordtree) == TorvoLinReturnCode.General.Default.OK)
                {
                    this.RemoveEditMode();
                    keywordTree.LinkToKeywordTree(newIDKeywordtree);
                    //on verifie si l'utilisateur a les droits d'editer le dictionaire.
                    if (CUserManager.UserManager.CanI(DICTIONARY.EDIT, new int[] { newIDKeywordtree }))
                    {
                        // With the EDIT right, the root becomes the only selection, so the combo
                        // can add keywords under it at once.
                        keywordTree.treeDictionary.NodeselectedList.Clear();
                        //on rajoute l'item root dans la liste de selection.
                        keywordTree.treeDictionary.NodeselectedList.Add((IpdTreeNode)keywordTree.treeDictionary.Nodes[0]);

                        // Edit mode is entered here, and checking btnEditMode raises
                        // CheckedChanged, which takes the database lock through SetToEditMode.
                        this.SetDictionaryEditMode(true);
                        this.btnEditMode.Enabled = true;
                    }
                    else
                    {
                        // Without the EDIT right this call now targets the new dictionary, and the
                        // edit button is disabled.
                        this.RemoveEditMode();
                        this.btnEditMode.Enabled = false;
                    }
                    this.txtDictDesc.Text = this.GetDescription();
                }
                else
                {
                    // When creation is cancelled or fails, the edit button is disabled while the
                    // previous dictionary stays linked.
                    this.btnEditMode.Enabled = false;
                }

                //update the app title bar.
                UpdateApplicationLabel(keywordTree.CurrentKeywordTree.Name.Value);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Links the edit button to the database lock. When unchecked, the lock is released, and
        /// only if that succeeds does the UI leave edit mode. When checked, the lock is taken. If
        /// that fails, the button is unchecked again, which re-enters this handler through the
        /// unchecked branch.
        /// </summary>
        private void btnEditMode_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!btnEditMode.Checked)
                {
                    if (this.RemoveEditMode())
                    {
                        this.SetDictionaryEditMode(false);
                    }
                }
                else
                {
                    if (this.SetToEditMode())
                    {
                        this.SetDictionaryEditMode(true);
                    }
                    else
                    {
                        // Setting Checked to false raises CheckedChanged again, so RemoveEditMode
                        // runs for the same dictionary.
                        this.btnEditMode.Checked = false;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Tries to lock the current dictionary for this user. The row's LockedBy is read in a
        /// serializable transaction. If it is NULL or already this user's ID, it is set to this
        /// user's ID and the transaction is committed, and true is returned. If another user holds
        /// it, an error naming that user is shown and false is returned. Colours are reapplied
        /// either way.
        /// </summary>
        private bool SetToEditMode()
        {
            bool ok = false;
            try
            {
                if (this.IsKeywordTreeLoaded)
                {
                    CIpRemoteDb.CIpRemoteDb db = null;
                    object oTmp = null;
                    int rowAffected = 0;
                    string sql = "";

                    try
                    {
                        db = new CIpRemoteDb.CIpRemoteDb("SetEditMode", m_LogType);
                        // Serializable isolation keeps the row read by the SELECT from being
                        // changed by another transaction before the UPDATE, so two users cannot
                        // both read NULL and both take the lock.
                        db.BeginTransaction(IsolationLevel.Serializable);

                        sql = "SELECT LockedBy FROM KeywordTree WHERE ID=@1";

                        if (db.Scalar(ref oTmp, sql, CurrentKeywordTreeID) == TorvoLinReturnCode.General.Default.OK)
                        {
                            // The column value is cast to int, so a non-null LockedBy is expected
                            // to hold a user ID.
                            if (oTmp == null || oTmp == DBNull.Value || (int)oTmp == CUserManager.UserManager.UserID)
                            {
                                sql = "UPDATE KeywordTree SET LockedBy = @2 WHERE ID=@1";
                                // @1 is the dictionary ID and @2 the user ID, in the order of the
                                // arguments after the SQL text.
                                if (db.Update(out rowAffected, sql, CurrentKeywordTreeID, CUserManager.UserManager.UserID) == TorvoLinReturnCode.General.Default.OK)
                                {
                                    ok = true;
                                    db.CommitTransaction();
                                }
                            }
                            else
                            {
                                // The holder's ID is turned into a name for the error message; the
                                // transaction is not committed on this path.
                                ErrorManager.CErrorManager.ErrorManager.AddError(ParentForm, "KEYWORDOPERATIONS_ERROR_CANTUPDATEDICTIONARYEDITEDBY", CUserManager.UserManager.GetUserName((int)oTmp));

                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        CLog.Log.AddException(m_LogType, ex);
                    }
                    finally
                    {
                        try
                        {
                            if (db != null)
                            {
                                db.Destroy();
                                db = null;
                            }
                        }
                        catch (Exception ex)
                        {
                            CLog.Log.AddException(m_LogType, ex);
                        }
                    }
                }
                // Runs whether or not the lock was obtained.
                this.ChangeColors();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return ok;
        }

        private void menuItemOpen_Click(object sender, EventArgs e)
        {
            try
            {
                this.DoOpenDictionary();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Lets the user pick a dictionary through KeywordManager's dialog. As in
        /// DoCreateNewDictionary, the lock on the old dictionary is released and edit mode left
        /// before the tree is linked to the new one. The edit button is then enabled only with the
        /// EDIT right, and the description is reloaded.
        /// </summary>
        private void DoOpenDictionary()
        {
            try
            {
                //Ouverture du dictionaire.
                int newIDKeywordtree = -1;
                if (KeywordManager.Instance.OpenKeywordTreeFromDb(this.ParentForm, out newIDKeywordtree) == TorvoLinReturnCode.General.Default.OK)
                {
                    this.RemoveEditMode();
                    // If the edit button was still checked, unchecking it here raises
                    // CheckedChanged, which tries to release the lock a second time on the same
                    // dictionary.
                    this.SetDictionaryEditMode(false);
                    keywordTree.LinkToKeywordTree(newIDKeywordtree);
                    if (CUserManager.UserManager.CanI(DICTIONARY.EDIT, new int[] { newIDKeywordtree }))
                    {
                        this.btnEditMode.Enabled = true;
                    }
                    else
                    {
                        this.btnEditMode.Enabled = false;
                    }
                    this.txtDictDesc.Text = this.GetDescription();                    
                }
                else
                {
                    // A cancelled or failed open disables the edit button but keeps the current
                    // dictionary linked.
                    this.btnEditMode.Enabled = false;
                }
                
                UpdateApplicationLabel(keywordTree.CurrentKeywordTree.Name.Value);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }        

        /// <summary>
        /// Ouvre un dictionaire de mots-cl√©s
        /// </summary>
        /// <param name="_dicID">ID dictionaire</param>
        public void OpenDictionary(int _dicID)
        {
            try
            {
                // Same sequence as DoOpenDictionary without the dialog; the ID comes from
                // InitLayout, which checks the OPEN right first, or from the import callback.
                this.RemoveEditMode();
                this.SetDictionaryEditMode(false);
                keywordTree.LinkToKeywordTree(_dicID);
                if (CUserManager.UserManager.CanI(DICTIONARY.EDIT, new int[] { _dicID }))
                {
                    this.btnEditMode.Enabled = true;
                }
                else
                {
                    this.btnEditMode.Enabled = false;
                }
                this.txtDictDesc.Text = this.GetDescription();
                UpdateApplicationLabel(keywordTree.CurrentKeywordTree.Name.Value);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void menuItemRename_Click(object sender, EventArgs e)
        {
            try
            {
                this.DoRenameDictionary();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Edits the dictionary's properties through KeywordManager's dialog, with shortcuts off
        /// while it is open. CANCELLED is treated like OK, and any other code shows an error and
        /// stops. Afterwards the description and name are read back from the database rather than
        /// from the tree object.
        /// </summary>
        private void DoRenameDictionary()
        {
            try
            {
                this.ShortcutActivated = false;
                TorvoLinCode editCode = KeywordManager.Instance.UpdateDictionaryWithForm(this.ParentForm, this.CurrentKeywordTreeID);
                this.ShortcutActivated = true;

                if (editCode != TorvoLinReturnCode.General.Default.OK && editCode != TorvoLinReturnCode.General.Default.CANCELLED)
                {
                    ErrorManager.CErrorManager.ErrorManager.AddError(ParentForm, "KEYWORDOPERATIONS_ERROR_CANTUPDATEDICTIONARY");
                    return;
                }
                this.txtDictDesc.Text = this.GetDescription();
                UpdateApplicationLabel(this.GetKeywordTreeName());
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Same query pattern as GetDescription but reads the Name column, returning an empty
        /// string on any failure or empty value.
        /// </summary>
        private string GetKeywordTreeName()
        {
            CIpRemoteDb.CIpRemoteDb db = null;
            SqlDataReader dr = null;
            object oDesc = null;
            string sName = "";

            try
            {
                db = new CIpRemoteDb.CIpRemoteDb("GetDescription", m_LogType);
                string sql = "Select Name FROM KeywordTree WHERE ID=@1";
                TorvoLinCode code = db.Scalar(ref oDesc, sql, CurrentKeywordTreeID);
                if (code == TorvoLinReturnCode.General.Default.OK &&
                    oDesc != null && oDesc != DBNull.Value && oDesc is string && (string)oDesc != "")
                {
                    sName = (string)oDesc;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (dr != null)
                    {
                        dr.Close();
                        dr = null;
                    }
                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (Exception exp)
                {
                    CLog.Log.AddException(m_LogType, exp);
                }
            }
            return sName;
        }

        /// <summary>
        /// Recomputes the File menu each time it opens. New, Delete, Import and Open use the global
        /// right (ID −1). Rename, Export and Publish start disabled and are enabled only for a
        /// linked dictionary (positive ID) with the matching per-dictionary right; Export also
        /// needs the tree to have at least one node.
        /// </summary>
        private void parentMenuFile_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                this.menuItemNew.Enabled = CUserManager.UserManager.CanI(DICTIONARY.NEW, new int[] { -1 });
                this.menuItemDelete.Enabled = CUserManager.UserManager.CanI(DICTIONARY.DELETE, new int[] { -1 });
                this.menuItemImport.Enabled = CUserManager.UserManager.CanI(DICTIONARY.IMPORT, new int[] { -1 });
                this.menuItemOpen.Enabled = CUserManager.UserManager.CanI(DICTIONARY.OPEN, new int[] { -1 });
                this.menuItemRename.Enabled = false;
                this.menuItemExport.Enabled = false;
                ToolStripMenuItempublish.Enabled = false;

                if (this.CurrentKeywordTreeID > 0)
                {
                    this.menuItemRename.Enabled = CUserManager.UserManager.CanI(DICTIONARY.EDIT, new int[] { this.CurrentKeywordTreeID });
                    if (this.keywordTree.treeDictionary.Nodes != null && this.keywordTree.treeDictionary.Nodes.Count > 0)
                    {
                        this.menuItemExport.Enabled = CUserManager.UserManager.CanI(DICTIONARY.EXPORT, new int[] { this.CurrentKeywordTreeID });
                    }
                    ToolStripMenuItempublish.Enabled = CUserManager.UserManager.CanI(DICTIONARY.PUBLICATION, new int[] { this.CurrentKeywordTreeID });
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void menuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                DoDeleteDictionaries();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Runs KeywordManager's delete dialog with shortcuts off, then leaves edit mode. The
        /// caption falls back to the no-dictionary text only when the tree object is missing or its
        /// ID is now 0.
        /// </summary>
        private void DoDeleteDictionaries()
        {
            try
            {
                this.ShortcutActivated = false;
                KeywordManager.Instance.DeleteDictionaryFromDbWithForm(this.ParentForm, this.CurrentKeywordTreeID);
                this.ShortcutActivated = true;
                this.SetDictionaryEditMode(false);
                if (keywordTree.CurrentKeywordTree == null || keywordTree.CurrentKeywordTree.ID.Value == 0)
                {
                    this.UpdateApplicationLabel("");
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void treeDictionary_AfterSelect(object sender, EventArgs e)
        {
            try
            {
                DoAfterTreeSelect();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Only acts in edit mode. Clear Selection follows whether anything is selected. The
        /// keyword combo and Add button need exactly one selected node, since DoAddKeyword inserts
        /// under the first selected node; Add also needs non-blank text.
        /// </summary>
        private void DoAfterTreeSelect()
        {
            try
            {
                if (btnEditMode.Checked)
                {
                    if (keywordTree.treeDictionary.NodeselectedList.Count > 0)
                    {
                        btnClearSelection.Enabled = true;
                        btnApply.Enabled = !btnEditMode.Checked;
                    }
                    else
                    {
                        btnClearSelection.Enabled = false;
                        btnApply.Enabled = false;
                    }

                    if (keywordTree.treeDictionary.NodeselectedList.Count == 1 && btnEditMode.Checked)
                    {
                        cbKeyword.Enabled = true;
                        this.btnAddKW.Enabled = cbKeyword.Text.Trim().Length > 0;
                    }
                    else
                    {
                        cbKeyword.Enabled = false;
                        this.btnAddKW.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Publishes the current dictionary as the KEYWORDS element through the user manager, and
        /// only when a dictionary is loaded.
        /// </summary>
        private void ToolStripMenuItempublish_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.IsKeywordTreeLoaded)
                {
                    CUserManager.UserManager.PublishWithSave(ParentForm, Elements.KEYWORDS, this.CurrentKeywordTreeID);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }//end ToolStripMenuItempublish_Click

        /// <summary>
        /// The whole control is disabled before the import starts and re-enabled by
        /// ImportDictionaryCallback. The import runs through KeywordManager, which calls that
        /// method when finished.
        /// </summary>
        private void DoImportDictionary()
        {
            try
            {
                this.DisableMenuWhileImporting();
                KeywordManager.Instance.ImportDictionary(this.ParentForm, this.ImportDictionaryCallback);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Re-enables the control, going through BeginInvoke when called off the UI thread. A
        /// positive ID then opens the imported dictionary through DoBeginInvoke; an ID of zero or
        /// less leaves the current dictionary in place.
        /// </summary>
        public void ImportDictionaryCallback(int _keywordTreeId)
        {
            try
            {
                if (StaticMatrixFunction.FormMatrix.InvokeRequired)
                {
                    this.BeginInvoke(new CCShowDelegate.DelegateDo(EnableMenuAfterImporting));
                }
                else
                {
                    EnableMenuAfterImporting();
                }
                if (_keywordTreeId > 0)
                {
                    StaticMatrixFunction.DoBeginInvoke(new CCShowDelegate.DelegateDoWithInt(OpenDictionary), _keywordTreeId);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void menuItemImport_Click(object sender, EventArgs e)
        {
            try
            {
                DoImportDictionary();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void menuItemExport_Click(object sender, EventArgs e)
        {
            try
            {
                DoExportDictionary();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Shortcuts are off while KeywordManager's export dialog for the current dictionary is
        /// open, and switched back on after it returns.
        /// </summary>
        private void DoExportDictionary()
        {
            try
            {
                this.ShortcutActivated = false;
                KeywordManager.Instance.ExportDictionary(this.ParentForm, this.CurrentKeywordTreeID);
                this.ShortcutActivated = true;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void btnClearSelection_Click(object sender, EventArgs e)
        {
            try
            {
                DoClearSelection();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Outside edit mode this unassigns every keyword currently selected for the listener. In
        /// edit mode it clears the editing node selection and the tree's selected node, then
        /// repaints.
        /// </summary>
        private void DoClearSelection()
        {
            try
            {
                if (!btnEditMode.Checked)
                {
                    ClearSelectedItems();
                }
                else
                {
                    if (keywordTree.treeDictionary.NodeselectedList.Count > 0)
                    {
                        keywordTree.treeDictionary.NodeselectedList.Clear();
                        keywordTree.treeDictionary.SelectedNode = null;
                        doRefreshTree();
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// The selected elements are copied into a local list before unselecting, so the loop walks
        /// a snapshot rather than the live SelectedKeywordTreeElem collection. A
        /// ThreadAbortException is caught on its own and not logged.
        /// </summary>
        private void ClearSelectedItems()
        {
            try
            {
                List<KeywordTreeElem> lstKeywordTreeElem = new List<KeywordTreeElem>();
                lstKeywordTreeElem.AddRange(keywordTree.SelectedKeywordTreeElem);
                for (int i = 0; i < lstKeywordTreeElem.Count; i++)
                {
                    keywordTree.UnSelectKeyword(lstKeywordTreeElem[i], true);
                }
                doRefreshTree();
            }
            catch (ThreadAbortException)
            {
                // rien √É  faire
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                DoApply();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Assignment is switched off first, which disables Apply and Clear through
        /// I_SetAssignPossible; then the active listener, if any, is told to apply the chosen
        /// keywords.
        /// </summary>
        private void DoApply()
        {
            try
            {
                SetAssignPossible(false, false);
                if (CComponentManager.componentManager.ActiveIKeywordListener != null)
                {
                    CComponentManager.componentManager.ActiveIKeywordListener.ApplyKeywords();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void cbKeyword_Enter(object sender, EventArgs e)
        {
            try
            {
                // While the combo has focus, shortcuts are off, so keys typed into it are not
                // taken as commands; cbKeyword_Leave turns them back on.
                ShortcutActivated = false;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void cbKeyword_Leave(object sender, EventArgs e)
        {
            try
            {
                ShortcutActivated = true;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void btnAddKW_Click(object sender, EventArgs e)
        {
            try
            {
                this.DoAddKeyword();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Escape (27) clears the shared filter so the full list returns, and puts back the text
        /// captured when the drop-down opened. Enter adds the typed keyword and selects the whole
        /// text, ready for the next entry.
        /// </summary>
        private void cbKeyword_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)27) // 27 = echap
                {
                    s_filter = "";
                    m_keywordList.Filter(s_filter);

                    cbKeyword.Text = m_curKeywordValue;
                }
                else
                {
                    if (e.KeyChar == '\r') // 13 = entrer
                    {
                        DoAddKeyword();
                        cbKeyword.SelectAll();
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Runs on each user edit of the combo text. The text becomes the shared filter and the
        /// list is re-filtered. When nothing matches, the combo is unbound and holds a single empty
        /// item. Otherwise it is rebound and dropped down. For example, typing "ca" with keywords
        /// "Cat" and "Dog" keeps only "Cat" and opens the list.
        /// </summary>
        private void cbKeyword_TextUpdate(object sender, EventArgs e)
        {
            try
            {
                // m_OldText changes only when the text differs ignoring case, so going from "cat"
                // to "CAT" keeps the earlier spelling.
                if (cbKeyword.Text.ToUpper() != m_OldText.ToUpper())
                {
                    m_OldText = cbKeyword.Text;
                }
                s_filter = cbKeyword.Text;
                m_keywordList.Filter(s_filter);
                if (m_keywordList.Count == 0)
                {
                    // DataSource must be cleared before Items is changed, because WinForms rejects
                    // changes to Items while a DataSource is set.
                    cbKeyword.DataSource = null;
                    if (cbKeyword.Items.Count == 0)
                    {
                        //√©vite un comportement bizarre lorsqu'un mot-cl√© n'est pas dans la liste: 
                        //Dans ce cas, on ajoute un √©l√©ment vide √† la combobox. Lorsqu'un utilisateur 
                        //clique sur la fl√®che pour faire apparaitre la liste des mots-cl√©s, on va 
                        //assigner le texte saisi dans la combobox.
                        cbKeyword.Items.Add("");
                    }
                }
                else
                {
                    cbKeyword.DataSource = m_keywordList;
                    cbKeyword.DisplayMember = "Value";
                    cbKeyword.Invalidate(true);
                }
                if (m_keywordList.Count > 0)
                {
                    cbKeyword.DroppedDown = true;
                }
                // When the user has emptied the text, both text and selection are reset so no list
                // item is picked automatically.
                if (m_OldText.Length == 0)
                {
                    cbKeyword.Text = "";
                    cbKeyword.SelectedIndex = -1;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// When a list item is selected and its text starts with the typed text (case-insensitive,
        /// over the shorter of the two lengths), the combo's selected text portion is stored in
        /// m_OldText. For example, typed "ca" and item "Cat" give a length of 2 and a matching
        /// prefix "ca".
        /// </summary>
        private void cbKeyword_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbKeyword.SelectedItem != null)
                {
                    string value = ((Keyword)cbKeyword.SelectedItem).Value.ToString();
                    int l = value.Length;
                    if (cbKeyword.Text.Length < l)
                    {
                        l = cbKeyword.Text.Length;
                    }
                    if (l > 0 && cbKeyword.Text.Substring(0, l).ToLower() == value.Substring(0, l).ToLower())
                    {
                        m_OldText = cbKeyword.SelectedText;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// When the combo text no longer matches m_OldText (ignoring case) and m_OldText holds 1 to
        /// 64 characters, the text is set back to m_OldText. For example, with m_OldText "ca", a
        /// change to "Cat" is turned back into "ca". Add is then enabled for non-blank text, and
        /// the caret is moved to the end.
        /// </summary>
        private void cbKeyword_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbKeyword.Text.ToUpper() != m_OldText.ToUpper() && m_OldText.Length > 0 && m_OldText.Length <= 64)
                {
                    cbKeyword.Text = m_OldText;
                }
                btnAddKW.Enabled = cbKeyword.Text.Trim().Length > 0;
                if (cbKeyword.Text.Length > 0)
                {
                    cbKeyword.Select(cbKeyword.Text.Length, 1);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #region public methods

        /// <summary>
        /// Enleve le mode edition
        /// </summary>
        /// <returns>false en cas d'√©chec ou si d√©j√  enlev√é</returns>
        private bool RemoveEditMode()
        {
            // Releases this user's lock on the current dictionary. In a serializable transaction
            // LockedBy is read. If it holds this user's ID or is NULL, it is set back through the
            // UPDATE with a null second argument and the transaction is committed, and true is
            // returned. A lock held by another user gives false, so btnEditMode_CheckedChanged
            // keeps the UI unchanged.
            bool ok = false;
            try
            {
                if (this.IsKeywordTreeLoaded)
                {
                    CIpRemoteDb.CIpRemoteDb db = null;
                    object oTmp = null;
                    int rowAffected = 0;
                    string sql = "";
                    try
                    {
                        db = new CIpRemoteDb.CIpRemoteDb("SetEditMode", m_LogType);
                        db.BeginTransaction(IsolationLevel.Serializable);

                        sql = "SELECT LockedBy FROM KeywordTree WHERE ID=@1";

                        if (db.Scalar(ref oTmp, sql, CurrentKeywordTreeID) == TorvoLinReturnCode.General.Default.OK)
                        {
                            if ((oTmp != null && oTmp != DBNull.Value && (int)oTmp == CUserManager.UserManager.UserID) || oTmp == DBNull.Value)
                            {
                                sql = "UPDATE KeywordTree SET LockedBy = @2 WHERE ID=@1";
                                if (db.Update(out rowAffected, sql, CurrentKeywordTreeID, null) == TorvoLinReturnCode.General.Default.OK)
                                {
                                    ok = true;
                                    db.CommitTransaction();
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        CLog.Log.AddException(m_LogType, ex);
                    }
                    finally
                    {
                        try
                        {
                            if (db != null)
                            {
                                db.Destroy();
                                db = null;
                            }
                        }
                        catch (Exception ex)
                        {
                            CLog.Log.AddException(m_LogType, ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return ok;
        }
        /// <summary>
        /// Inserts the combo's text as a new keyword under the first selected node, which is the
        /// root when nothing is selected. It needs the global KEYWORD.NEW right and non-blank text.
        /// The node's last child, when there is one, is passed as the previous-sibling anchor, so
        /// the new keyword goes after the existing children; a null anchor makes it the first
        /// child.
        /// </summary>
        private void DoAddKeyword()
        {
            try
            {
                if (!CUserManager.UserManager.CanI(KEYWORD.NEW, new int[] { -1 }))
                {
                    ErrorManager.CErrorManager.ErrorManager.AddError(ParentForm, "KEYWORDOPERATIONS_ERROR_ADDNORIGHT");
                    return;
                }
                if (cbKeyword.Text.Trim() != "")
                {
                    if (keywordTree.treeDictionary.NodeselectedList.Count == 0)
                    {
                        // Falls back to the root, Nodes[0], which the code expects to exist
                        // whenever a dictionary is shown.
                        keywordTree.treeDictionary.NodeselectedList.Add((IpdTreeNode)keywordTree.treeDictionary.Nodes[0]);
                    }
                    // Level 0 means a root node; deeper levels are keyword elements.
                    if (keywordTree.treeDictionary.NodeselectedList[0].Level > 0)
                    {
                        if ( // on est dans un item
                            keywordTree.treeDictionary.NodeselectedList[0].LastNode != null
                            )
                        {
                            if (keywordTree.treeDictionary.NodeselectedList[0].Nodes.Count > 0)
                            {
                                // on ajoute un √©l√©ment comme le dernier enfant d'un item qui a d√©j√  des enfants
                                KeywordManager.Instance.InsertKeyword(
                                    ParentForm,
                                    CurrentKeywordTreeID,
                                    cbKeyword.Text,
                                    (KeywordTreeElem)keywordTree.treeDictionary.NodeselectedList[0].Tag,
                                    (KeywordTreeElem)keywordTree.treeDictionary.NodeselectedList[0].LastNode.Tag);
                            }
                            else
                            {
                                // on ajoute un √©l√©ment comme le dernier enfant d'un item qui n'a pas d'enfant
                                KeywordManager.Instance.InsertKeyword(
                                    ParentForm,
                                    CurrentKeywordTreeID,
                                    cbKeyword.Text,
                                    (KeywordTreeElem)keywordTree.treeDictionary.NodeselectedList[0].Parent.Tag,
                                    (KeywordTreeElem)keywordTree.treeDictionary.NodeselectedList[0].LastNode.Tag);
                            }
                        }
                        else
                        {
                            // on ajoute un √©l√©ment comme le premier enfant d'un item sans enfant
                            KeywordManager.Instance.InsertKeyword(
                                ParentForm,
                                CurrentKeywordTreeID,
                                cbKeyword.Text,
                                (KeywordTreeElem)keywordTree.treeDictionary.NodeselectedList[0].Tag,
                                null);
                        }
                    }
                    else
                    {
                        // For a root, the same rule applies: after its last child, or first when
                        // it has none.
                        if (keywordTree.treeDictionary.NodeselectedList[0].LastNode != null)
                        {
                            // on ajoute un √©l√©ment comme le dernier dans un root
                            KeywordManager.Instance.InsertKeyword(
                                ParentForm,
                                CurrentKeywordTreeID,
                                cbKeyword.Text,
                                (KeywordTreeElem)keywordTree.treeDictionary.NodeselectedList[0].Tag,
                                (KeywordTreeElem)keywordTree.treeDictionary.NodeselectedList[0].LastNode.Tag);
                        }
                        else
                        {
                            // on ajoute un √©l√©ment comme le premier d'un root
                            KeywordManager.Instance.InsertKeyword(
                                ParentForm,
                                CurrentKeywordTreeID,
                                cbKeyword.Text,
                                (KeywordTreeElem)keywordTree.treeDictionary.NodeselectedList[0].Tag,
                                null);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Appel√© √† l'ouverture du menu contextuel de l'arbre.
        /// </summary>
        /// <param name="sender">Control : menu contextuel de l'arbre</param>
        /// <param name="e">CancelEventArgs permet d'annuler l'affichage du menu contextuel</param>
        private void ctxtMenuTree_Opening(object sender, CancelEventArgs e)
        {
            // Decides whether the tree's context menu opens and which items it enables. It is
            // cancelled outside edit mode, with no dictionary, with no selection, or when the root
            // alone is selected. Rename needs one non-root node and KEYWORD.EDIT. Participant and
            // Remove need a non-root first node and their rights. If anything throws, the menu is
            // cancelled.
            try
            {
                // Si le dictionaire n'est pas en mode √©dition, s'il n'y a pas un dictionaire de charg√É¬©,
                // s'il n'y a pas de node de s√©lectionn√©, si le n'ode root '√©t√© s√©lectionn√© de mani√©re unique,
                // on ne montre pas le menu d'options
                if (!btnEditMode.Checked ||
                    !IsKeywordTreeLoaded ||
                    keywordTree.treeDictionary.NodeselectedList == null ||
                    keywordTree.treeDictionary.NodeselectedList.Count == 0 ||
                    (keywordTree.treeDictionary.NodeselectedList.Count == 1 &&
                    keywordTree.treeDictionary.NodeselectedList[0] != null &&
                    keywordTree.treeDictionary.NodeselectedList[0].Level == 0))
                {
                    e.Cancel = true;
                }
                else
                {
                    // be sure that node is not selectable
                    if (keywordTree.treeDictionary.NodeselectedList[0] == null)
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        // Only the first selected node is tested, so a selection with the root
                        // later in the list still counts as non-root here.
                        bool isRootNode = keywordTree.treeDictionary.NodeselectedList[0].Level == 0;

                        // rename is valuable only for one item
                        if (keywordTree.treeDictionary.NodeselectedList.Count == 1 && !isRootNode)
                        {
                            barItemRename.Enabled = CUserManager.UserManager.CanI(KEYWORD.EDIT, new int[] { -1 });
                        }
                        else
                        {
                            barItemRename.Enabled = false;
                        }
                        if (!isRootNode)
                        {
                            this.barItemParticipant.Enabled = CUserManager.UserManager.CanI(KEYWORD.EDIT, new int[] { -1 });
                            barItemRemove.Enabled = CUserManager.UserManager.CanI(DICTIONARY.EDIT, new int[] { this.CurrentKeywordTreeID });
                        }
                        else
                        {
                            this.barItemParticipant.Enabled = false;
                            barItemRemove.Enabled = false;
                        }
                        if (keywordTree.treeDictionary.NodeselectedList.Count > 1 && !isRootNode)
                        {
                            // Remove gets the plural text when more than one node is selected.
                            barItemRemove.Text = CultureManager.RsxMgr.GetString("DICTIONARY_CTXTMENU_REMOVE_KWS_DICT");
                        }
                        else
                        {
                            barItemRemove.Text = CultureManager.RsxMgr.GetString("DICTIONARY_CTXTMENU_REMOVE_KW_DICT");
                        }

                        if (keywordTree.treeDictionary.NodeselectedList[0].Tag != null)
                        {
                            KeywordTreeElem t = (KeywordTreeElem)keywordTree.treeDictionary.NodeselectedList[0].Tag;
                            if (t != null &&
                                t.Keyword != null)
                            {
                                // The participant item is labelled from the first node's keyword
                                // type; barItemParticipant_Click later reads this text to decide
                                // between setting and resetting.
                                if (t.Keyword.Value.Type.Value == CIPRemoteConstants.KeywordType.PARTICIPANT)
                                {
                                    barItemParticipant.Text = CultureManager.RsxMgr.GetString("DICTIONARY_CTXTMENU_RESET_PARTICIPANT");
                                }
                                else
                                {
                                    barItemParticipant.Text = CultureManager.RsxMgr.GetString("DICTIONARY_CTXTMENU_DEF_AS_PARTICIPANT");
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Opening the drop-down records the current text, so Escape can restore it later.
        /// </summary>
        private void cbKeyword_DropDown(object sender, EventArgs e)
        {
            try
            {
                this.DoBuildComboItems();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// *************************************
        /// Fonction qui disable le menu pendant l'importation.
        /// *************************************
        /// </summary>
        public void DisableMenuWhileImporting()
        {
            // Disabling the whole user control blocks every menu and the tree while an import
            // runs.
            try
            {
                this.Enabled = false;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// *************************************
        /// Fonction qui enable le menu apr√®s l'importation.
        /// *************************************
        /// </summary>
        public void EnableMenuAfterImporting()
        {
            try
            {
                this.Enabled = true;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// *************************************
        /// Fonction qui m√©morise le texte saisi dans la combobox.
        /// *************************************
        /// </summary>
        private void DoBuildComboItems()
        {
            try
            {
                // Stored trimmed; cbKeyword_KeyPress writes it back into the combo on Escape.
                this.m_curKeywordValue = this.cbKeyword.Text.Trim();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Positionne le formulaire en mode √É¬©dition de mots-cl√É¬©s
        /// </summary>
        /// <param name="_editMode"></param>
        private void SetDictionaryEditMode(bool _editMode)
        {
            // Switches the UI between browsing and editing, acting only when the tree's
            // IsInEditMode differs from the request. Entering needs the EDIT right. It clears
            // keyword assignment and the filter, rebinds the combo, shows the keyword panel,
            // attaches the context menu and the drag, select and delete handlers, and checks the
            // edit button. Leaving undoes each of these.
            try
            {
                //seulement si on change le state
                if (keywordTree.IsInEditMode != _editMode)
                {
                    // The edit button is enabled on every state change, including when the right
                    // check below fails.
                    this.btnEditMode.Enabled = true;
                    if (_editMode)
                    {
                        //on passe en mode √©dition
                        if (CUserManager.UserManager.CanI(DICTIONARY.EDIT, new int[] { this.CurrentKeywordTreeID }))
                        {
                            ResetKeyword();
                            s_filter = "";
                            m_keywordList.Filter(s_filter);
                            FillCombo();
                            // IsInEditMode is set before btnEditMode is checked. When checking
                            // raises CheckedChanged and that handler calls back in with true, the
                            // state test above then returns at once instead of running this block,
                            // and attaching the handlers, a second time.
                            keywordTree.IsInEditMode = true;
                            keywordTree.treeDictionary.ContextMenuStrip = ctxtMenuTree;
                            panelKeyword.Dock = DockStyle.Top;
                            panelKeyword.Visible = true;
                            // When called from DoCreateNewDictionary the button was unchecked, so
                            // this raises CheckedChanged, and the lock is taken by SetToEditMode.
                            btnEditMode.Checked = true;
                            btnApply.Enabled = false;
							
                            // Selecting the root when nothing is selected gives the combo an
                            // insert target, so it can be enabled.
                            if (keywordTree.treeDictionary.NodeselectedList.Count == 0 &&
                                keywordTree.treeDictionary.Nodes.Count > 0)
                            {
                                keywordTree.treeDictionary.NodeselectedList.Add((IpdTreeNode)keywordTree.treeDictionary.Nodes[0]);
                            }
                            cbKeyword.Enabled = keywordTree.treeDictionary.NodeselectedList.Count == 1;
                            this.btnAddKW.Enabled = keywordTree.treeDictionary.NodeselectedList.Count == 1 && cbKeyword.Text.Trim().Length > 0;
                            cbKeyword.Select();
                            //Drag and drop.
                            keywordTree.treeDictionary.QueryContinueDrag += new QueryContinueDragEventHandler(treeDictionary_QueryContinueDrag);
                            keywordTree.treeDictionary.DragDrop += new DragEventHandler(treeDictionary_DragDrop);
                            keywordTree.treeDictionary.DragOver += new DragEventHandler(treeDictionary_DragOver);
                            keywordTree.treeDictionary.DragLeave += new EventHandler(treeDictionary_DragLeave);
                            keywordTree.treeDictionary.AfterSelect += new TreeViewEventHandler(treeDictionary_AfterSelect);
                            keywordTree.treeDictionary.BeforeSelect += new TreeViewCancelEventHandler(treeDictionary_BeforeSelect);
                            keywordTree.treeDictionary.MouseDown += new MouseEventHandler(treeDictionary_MouseDown);
                            keywordTree.treeDictionary.ProcessDelete += new IpdTreeView.ProcessDeleteHandler(treeDictionary_ProcessDelete);

                            // Assigning keywords to the listener is off while the dictionary is
                            // being edited.
                            SetAssignPossible(false, false);
                            btnClearSelection.Enabled = true;

                        }
                    }
                    // A separate test rather than an else, so a failed right check on entry falls
                    // through without leaving either.
                    if (!_editMode)
                    {
                        keywordTree.treeDictionary.ContextMenuStrip = null;
                        if (keywordTree.treeDictionary.NodeselectedList.Count > 0)
                        {
                            //on clear la selection
                            keywordTree.treeDictionary.NodeselectedList.Clear();
                            keywordTree.treeDictionary.SelectedNode = null;
                            doRefreshTree();
                            // Called while the button is still checked, so it updates Clear,
                            // Apply, the combo and Add for the now empty selection.
                            DoAfterTreeSelect();
                        }
                        panelKeyword.Dock = DockStyle.None;
                        panelKeyword.Visible = false;
                        cbKeyword.Text = "";
                        btnApply.Enabled = keywordTree.treeDictionary.NodeselectedList.Count > 0;
                        // Unchecking raises CheckedChanged, which calls RemoveEditMode and so
                        // releases the database lock.
                        btnEditMode.Checked = false;
                        cbKeyword.Enabled = false;
                        this.btnAddKW.Enabled = false;
                        keywordTree.IsInEditMode = false;
                        // Removing a handler that is not attached has no effect, so leaving edit
                        // mode more than once is harmless.
                        keywordTree.treeDictionary.QueryContinueDrag -= new QueryContinueDragEventHandler(treeDictionary_QueryContinueDrag);
                        keywordTree.treeDictionary.DragDrop -= new DragEventHandler(treeDictionary_DragDrop);
                        keywordTree.treeDictionary.DragOver -= new DragEventHandler(treeDictionary_DragOver);
                        keywordTree.treeDictionary.DragLeave -= new EventHandler(treeDictionary_DragLeave);
                        keywordTree.treeDictionary.AfterSelect -= new TreeViewEventHandler(treeDictionary_AfterSelect);
                        keywordTree.treeDictionary.BeforeSelect -= new TreeViewCancelEventHandler(treeDictionary_BeforeSelect);
                        keywordTree.treeDictionary.MouseDown -= new MouseEventHandler(treeDictionary_MouseDown);
                        keywordTree.treeDictionary.ProcessDelete -= new IpdTreeView.ProcessDeleteHandler(treeDictionary_ProcessDelete);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }//end SetDictionaryEditMode

        /// <summary>
        /// Pressing Escape during a drag cancels it.
        /// </summary>
        private void treeDictionary_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            try
            {
                if (e.EscapePressed)
                {
                    e.Action = DragAction.Cancel;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Handles a drop onto the tree. The target node and its position come from
        /// HighLightTracker. CHILD means the item is appended as the last child of the target.
        /// BEFORE and AFTER place it as a sibling, with the previous sibling as the anchor. A null
        /// anchor means the item is inserted first. A dictionary-updated broadcast is sent when
        /// at least one operation succeeded.
        /// </summary>
        private void treeDictionary_DragDrop(object sender, DragEventArgs e)
        {
            // Set after the first successful insert or move and never cleared, so one broadcast
            // covers the whole drop.
            bool refreshNeeded = false;
            bool ok = false;
            try
            {
                // Dropping needs a loaded dictionary and the EDIT right for it. Grid and list
                // payloads also need edit mode, tested in their own branches.
                if (!IsKeywordTreeLoaded
                    || !CUserManager.UserManager.CanI(DICTIONARY.EDIT, new int[] { CurrentKeywordTreeID }))
                {
                    return;
                }

                // Restored to the arrow cursor in finally, which also runs on the early returns.
                Cursor.Current = Cursors.WaitCursor;

                // On veut connaitre la node qui a re√É¬ßu le drag and drop.				
                IpdTreeNode dragDropOnNode = this.keywordTree.treeDictionary.HighLightTracker.DragDropOnNode;

                // quelle node est le parent du node actuelle
                IpdTreeNode parentTreeNode;

                //et la node pr√©c√©dente
                IpdTreeNode prevTreeNode = dragDropOnNode;

                KeywordTreeElem parentKeywordTreeElem = null;
                string errorMsg = "";

                if (this.keywordTree.treeDictionary.HighLightTracker.DragDropPosition == DragDropPosition.CHILD)
                {
                    parentTreeNode = this.keywordTree.treeDictionary.HighLightTracker.DragDropOnNode;
                    prevTreeNode = (IpdTreeNode)parentTreeNode.LastNode;
                }
                else
                {
                    if (dragDropOnNode.Parent != null)
                    {
                        parentTreeNode = (IpdTreeNode)dragDropOnNode.Parent;
                    }
                    else
                    {
                        // A target with no parent is a root, and its parent is then taken as
                        // Nodes[0].
                        parentTreeNode = (IpdTreeNode)keywordTree.treeDictionary.Nodes[0];
                    }
                    if (this.keywordTree.treeDictionary.HighLightTracker.DragDropPosition == DragDropPosition.BEFORE)
                    {
                        // BEFORE takes the node above the target as the anchor, so with siblings
                        // A, B, C a drop before B uses A, and a drop before A uses null, meaning
                        // first. AFTER keeps the target itself (after B uses B), and CHILD uses
                        // the target's last child.
                        prevTreeNode = (IpdTreeNode)prevTreeNode.PrevNode;
                    }
                }

                // A single KeywordTreeElem is what MouseMove drags outside edit mode. It is
                // inserted only when it comes from another dictionary; a single element from this
                // same dictionary is ignored.
                if (e.Data.GetDataPresent(new KeywordTreeElem().GetType()))
                {
                    KeywordTreeElem k = (KeywordTreeElem)e.Data.GetData(new KeywordTreeElem().GetType());

                    if (k.KeywordTreeID.Value != ((KeywordTreeElem)dragDropOnNode.Tag).KeywordTreeID.Value)
                    {
                        if (prevTreeNode == null)
                        {
                            ok = KeywordManager.Instance.InsertRecursifKeyword(
                                this.keywordTree.CurrentKeywordTree,
                                k,
                                (KeywordTreeElem)parentTreeNode.Tag,
                                null);
                        }
                        else
                        {
                            ok = KeywordManager.Instance.InsertRecursifKeyword(
                                this.keywordTree.CurrentKeywordTree,
                                k,
                                (KeywordTreeElem)parentTreeNode.Tag,
                                (KeywordTreeElem)prevTreeNode.Tag);

                        }
                        if (!refreshNeeded)
                        {
                            if (ok)
                            {
                                refreshNeeded = true;
                            }
                        }
                    }
                }
                else if (e.Data.GetDataPresent(new List<KeywordTreeElem>().GetType()))
                {
                    // A list comes from MouseMove in edit mode, as recursive clones of the
                    // selected nodes. The first element's dictionary decides the path: from
                    // another dictionary, every element is inserted as a copy; from this one, each
                    // is moved or copied depending on the drop effect.
                    List<KeywordTreeElem> lstKWElems = (List<KeywordTreeElem>)e.Data.GetData(new List<KeywordTreeElem>().GetType());
                    if (lstKWElems != null && lstKWElems.Count > 0)
                    {
                        if (lstKWElems[0].KeywordTreeID.Value != ((KeywordTreeElem)dragDropOnNode.Tag).KeywordTreeID.Value)
                        {
                            // on doit faire un insert recursif pour chaque element de la selection.
                            for (int i = lstKWElems.Count - 1; i >= 0; i--)
                            {
                                // Elements are processed last to first against the same anchor. If
                                // each insert lands right after the anchor, as the method summary
                                // describes, the dropped order is kept. For example, [X, Y] after
                                // A: Y first gives A, Y, then X gives A, X, Y.
                                KeywordTreeElem k = lstKWElems[i];
                                bool allreadyExist = false;
                                parentKeywordTreeElem = (KeywordTreeElem)parentTreeNode.Tag;
                                // An element whose keyword ID already appears among the parent's
                                // direct children is skipped, and its text is added to errorMsg.
                                for (int j = 0; parentKeywordTreeElem != null && j < parentKeywordTreeElem.Children.Count; j++)
                                {
                                    if (parentKeywordTreeElem.Children[j].Keyword.Value.ID.Value == k.Keyword.Value.ID.Value)
                                    {
                                        // error comme ce mot_cle appartient deja a ce noeud.  
                                        if (errorMsg.Length > 0)
                                        {
                                            errorMsg += ",\n";
                                        }
                                        errorMsg += k.Keyword.Value.Value.Value;
                                        allreadyExist = true;
                                    }
                                }
                                if (!allreadyExist)
                                {
                                    // When dropping AFTER the root, the parent falls back to
                                    // Nodes[0], the root itself, so prevTreeNode equals
                                    // parentTreeNode and the null branch inserts at the head of
                                    // the root's children.
                                    if (prevTreeNode != null && parentTreeNode != prevTreeNode)
                                    {
                                        ok = KeywordManager.Instance.InsertRecursifKeyword(
                                            this.keywordTree.CurrentKeywordTree,
                                            k,
                                            parentKeywordTreeElem,
                                            (KeywordTreeElem)prevTreeNode.Tag);

                                    }
                                    else
                                    {
                                        ok = KeywordManager.Instance.InsertRecursifKeyword(
                                            this.keywordTree.CurrentKeywordTree,
                                            k,
                                            parentKeywordTreeElem,
                                            null);
                                    }
                                    if (!refreshNeeded)
                                    {
                                        if (ok)
                                        {
                                            refreshNeeded = true;
                                        }
                                    }
                                }
                            }
                            if (errorMsg.Length > 0)
                            {
                                // The ",\n" separator is only written between two names, so a
                                // comma after position 0 normally means several duplicates and
                                // picks the plural message.
                                if (errorMsg.IndexOf(",") > 0)
                                {
                                    // Les Mots-cl√©s "{0}" sont dej√É  devant le pointeur de position  
                                    ErrorManager.CErrorManager.ErrorManager.AddError(ParentForm, "KEYWORDOPERATIONS_ERROR_DICTKEYWORDSALREADYEXIST", errorMsg);
                                }
                                else
                                {
                                    // Le Mot-cl√© "{0}" est dej√É  devant le pointeur de position
                                    ErrorManager.CErrorManager.ErrorManager.AddError(ParentForm, "KEYWORDOPERATIONS_ERROR_DICTKEYWORDALREADYEXISTS", errorMsg);
                                }
                            }
                            // The payload list is emptied once its elements have been handled.
                            lstKWElems.Clear();
                        }
                        else if (parentTreeNode != null)
                        {
                            // on peut faire d√©placer les keywords
                            if (lstKWElems != null && lstKWElems.Count > 0)
                            {
                                for (int i = lstKWElems.Count - 1; i >= 0; i--)
                                {
                                    KeywordTreeElem k = lstKWElems[i];
                                    bool alreadyExist = false;
                                    parentKeywordTreeElem = (KeywordTreeElem)parentTreeNode.Tag;
                                    for (int j = 0; parentKeywordTreeElem != null && j < parentKeywordTreeElem.Children.Count; j++)
                                    {
                                        if (parentKeywordTreeElem.Children[j].Keyword.Value.ID.Value == k.Keyword.Value.ID.Value)
                                        {
                                            // error comme ce mot_cle appartient deja a ce noeud.  
                                            if (errorMsg.Length > 0)
                                            {
                                                errorMsg += ",\n";
                                            }
                                            errorMsg += k.Keyword.Value.Value.Value;
                                            alreadyExist = true;

                                        }
                                    }
                                    if (!alreadyExist )
                                    {
                                        // DragOver sets Copy when Ctrl is held, so Ctrl gives an
                                        // insert of a copy and a plain drop moves the subtree with
                                        // MoveRecursifKeyword.
                                        bool copy = e.Effect == DragDropEffects.Copy;
                                        if (prevTreeNode != null)
                                        {
                                            if (copy)
                                            {
                                                ok = KeywordManager.Instance.InsertRecursifKeyword(
                                                    this.keywordTree.CurrentKeywordTree,
                                                    k,
                                                    (KeywordTreeElem)parentTreeNode.Tag,
                                                    (KeywordTreeElem)prevTreeNode.Tag);
                                            }
                                            else
                                            {
                                                ok = KeywordManager.Instance.MoveRecursifKeyword(
                                                    this.keywordTree.CurrentKeywordTree,
                                                    k,
                                                    (KeywordTreeElem)parentTreeNode.Tag,
                                                    (KeywordTreeElem)prevTreeNode.Tag);
                                            }
                                        }
                                        else
                                        {
                                            if (copy)
                                            {
                                                ok = KeywordManager.Instance.InsertRecursifKeyword(
                                                    this.keywordTree.CurrentKeywordTree,
                                                    k,
                                                    (KeywordTreeElem)parentTreeNode.Tag,
                                                    null);
                                            }
                                            else
                                            {
                                                ok = KeywordManager.Instance.MoveRecursifKeyword(
                                                    this.keywordTree.CurrentKeywordTree,
                                                    k,
                                                    (KeywordTreeElem)parentTreeNode.Tag,
                                                    null);
                                            }
                                        }
                                    }
                                    if (!refreshNeeded)
                                    {
                                        if (ok)
                                        {
                                            refreshNeeded = true;
                                        }
                                    }
                                }
                            
                                if (errorMsg.Length > 0)
                                {
                                    if (errorMsg.IndexOf(",") > 0)
                                    {
                                        // Les Mots-cl√©s "{0}" sont dej√É  devant le pointeur de position  
                                        ErrorManager.CErrorManager.ErrorManager.AddError(ParentForm, "KEYWORDOPERATIONS_ERROR_DICTKEYWORDSALREADYEXIST", errorMsg);
                                    }
                                    else
                                    {
                                        // Le Mot-cl√© "{0}" est dej√É  devant le pointeur de position
                                        ErrorManager.CErrorManager.ErrorManager.AddError(ParentForm, "KEYWORDOPERATIONS_ERROR_DICTKEYWORDALREADYEXISTS", errorMsg);
                                    }
                                }
                            }
                        }
                    }
                }
                else if (e.Data.GetDataPresent("KeywordOperations.Grid+DDKeywords"))
                {
                    // Grid and list payloads are only accepted in edit mode.
                    if (!btnEditMode.Checked)
                    {
                        //on edite pas les mots-cl√©s.
                        return;
                    }
                    // Each dragged item is added by its PK with empty text, processed last to
                    // first against the same anchor like the tree payload.
                    KeywordOperations.Grid.DDKeywords ddKW = (KeywordOperations.Grid.DDKeywords)e.Data.GetData("KeywordOperations.Grid+DDKeywords");

                    if (ddKW == null)
                    {
                        // The throw is caught below, so a null payload is just logged and nothing
                        // is inserted.
                        throw new ApplicationException("ddKW is null(1) in function private void KeywordButton_DragDrop(object sender, DragEventArgs e)");
                    }

                    for (int i = ddKW.DDKeywordItems.Length - 1; i >= 0; i--)
                    {
                        if (prevTreeNode == null)
                        {
                            ok = KeywordManager.Instance.InsertKeyword(
                                this.ParentForm,
                                this.keywordTree.CurrentKeywordTree.ID.Value,
                                "",
                                (KeywordTreeElem)parentTreeNode.Tag,
                                null,
                                ddKW.DDKeywordItems[i].PK,
                                false);
                        }
                        else
                        {
                            ok = KeywordManager.Instance.InsertKeyword(
                                this.ParentForm,
                                this.keywordTree.CurrentKeywordTree.ID.Value,
                                "",
                                (KeywordTreeElem)parentTreeNode.Tag,
                                (KeywordTreeElem)prevTreeNode.Tag,
                                ddKW.DDKeywordItems[i].PK,
                                false);
                        }

                        if (!refreshNeeded)
                        {
                            if (ok)
                            {
                                refreshNeeded = true;
                            }
                        }
                    }
                }
                else if (e.Data.GetDataPresent("KeywordOperations.KeywordList+DDKeywords"))
                {
                    if (!btnEditMode.Checked)
                    {
                        //on edite pas les mots-cl√©s.
                        return;
                    }
                    // Both grid and list formats are read into the same Grid.DDKeywords type.
                    KeywordOperations.Grid.DDKeywords ddKW = (KeywordOperations.Grid.DDKeywords)e.Data.GetData("KeywordOperations.KeywordList+DDKeywords");

                    if (ddKW == null)
                    {
                        throw new ApplicationException("ddKW is null(1) in function private void KeywordButton_DragDrop(object sender, DragEventArgs e)");
                    }

                    for (int i = ddKW.DDKeywordItems.Length - 1; i >= 0; i--)
                    {
                        if (prevTreeNode == null)
                        {
                            ok = KeywordManager.Instance.InsertKeyword(
                                this.ParentForm,
                                this.keywordTree.CurrentKeywordTree.ID.Value,
                                "",
                                (KeywordTreeElem)parentTreeNode.Tag,
                                null,
                                ddKW.DDKeywordItems[i].PK,
                                false);
                        }
                        else
                        {
                            ok = KeywordManager.Instance.InsertKeyword(
                                this.ParentForm,
                                this.keywordTree.CurrentKeywordTree.ID.Value,
                                "",
                                (KeywordTreeElem)parentTreeNode.Tag,
                                (KeywordTreeElem)prevTreeNode.Tag,
                                ddKW.DDKeywordItems[i].PK,
                                false);
                        }

                        if (!refreshNeeded)
                        {
                            if (ok)
                            {
                                refreshNeeded = true;
                            }
                        }
                    }
                }

                if (refreshNeeded)
                {
                    // A single broadcast after all operations, and only if at least one of them
                    // succeeded.
                    KeywordManager.Instance.BroadCastDictionaryUpdated(this.keywordTree.CurrentKeywordTree);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                Cursor.Current = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Sets the drag effect shown while hovering. It is None unless a dictionary is loaded,
        /// edit mode is on and the user has the EDIT right. Node lists from another dictionary give
        /// Copy. From this dictionary, CanDropTreeNode must accept the target, then Ctrl gives Copy
        /// and no Ctrl gives Move. Grid and list payloads give Copy, and a keyword list gives All.
        /// </summary>
        private void treeDictionary_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                if (!IsKeywordTreeLoaded || !btnEditMode.Checked
                    || !CUserManager.UserManager.CanI(DICTIONARY.EDIT, new int[] { CurrentKeywordTreeID }))
                {
                    e.Effect = DragDropEffects.None;
                }
                else
                {
                    // La position du mouse
                    Point point = this.keywordTree.treeDictionary.PointToClient(new Point(e.X, e.Y));
                    // The hovered node can be null when the pointer is over empty space, which
                    // gives None for node lists.
                    IpdTreeNode destinationNode = (IpdTreeNode)keywordTree.treeDictionary.GetNodeAt(point);

                    if (e.Data.GetDataPresent(new List<Keyword>().GetType()))
                    {
                        e.Effect = DragDropEffects.All;
                    }
                    else if (e.Data.GetDataPresent(new List<KeywordTreeElem>().GetType()))
                    {
                        // si on est en control-mode, on fait de la copie, sinon, on fait du d√©placement.
                        bool allowMove = true;
                        List<KeywordTreeElem> lstKWElems = (List<KeywordTreeElem>)e.Data.GetData(new List<KeywordTreeElem>().GetType());
                        if (lstKWElems != null && lstKWElems.Count > 0)
                        {
                            // The source node is looked up from the first element's ID; only that
                            // node is checked by CanDropTreeNode.
                            IpdTreeNode sourceTreeNode = keywordTree.FindNodeFromTreeNodeID(lstKWElems[0].ID.Value);

                            if (lstKWElems[0] != null && destinationNode != null && destinationNode.Tag != null)
                            {
                                if (lstKWElems[0].KeywordTreeID.Value != ((KeywordTreeElem)destinationNode.Tag).KeywordTreeID.Value)
                                {
                                    e.Effect = DragDropEffects.Copy;
                                }
                                else
                                {
                                    // on ne peut pas deplacer le node sur un root node.
                                    allowMove = CanDropTreeNode(sourceTreeNode, destinationNode);

                                    if (allowMove)
                                    {
                                        // Bit 8 of KeyState is the Ctrl key in WinForms drag
                                        // events.
                                        if ((e.KeyState & 8) == 8)
                                        {
                                            e.Effect = DragDropEffects.Copy;
                                        }
                                        else
                                        {
                                            e.Effect = DragDropEffects.Move;
                                        }
                                    }
                                    else
                                    {
                                        // on peut pas faire le d√©placement.
                                        e.Effect = DragDropEffects.None;
                                    }
                                }
                            }
                            else
                            {
                                e.Effect = DragDropEffects.None;
                            }
                        }
                        else
                        {
                            e.Effect = DragDropEffects.None;
                        }
                    }
                    else if (e.Data.GetDataPresent(new KeywordTreeElem().GetType()))
                    {
                        bool allowMove = true;
                        // A single element is accepted over any target, with Copy when Ctrl is
                        // held and Move otherwise.
                        KeywordTreeElem k = (KeywordTreeElem)e.Data.GetData(new KeywordTreeElem().GetType());
                        if (k != null)
                        {
                            if (allowMove)
                            {
                                if ((e.KeyState & 8) == 8)
                                {
                                    e.Effect = DragDropEffects.Copy;
                                }
                                else
                                {
                                    e.Effect = DragDropEffects.Move;
                                }
                            }
                            else
                            {
                                e.Effect = DragDropEffects.None;
                            }
                        }
                        else
                        {
                            e.Effect = DragDropEffects.None;
                        }
                    }
                    else if (e.Data.GetDataPresent("KeywordOperations.Grid+DDKeywords"))
                    {
                        e.Effect = DragDropEffects.Copy;
                    }
                    else if (e.Data.GetDataPresent("KeywordOperations.KeywordList+DDKeywords"))
                    {
                        e.Effect = DragDropEffects.Copy;
                    }
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Decides whether a node from this dictionary may be dropped on a target. It rejects a
        /// null node, the source itself, the source's current parent, and any descendant of the
        /// source. It also rejects a target whose sibling nodes (the children of the target's
        /// parent, below the root level) include another element with the same non-negative KWID.
        /// For example, with source A and A's child B, dropping on B fails because walking up from
        /// B reaches A.
        /// </summary>
        private bool CanDropTreeNode(IpdTreeNode sourceNode, IpdTreeNode destinationNode)
        {
            try
            {
                // source est le m√©me que destination.
                if (sourceNode == null || destinationNode == null ||
                    destinationNode == sourceNode.Parent ||  // inutile de refaire le m√©me move.
                    destinationNode == sourceNode) // un prev child ne peut pas √™tre lui-meme un parent.
                {
                    return false;
                }

                //d√©passier dans l'arbre en montant jusqu'√© la node root, si le node source est enfant d'un node parent du node destination, on ne peut
                // pas faire le d√©placement parce l'utilisation de la m√©thode CopyAndInsert √† la fin de l'arbre pour les copies va chacher l'arbre lorsque les niveaux
                // sup√©rieurs sont d√©plac√©es.
                for (IpdTreeNode parentNode = (IpdTreeNode)destinationNode.Parent; parentNode != null; parentNode = (IpdTreeNode)parentNode.Parent)
                {
                    // Moving a node under one of its own descendants would make it its own
                    // ancestor, so the upward walk rejects it.
                    if (parentNode == sourceNode)
                    {
                        //retourne false si on va faire un d√©placements dans un de ses enfant ou plus hauts dans l'arbre.
                        return false;
                    }
                }

                //v√©rifier si on peut faire le move si le mot-cl√© se retrouve deux fois dans le m√™me patron. Utile surtout pour les mots-cl√©s CIP
                if (sourceNode.Tag != null)
                {
                    KeywordTreeElem sourceTree = (KeywordTreeElem)sourceNode.Tag;
                    if (sourceTree != null && sourceTree.KWID.Value >= 0 && destinationNode.Parent != null)
                    {
                        foreach (IpdTreeNode grandMotherNode in destinationNode.Parent.Nodes)
                        {
                            if (grandMotherNode.Tag != null && grandMotherNode.Level > 0)
                            {
                                KeywordTreeElem grandMotherKwTreeElem = (KeywordTreeElem)grandMotherNode.Tag;
                                if (grandMotherKwTreeElem != null && grandMotherKwTreeElem.KWID.Value >= 0)
                                {
                                    // The same KWID with a different element ID means the same
                                    // keyword sits elsewhere in that sibling group; the source's
                                    // own entry is not counted.
                                    if (sourceTree.KWID.Value == grandMotherKwTreeElem.KWID.Value && sourceTree.ID.Value != grandMotherKwTreeElem.ID.Value)
                                    {
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                }                
                return true;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            // Also reached when an exception is logged, so a failing check refuses the drop.
            return false;
        }

        /// <summary>
        /// Attached and detached with the other edit-mode handlers; leaving the tree needs no work.
        /// </summary>
        private void treeDictionary_DragLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Attached in edit mode; it does not cancel any selection.
        /// </summary>
        private void treeDictionary_BeforeSelect(object sender, TreeViewCancelEventArgs args)
        {
        }

        /// <summary>
        /// The tree's delete request removes the selected keywords, but only while editing.
        /// </summary>
        private void treeDictionary_ProcessDelete(object sender)
        {
            try
            {
                if (btnEditMode.Checked)
                {
                    DoRemoveDictionaryKeywords();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }//end treeDictionary_ProcessDelete

        /// <summary>
        /// Attached in edit mode; currently has no body.
        /// </summary>
        private void treeDictionary_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Clears the drag flag, then runs the custom multi-selection used when the tree leaves
        /// node selection to its client. It applies only in edit mode on a left click. Shift
        /// selects a range from the first selected node to the clicked one, Ctrl toggles the
        /// clicked node, and a plain click selects only that node.
        /// </summary>
        private void treeDictionary_MouseUp(object sender, MouseEventArgs e)
        {
            // on termine le drag and drop
            try
            {
                m_DoingDragDrop = false;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            #region Logique de s√©lection multiple

            try
            {
                // code here for multiple selection
                if (keywordTree.treeDictionary.SelectNodesManagamentDoneByClient)
                {
                    if (btnEditMode.Checked &&
                        e.Button == System.Windows.Forms.MouseButtons.Left &&
                        !m_DoingDragDrop)
                    {
                        if (this.ParentForm != null)
                        {
                            // Activating the parent form first makes it the active window for the
                            // click.
                            this.ParentForm.Activate();
                        }

                        Point cursorPosition = keywordTree.treeDictionary.PointToClient(Control.MousePosition);
                        IpdTreeNode currentNode = (IpdTreeNode)keywordTree.treeDictionary.GetNodeAt(cursorPosition);

                        if (keywordTree.treeDictionary.MultiSelect &&
                            (((Control.ModifierKeys & Keys.Shift) == Keys.Shift) ||
                            ((Control.ModifierKeys & Keys.Control) == Keys.Control)))
                        {
                            // Range selection compares the clicked node's vertical position with
                            // the last selected node's position to choose the walk direction.
                            if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
                            {
                                // Example: selection [N2] and a Shift-click on N5 lower down. With
                                // one entry there is nothing to trim; walking down from N2 adds N3
                                // and N4 and stops at N5, and N5 is added at the end, giving [N2,
                                // N3, N4, N5].
                                if (currentNode.Bounds.Y > keywordTree.treeDictionary.NodeselectedList[keywordTree.treeDictionary.NodeselectedList.Count - 1].Bounds.Y)
                                {
                                    // on vient de s√©lectionner un node un peut plus bas
                                    if (keywordTree.treeDictionary.NodeselectedList.Count > 1)
                                    {
                                        // remove all highlight except the first one and the last one.
                                        while (keywordTree.treeDictionary.NodeselectedList.Count > 1 &&
                                            currentNode.Bounds.Y > keywordTree.treeDictionary.NodeselectedList[keywordTree.treeDictionary.NodeselectedList.Count - 1].Bounds.Y)
                                        {
                                            keywordTree.treeDictionary.NodeselectedList[keywordTree.treeDictionary.NodeselectedList.Count - 1].IsSelectedNode = false;
                                            keywordTree.treeDictionary.NodeselectedList.RemoveAt(keywordTree.treeDictionary.NodeselectedList.Count - 1);
                                        }
                                    }
                                    if (keywordTree.treeDictionary.NodeselectedList.Count > 0 &&
                                        !keywordTree.treeDictionary.NodeselectedList.Contains(currentNode)) // √©vite la rafale
                                    {
                                        // The walk starts from the first selected node, the range
                                        // anchor, and adds only nodes not yet marked selected.
                                        IpdTreeNode runner = keywordTree.treeDictionary.NodeselectedList[0];
                                        while (runner != null && runner != currentNode)
                                        {
                                            if (!runner.IsSelectedNode)
                                            {
                                                runner.IsSelectedNode = true;
                                                keywordTree.treeDictionary.NodeselectedList.Add(runner);
                                            }
                                            runner = (IpdTreeNode)runner.NextVisibleNode;
                                        }
                                    }
                                }
                                else
                                {
                                    // on vient de s√©lectionner un node un peut plus haut, on va retirer tous les nodes du bas.
                                    if (keywordTree.treeDictionary.NodeselectedList.Count > 1)
                                    {
                                        // remove all highlight except the first one and the last one.
                                        while (keywordTree.treeDictionary.NodeselectedList.Count > 1 &&
                                            currentNode.Bounds.Y < keywordTree.treeDictionary.NodeselectedList[keywordTree.treeDictionary.NodeselectedList.Count - 1].Bounds.Y)
                                        {
                                            keywordTree.treeDictionary.NodeselectedList[keywordTree.treeDictionary.NodeselectedList.Count - 1].IsSelectedNode = false;
                                            keywordTree.treeDictionary.NodeselectedList.RemoveAt(keywordTree.treeDictionary.NodeselectedList.Count - 1);
                                        }
                                    }
                                    if (keywordTree.treeDictionary.NodeselectedList.Count > 0 &&
                                        !keywordTree.treeDictionary.NodeselectedList.Contains(currentNode)) // √©vite la rafale
                                    {
                                        IpdTreeNode runner = keywordTree.treeDictionary.NodeselectedList[0];
                                        while (runner != null && runner != currentNode)
                                        {
                                            if (!runner.IsSelectedNode)
                                            {
                                                runner.IsSelectedNode = true;
                                                keywordTree.treeDictionary.NodeselectedList.Add(runner);
                                            }
                                            runner = (IpdTreeNode)runner.PrevVisibleNode;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // on appuie sur le control pour s√©lectionner
                                // On va unselect si on avait d√©j√É  click√© sur le node
                                if (keywordTree.treeDictionary.NodeselectedList.Contains(currentNode))
                                {
                                    // Ctrl on an already selected node removes it from the list
                                    // and returns, so it is not added back at the end.
                                    keywordTree.treeDictionary.NodeselectedList.Remove(currentNode);
                                    return;
                                }
                            }
                        }
                        else
                        {
                            // A plain click drops the whole previous selection before the clicked
                            // node is added.
                            keywordTree.treeDictionary.NodeselectedList.Clear();
                            keywordTree.treeDictionary.SelectedNode = null;
                        }

                        if (currentNode != null)
                        {
                            keywordTree.treeDictionary.NodeselectedList.Add(currentNode);
                            keywordTree.treeDictionary.SelectedNode = currentNode;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            #endregion
        }

        /// <summary>
        /// Starts a drag on a left-button move. In edit mode with a selection, the drag is refused
        /// if any selected node is a root; otherwise recursive clones of the selected elements are
        /// dragged. In other cases the non-root node under the pointer is dragged alone as a
        /// KeywordTreeElem, which other trees accept as a copy.
        /// </summary>
        private void treeDictionary_MouseMove(object sender, MouseEventArgs e)
        {
            // on commence a faire une action de drag and drop.
            try
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    if (btnEditMode.Checked && keywordTree.treeDictionary.NodeselectedList.Count > 0)
                    {
                        // s'il y a des valeurs de raci√É¬®re, on refuse le d√É¬©placement/copie
                        for (int i = 0; i < keywordTree.treeDictionary.NodeselectedList.Count; i++)
                        {
                            if (keywordTree.treeDictionary.NodeselectedList[i].Level == 0)
                            {
                                return;
                            }
                        }
                        List<KeywordTreeElem> lstKWElems = DDGetSelectedKeywords(keywordTree.treeDictionary.NodeselectedList.ToArray());
                        if (lstKWElems != null)
                        {
                            m_DoingDragDrop = true;
                            // DoDragDrop does not return until the drop or cancel is finished, so
                            // the drop handlers run inside this call.
                            keywordTree.treeDictionary.DoDragDrop(lstKWElems, DragDropEffects.All);
                        }
                    }
                    else
                    {
                        IpdTreeNode currentNodeClicked = (IpdTreeNode)keywordTree.treeDictionary.GetNodeAt(e.X, e.Y);
                        if (currentNodeClicked != null && currentNodeClicked.Level > 0 && currentNodeClicked.Tag != null)
                        {
                            m_DoingDragDrop = true;
                            keywordTree.treeDictionary.DoDragDrop((KeywordTreeElem)currentNodeClicked.Tag, DragDropEffects.All);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Fonction qui renvoi la liste des keywords qui sont s√©lectionn√©s dans l'arbre des mots-cl√©s. 
        /// Utilis√© pour le Drag and drop.
        /// </summary>
        /// <returns>liste de KeywordTreeElem</returns>
        private List<KeywordTreeElem> DDGetSelectedKeywords(IpdTreeNode[] ipdTreeNode)
        {
            // Tags that are not KeywordTreeElem are skipped. Each kept element is a recursive
            // clone, so the dragged data carries its subtree and is separate from the tree's own
            // elements.
            List<KeywordTreeElem> keywordList = new List<KeywordTreeElem>();
            try
            {
                for (int i = 0; i < ipdTreeNode.Length; i++)
                {
                    if (ipdTreeNode[i].Tag is KeywordTreeElem)
                    {
                        keywordList.Add((KeywordTreeElem)((KeywordTreeElem)ipdTreeNode[i].Tag).CloneRecursif());
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return keywordList;
        }

        /// <summary>
        /// Returns true only when both nodes carry KeywordTreeElem tags with the same
        /// KeywordTreeID; null nodes or tags give false.
        /// </summary>
        private bool IsFromSameDictionary(IpdTreeNode _source, IpdTreeNode _target)
        {
            bool ok = false;
            try
            {
                if (_source != null && _target != null)
                {
                    if (_source.Tag != null && _target.Tag != null)
                    {
                        KeywordTreeElem sourceKeywordTreeElem = (KeywordTreeElem)_source.Tag;
                        if (_target.Level >= 0) // on verifie que le target est d√É¬©j√É  dans un keyword
                        {
                            KeywordTreeElem targetKeywordTreeElem = (KeywordTreeElem)_target.Tag;
                            if ((sourceKeywordTreeElem != null && targetKeywordTreeElem != null) &&
                               sourceKeywordTreeElem.KeywordTreeID.Value == targetKeywordTreeElem.KeywordTreeID.Value)
                            {
                                ok = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return ok;
        }

        /// <summary>
        /// Positionne le dictionaire pour permettre de sauvegarder les mots-cl√©s s√©lectionn√©s
        /// </summary>
        /// <param name="_assign"></param>
        /// <param name="_add">true -> c'est le cas d'un add, false c'est le cas d'un envoi de liste de keyword à partir d'un constructeur</param>
        private void SetAssignPossible(bool _assign, bool _add)
        {
            // Updates the tree's assign and add flags, then the toolbar state through
            // I_SetAssignPossible on the UI thread. DoInvoke is used only once the window handle
            // exists, since invoking needs a handle. Turning assignment off also forces
            // AddPossible off whatever _add says. A ThreadAbortException is caught on its own and
            // not logged.
            try
            {
                if (!_assign)
                {
                    keywordTree.IsAssignPossible = false;
                    keywordTree.AddPossible = false;
                }
                else
                {
                    keywordTree.IsAssignPossible = _assign;
                    keywordTree.AddPossible = _add;
                }
                if (this.IsHandleCreated)
                {
                    StaticMatrixFunction.DoInvoke(new CCShowDelegate.DelegateDoWithBool(I_SetAssignPossible), _assign);
                }
            }
            catch (ThreadAbortException)
            {
                // rien  faire
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Appel√© par SetAssignPossible en mode invoke.
        /// </summary>
        /// <param name="_edit"></param>
        private void I_SetAssignPossible(bool _edit)
        {
            // Clear and Apply are enabled by the flag. Apply is drawn checked only outside edit
            // mode, and forced unchecked while editing.
            try
            {
                btnClearSelection.Enabled = _edit;
                if (btnEditMode.Checked)
                {
                    btnApply.Checked = false;
                }
                else
                {
                    btnApply.Checked = _edit;
                }
                btnApply.Enabled = _edit;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// *************************************
        /// Fonction qui met √† jour le caption de l'application.
        /// *************************************
        /// </summary>
        /// <param name="_name">nom du dictionnaire</param>
        /// <returns>true si le caption a √©t√© mis √† jour</returns>
        private bool UpdateApplicationLabel(string _name)
        {
            // Sets the parent window's caption through IParentForm: the no-dictionary text for a
            // null or empty name, otherwise the prefix followed by the name. Returns false when
            // there is no parent form, or when the cast or the call throws, which is logged.
            try
            {
                if (this.ParentForm != null)
                {
                    string appCaption = "";
                    if (_name == null || _name.Length == 0)
                    {
                        appCaption = CultureManager.RsxMgr.GetString("DICTIONARY_CAPTION_NO_DICT");
                    }
                    else
                    {
                        appCaption = CultureManager.RsxMgr.GetString("DICTIONARY_CAPTION_WITH_DICT") + _name;
                    }
                    ((IParentForm)this.ParentForm).SetParentLabel(this, appCaption);
                    return true;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Clears all keyword assignment: assignment is disabled, every node from the root down is
        /// unselected, and the refresh thread is woken to repaint.
        /// </summary>
        public void ResetKeyword()
        {
            try
            {
                SetAssignPossible(false, false);
                if (keywordTree.treeDictionary.Nodes != null && keywordTree.treeDictionary.Nodes.Count > 0)
                {
                    keywordTree.RecursiveUnselectAll((IpdTreeNode)keywordTree.treeDictionary.Nodes[0]);
                }
                m_ManualResetEventRefreshTree.Set();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Called by the listener to allow assignment; _AddPossible is passed on as the tree's
        /// AddPossible flag.
        /// </summary>
        public void SetEditable(bool _AddPossible)
        {
            try
            {
                SetAssignPossible(true, _AddPossible);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Positionne les mot-cl√©s d√©j√  choisi dans la liste des 
        /// mot-cl√©s suceptibles d'√®tre choisi
        /// </summary>
        /// <param name="_Keywords">les mots-cl√©s que l'on souhaitent s√©lectionner</param>
        public void SetKeywords(KeywordOperations.CDictionaryItem[] _Keywords)
        {
            // Selects, in the loaded dictionary, every element whose node ID matches one of the
            // given items. An empty array resets the selection instead. Elements with ID 0 and
            // null items are skipped. Every element is compared with every item, so the cost grows
            // with their product. A repaint is requested at the end.
            try
            {
                if (_Keywords.Length == 0)
                {
                    ResetKeyword();
                    return;
                }
                if (_Keywords != null && keywordTree.treeDictionary.Nodes != null && keywordTree.treeDictionary.Nodes.Count > 0 &&
                    _Keywords.Length > 0)
                {
                    //on s√©lectionne les keywords pr√©sents dans le tableau dans le dictionary d√©j√  charg√©.
                    foreach (KeywordTreeElem kwtreeelem in keywordTree.CurrentKeywordTree.KeywordTreeElems.FlatList)
                    {
                        foreach (KeywordOperations.CDictionaryItem di in _Keywords)
                        {
                            if (di != null)
                            {
                                if (kwtreeelem.ID.Value != 0 && di.NodeID == kwtreeelem.ID.Value)
                                {
                                    keywordTree.SelectKeyword(kwtreeelem, false);
                                }
                            }
                        }
                    }
                }
                m_ManualResetEventRefreshTree.Set();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Same as the node-ID overload, but it matches on keyword text, exact and case-sensitive,
        /// and disables assignment first. For example, {"Cat"} selects every element whose keyword
        /// is "Cat", which can be several nodes in different branches. Empty strings are skipped.
        /// </summary>
        public void SetKeywords(string[] _Keywords)
        {
            try
            {
                if (_Keywords.Length == 0)
                {
                    ResetKeyword();
                    return;
                }
                SetAssignPossible(false, false);
                if (_Keywords != null && keywordTree.treeDictionary.Nodes != null && keywordTree.treeDictionary.Nodes.Count > 0 &&
                    _Keywords.Length > 0)
                {
                    //on s√©lectionne les keywords pr√©sents dans le tableau dans le dictionary d√©j√  charg√©.
                    foreach (KeywordTreeElem kwtreeelem in keywordTree.CurrentKeywordTree.KeywordTreeElems.FlatList)
                    {
                        foreach (string kw in _Keywords)
                        {
                            if (kw != "")
                            {
                                if (kw == kwtreeelem.Keyword.Value.Value.Value)
                                {
                                    keywordTree.SelectKeyword(kwtreeelem, false);
                                }
                            }
                        }
                    }
                }
                m_ManualResetEventRefreshTree.Set();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Part of the IKeywordControler contract; keyword objects are not used for selection here.
        /// </summary>
        public void SetKeywords(Keyword[] _Keywords)
        {
        }

        /// <summary>
        /// Called by the listener to forbid assignment; the same as SetAssignPossible(false,
        /// false).
        /// </summary>
        public void SetNotEditable()
        {
            try
            {
                SetAssignPossible(false, false);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Checking the button raises btnEditMode_CheckedChanged, which takes the lock and enters
        /// edit mode; without the EDIT right nothing happens.
        /// </summary>
        public void SetEditMode()
        {
            try
            {
                if (CUserManager.UserManager.CanI(DICTIONARY.EDIT, new int[] { this.CurrentKeywordTreeID }))
                {
                    this.btnEditMode.Checked = true;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Body of the background thread started by WakeUp. It loops forever, waiting on the reset
        /// event, resetting it, pausing 200 ms and repainting. Signals that arrive during the pause
        /// leave the event set, so any burst of Set calls gives one more pass rather than one per
        /// call. A ThreadAbortException ends the loop; other exceptions are logged and the loop
        /// continues.
        /// </summary>
        public void RefreshTree()
        {
            try
            {
                while (true)
                {
                    try
                    {
                        m_ManualResetEventRefreshTree.WaitOne();
                        // Resetting right after the wait means that only Set calls made from now
                        // on cause the next pass.
                        m_ManualResetEventRefreshTree.Reset();
                        Thread.Sleep(200);
                        doRefreshTree();
                    }
                    catch (ThreadAbortException)
                    {
                        return;
                    }
                    catch (Exception e)
                    {
                        CLog.Log.AddException(m_LogType, e);
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Repaints the tree at once when already on the UI thread, otherwise posts Refresh through
        /// DoBeginInvoke. The test is made on FormMatrix, so the tree is expected to live on the
        /// same thread as that form.
        /// </summary>
        private void doRefreshTree()
        {
            try
            {
                if (!StaticMatrixFunction.FormMatrix.InvokeRequired)
                {
                    keywordTree.treeDictionary.Refresh();
                }
                else
                {
                    StaticMatrixFunction.DoBeginInvoke(new CCShowDelegate.DelegateDo(keywordTree.treeDictionary.Refresh));
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }//end doRefreshTree

        #region Code genere par Windows Form Designer

        /// <summary>
        /// Unsubscribes from the tree's GridDeleted event before disposing the designer components
        /// and the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            keywordTree.GridDeleted -= new ucKeywordTree.GridDeletedHandler(keywordTree_GridDeleted);
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. The edit, clear-selection, apply and add buttons and the keyword
        /// combo start disabled, and the keyword and description panels start hidden. The handlers
        /// wired here stay attached for the control's lifetime, while the tree's mouse, drag,
        /// select and delete handlers are attached at run time by WakeUp and SetDictionaryEditMode.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.BottomToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.TopToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.DictionaryToolStrip = new LorviDor.IpdToolStrip();
            this.parentMenuFile = new System.Windows.Forms.ToolStripDropDownButton();
            this.menuItemNew = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemRename = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItempublish = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemImport = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemExport = new System.Windows.Forms.ToolStripMenuItem();
            this.parentMenuView = new System.Windows.Forms.ToolStripDropDownButton();
            this.menuItemShowDesc = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnEditMode = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnClearSelection = new System.Windows.Forms.ToolStripButton();
            this.btnApply = new System.Windows.Forms.ToolStripButton();
            this.RightToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.LeftToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.ContentPanel = new System.Windows.Forms.ToolStripContentPanel();
            this.DictionaryToolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.panelDesc = new System.Windows.Forms.Panel();
            this.txtDictDesc = new System.Windows.Forms.TextBox();
            this.lblDictDesc = new System.Windows.Forms.Label();
            this.panelMainView = new System.Windows.Forms.Panel();
            this.panelTree = new System.Windows.Forms.Panel();
            this.keywordTree = new ucKeywordTree();
            this.panelKeyword = new System.Windows.Forms.Panel();
            this.cbKeyword = new System.Windows.Forms.ComboBox();
            this.btnAddKW = new LorviDor.IpdButton();
            this.lblKeyword = new System.Windows.Forms.Label();
            this.ctxtMenuTree = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.barItemRename = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.barItemParticipant = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.barItemRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.DictionaryToolStrip.SuspendLayout();
            this.DictionaryToolStripContainer.TopToolStripPanel.SuspendLayout();
            this.DictionaryToolStripContainer.SuspendLayout();
            this.panelDesc.SuspendLayout();
            this.panelMainView.SuspendLayout();
            this.panelTree.SuspendLayout();
            this.panelKeyword.SuspendLayout();
            this.ctxtMenuTree.SuspendLayout();
            this.SuspendLayout();
            // 
            // BottomToolStripPanel
            // 
            this.BottomToolStripPanel.Location = new System.Drawing.Point(0, 0);
            this.BottomToolStripPanel.Name = "BottomToolStripPanel";
            this.BottomToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.BottomToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.BottomToolStripPanel.Size = new System.Drawing.Size(0, 0);
            // 
            // TopToolStripPanel
            // 
            this.TopToolStripPanel.Location = new System.Drawing.Point(0, 0);
            this.TopToolStripPanel.Name = "TopToolStripPanel";
            this.TopToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.TopToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.TopToolStripPanel.Size = new System.Drawing.Size(0, 0);
            // 
            // DictionaryToolStrip
            // 
            this.DictionaryToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.DictionaryToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.DictionaryToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.parentMenuFile,
            this.parentMenuView,
            this.toolStripSeparator1,
            this.btnEditMode,
            this.toolStripSeparator2,
            this.btnClearSelection,
            this.btnApply});
            this.DictionaryToolStrip.Location = new System.Drawing.Point(0, 0);
            this.DictionaryToolStrip.Name = "DictionaryToolStrip";
            this.DictionaryToolStrip.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.DictionaryToolStrip.Size = new System.Drawing.Size(674, 25);
            this.DictionaryToolStrip.Stretch = true;
            this.DictionaryToolStrip.TabIndex = 1;
            // 
            // parentMenuFile
            // 
            this.parentMenuFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.parentMenuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemNew,
            this.menuItemRename,
            this.toolStripSeparator4,
            this.menuItemOpen,
            this.ToolStripMenuItempublish,
            this.toolStripSeparator5,
            this.menuItemDelete,
            this.toolStripSeparator6,
            this.menuItemImport,
            this.menuItemExport});
            this.parentMenuFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.parentMenuFile.Name = "parentMenuFile";
            this.parentMenuFile.Size = new System.Drawing.Size(36, 22);
            this.parentMenuFile.Text = "File";
            this.parentMenuFile.DropDownOpening += new System.EventHandler(this.parentMenuFile_DropDownOpening);
            // 
            // menuItemNew
            // 
            this.menuItemNew.Name = "menuItemNew";
            this.menuItemNew.Size = new System.Drawing.Size(124, 22);
            this.menuItemNew.Text = "New";
            this.menuItemNew.Click += new System.EventHandler(this.menuItemNew_Click);
            // 
            // menuItemRename
            // 
            this.menuItemRename.Name = "menuItemRename";
            this.menuItemRename.Size = new System.Drawing.Size(124, 22);
            this.menuItemRename.Text = "Rename";
            this.menuItemRename.Click += new System.EventHandler(this.menuItemRename_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(121, 6);
            // 
            // menuItemOpen
            // 
            this.menuItemOpen.Name = "menuItemOpen";
            this.menuItemOpen.Size = new System.Drawing.Size(124, 22);
            this.menuItemOpen.Text = "Open";
            this.menuItemOpen.Click += new System.EventHandler(this.menuItemOpen_Click);
            // 
            // ToolStripMenuItempublish
            // 
            this.ToolStripMenuItempublish.Name = "ToolStripMenuItempublish";
            this.ToolStripMenuItempublish.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItempublish.Text = "Publish";
            this.ToolStripMenuItempublish.Click += new System.EventHandler(this.ToolStripMenuItempublish_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(121, 6);
            // 
            // menuItemDelete
            // 
            this.menuItemDelete.Name = "menuItemDelete";
            this.menuItemDelete.Size = new System.Drawing.Size(124, 22);
            this.menuItemDelete.Text = "Delete";
            this.menuItemDelete.Click += new System.EventHandler(this.menuItemDelete_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(121, 6);
            // 
            // menuItemImport
            // 
            this.menuItemImport.Name = "menuItemImport";
            this.menuItemImport.Size = new System.Drawing.Size(124, 22);
            this.menuItemImport.Text = "Import";
            this.menuItemImport.Click += new System.EventHandler(this.menuItemImport_Click);
            // 
            // menuItemExport
            // 
            this.menuItemExport.Name = "menuItemExport";
            this.menuItemExport.Size = new System.Drawing.Size(124, 22);
            this.menuItemExport.Text = "Export";
            this.menuItemExport.Click += new System.EventHandler(this.menuItemExport_Click);
            // 
            // parentMenuView
            // 
            this.parentMenuView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.parentMenuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemShowDesc});
            this.parentMenuView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.parentMenuView.Name = "parentMenuView";
            this.parentMenuView.Size = new System.Drawing.Size(42, 22);
            this.parentMenuView.Text = "View";
            // 
            // menuItemShowDesc
            // 
            this.menuItemShowDesc.Name = "menuItemShowDesc";
            this.menuItemShowDesc.Size = new System.Drawing.Size(167, 22);
            this.menuItemShowDesc.Text = "Show Description";
            this.menuItemShowDesc.Click += new System.EventHandler(this.menuItemShowDesc_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // btnEditMode
            // 
            this.btnEditMode.CheckOnClick = true;
            this.btnEditMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnEditMode.Enabled = false;
            this.btnEditMode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEditMode.Name = "btnEditMode";
            this.btnEditMode.Size = new System.Drawing.Size(29, 22);
            this.btnEditMode.Text = "Edit";
            this.btnEditMode.CheckedChanged += new System.EventHandler(this.btnEditMode_CheckedChanged);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // btnClearSelection
            // 
            this.btnClearSelection.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnClearSelection.Enabled = false;
            this.btnClearSelection.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnClearSelection.Name = "btnClearSelection";
            this.btnClearSelection.Size = new System.Drawing.Size(82, 22);
            this.btnClearSelection.Text = "Clear Selection";
            this.btnClearSelection.Click += new System.EventHandler(this.btnClearSelection_Click);
            // 
            // btnApply
            // 
            this.btnApply.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnApply.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnApply.Enabled = false;
            this.btnApply.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(38, 22);
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // RightToolStripPanel
            // 
            this.RightToolStripPanel.Location = new System.Drawing.Point(0, 0);
            this.RightToolStripPanel.Name = "RightToolStripPanel";
            this.RightToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.RightToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.RightToolStripPanel.Size = new System.Drawing.Size(0, 0);
            // 
            // LeftToolStripPanel
            // 
            this.LeftToolStripPanel.Location = new System.Drawing.Point(0, 0);
            this.LeftToolStripPanel.Name = "LeftToolStripPanel";
            this.LeftToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.LeftToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.LeftToolStripPanel.Size = new System.Drawing.Size(0, 0);
            // 
            // ContentPanel
            // 
            this.ContentPanel.Size = new System.Drawing.Size(742, 0);
            // 
            // DictionaryToolStripContainer
            // 
            // 
            // DictionaryToolStripContainer.BottomToolStripPanel
            // 
            this.DictionaryToolStripContainer.BottomToolStripPanelVisible = false;
            // 
            // DictionaryToolStripContainer.ContentPanel
            // 
            this.DictionaryToolStripContainer.ContentPanel.Size = new System.Drawing.Size(674, 0);
            this.DictionaryToolStripContainer.Dock = System.Windows.Forms.DockStyle.Top;
            this.DictionaryToolStripContainer.LeftToolStripPanelVisible = false;
            this.DictionaryToolStripContainer.Location = new System.Drawing.Point(0, 0);
            this.DictionaryToolStripContainer.Name = "DictionaryToolStripContainer";
            // 
            // DictionaryToolStripContainer.RightToolStripPanel
            // 
            this.DictionaryToolStripContainer.RightToolStripPanelVisible = false;
            this.DictionaryToolStripContainer.Size = new System.Drawing.Size(674, 24);
            this.DictionaryToolStripContainer.TabIndex = 2;
            this.DictionaryToolStripContainer.Text = "toolStripContainer1";
            // 
            // DictionaryToolStripContainer.TopToolStripPanel
            // 
            this.DictionaryToolStripContainer.TopToolStripPanel.Controls.Add(this.DictionaryToolStrip);
            this.DictionaryToolStripContainer.TopToolStripPanel.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // 
            // panelDesc
            // 
            this.panelDesc.Controls.Add(this.txtDictDesc);
            this.panelDesc.Controls.Add(this.lblDictDesc);
            this.panelDesc.Location = new System.Drawing.Point(0, 24);
            this.panelDesc.Name = "panelDesc";
            this.panelDesc.Size = new System.Drawing.Size(736, 96);
            this.panelDesc.TabIndex = 6;
            this.panelDesc.Visible = false;
            // 
            // txtDictDesc
            // 
            this.txtDictDesc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDictDesc.Location = new System.Drawing.Point(18, 24);
            this.txtDictDesc.MaxLength = 128;
            this.txtDictDesc.Multiline = true;
            this.txtDictDesc.Name = "txtDictDesc";
            this.txtDictDesc.ReadOnly = true;
            this.txtDictDesc.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDictDesc.Size = new System.Drawing.Size(699, 60);
            this.txtDictDesc.TabIndex = 1;
            // 
            // lblDictDesc
            // 
            this.lblDictDesc.AutoSize = true;
            this.lblDictDesc.Location = new System.Drawing.Point(15, 5);
            this.lblDictDesc.Name = "lblDictDesc";
            this.lblDictDesc.Size = new System.Drawing.Size(108, 13);
            this.lblDictDesc.TabIndex = 0;
            this.lblDictDesc.Text = "Dictionary description";
            // 
            // panelMainView
            // 
            this.panelMainView.Controls.Add(this.panelTree);
            this.panelMainView.Controls.Add(this.panelKeyword);
            this.panelMainView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMainView.Location = new System.Drawing.Point(0, 24);
            this.panelMainView.Name = "panelMainView";
            this.panelMainView.Size = new System.Drawing.Size(674, 445);
            this.panelMainView.TabIndex = 7;
            // 
            // panelTree
            // 
            this.panelTree.Controls.Add(this.keywordTree);
            this.panelTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTree.Location = new System.Drawing.Point(0, 0);
            this.panelTree.Name = "panelTree";
            this.panelTree.Size = new System.Drawing.Size(674, 445);
            this.panelTree.TabIndex = 6;
            // 
            // keywordTree
            // 
            this.keywordTree.AddPossible = false;
            this.keywordTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.keywordTree.IsAssignPossible = false;
            this.keywordTree.IsInEditMode = false;
            this.keywordTree.IsInFilterMode = false;
            this.keywordTree.Location = new System.Drawing.Point(0, 0);
            this.keywordTree.Name = "keywordTree";
            this.keywordTree.Recursive = false;
            this.keywordTree.ShowRecursiveCheckBox = false;
            this.keywordTree.Size = new System.Drawing.Size(674, 445);
            this.keywordTree.TabIndex = 0;
            // 
            // panelKeyword
            // 
            this.panelKeyword.Controls.Add(this.cbKeyword);
            this.panelKeyword.Controls.Add(this.btnAddKW);
            this.panelKeyword.Controls.Add(this.lblKeyword);
            this.panelKeyword.Location = new System.Drawing.Point(0, 0);
            this.panelKeyword.Name = "panelKeyword";
            this.panelKeyword.Size = new System.Drawing.Size(736, 53);
            this.panelKeyword.TabIndex = 5;
            this.panelKeyword.Visible = false;
            // 
            // cbKeyword
            // 
            this.cbKeyword.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbKeyword.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cbKeyword.Enabled = false;
            this.cbKeyword.FormattingEnabled = true;
            this.cbKeyword.Location = new System.Drawing.Point(82, 18);
            this.cbKeyword.Name = "cbKeyword";
            this.cbKeyword.Size = new System.Drawing.Size(542, 21);
            this.cbKeyword.TabIndex = 3;
            this.cbKeyword.SelectedIndexChanged += new System.EventHandler(this.cbKeyword_SelectedIndexChanged);
            this.cbKeyword.Leave += new System.EventHandler(this.cbKeyword_Leave);
            this.cbKeyword.Enter += new System.EventHandler(this.cbKeyword_Enter);
            this.cbKeyword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbKeyword_KeyPress);
            this.cbKeyword.TextUpdate += new System.EventHandler(this.cbKeyword_TextUpdate);
            this.cbKeyword.DropDown += new System.EventHandler(this.cbKeyword_DropDown);
            this.cbKeyword.TextChanged += new System.EventHandler(this.cbKeyword_TextChanged);
            // 
            // btnAddKW
            // 
            this.btnAddKW.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddKW.AutoCheck = false;
            this.btnAddKW.AutoPaintButton = true;
            this.btnAddKW.BackColor = System.Drawing.Color.Transparent;
            this.btnAddKW.ButtonColorFrom = System.Drawing.Color.White;
            this.btnAddKW.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnAddKW.Checked = false;
            this.btnAddKW.CheckedState = LorviDor.IpdButton.enumCheckState.HalfChecked;
            this.btnAddKW.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAddKW.DisplayMode = LorviDor.IpdButton.DisplayModes.Images;
            this.btnAddKW.Enabled = false;
            this.btnAddKW.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnAddKW.EnabledColorTo = System.Drawing.Color.White;
            this.btnAddKW.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddKW.ForeColorButton = System.Drawing.Color.Black;
            this.btnAddKW.ImageAlign = LorviDor.IpdButton.enumImageAlign.Center;
            this.btnAddKW.IndexImageChecked = -1;
            this.btnAddKW.IndexImageDisable = -1;
            this.btnAddKW.IndexImageEnable = -1;
            this.btnAddKW.IndexImageMouseHover = -1;
            this.btnAddKW.LinkSurroundToAutoCheck = false;
            this.btnAddKW.Location = new System.Drawing.Point(642, 15);
            this.btnAddKW.MyImageList = null;
            this.btnAddKW.Name = "btnAddKW";
            this.btnAddKW.NextControlToFocus = null;
            this.btnAddKW.PreviousControlToFocus = null;
            this.btnAddKW.RadiusButton = 10F;
            this.btnAddKW.ResizeSurroundedButton = 4;
            this.btnAddKW.ShowFocus = true;
            this.btnAddKW.Size = new System.Drawing.Size(75, 23);
            this.btnAddKW.SpaceSeparator = false;
            this.btnAddKW.Surround = false;
            this.btnAddKW.SurroundAllow = false;
            this.btnAddKW.SurroundColor = System.Drawing.Color.Empty;
            this.btnAddKW.SurroundType = LorviDor.IpdButton.enumSurroundType.Rounded;
            this.btnAddKW.TabIndex = 2;
            this.btnAddKW.TabStop = false;
            this.btnAddKW.Text = "Add";
            this.btnAddKW.TextAjust = LorviDor.IpdButton.enumTextAjust.TextCenterRight;
            this.btnAddKW.TextAlign = LorviDor.IpdButton.enumTextAlign.Center;
            this.btnAddKW.TextButton = "Add";
            this.btnAddKW.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnAddKW.Click += new System.EventHandler(this.btnAddKW_Click);
            // 
            // lblKeyword
            // 
            this.lblKeyword.Location = new System.Drawing.Point(15, 18);
            this.lblKeyword.Name = "lblKeyword";
            this.lblKeyword.Size = new System.Drawing.Size(70, 13);
            this.lblKeyword.TabIndex = 0;
            this.lblKeyword.Text = "Keyword:";
            // 
            // ctxtMenuTree
            // 
            this.ctxtMenuTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.barItemRename,
            this.toolStripSeparator3,
            this.barItemParticipant,
            this.toolStripSeparator7,
            this.barItemRemove});
            this.ctxtMenuTree.Name = "ctxtMenuTree";
            this.ctxtMenuTree.Size = new System.Drawing.Size(171, 82);
            this.ctxtMenuTree.Opening += new System.ComponentModel.CancelEventHandler(this.ctxtMenuTree_Opening);
            // 
            // barItemRename
            // 
            this.barItemRename.Name = "barItemRename";
            this.barItemRename.Size = new System.Drawing.Size(170, 22);
            this.barItemRename.Text = "Rename";
            this.barItemRename.Click += new System.EventHandler(this.barItemRenKW_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(167, 6);
            // 
            // barItemParticipant
            // 
            this.barItemParticipant.Name = "barItemParticipant";
            this.barItemParticipant.Size = new System.Drawing.Size(170, 22);
            this.barItemParticipant.Text = "Set As Participant";
            this.barItemParticipant.Click += new System.EventHandler(this.barItemParticipant_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(167, 6);
            // 
            // barItemRemove
            // 
            this.barItemRemove.Name = "barItemRemove";
            this.barItemRemove.Size = new System.Drawing.Size(170, 22);
            this.barItemRemove.Text = "Remove";
            this.barItemRemove.Click += new System.EventHandler(this.barItemRemoveKW_Click);
            // 
            // KeywordTreeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelMainView);
            this.Controls.Add(this.panelDesc);
            this.Controls.Add(this.DictionaryToolStripContainer);
            this.Name = "KeywordTreeForm";
            this.Size = new System.Drawing.Size(674, 469);
            this.DictionaryToolStrip.ResumeLayout(false);
            this.DictionaryToolStrip.PerformLayout();
            this.DictionaryToolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.DictionaryToolStripContainer.TopToolStripPanel.PerformLayout();
            this.DictionaryToolStripContainer.ResumeLayout(false);
            this.DictionaryToolStripContainer.PerformLayout();
            this.panelDesc.ResumeLayout(false);
            this.panelDesc.PerformLayout();
            this.panelMainView.ResumeLayout(false);
            this.panelTree.ResumeLayout(false);
            this.panelKeyword.ResumeLayout(false);
            this.ctxtMenuTree.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion // fin code g√©n√©rer par Windows form Designer

        private ToolStripPanel BottomToolStripPanel;
        private ToolStripPanel TopToolStripPanel;
        /// <summary>
        /// Toolbar with the File and View menus and the edit, clear-selection and apply buttons,
        /// hosted in the container's top panel.
        /// </summary>
        private IpdToolStrip DictionaryToolStrip;
        private ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// CheckOnClick makes each click flip Checked, and its CheckedChanged handler takes or
        /// releases the database lock.
        /// </summary>
        private ToolStripButton btnEditMode;
        private ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// Enabled by I_SetAssignPossible and DoAfterTreeSelect; clears either the assigned
        /// keywords or the edit selection, depending on the mode.
        /// </summary>
        private ToolStripButton btnClearSelection;
        /// <summary>
        /// Enabled only while assignment is possible; clicking it sends the chosen keywords to the
        /// active listener through DoApply.
        /// </summary>
        private ToolStripButton btnApply;
        private ToolStripPanel RightToolStripPanel;
        private ToolStripPanel LeftToolStripPanel;
        private ToolStripContentPanel ContentPanel;
        private ToolStripContainer DictionaryToolStripContainer;
        /// <summary>
        /// Read-only description area, toggled by DoShowHideDesc and restored from layout tag 336.
        /// </summary>
        private Panel panelDesc;
        private Panel panelMainView;
        /// <summary>
        /// Filled from the database by GetDescription each time a dictionary is opened, created or
        /// renamed.
        /// </summary>
        private TextBox txtDictDesc;
        private Label lblDictDesc;
        /// <summary>
        /// Holds the keyword combo and Add button; it is visible and docked only in edit mode.
        /// </summary>
        private Panel panelKeyword;
        private Panel panelTree;
        /// <summary>
        /// Tree control that holds the linked dictionary, its selection lists and its edit and
        /// assign flags.
        /// </summary>
        private ucKeywordTree keywordTree;
        private Label lblKeyword;
        /// <summary>
        /// Enabled only in edit mode with exactly one selected node and non-blank combo text.
        /// </summary>
        private IpdButton btnAddKW;
        private ToolStripDropDownButton parentMenuFile;
        private ToolStripMenuItem menuItemNew;
        private ToolStripMenuItem menuItemRename;
        private ToolStripMenuItem menuItemOpen;
        private ToolStripMenuItem menuItemDelete;
        private ToolStripMenuItem menuItemImport;
        private ToolStripMenuItem menuItemExport;
        private ToolStripDropDownButton parentMenuView;
        /// <summary>
        /// Its text always names the next action, show or hide, and is kept in step with
        /// panelDesc.Visible.
        /// </summary>
        private ToolStripMenuItem menuItemShowDesc;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator6;
        /// <summary>
        /// Editable combo bound to the filtered keyword list; its maximum length is set in the
        /// constructor.
        /// </summary>
        private ComboBox cbKeyword;
        /// <summary>
        /// Enabled in the File menu only for a linked dictionary with the PUBLICATION right.
        /// </summary>
        private ToolStripMenuItem ToolStripMenuItempublish;
        /// <summary>
        /// Assigned to the tree only in edit mode; its Opening handler decides which items are
        /// enabled.
        /// </summary>
        private ContextMenuStrip ctxtMenuTree;
        private ToolStripMenuItem barItemRename;
        private ToolStripSeparator toolStripSeparator3;
        /// <summary>
        /// Its text is the state flag that barItemParticipant_Click reads, and ctxtMenuTree_Opening
        /// rewrites it from the first selected node's type.
        /// </summary>
        private ToolStripMenuItem barItemParticipant;
        private ToolStripSeparator toolStripSeparator7;
        /// <summary>
        /// Its text switches between singular and plural with the number of selected nodes.
        /// </summary>
        private ToolStripMenuItem barItemRemove;
    }
}

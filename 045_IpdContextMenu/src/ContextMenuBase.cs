/*
 * Provides an abstract base for the application's context menus, built on a WinForms
 * ContextMenuStrip. Derived menus build their items in InitToolStrip and set their texts in
 * ChangeLanguage; both run from the constructor and again each time the menu opens. The base also
 * fills the clipboard with exchange objects for copy or cut, and checks whether the clipboard
 * content may be pasted into a bin. It maps asset item IDs to asset IDs through a direct SQL
 * query, and caches the last loaded Bin. Every method logs its exceptions under MY_EVENT_ID
 * instead of letting them propagate.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using CLog = Log.CLog;
using RenlaNix;
using TorvoLinReturnCode;
using CIpRemoteDb;
using IpdDataObject;
using UserManager;
using System.Text;

namespace IpdContextMenu
{
    /// <summary>
    /// Holds the asset IDs, the user's choice over selected asset items and a byte flag passed
    /// along for a delete; the constructor only stores the three arguments, so the list is kept by
    /// reference.
    /// </summary>
    internal class DeleteAssetParameters
    {
        public List<int> ListID;
        public IPClipManager.SelectedAssetItemsChoice UserChoice;
        public byte ForceDelete;
        public DeleteAssetParameters(List<int> _ListID, IPClipManager.SelectedAssetItemsChoice _UserChoice, byte _forceDelete)
        {
            ListID = _ListID;
            UserChoice = _UserChoice;
            ForceDelete = _forceDelete;
        }
    }

    /// <summary>
    /// Classe qui implémente une classe ContextMenu commune à tout les contextes IPDirector Various
    /// </summary> 
    public abstract class ContextMenuBase : ContextMenuStrip, IDisposable
    {
        #region eventHandler

        /// <summary>
        /// Delegate for BeforeRefreshMenu Event
        /// </summary>
        public delegate void BeforeRefreshMenuEventHandler(object sender);

        /// <summary>
        /// Single backing delegate shared by the public BeforeRefreshMenu event and the private
        /// privateBeforeRefreshMenu event, so a handler added through either one is raised by
        /// PerformBeforeRefreshMenu.
        /// </summary>
        private BeforeRefreshMenuEventHandler m_BeforeRefreshMenu;

        public event BeforeRefreshMenuEventHandler BeforeRefreshMenu
        {
            add
            {
                m_BeforeRefreshMenu += value;
            }
            remove
            {
                m_BeforeRefreshMenu -= value;
            }
        }

        /// <summary>
        /// Adds and removes handlers on the same delegate as the public event, giving the class a
        /// second, private route to that invocation list.
        /// </summary>
        private event BeforeRefreshMenuEventHandler privateBeforeRefreshMenu
        {
            add
            {
                m_BeforeRefreshMenu += value;
            }
            remove
            {
                m_BeforeRefreshMenu -= value;
            }
        }

        ///<summary>
        /// Delegate for MenuClick Event
        ///</summary>
        public delegate void MenuClickEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Shared backing delegate for MenuClick and privateMenuClick, invoked only by
        /// PerformMenuClick.
        /// </summary>
        private MenuClickEventHandler m_MenuClick;

        public event MenuClickEventHandler MenuClick
        {
            add
            {
                m_MenuClick += value;
            }
            remove
            {
                m_MenuClick -= value;
            }
        }

        ///<summary>
        /// private delegate for MenuClick Event
        ///</summary>
        private event MenuClickEventHandler privateMenuClick
        {
            add
            {
                m_MenuClick += value;
            }
            remove
            {
                m_MenuClick -= value;
            }
        }

        /// <summary>
        /// Raises BeforeRefreshMenu with the given sender. If one handler throws, the exception is
        /// logged and the handlers after it in the invocation list do not run.
        /// </summary>
        protected void PerformBeforeRefreshMenu(object sender)
        {
            try
            {
                if (this.m_BeforeRefreshMenu != null)                
                    this.m_BeforeRefreshMenu(sender);
            }
            catch (Exception _Ex)
            {
                CLog.Log.AddException(MY_EVENT_ID, _Ex);
            }
        }
        #endregion

        #region Constantes/Variables
        /// <summary>
        /// Exposes the format registered in the constructor, whose Name is the key CopyCut stores
        /// its list under.
        /// </summary>
        public DataFormats.Format ClipboardFormat 
        {
            get
            {
                return m_Dataformat;
            }
        }
        /// <summary>
        /// Identifiant du type d'évènement pour le logger d'évènements
        /// </summary>
        protected int MY_EVENT_ID = 104;

        /// <summary>
        /// Log type and parent control under the short names the menus use.
        /// </summary>
        protected int d { get { return MY_EVENT_ID; } }
        protected int CLogClassID { get { return MY_EVENT_ID; } }
        protected int CLASSNAME { get { return MY_EVENT_ID; } }
        protected int m_ClassName { get { return MY_EVENT_ID; } }
        protected Control c { get { return m_ParentControl; } set { m_ParentControl = value; } }
        protected int m_ModuleName { get { return MY_EVENT_ID; } }
        protected int LogType { get { return MY_EVENT_ID; } }
        protected int LogID { get { return MY_EVENT_ID; } }
        protected Control m_MainControl { get { return m_ParentControl; } }
        public Control ParentControl { get { return m_ParentControl; } set { m_ParentControl = value; } }

        /// <summary>
        /// Variable contenant la chaîne associée au presse papier
        /// </summary>
        protected DataFormats.Format m_Dataformat;

        /// <summary>
        /// Control Contenant le menu
        /// </summary>
        protected Control m_ParentControl;

        /// <summary>
        /// Bin courant chargé depuis la base
        /// </summary>
        protected Bin m_Bin;

        #endregion
        #region Methods
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="_Container"></param>
        /// <param name="_ParentControl"></param>
        protected ContextMenuBase(System.ComponentModel.IContainer _Container, Control _ParentControl)
            : base(_Container)
        {
            // InitToolStrip and ChangeLanguage are abstract and are called here, so the overrides
            // run before the derived constructor body and must not depend on state it sets. If any
            // step throws, the rest is skipped and only a log entry remains, possibly leaving
            // Opening unhooked.
            try
            {
                this.SuspendLayout();
                this.m_ParentControl = _ParentControl;
                // GetFormat registers the name on first use and returns the same format
                // afterwards, so every menu instance shares one clipboard format.
                this.m_Dataformat = DataFormats.GetFormat("ClipboardOperation");
                this.InitToolStrip();
                this.ChangeLanguage();
                this.Size = new System.Drawing.Size(153, 48);

                // Hooking Opening makes the menu refresh its handlers' state and texts each time
                // it is shown.
                this.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenu_Opening);
                this.ResumeLayout(false);
            }
            catch (Exception _Ex)
            {
                CLog.Log.AddException(MY_EVENT_ID, _Ex);
            }
        }

        /// <summary>
        /// Lets BeforeRefreshMenu subscribers adjust state first, then reapplies texts through
        /// ChangeLanguage; overrides should keep this order so the texts reflect the updated state.
        /// </summary>
        protected virtual void RefreshMenu()
        {
            try
            {
                this.PerformBeforeRefreshMenu(this);
                this.ChangeLanguage();
            }
            catch(Exception _Ex)
            {
                CLog.Log.AddException(MY_EVENT_ID, _Ex);
            }
        }
        protected virtual void ContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                this.RefreshMenu();
            }
            catch (Exception _Ex)
            {
                CLog.Log.AddException(MY_EVENT_ID, _Ex);
            }
        }
        /// <summary>
        /// Puts the given IDs on the clipboard as a list of CExchangeObject, one per ID, each with
        /// Params = { "CUT" or "COPY", _IdGroup }. Nothing is written when the ID list is null or
        /// empty, or when the element type has no matching case.
        /// </summary>
        protected virtual void CopyCut(CIPRemoteConstants.GridElementType _ElementType, CIPRemoteConstants.PluginGridType _Plugin, List<int> _ListID, int _IdGroup, bool _IsCut)
        {
            CExchangeObject  _SourceElement       = null;
            List<CExchangeObject>  _ListElementGrid = null;
        
            try
            {
                if (_ListID != null && _ListID.Count > 0)
                {
                    _ListElementGrid = new List<CExchangeObject>();

                    List<int> _List = null;
                    // Most element types already carry the IDs to copy; asset items are first
                    // turned into the IDs of their assets.
                    switch (_ElementType)
                    {
                        case CIPRemoteConstants.GridElementType.Clip:
                        case CIPRemoteConstants.GridElementType.Asset: // the asset IDs of 054's asset grids and the Control Panel
                        case CIPRemoteConstants.GridElementType.Essence:
                        case CIPRemoteConstants.GridElementType.Story:
                        case CIPRemoteConstants.GridElementType.Group:
                            _List = _ListID;
                            break;

                        case CIPRemoteConstants.GridElementType.AssetItem:
                            _List = GetListAsset(_ListID);
                            break;
                    }
                    // An element type that has no case above leaves this null, and a failed or
                    // empty asset lookup leaves it empty. Either way the clipboard is left untouched.
                    if (_List != null && _List.Count > 0)
                    {
                        foreach (int _ID in _List)
                        {
                            _SourceElement = new CExchangeObject();

                            // Clip, Asset and AssetItem all become ClipFragment objects, so after
                            // the lookup above a pasted asset item is handled like a clip.
                            switch (_ElementType)
                            {
                                case CIPRemoteConstants.GridElementType.Clip:
                                case CIPRemoteConstants.GridElementType.Asset:
                                case CIPRemoteConstants.GridElementType.AssetItem:
                                    _SourceElement.Type = ExchangeObjectType.ClipFragment;
                                    break;

                                case CIPRemoteConstants.GridElementType.Essence:
                                    _SourceElement.Type = ExchangeObjectType.Essence;
                                    break;

                                case CIPRemoteConstants.GridElementType.Story:
                                    _SourceElement.Type = ExchangeObjectType.Story;
                                    break;
                                case CIPRemoteConstants.GridElementType.Group:
                                    _SourceElement.Type = ExchangeObjectType.Group;
                                    break;
                            }
                            _SourceElement.PrimaryKey = _ID;

                            // "CUT" is stored only when all three hold: _IsCut is true, _IdGroup
                            // is not -1, and the plugin is one of the four filter grids. For
                            // example, a cut from FilterStory with group 12 gives { "CUT", 12 };
                            // the same cut from any other grid, or with group -1, gives { "COPY",
                            // ... }.
                            if ((_IsCut) && (_IdGroup != -1))
                            {
                                if ((_Plugin == CIPRemoteConstants.PluginGridType.FilterStory)
                                || (_Plugin == CIPRemoteConstants.PluginGridType.FilterEssence)
                                || (_Plugin == CIPRemoteConstants.PluginGridType.FilterMediaClip)
                                || (_Plugin == CIPRemoteConstants.PluginGridType.FilterAssetFragment))
                                {
                                    _SourceElement.Params = new object[] { "CUT", _IdGroup };
                                }
                                else
                                {
                                    _SourceElement.Params = new object[] { "COPY", _IdGroup };
                                }
                            }
                            else
                            {
                                _SourceElement.Params = new object[] { "COPY", _IdGroup };
                            }
                            _ListElementGrid.Add(_SourceElement);
                        }
                        // The whole list is stored under the registered format name and replaces
                        // any earlier clipboard content.
                        DataObject ClipboardObject = new DataObject(this.ClipboardFormat.Name, _ListElementGrid);
                        Clipboard.SetDataObject(ClipboardObject);
                    }
                }
            }
            catch (Exception _Ex)
            {
                CLog.Log.AddException(MY_EVENT_ID, _Ex);
            }
        }

        /// <summary>
        /// Returns true only when the clipboard content may be pasted into _CurrentBin: the bin
        /// must be Standard and writable by the user, and the clipboard must hold a CExchangeObject
        /// list written by CopyCut from a different bin. Any exception, such as an empty list, is
        /// logged and yields false.
        /// </summary>
        protected bool IsDataInClipboard(Bin _CurrentBin)
        {
            bool _Ret = false;
            System.Windows.Forms.IDataObject _Element = null;
            try
            {
                if (_CurrentBin != null && _CurrentBin.Type.Value == CIPRemoteConstants.BinType.Standard)
                {
                    if (CUserManager.UserManager.CanI(UserManager.BIN.ADD, _CurrentBin.ID.Value))
                    {
                        _Element = Clipboard.GetDataObject();
                        if (_Element != null)
                        {
                            // Reads the data of the first format the clipboard reports rather than
                            // looking it up by ClipboardFormat's name, then checks its type below.
                            object o = _Element.GetData(_Element.GetFormats()[0]);

                            if (o is List<CExchangeObject>)
                            {
                                List<CExchangeObject> _UnknownObject = (List<CExchangeObject>)o;
                                // Only the first element is checked, and it stands for the whole
                                // list. Group objects never enable a paste.
                                if ((_UnknownObject[0].Type == ExchangeObjectType.ClipFragment)
                                || (_UnknownObject[0].Type == ExchangeObjectType.Essence)
                                ||(_UnknownObject[0].Type == ExchangeObjectType.Story))
                                {
                                    if ((_UnknownObject[0].Params != null) && (_UnknownObject[0].Params != null))
                                    {
                                        object[] _Params = (object[])_UnknownObject[0].Params;
                                        // Params[1] is the _IdGroup given to CopyCut. Pasting back
                                        // into the same bin is refused, so copying from bin 5 and
                                        // opening the menu on bin 5 gives false.
                                        if (_Params.Length == 2)
                                        {
                                            if (Convert.ToInt32(_Params[1]) != _CurrentBin.ID.Value)
                                            {
                                                if (_Params[0].ToString() == "CUT")
                                                {
                                                    // A cut also needs ADD rights on the source bin; the
                                                    // cast unboxes the int that CopyCut stored.
                                                    _Ret = CUserManager.UserManager.CanI(UserManager.BIN.ADD, (int)_Params[1]);
                                                }
                                                else if (_Params[0].ToString() == "COPY")
                                                {
                                                    _Ret = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception _Ex)
            {
                CLog.Log.AddException(MY_EVENT_ID, _Ex);
            }
            return _Ret;
        }
        /// <summary>
        /// Forwards a click to MenuClick subscribers with the typed event args; handler exceptions
        /// are logged and not rethrown.
        /// </summary>
        protected void PerformMenuClick<T>(object sender, ContextMenuEventArgs<T> e)
        {
            try
            {
                if (m_MenuClick != null)
                {
                    m_MenuClick(sender, e);
                }
            }
            catch(Exception _Ex)
            {
                CLog.Log.AddException(MY_EVENT_ID, _Ex);
            }
        }
        /// <summary>
        /// Abstract Method to set the language of Menu components
        /// </summary>
        public abstract void ChangeLanguage();


        /// <summary>
        /// 
        ///  1) Récupère les ID des Assets Associés aux AssetItems
        ///  passés en paramètres
        /// 
        /// </summary>
        protected List<int> GetListAsset(List<int> _ListAssetItem)
        {
            // Returns one asset ID per distinct asset, in the order of the first matching item in
            // the input. It returns an empty list when the query fails, and also when an exception
            // is caught.
            List<int> _ListID = null;
            CIpRemoteDb.CIpRemoteDb _CIpRemoteDb = null;
            SqlDataReader _Reader = null;

            try
            {
                _ListID = new List<int>();
                _CIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetListAsset", MY_EVENT_ID);

                System.Collections.Generic.Dictionary<int, int> _Dico = new Dictionary<int, int>();
                // The IN list is built by appending each ID followed by a comma; the comma after
                // the last ID is then overwritten with the closing parenthesis.
                StringBuilder _CommandLine = new StringBuilder("SELECT AssetID, ID FROM AssetItem WHERE ID IN (");

                foreach (int i in _ListAssetItem)
                {
                    _CommandLine.Append(i + ",");
                }
                _CommandLine[_CommandLine.Length - 1] = ')';

                if (_CIpRemoteDb.Select(ref _Reader, _CommandLine.ToString()) == TorvoLinReturnCode.General.Default.OK)
                {
                    while (_Reader.Read())
                    { 
                        // Only the first row seen for each asset is recorded, so the dictionary
                        // maps just that row's item ID to the asset. For example, rows (10,5),
                        // (10,6), (11,7) give the list [10, 11] and the dictionary {5→10, 7→11}.
                        if (!_ListID.Contains(_Reader.GetInt32(0)))
                        {
                            _ListID.Add(_Reader.GetInt32(0));
                            _Dico.Add(_Reader.GetInt32(1), _Reader.GetInt32(0));
                        }
                    }
                    _Reader.Close();
                    _Reader = null;
                    // The list is emptied and rebuilt in input order. Continuing the example,
                    // input [7, 6, 5] yields [11, 10]: item 6 is skipped because it is not a key.
                    _ListID.Clear();                    
                  
                    for (int j=0; j < _ListAssetItem.Count; j++)
                    {
                        if (_Dico.ContainsKey(_ListAssetItem[j]))
                        {
                            _ListID.Add(_Dico[_ListAssetItem[j]]);
                        }
                    }
                }

            }
            catch (Exception _Ex)
            {
                CLog.Log.AddException(MY_EVENT_ID, _Ex);
            }
            finally
            {
                // Both the reader and the database wrapper are released here whether or not the
                // query succeeded. A failure while releasing them is logged separately.
                try
                {
                    if (_Reader != null)
                    {
                        _Reader.Close();
                        _Reader = null;
                    }
                    if (_CIpRemoteDb != null)
                    {
                        _CIpRemoteDb.Destroy();
                        _CIpRemoteDb = null;
                    }
                }
                catch (Exception _Ex)
                {
                    CLog.Log.AddException(MY_EVENT_ID, _Ex);
                }
            }

            return _ListID;
        }
        #endregion

        /// <summary>
        /// Method to build a ToolStripMenuItem instance
        /// </summary>
        /// <typeparam name="T">Type of MenuItem Tag</typeparam>
        /// <param name="_Name">MenuItem Name</param>
        /// <param name="_MenuItemTag">MenuItem Tag</param>
        /// <param name="_ClickHandler">MenuItem ClickEvent Handler</param>
        /// <returns>The ToolStripMenuItem instanciated</returns>
        protected ToolStripMenuItem NewTSMenuItem<T>(string _Name, T _MenuItemTag, EventHandler _ClickHandler)
        {
            // Builds an item with the given name and tag and wires the optional click handler. The
            // text is not set here, and the item is not added to the menu.
            ToolStripMenuItem _CurrentItem = null;
            try
            {
                _CurrentItem = new ToolStripMenuItem();
                _CurrentItem.Name = _Name;
                _CurrentItem.Tag = _MenuItemTag;

                if (_ClickHandler != null)
                {
                    _CurrentItem.Click += _ClickHandler;
                }
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(MY_EVENT_ID, _ex);
            }
            return _CurrentItem;
        }

        /// <summary>
        /// Keeps one Bin in m_Bin and reloads it from the database only when the requested ID
        /// differs from the cached one; calling GetBin(7) twice loads once. A failed load clears
        /// the cache and returns null.
        /// </summary>
        protected Bin GetBin(int _IdBin, CIPRemoteConstants.PluginGridType _Plugin)
        {
            Bin _CurrentBin = null;
            try
            {
                // The second test reduces to the ID comparison because m_Bin is known to be
                // non-null there.
                if ((m_Bin == null) || ((m_Bin != null) && (m_Bin.ID.Value != _IdBin)))
                {
                    m_Bin = new Bin();
                    m_Bin.ID.Value = _IdBin;
                    if (!m_Bin.LoadFromDB(false))
                    {
                        m_Bin = null;
                    }
                }
                if (m_Bin != null)
                {
                    _CurrentBin = m_Bin;
                }
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(MY_EVENT_ID, _ex);
            }
            return _CurrentBin;
        }

        /// <summary>
        /// Méthode d'initialisation du ToolStrip du ContextMenuStrip
        /// (enlève le ToolStrip vide)
        /// </summary>
        protected abstract void InitToolStrip();

        /// <summary>
        /// Because the class lists IDisposable again, calls through that interface or through a
        /// ContextMenuBase reference reach this method, while calls through a Component reference
        /// go only to the base disposal. It disposes the base first, then drops the parent
        /// reference and unhooks Opening.
        /// </summary>
        public void Dispose()
        {
            try
            {               
                base.Dispose();
                if (this.m_ParentControl != null)
                {
                    this.m_ParentControl = null;
                }
                // Removal with a new delegate instance works because delegates compare equal by
                // target and method.
                this.Opening -= new System.ComponentModel.CancelEventHandler(this.ContextMenu_Opening);
            }
            catch (Exception _Ex)
            {
                CLog.Log.AddException(MY_EVENT_ID, _Ex);
            }
        }
    }
}

/*
 * BinManager keeps the bin tree in memory and answers lookups on it, passes element and position
 * queries to the data layer, and turns reorder calls into queued treatment requests.
 * InitBinManager, run by every constructor, subscribes to notification events, starts the AVSP
 * dequeue thread, builds the hierarchy and bin rules, creates a stopped refresh timer and starts
 * the rules-execution thread. The lookups share m_BinTree, and m_ListBinTreatmentRequest is filled
 * under m_lockListBinTreatmentRequest. Most methods catch and log their own exceptions and return
 * null, 0 or a non-OK code, so callers must check results rather than catch errors.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;

using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicIpdp;
using TORBETOR.IPDirector.Logic.LogicStatusPollingClient;
using TORBETOR.IPDirector.Logic.LogicUserManager;

namespace TORBETOR.IPDirector.Logic.LogicBin
{
    internal partial class BinManager : MngtActionBase,
                                ILogicPrivateBinManager,
                                ILogicInternalBinManager,
                                ILogicBinManager,
                                ILogicMngtActionBase,
                                IDisposable
    {
        #region Members
        /// <summary>
        /// Stays null for the default constructor, or when the object passed in does not implement
        /// ILogicUserManagerInternal; the UserManager property then falls back to the static user
        /// manager.
        /// </summary>
        private ILogicUserManagerInternal m_UserManager = null;

        // Objet données
        private ILogicNestedSetTreeInternal<ILogicBin, ILogicInternalBin, IDABin> m_BinHierarchy;
        /// <summary>
        /// Source for every lookup in this file: GetBin uses FlatList and Find, GetBins copies
        /// FlatList, and RootNode reads Root.
        /// </summary>
        private IDABinTree m_BinTree;
        /// <summary>
        /// Static, so all instances share one timer; each InitBinManager call replaces it with a
        /// new one.
        /// </summary>
        private static System.Threading.Timer m_RefreshHierachyChangedTimer;

        /// <summary>
        /// Worker started last in InitBinManager, after the request list it reads has been created.
        /// </summary>
        private IPThread m_BinRulesExecutionThread;

        /// <summary>
        /// Queue of pending treatment requests; ReordonneAll adds to it only under
        /// m_lockListBinTreatmentRequest.
        /// </summary>
        ListBinRules m_ListBinTreatmentRequest;

        /// <summary>
        /// Queue whose EventEnqueue event signals m_ManualResetDequeueAVSPEvent so the dequeue
        /// thread wakes up.
        /// </summary>
        CAVSPEventQueue m_AVSPEventQueue;
        /// <summary>
        /// Thread running DoWorkDequeueAVSPEvent, named so it can be told apart in thread lists.
        /// </summary>
        private IPThread m_ThreadAVSPEvent;
        /// <summary>
        /// Created unsignalled; s_AVSPEventQueue_EventEnqueue sets it.
        /// </summary>
        private System.Threading.ManualResetEvent m_ManualResetDequeueAVSPEvent;
        private UInt16 m_StatusThreadDequeueAVSPEvent = 0;

        #endregion * Members

        #region Public

        /// <summary>
        /// Evenements
        /// </summary>
        /// 

        #region BinForIPBrowseDeleted event

        private IPEvent<ILogicBinManager, ILogicBin> m_BinForIpBrowseDeleted = new IPEvent<ILogicBinManager, ILogicBin>(false);

        /// <summary>
        /// Every public event below follows the same pattern: add and remove forward the handler to
        /// an IPEvent field, and that field raises the event.
        /// </summary>
        public event IPEvent<ILogicBinManager, ILogicBin>.IPEventEventHandler eBinForIpBrowseDeleted
        {
            add { m_BinForIpBrowseDeleted.eEvent += value; }
            remove { m_BinForIpBrowseDeleted.eEvent -= value; }
        }
        #endregion


        #region BinUpdated event

        private IPEvent<ILogicBinManager, ILogicBin> m_BinUpdated = new IPEvent<ILogicBinManager, ILogicBin>(false);

        public event IPEvent<ILogicBinManager, ILogicBin>.IPEventEventHandler eBinUpdated
        {
            add { m_BinUpdated.eEvent += value; }
            remove { m_BinUpdated.eEvent -= value; }
        }
        #endregion

        #region HierarchyUpdated Event

        private IPEvent<ILogicBinManager, ILogicNestedSetTree<ILogicBin>> m_HierarchyChanged = new IPEvent<ILogicBinManager, ILogicNestedSetTree<ILogicBin>>(false);
        public event IPEvent<ILogicBinManager, ILogicNestedSetTree<ILogicBin>>.IPEventEventHandler eHierarchyChanged 
        {
            add { m_HierarchyChanged.eEvent += value; }
            remove { m_HierarchyChanged.eEvent -= value; }
        }

        /// <summary>
        /// Raises eHierarchyChanged with the current m_BinHierarchy as payload; any exception is
        /// logged and not rethrown to the caller.
        /// </summary>
        protected void PerformBinHierarchyChanged(BinManager _BinManager)
        {
            try
            {
                m_HierarchyChanged.RaiseEvent(_BinManager, m_BinHierarchy);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
        }
        #endregion

        #region BinElemAdded event

        private IPEvent<ILogicBinManager, ILogicBinElemAddedEventData> m_BinElemAdded = new IPEvent<ILogicBinManager, ILogicBinElemAddedEventData>(false);

        public event IPEvent<ILogicBinManager, ILogicBinElemAddedEventData>.IPEventEventHandler eBinElemAdded
        {
            add { m_BinElemAdded.eEvent += value; }
            remove { m_BinElemAdded.eEvent -= value; }
        }
        #endregion

        #region BinElemRemoved event

        private IPEvent<ILogicBinManager, ILogicBinElemRemovedEventData> m_BinElemRemoved = new IPEvent<ILogicBinManager, ILogicBinElemRemovedEventData>(false);

        public event IPEvent<ILogicBinManager, ILogicBinElemRemovedEventData>.IPEventEventHandler eBinElemRemoved
        {
            add { m_BinElemRemoved.eEvent += value; }
            remove { m_BinElemRemoved.eEvent -= value; }
        }
        #endregion

        /// <summary>
        /// Propriétés
        /// </summary>
        public ILogicNestedSetTree<ILogicBin> BinHierarchy
        {
            get
            {
                return m_BinHierarchy;
            }
        }

        public IDABin RootNode
        {
            get
            {
                return m_BinTree.Root;
            }
        }

        /// <summary>
        /// Explicit interface implementation, so the raw tree is reachable only through an
        /// ILogicPrivateBinManager reference.
        /// </summary>
        IDABinTree ILogicPrivateBinManager.BinTree
        {
            get
            {
                return m_BinTree;
            }
        }

        /// <summary>
        /// Gives a usable user manager even for an instance built without one, by returning
        /// LogicStaticInternal.Instance.UserManagerStatic in that case.
        /// </summary>
        public ILogicUserManagerInternal UserManager
        {
            get
            {
                if (m_UserManager == null)
                {
                    return LogicStaticInternal.Instance.UserManagerStatic;
                }
                return m_UserManager;
            }
        }


        
        /// <summary>
        /// Exposes the same list that ReordonneAll fills; callers reaching it this way bypass
        /// m_lockListBinTreatmentRequest.
        /// </summary>
        public ListBinRules ListBinTreatmentRequest
        {
            get
            {
                return m_ListBinTreatmentRequest;
            }
        }
        #endregion

        #region Private

        #region Members

        private Dictionary<int, BinElementsToDeleteData> m_BinToDeleteToAssetItems = new Dictionary<int, BinElementsToDeleteData>();
        private Dictionary<int, List<int>> m_AssetItemToBinsToDelete = new Dictionary<int, List<int>>();

        private Dictionary<int, int> m_ListBinOwner = new Dictionary<int, int>();
        private object m_LockIpBrowseBinDeletion = new object();
        private DateTime m_LastBinToDeleteDataPurge = DateTime.Now;

        protected string m_LogType = "BinManager";

        private object m_LockBinTreeHierarchy = new object();
        private Dictionary<int, ILogicBinRulesItem> m_ListBinRules = new Dictionary<int, ILogicBinRulesItem>();
        /// <summary>
        /// Guards adds to m_ListBinTreatmentRequest, because request producers and the
        /// rules-execution thread run on different threads.
        /// </summary>
        private object m_lockListBinTreatmentRequest = new object();

        #endregion * Members

        #region Constants

        public readonly int CLIP_PLAYLIST_OFFSET = 1073741824;

        #endregion * Constants

        #region Constructor

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public BinManager()
        {
            // m_UserManager stays null here, so InitBinManager treats this instance as the default
            // one and subscribes to the global connection, user, default-bin and date events.
            InitBinManager(true); //ON SUPPOSE QU'EN THEORIE L'INIT DU USERMANAGER ETAIT CORRECT, DONC Ã§A PERMET DEVITER LE KO AU LOGIN SI LE SERVEUR SETRANGE EN SOUPLESSE
        }

        /// <summary>
        /// Chains to the two-argument constructor with asynchronous init set to true.
        /// </summary>
        public BinManager(ILogicUserManager _UserManager)
            : this(_UserManager, true)//ON SUPPOSE QU'EN THEORIE L'INIT DU USERMANAGER ETAIT CORRECT, DONC Ã§A PERMET DEVITER LE KO AU LOGIN SI LE SERVEUR SETRANGE EN SOUPLESSE
        {
        }

        public BinManager(ILogicUserManager _UserManager, bool _AsyncInit)
        {
            // The as-cast gives null for a manager that lacks ILogicUserManagerInternal, and the
            // instance then initialises like the default one.
            m_UserManager = _UserManager as ILogicUserManagerInternal;
            InitBinManager(_AsyncInit);
        }

        #endregion * Constructor

        #region Methods

        /// <summary>
        /// Initialiser l'objet BinManager
        /// Il charge la base en terme de bin et initialise les évènements de base.
        /// </summary>
        private void InitBinManager(bool _AsyncInit)
        {
            // The whole initialisation sits in one try: if any step throws, the steps after it are
            // skipped and the exception is only logged, so construction still completes.
            try
            {
                //Le BinManager par defaut n'a pas de UserManager, il doit s'accrocher au par default.
                s_NbInstance++;

                // Only an instance without its own user manager hooks the global events; instances
                // given a user manager skip these subscriptions.
                if (m_UserManager == null)
                {
                    DAStatic.Instance.RemoteDB.eTestConnectionStatusChanged += new IPEvent<IDARemoteDB, DAConnectionStatus>.IPEventEventHandler(m_IpRemoteDb_StatusChanged);
                    UserManager.eUserHasChanged += new IPEvent<ILogicUserManager, int>.IPEventEventHandler(UserManager_UserHasChanged);
                    
                    //gerer le changement de celui par défaut
                    DAStatic.Instance.UserManager.DefaultBinChanged += new IPEvent<DataAccess.DAUserManager.IDAUserManager, IDABin>.IPEventEventHandler(UserManager_DefaultBinChanged);
                  
                    //abonnement à l'heure début
                    LogicStaticInternal.Instance.StatusPollingClient.DateChanged += new IPEvent<ILogicStatusPollingClient, TimeCode>.IPEventEventHandler(StatusPollingClient_DateChanged);
                }

                /* Mise en place gestion des évènements AVSP */

                // Création de la file
                m_AVSPEventQueue = new CAVSPEventQueue();

                // Création objet d'attente
                m_ManualResetDequeueAVSPEvent = new ManualResetEvent(false);

                // The wait handle is created before this subscription, so the enqueue handler has
                // an event to set as soon as items arrive.
                m_AVSPEventQueue.EventEnqueue += new EventHandler(s_AVSPEventQueue_EventEnqueue);
                m_ThreadAVSPEvent = new IPThread(new ThreadStart(DoWorkDequeueAVSPEvent));
                m_ThreadAVSPEvent.Name = "LogicBin - DoWorkDequeueAVSPEvent";
                // The dequeue thread starts before the hierarchy is loaded.
                m_ThreadAVSPEvent.Start();


                // Every instance subscribes to bin and asset-item notifications, whatever user
                // manager it has.
                LogicStaticInternal.Instance.IpClientBinNotifyStatic.Event_DataReceived += new IPEvent<ILogicIpClientBinNotify, ILogicEventData>.IPEventEventHandler(Event_IpClientBinNotify);
                LogicStaticInternal.Instance.IpClientBinNotifyStatic.Event_DataReceivedError += new IPEvent<ILogicIpClientBinNotify, ILogicEventData>.IPEventEventHandler(Event_IpClientBinNotifyError);

                LogicStaticInternal.Instance.IpClientAssetItemNotifyStatic.Event_DataReceived += new IPEvent<ILogicIpClientAssetItemNotify, ILogicEventData>.IPEventEventHandler(IpClientAssetItemNotifyStatic_Event_DataReceived);

                
                
                //Si on est pas serveur, enregistrer uniquement l'arrivÃ©e d'une commande BIN_USD.
                if (LogicStaticInternal.Instance.IpdpStatic.MyCurrentSocketStatic == LogicIpdp.LogicSocketStaticType.RA_SOCKET && s_NbInstance == 1)
                {
                    // Command handlers are attached only when the current socket type is RA_SOCKET
                    // and s_NbInstance equals 1 after the increment above, so later instances do
                    // not attach them.
                    LogicStaticInternal.Instance.IpClientBinCommandStatic.Event_DataReceived += new IPEvent<ILogicIpClientBinCommand, ILogicEventData>.IPEventEventHandler(Event_IpClientBinCommand);
                    LogicStaticInternal.Instance.IpClientBinCommandStatic.Event_DataReceivedError += new IPEvent<ILogicIpClientBinCommand, ILogicEventData>.IPEventEventHandler(Event_IpClientBinCommandError);
                }

                /*Initialisation du Bin Manager*/
                InitBinHierarchy(UserManager, _AsyncInit);

                /* Initialisation des rÃ¨gles pour les bins */
                InitListBinRules();                

                // Infinite due time and period leave the timer stopped until something calls
                // Change on it.
                m_RefreshHierachyChangedTimer = new System.Threading.Timer(new System.Threading.TimerCallback(m_RefreshHierachyChangedTimer_Elapsed), null, System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);

                // Created after InitBinHierarchy and InitListBinRules, and before the thread below
                // starts.
                m_ListBinTreatmentRequest = new ListBinRules();
                m_BinRulesExecutionThread = new IPThread(new ThreadStart(BinRulesExecutionThread));
                m_BinRulesExecutionThread.Start();
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
        }


        /// <summary>
        /// Reacts only to command 9 when Parameters is an object array with at least two entries;
        /// the second entry must itself be an object array whose first item is the asset item id.
        /// Example: Parameters = { x, { 42, ... } } leads to DeleteBinsWaitingForAssetItem(42).
        /// Other commands, and arrays that are too short, are ignored.
        /// </summary>
        private void IpClientAssetItemNotifyStatic_Event_DataReceived(ILogicIpClientAssetItemNotify _sender, ILogicEventData _data)
        {
            if (_data.Commande == 9 && ((Object[])_data.Parameters).Length >= 2)
            {
                Object[] Notifications = (Object[])((Object[])_data.Parameters)[1];

                if (Notifications.Length >= 1)
                {
                    Int32 AssetItemId = (Int32)Notifications[0];

                    DeleteBinsWaitingForAssetItem(AssetItemId);                   
                }
            }
        }

        private void DoClipDeleted(Int32 _assetItemId)
        {
        }

        //Event handler de file
        private void s_AVSPEventQueue_EventEnqueue(object sender, EventArgs e)
        {
            // A ManualResetEvent stays signalled until it is reset, so a Set call while it is
            // already signalled has no further effect.
            try
            {
                if (m_ManualResetDequeueAVSPEvent != null)
                {
                    m_ManualResetDequeueAVSPEvent.Set();
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exception);
            }
        }
        #endregion * Constructor

        /// <summary>
        /// Get the bin object corresponding to the given Identifier   
        /// (Attention: bin's id are unstable when the tree change. So, it's better to use GetBin(Guid _BinGuid)
        /// </summary>
        /// <param name="_BinID">Bin Identifier</param>
        public IDABin GetBin(Guid _BinGuid)
        {
            // Linear scan of FlatList in which the first Guid match wins; Guid.Empty, a missing
            // tree or any exception gives null.
            IDABin oRetValue = null;
            try
            {
                if (_BinGuid != Guid.Empty && m_BinTree != null && m_BinTree.FlatList != null)
                {
                    for (int i = 0; i < m_BinTree.FlatList.Count; i++)
                    {
                        if (m_BinTree.FlatList[i].Guid.Value == _BinGuid)
                        {
                            oRetValue = m_BinTree.FlatList[i];
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
				InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
                oRetValue = null;
            }

            return oRetValue;
        }

        /// <summary>
        /// Get the bin object corresponding to the given Identifier   
        /// </summary>
        /// <param name="_BinID">Bin Identifier</param>
        public IDABin GetBin(Int32 _BinID)
        {

            IDABin oRetValue = null;
            try
            {
                // Lookup by numeric id goes through the tree's own Find; an exception is logged
                // and null is returned.
                oRetValue = m_BinTree.Find(_BinID);
            }
            catch (Exception e)
            {
				InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }

            return oRetValue;
        }

        /// <summary>
        /// Get the first bin identifier having the given name
        /// </summary>
        /// <param name="_name">Name value</param>
        public int GetIDByName(string _name)
        {
            // Despite the summary, this returns the smallest ID among all bins whose name matches
            // with an ordinal case-insensitive compare. Example: bins "News" with ID 12 and "news"
            // with ID 7 give 7. A null or empty name, no match, or an exception gives 0.
            int iRetValue = 0;
            try
            {
                if (!string.IsNullOrEmpty(_name))
                {
                    for (int i = 0; i < m_BinTree.FlatList.Count; i++)
                    {
                        if (string.Compare(m_BinTree.FlatList[i].Name.Value, _name, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            iRetValue = (iRetValue == 0) ? m_BinTree.FlatList[i].ID.Value : Math.Min(iRetValue, m_BinTree.FlatList[i].ID.Value);
                        }
                    }
                }
            }
            catch (Exception e)
            {
				InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
                iRetValue = 0;
            }

            return iRetValue;
        }

        /// <summary>
        /// Return all bins contained in the m_BinTreeList.
        /// </summary>
        /// <returns>Return IDABin Array</returns>
        public IDABin[] GetBins()
        {
            IDABin[] oRetValue = null;
            try
            {
                // ToArray returns a snapshot, so later tree changes do not show in the array; on
                // an exception the result is null.
                oRetValue = m_BinTree.FlatList.ToArray();
            }
            catch (Exception e)
            {
				InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }

            return oRetValue;
        }

        /// <summary>
        /// Return all bins of the hierarchy enter as parameter the m_BinTreeList.
        /// </summary>
        /// <param name="_iParentID">Parent ID</param>
        /// <returns>IBin Array</returns>
        public IDABin[] GetBins(int _ParentID)
        {
            IDABin[] oRetValue = null;
            try
            {
                // Delegates to the two-argument overload, passing true as its second argument.
                oRetValue = GetBins(_ParentID, true);
            }
            catch (Exception e)
            {
				InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }

            return oRetValue;
        }

        /// <summary>
        /// Return the list of bin using an UF
        /// </summary>
        /// <param name="_iParentID">Parent ID</param>
        /// <returns>IBin Array</returns>UF
        public List<IDABin> GetBinsUsedUF(int _UFID)
        {
            List<IDABin> oRetValue = null;
            try
            {
                // A return code other than OK, or an exception, gives null rather than an empty
                // list.
                ReturnCodeGeneric<List<IDABin>> aReturnCode = DAStatic.Instance.BinStatic.GetBinsUsedUF(_UFID);
                if (aReturnCode == ReturnCode.OK)
                {
                    oRetValue = aReturnCode.ReturnValue;
                }
            }
            catch (Exception e)
            {
				InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
                oRetValue = null;
            }
            return oRetValue;
        }

        /// <summary>
        /// Get all clip ordored in bin (be careful this function doesn't take into account the user's rights)
        /// </summary>
        /// <param name="_BinID">Bin identifier</param>
        /// <returns></returns>
        public List<int> GetElement(int _BinID, CIPRemoteConstants.BinElemType _Type)
        {
            // Defaults to applying user rights and leaving the result unordered.
            return GetElement(_BinID, _Type, false, false);
        }

        /// <summary>
        /// Get all clip ordored in bin
        /// </summary>
        /// <param name="_BinID">Bin identifier</param>
        /// <param name="_IgnoreUserRights">This parameter indiquate if the user balance should be taken into consideration for the request</param>
        /// <returns></returns>
        public List<int> GetElement(int _BinID, CIPRemoteConstants.BinElemType _Type, bool _IgnoreUserRights)
        {
            return GetElement(_BinID, _Type, _IgnoreUserRights, false);
        }

        /// <summary>
        /// Get all clip ordored in bin
        /// </summary>
        /// <param name="_BinID">Bin identifier</param>
        /// <param name="_IgnoreUserRights">This parameter indiquate if the user balance should be taken into consideration for the request</param>
        /// <param name="_Ordered"></param>
        /// <returns></returns>
        public List<int> GetElement(int _BinID, CIPRemoteConstants.BinElemType _Type, bool _IgnoreUserRights, bool _Ordered)
        {
            List<int> oRetValue = null;

            try
            {
                // When _IgnoreUserRights is true, null is passed in place of the current user's
                // DAUserManager; _Ordered is passed through unchanged.
                ReturnCodeGeneric<List<int>> aReturnCode = DAStatic.Instance.BinElemStatic.GetBinElemIDsFromBinElemsAndType(_BinID, _Type,
                                                                                                            _IgnoreUserRights ? null : this.UserManager.DAUserManager,
                                                                                                            _Ordered);

                if (aReturnCode == ReturnCode.OK)
                {
                    oRetValue = aReturnCode.ReturnValue;
                }
            }
            catch (Exception e)
            {
				InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }

            return oRetValue;
        }


        public ReturnCodeGeneric<int> GetElementUserOrder(int _BinID, CIPRemoteConstants.BinElemType _Type, int _ElemID)
        {
            // Starts at -1; the return code becomes OK and the value becomes UserOrder only when
            // both ids are positive and the element row loads.
            ReturnCodeGeneric<int> oRetValue = new ReturnCodeGeneric<int>(-1);
            IDABinElem oBinElem = null;
            try
            {

                if (_BinID > 0 && _ElemID > 0)
                {


                    // The data object comes from DAFactory and is handed back to DAFactory.Destroy
                    // in the finally block, even when loading throws.
                    oBinElem = DAFactory.Instance.CreateIDABinElem("GetElement");

                    oBinElem.BinID.Value = _BinID;
                    oBinElem.ElemID.Value = _ElemID;
                    oBinElem.ElemType.Value = _Type;

                    if (oBinElem.LoadFromDB(false))
                    {
                        oRetValue.ReturnCode = ReturnCode.OK;
                        oRetValue.ReturnValue = oBinElem.UserOrder.Value;
                    }

                }



            }
            catch (Exception e)
            {
				InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
            finally
            {
                try
                {
                    if (oBinElem != null)
                    {
                        DAFactory.Instance.Destroy(oBinElem);
                        oBinElem = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
                }
            }

            return oRetValue;
        }


        /// <summary>
        /// Return the array of guid corresponding to the array of ILogicBinElem.
        /// </summary>
        /// <param name="_elems">Bin element array</param>
        public Guid[] GetListGuid(ILogicBinElem[] _elems)
        {
            // Ids are collected in input order, and the element type comes from the first element
            // alone. An empty array makes _elems[0] throw, which is logged and yields null. A
            // result is returned only when the data layer gives back exactly one Guid per input
            // element.
            Guid[] oRetValue = null;

            try
            {
                if (_elems != null)
                {
                    List<int> oID = new List<int>();

                    foreach (ILogicBinElem oElem in _elems)
                    {
                        oID.Add(oElem.ID);
                    }

                    CIPRemoteConstants.BinElemType oBinElemType = _elems[0].BinElemType;

                    ReturnCodeGeneric<List<Guid>> aReturnCode = DAStatic.Instance.BinStatic.GetListGuid(oID.ToArray(), oBinElemType);

                    if (aReturnCode == ReturnCode.OK && aReturnCode.ReturnValue != null &&
                        aReturnCode.ReturnValue.Count == _elems.Length)
                    {
                        oRetValue = aReturnCode.ReturnValue.ToArray();
                    }
                }
            }
            catch (Exception e)
            {
				InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }

            return oRetValue;
        }

        /// <summary>
        /// Writes every bin's nested-set ID, Left, Right and Level to the log as tab-separated
        /// lines between two banner lines; nothing is logged between the banners when the query is
        /// not OK.
        /// </summary>
        public void LogTableBin()
        {
            try
            {
				InfraStaticPublic.Instance.Log.AddLog(s_LogType, "#########  PRINT TABLE BIN ########");
				InfraStaticPublic.Instance.Log.AddLog(s_LogType, "ID, [Left], [Right], [Level]");

                ReturnCodeGeneric<List<IDANestedSetInfo>> aReturnCode = DAStatic.Instance.BinStatic.GetNestedSetInfos();

                if (aReturnCode == ReturnCode.OK)
                {
                    foreach (IDANestedSetInfo oBin in aReturnCode.ReturnValue)
                    {
						InfraStaticPublic.Instance.Log.AddLog(s_LogType, "" + oBin.ID + "\t" + oBin.Left + "\t" + oBin.Right + "\t" + oBin.Level + "\t");
                    }
                }

				InfraStaticPublic.Instance.Log.AddLog(s_LogType, "###################################");
            }
            catch (Exception e)
            {
				InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }

        }
        #endregion  * Public

        #region "REORDERING"

        /// <summary>
        /// Move all Bin element (clip / playlist / timeline / edit) inside a bin between position _start to _nb
        /// </summary>
        /// <param name="_BinID">bin identifier</param>
        /// <param name="_Type">Type of Bin element (Media, playlist, timeline)</param>
        /// <param name="_Start">start position</param>
        /// <param name="_Nb">Number of position to decal</param>
        public void DecalPosition(int _BinID, CIPRemoteConstants.BinElemType _Type, int _Start, int _Nb)
        {
            try
            {
                // Runs synchronously against the data layer, unlike ReordonneAll, which only
                // queues a request.
                DAStatic.Instance.BinStatic.DecalPosition(_BinID, _Type, _Start, _Nb);
            }
            catch (Exception e)
            {
				InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }

        }

        /// <summary>
        /// Get the last position of a given type in a bin
        /// </summary>
        /// <param name="_OldBinID">Bin Identifier</param>
        /// <param name="_Type">Type of Bin Element (Clip/Playlist/Timeline)</param>
        /// <returns>return the last position</returns>
        public int GetLastPosition(int _BinID, CIPRemoteConstants.BinElemType _Type)
        {
            // Gives 0 when the bin has no element of that type, when the call is not OK, or on an
            // exception, so 0 cannot be told apart from an error.
            int oRetValue = 0;
            try
            {
                ReturnCodeGeneric<int?> aReturnCode = DAStatic.Instance.BinStatic.GetLastPosition(_BinID, _Type);

                if (aReturnCode == ReturnCode.OK)
                {
                    if (aReturnCode.ReturnValue.HasValue)
                    {
                        oRetValue = aReturnCode.ReturnValue.Value;
                    }
                }
            }
            catch (Exception e)
            {
				InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
            return oRetValue;
        }

        /// <summary>
        /// Reordone allt the bin element
        /// </summary>
        /// <param name="_BinID">bin identifier</param>
        public void ReordonneAll(int _BinID, CIPRemoteConstants.BinElemType _Type)
        {
            try
            {
                List<int> oBinIDs = new List<int>();
                oBinIDs.Add(_BinID);
                // Playlist, Timeline and Edit map to their own request types; every other element
                // type falls through to ReordonneAllAsset.
                LogicBinTreatmentRequestType oLogicBinTreatmentRequestType = LogicBinTreatmentRequestType.ReordonneAllAsset;
                if (_Type == CIPRemoteConstants.BinElemType.Playlist)
                {
                    oLogicBinTreatmentRequestType = LogicBinTreatmentRequestType.ReordonneAllPlaylist;
                }
                else if (_Type == CIPRemoteConstants.BinElemType.Timeline)
                {
                    oLogicBinTreatmentRequestType = LogicBinTreatmentRequestType.ReordonneAllTimeline;
                }
                else if (_Type == CIPRemoteConstants.BinElemType.Edit)
                {
                    oLogicBinTreatmentRequestType = LogicBinTreatmentRequestType.ReordonneAllEdit;
                }

                // Queues the request for later processing instead of touching the database on the
                // caller's thread.
                lock (m_lockListBinTreatmentRequest)
                {
                    m_ListBinTreatmentRequest.Add(oLogicBinTreatmentRequestType, oBinIDs, null);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
        }

        /// <summary>
        /// An exception on one bin is logged, and the loop goes on with the remaining bins in the
        /// list.
        /// </summary>
        private void privatePerformReordonneAll(List<int> _BinIDs, CIPRemoteConstants.BinElemType _Type)
        {
            // The outer try catches only errors from the iteration itself, such as a null _BinIDs
            // list.
            try
            {
                foreach (int iBinID in _BinIDs)
                {
                  try
                  {
                    DAStatic.Instance.BinStatic.ReordonneAll(iBinID, _Type);
                    // The notification carries the in-memory bin from m_BinTree; a bin missing
                    // there is reordered in the database but only logged, not broadcast.
                    IDABin iHbin = GetBin(iBinID);
                    if (iHbin != null)
                    {
                        LogicStaticInternal.Instance.IpdpStatic.IpClientBinNotify.BroadCastBinUpdated(iBinID, iHbin);
                    }
                    else
                    {
                        InfraStaticPublic.Instance.Log.AddLog(s_LogType, "Bin not found" + iBinID);
                    }
                  }
                  catch (Exception ex)
                  {
                    InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
                  }
                }
            }
            catch (Exception e)
            {
				InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
        }






        #endregion

        /// <summary>
        /// Delete all bin column rules
        /// </summary>
        /// <param name="_BinID"></param>
        public void PrivateDeleteRules(int _BinID)
        {
            // Deletes the saved column rows for the bin by setting only BinID on a fresh
            // IDAColumnSaved; the object is destroyed in the finally block whether or not the
            // delete succeeds.
            IDAColumnSaved oDAColumnSaved = null;
            try
            {
                oDAColumnSaved = DAFactory.Instance.CreateIDAColumnSaved("PrivateDeleteRules");
                oDAColumnSaved.BinID.Value = _BinID;
                oDAColumnSaved.DeleteFromDB();
            }
            catch (Exception e)
            {
				InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
            finally
            {
                try
                {
                    if (oDAColumnSaved != null)
                    {
                        DAFactory.Instance.Destroy(oDAColumnSaved);
                        oDAColumnSaved = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
                }
            }
        }
    }
}

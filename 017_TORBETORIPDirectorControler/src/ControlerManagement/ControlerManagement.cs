/*
 * Keeps one process-wide registry of controller objects keyed by their Guid, shared through a
 * static dictionary that callers lock before they use it. Controllers enter through AddInstance,
 * are read back by Guid or collected by type, and leave through DisposeInstance. DisposeInstance
 * passes each disposal request to the matching ControlerManagementItem, which disposes its
 * controller only when the requests it has gathered add up to All; the registry then drops the
 * entry. A monitoring object created in the static constructor registers with the infrastructure
 * monitor and on request reports every entry and a count per type.
 */
using System;
using System.Collections.Generic;
using System.Windows;

using TORBETOR.IPDirector.GraphicsLayer;

using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;

using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraMonitoring;
using InfraMonitoring = TORBETOR.IPDirector.Infrastructure.InfraMonitoring;

using TORBETOR.IPDirector.Controler.CtrlLogicPlayerSF;

namespace TORBETOR.IPDirector.Controler.ControlerManagement
{
    #region ControlerManagement Class
    //*******************************************************************************************
    //** ControlerManagement class
    //** When system is created / initialized, all CtrlLogic are registered via AddInstance
    //*******************************************************************************************
    internal class ControlerManagement
    {
        #region properties

        /// <summary>
        /// Category under which exceptions from the registry and its monitor are logged.
        /// </summary>
        protected static readonly string s_LogType = "ControlerManagement";

        /// <summary>
        /// AddInstance, GetInstance, GetAllInstances, DisposeInstance and the monitoring snapshot
        /// all lock on this dictionary instance before touching it.
        /// </summary>
        protected static Dictionary<Guid, ControlerManagementItem> s_ControlerList = new Dictionary<Guid, ControlerManagementItem>();
        #endregion properties

        /// <summary>
        /// Runs once, before the class statics are first used. If building the monitor throws, the
        /// exception is only logged and m_monitoring stays null, but the registry still works.
        /// </summary>
        static ControlerManagement()
        {
            try
            {
                m_monitoring = new MonitoringControlerManagement();
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exception);
            }
        }

        #region instance access

        /// <summary>
        /// Registers a controller under its own Guid and hands the same object back, so the call
        /// can wrap a construction expression.
        /// </summary>
        public static T AddInstance<T>(T _module) where T : IGfxViewModelSL
        {
            try
            {
                lock (s_ControlerList)
                {
                    // A null module or a Guid already present is skipped with no error. The first
                    // object registered under a Guid stays stored, and a later object with that
                    // Guid is returned but never stored.
                    if (_module != null && !s_ControlerList.ContainsKey(_module.Guid))
                    {
                        s_ControlerList.Add(_module.Guid, new ControlerManagementItem(_module));
                        // Only controllers that are ICtrlLogicPlayerSF get a trace entry when they
                        // are added.
                        if ((_module as ICtrlLogicPlayerSF)!=null)
                            InfraStaticPublic.Instance.Log.AddLog("Trace_34652", string.Format("Added: {0}", _module.Guid.ToString()));
                    }
                }

            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exception);
            }
            // Reached after success, after a skip and after a logged exception alike, so the
            // caller always gets its argument back.
            return _module;
        }

        /// <summary>
        /// Returns null when the Guid is unknown, and also when the stored controller is not a T.
        /// </summary>
        public static T GetInstance<T>(Guid _InstanceGuid) where T : class, IGfxViewModelSL
        {
            T module = null;

            lock (s_ControlerList)
            {
                if (s_ControlerList.ContainsKey(_InstanceGuid))
                {
                    module = s_ControlerList[_InstanceGuid].Controler as T;
                }
            }
            return module;
        }

        /// <summary>
        /// Builds a fresh list of every registered controller that is a T, taken under the lock so
        /// the dictionary is not enumerated while it changes.
        /// </summary>
        public static List<T> GetAllInstances<T>() where T : class, IGfxViewModelSL
        {
            List<T> instancesListOfT = new List<T>();
            lock (s_ControlerList)
            {
                foreach (KeyValuePair<Guid, ControlerManagementItem> elements in s_ControlerList)
                {
                    if (elements.Value.Controler is IGfxWPFModuleController)
                    {
                        // Module controllers whose Location.X is exactly 4000 are left out. For
                        // example, a T module at X = 10 is listed, while the same module at X =
                        // 4000 is not.
                        if (((IGfxWPFModuleController)elements.Value.Controler).Location.X != 4000 &&
                            elements.Value.Controler is T)
                        {
                            instancesListOfT.Add(elements.Value.Controler as T);
                        }
                    }
                    else
                    {
                        // Controllers that are not IGfxWPFModuleController are filtered by type
                        // alone.
                        if (elements.Value.Controler is T)
                        {
                            instancesListOfT.Add(elements.Value.Controler as T);
                        }
                    }
                }
            }
            return instancesListOfT;
        }

        /// <summary>
        /// Dispose a particular instance,
        /// When all parties are "ready for dispose" , then we remove the association
        /// </summary>
        public static void DisposeInstance(IGfxViewModelSL _module, ControlerManagementItemOrigin _origin)
        {
            // A null module is ignored with no log entry.
            if (_module != null)
            {
                lock (s_ControlerList)
                {
                    Guid key = _module.Guid;
                    if ((_module as ICtrlLogicPlayerSF) != null)
                        InfraStaticPublic.Instance.Log.AddLog("Trace_34652", string.Format("Removed: {0}", _module.Guid.ToString()));

                    if (s_ControlerList.ContainsKey(key))
                    {
                        // Each call adds the given origin to the item. A call with View alone
                        // leaves the entry registered. A later call with Controler brings the
                        // origins to All if All is that pair, and the item then disposes its
                        // controller and reports Disposed.
                        s_ControlerList[key].ReadyForDispose(_origin);
                        if (s_ControlerList[key].State == ControlerManagementItemState.Disposed)
                        {
                            // The entry is removed only after its item has disposed the
                            // controller, so a half-released controller can still be found with
                            // GetInstance.
                            s_ControlerList.Remove(key);
                        }
                    }
                    else
                    {
                        // A module that was never registered, or was already removed, is disposed
                        // at once, whatever the origin.
                        _module.Dispose();
                    }
                }
            }
        }
        #endregion instance access

        /// <summary>
        /// Returns -1 if reading the count throws.
        /// </summary>
        public static int GetRegisteredCount()
        {
            try
            {
                return ControlerManagement.s_ControlerList.Count;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exception);
                return -1;
            }
        }
        #region Monitoring

        /// <summary>
        /// Static reference to the monitor built in the static constructor.
        /// </summary>
        private static ControlerManagement.MonitoringControlerManagement m_monitoring;
        private class MonitoringControlerManagement : InfraMonitoring.IInfraMonitorable
        {
            public MonitoringControlerManagement()
            {
                try
                {
                    InfraStaticPublic.Instance.Monitoring.RegisterMe(this);
                }
                catch (Exception exception)
                {
                    InfraStaticPublic.Instance.Log.AddException(s_LogType, exception);
                }
            }

            /// <summary>
            /// Commands from the monitor are accepted and ignored.
            /// </summary>
            public void ExecuteCommand(int _IDSession, InfraMonitoring.IInfraCommand _Command) { }

            /// <summary>
            /// Adds two lists to _List: one row per registered controller, then a count per
            /// concrete type. Any exception is logged, and _List may then hold only the first list.
            /// </summary>
            public void GetData(InfraMonitoring.InfraMonitoringType _Type, ref InfraMonitoring.IInfraGrid _Grid, ref InfraMonitoring.IInfraLists _List)
            {
                try
                {
                        IInfraList l_InfraList = InfraFactoryPublic.Instance.CreateIInfraList(s_LogType, 1, "Full Registred Controler list");
                        l_InfraList.AddColumn("Guid");
                        l_InfraList.AddColumn("Controler");
                        l_InfraList.AddColumn("State");
                        l_InfraList.AddColumn("Origin");
                        l_InfraList.AddColumn("Location");

                        Dictionary<Guid, ControlerManagementItem> controlers;
                        lock (s_ControlerList)
                        {
                            // The rows are built from a copy, so the lock is held only while
                            // copying and not while calling into the monitoring lists.
                            controlers = new Dictionary<Guid, ControlerManagementItem>(s_ControlerList);
                        }
                        SortedDictionary<string, int> Dic_Count= new SortedDictionary<string, int>(); 
                        foreach (KeyValuePair<Guid, ControlerManagementItem> item in controlers)
                        {
                            string _locationPosition;
                            // Only module controllers have a location, and for other controllers
                            // the Location column is empty.
                            if (item.Value.Controler is IGfxWPFModuleController)
                                _locationPosition = (((IGfxWPFModuleController)item.Value.Controler).Location).ToString();
                            else
                                _locationPosition = string.Empty;

                            string _ControlerType = item.Value.Controler.GetType().FullName;

                            string[] _row = {item.Key.ToString(),
                                                 _ControlerType,
                                                 item.Value.State.ToString(),
                                                 item.Value.Origin.ToString(),
                                                 _locationPosition};
                            l_InfraList.AddRow(_row);

                            // Counts are keyed by the full runtime type name, so two subclasses of
                            // one base are counted apart.
                            if (Dic_Count.ContainsKey(_ControlerType))
                                Dic_Count[_ControlerType]++;
                            else
                                Dic_Count.Add(_ControlerType, 1);
                        }
                        _List.AddList(l_InfraList);

                        l_InfraList = InfraFactoryPublic.Instance.CreateIInfraList(s_LogType, 1, "Registred Count By type");
                        l_InfraList.AddColumn("Type");
                        l_InfraList.AddColumn("Count");                        

                        List<KeyValuePair<string, int>> Dic_CountList = new List<KeyValuePair<string, int>>(Dic_Count);
                        Dic_CountList.Sort(
                              delegate(KeyValuePair<string, int> x, KeyValuePair<string, int> y)
                              {
                                  // Sorts by descending count, so counts of 3 and 5 list the 5
                                  // first. List.Sort is not stable, so types with equal counts may
                                  // come in any order.
                                  return y.Value - x.Value;
                              }
                        );

                        foreach (KeyValuePair<string, int> item in Dic_CountList )
                        {
                            string[] _row = { item.Key, item.Value.ToString()};
                            l_InfraList.AddRow(_row);
                        }
                        _List.AddList(l_InfraList);

                }
                catch (Exception exception)
                {
                    InfraStaticPublic.Instance.Log.AddException(s_LogType, exception);
                }
            }

            public string GetName()
            {
                // Name under which this monitor appears.
                return "ControlerManagement";
            }
        }
        #endregion Monitoring
    }
    #endregion ControlerManagement Class

    #region ControlerManagementItem Class
    //*******************************************************************************************
    //** ControlerManagementItem  
    //** Association Model-Controler-View
    //*******************************************************************************************
    internal class ControlerManagementItem : IDisposable
    {
        #region properties
        protected string m_LogType = "ControlerManagement";

        /// <summary>
        /// Set to null once the controller has been disposed, which turns further ReadyForDispose
        /// calls into no-ops.
        /// </summary>
        protected IGfxViewModelBase m_Controler = null;
        public IGfxViewModelBase Controler
        {
            get
            {
                return m_Controler;
            }
        }

        /// <summary>
        /// Keeps its starting value until the gathered origins reach All, then becomes Disposed and
        /// never changes again.
        /// </summary>
        protected ControlerManagementItemState m_State = ControlerManagementItemState.ReadyForDispose;
        public ControlerManagementItemState State
        {
            get
            {
                return m_State;
            }
        }

        /// <summary>
        /// Origin flags gathered with bitwise OR from every disposal request so far. Repeated
        /// requests from the same origin change nothing.
        /// </summary>
        protected ControlerManagementItemOrigin m_Origin = ControlerManagementItemOrigin.None;
        public ControlerManagementItemOrigin Origin
        {
            get
            {
                return m_Origin;
            }
        }
        #endregion properties

        /// <summary>
        /// Only stores the controller. Registering it under its Guid is done by AddInstance.
        /// </summary>
        public ControlerManagementItem(IGfxViewModelBase _Controler)
        {
            try
            {
                m_Controler = _Controler;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
        }

        /// <summary>
        /// Merges the Controler and View bits of _origin into m_Origin, and other bits are ignored.
        /// The controller is disposed only when m_Origin equals All.
        /// </summary>
        public void ReadyForDispose(ControlerManagementItemOrigin _origin)
        {
            try
            {
                if (m_Controler != null)
                {
                    if ((_origin & ControlerManagementItemOrigin.Controler) == ControlerManagementItemOrigin.Controler)
                    {
                        m_Origin |= ControlerManagementItemOrigin.Controler;
                        
                    }
                    if ((_origin & ControlerManagementItemOrigin.View) == ControlerManagementItemOrigin.View)
                    {
                        m_Origin |= ControlerManagementItemOrigin.View;
                    }

                    if (m_Origin == ControlerManagementItemOrigin.All)
                    {
                        try
                        {
                            // An exception thrown while disposing the controller is logged, and
                            // the item is still marked Disposed and releases the controller.
                            m_Controler.Dispose();
                        }
                        catch (Exception exception)
                        {
                            InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                        }
                        m_State = ControlerManagementItemState.Disposed;
                        m_Controler = null;
                    }
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
        }

        #region dispose
        /// <summary>
        /// Standard dispose pattern. It never disposes the controller, which is released only
        /// through ReadyForDispose.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool _explicit)
        {
        }

        ~ControlerManagementItem()
        {
            // Finalizer path: calls the same overridable Dispose with false, and it does nothing
            // here.
            Dispose(false);
        }
        #endregion dispose
    }
    #endregion ControlerManagementItem Class
}

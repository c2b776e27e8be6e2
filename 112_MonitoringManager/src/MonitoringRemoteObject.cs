using System;

namespace MonitoringManager
{
    /// <summary>
    /// MarshalByRefObject: clients call this over remoting by reference while the data it returns
    /// is serialized by value. Every method logs exceptions and returns a default (-1, null, false
    /// or empty) instead of throwing to the client.
    /// </summary>
    internal class MonitoringRemoteObject : System.MarshalByRefObject, IMonitoringRemoteObject
    {
        
        #region " IMonitoringRemoteObject "
        
        /// <summary>
        /// Returns -1 when no session could be opened, so callers must treat -1 as "no session".
        /// </summary>
        public int GetIDSession()
        {
            int ret = -1;
            try
            {
                ret = MonitorManager.GetNewIDSession();
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(MonitorManager.s_LogType, ex);
            }
            return ret;
        }
        
        public void FreeIDSession(int _IDSession)
        {
            try
            {
                if (MonitorManager.s_ListMessage.Contains(_IDSession))
                    MonitorManager.s_ListMessage.Remove(_IDSession);
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(MonitorManager.s_LogType, ex);
            }
        }
        
        /// <summary>
        /// Returns null when the registry cannot be read; with no registered component it is an
        /// empty array.
        /// </summary>
        public IMonitorableComponent[] GetComponentList()
        {
            IMonitorableComponent[] ret = null;
            try
            {
                ret = MonitorManager.s_ComponentList.GetMonitorableComponent();
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(MonitorManager.s_LogType, ex);
            }
            return ret;
        }
        
        /// <summary>
        /// The registered component fills the caller's containers through ref. An unknown
        /// component leaves them as the caller passed them in.
        /// </summary>
        public void GetData(int _IDComponent, MonitoringType _Type, ref IGrid _Grid, ref ILists _List)
        {
            try
            {
                IMonitorable component = MonitorManager.s_ComponentList.Find(_IDComponent);
                if (component != null)
                    component.GetData(_Type, ref _Grid, ref _List);
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(MonitorManager.s_LogType, ex);
            }
        }
        
        /// <summary>
        /// A failure is only logged, so the client gets no sign it did not run.
        /// </summary>
        public void ExecuteCommand(int _IDSession, int _IDComponent, ICommand _Command)
        {
            try
            {
                IMonitorable component = MonitorManager.s_ComponentList.Find(_IDComponent);
                if (component != null)
                    component.ExecuteCommand(_IDSession, _Command);
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(MonitorManager.s_LogType, ex);
            }
        }
        
        /// <summary>
        /// Returns false on failure, the same as "no messages".
        /// </summary>
        public bool IsMessageWaiting(int _IDSession)
        {
            bool ret = false;
            try
            {
                if (MonitorManager.s_ListMessage.Contains(_IDSession))
                    ret = ((System.Collections.Generic.List<IMessage>)MonitorManager.s_ListMessage[_IDSession]).Count > 0;
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(MonitorManager.s_LogType, ex);
            }
            return ret;
        }
        
        /// <summary>
        /// Returns null for an unknown session; the waiting messages are handed over once.
        /// </summary>
        public IMessage[] GetMessageWaiting(int _IDSession)
        {
            IMessage[] ret = null;
            try
            {
                if (MonitorManager.s_ListMessage.Contains(_IDSession))
                {
                    System.Collections.Generic.List<IMessage> listMessage = (System.Collections.Generic.List<IMessage>)MonitorManager.s_ListMessage[_IDSession];
                    ret = listMessage.ToArray();
                    listMessage.Clear();
                }
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(MonitorManager.s_LogType, ex);
            }
            return ret;
        }
        
        /// <summary>
        /// Returns an empty string when the lookup fails.
        /// </summary>
        public string GetName(int _IDComponent)
        {
            string ret = string.Empty;
            try
            {
                IMonitorable component = MonitorManager.s_ComponentList.Find(_IDComponent);
                if (component != null)
                    ret = component.GetName();
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(MonitorManager.s_LogType, ex);
            }
            return ret;
        }
        #endregion
    }
}

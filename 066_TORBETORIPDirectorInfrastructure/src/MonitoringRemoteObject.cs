/*
 * Entry point for remote monitoring clients. As a MarshalByRefObject it is used by reference
 * across application domain boundaries, and each call is forwarded to shared state in
 * MonitorManager. Clients obtain a session ID, list the registered components, pull grid and list
 * data, run commands, and poll for messages queued per session in MonitorManager.s_ListMessage.
 * Components are addressed by the IDs that MonitorableList assigned. Errors are logged and turned
 * into default results, except in GetIDSession, which has no catch.
 */
using System;

namespace TORBETOR.IPDirector.Infrastructure.InfraMonitoring
{
  internal class MonitoringRemoteObject : MarshalByRefObject, IInfraMonitoringRemoteObject
  {
    private string m_LogType = "InfraMonitoring";

    #region IInfraMonitoringRemoteObject Members
    public int GetIDSession()
    {
      return InfraStaticPublic.Instance.Monitoring.GetNewIDSession();
    }
    public void FreeIDSession(int _idSession)
    {
      try
      {
        // The message table is changed under the lock that MonitorManager's senders take.
        lock (MonitorManager.s_IDSessionLockObject)
        if (MonitorManager.s_ListMessage.Contains(_idSession))
          MonitorManager.s_ListMessage.Remove(_idSession);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
    }
    public IInfraMonitorableComponent[] GetComponentList()
    {
      // Stays null if the registry call throws.
      IInfraMonitorableComponent[] res = null;
      try
      {
        res = MonitorManager.s_ComponentList.GetMonitorableComponent();
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      return res;
    }
    public void GetData(int _idComponent, InfraMonitoringType _type, ref IInfraGrid _grid, ref IInfraLists _list)
    {
      try
      {
        // An unknown ID leaves _grid and _list exactly as the caller passed them.
        IInfraMonitorable component = MonitorManager.s_ComponentList.Find(_idComponent);
        if (component != null)
          component.GetData(_type, ref _grid, ref _list);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
    }
    public void ExecuteCommand(int _idSession, int _idComponent, IInfraCommand _command)
    {
      try
      {
        // An unknown component ID drops the command without notice; the session ID is passed on
        // unchanged.
        IInfraMonitorable component = MonitorManager.s_ComponentList.Find(_idComponent);
        if (component != null)
          component.ExecuteCommand(_idSession, _command);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
    }
    public bool IsMessageWaiting(int _idSession)
    {
      bool res = false;
      try
      {
        // Returns false both for an unknown session and for a session with no queued messages.
        if (MonitorManager.s_ListMessage.Contains(_idSession))
        {
          // Each value in the table is cast to List<IInfraMessage>. A value of another type would
          // throw, which is logged and gives false.
          System.Collections.Generic.List<IInfraMessage> listMessage = (System.Collections.Generic.List<IInfraMessage>)MonitorManager.s_ListMessage[_idSession];
          res = listMessage.Count > 0;
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      return res;
    }
    public IInfraMessage[] GetMessageWaiting(int _idSession)
    {
      // Null means the session is unknown, while an empty array means the session exists but has
      // nothing queued.
      IInfraMessage[] res = null;
      try
      {
        lock (MonitorManager.s_IDSessionLockObject)
        {
          if (MonitorManager.s_ListMessage.Contains(_idSession))
          {
            System.Collections.Generic.List<IInfraMessage> listMessage = (System.Collections.Generic.List<IInfraMessage>)MonitorManager.s_ListMessage[_idSession];
            res = listMessage.ToArray();
            // ToArray and Clear run together under the lock that MonitorManager's senders take.
            listMessage.Clear();
          }
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      return res;
    }
    public string GetName(int _idComponent)
    {
      string res = "";
      try
      {
        // Returns an empty string when the ID is not registered.
        IInfraMonitorable monitorable = MonitorManager.s_ComponentList.Find(_idComponent);
        if (monitorable != null)
          res = monitorable.GetName();
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      return res;
    }
    #endregion
  }
}

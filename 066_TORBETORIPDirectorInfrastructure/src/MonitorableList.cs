/*
 * Registry that pairs each monitorable component with a numeric ID, so remote callers can refer to
 * a component by number. Every public method takes the same instance lock. C# locks are
 * re-entrant, so AddComponent, RemoveComponent and GetID can call IsRegister while already holding
 * it. IDs come from a static counter shared by all instances and are not reused after removal.
 * Lookups are linear scans, by reference or by ID. Failures are logged and turn into a default
 * result (false, -1, null or an empty array).
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace TORBETOR.IPDirector.Infrastructure.InfraMonitoring
{
  internal class MonitorableList : IInfraMonitorableList
  {
    /// <summary>
    /// Shared by all instances. Interlocked.Increment makes the first ID 1, and each later ID is
    /// larger.
    /// </summary>
    private static int s_MaxID = 0;
    /// <summary>
    /// Visible to the whole assembly, but only the methods here take m_ThisLock around it.
    /// </summary>
    internal List<IInfraMonitorableListElem> m_List;
    private object       m_ThisLock = new object();
    private string       m_LogType  = "InfraMonitoring";

    #region Constructor
    public MonitorableList()
    {
      try
      {
        m_List = new List<IInfraMonitorableListElem>();
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
    }
    #endregion

    #region IInfraMonitorableList Members
    public bool AddComponent(IInfraMonitorable _component)
    {
      bool res = false;
      try
      {
        lock (m_ThisLock)
        {
          // Registering the same component twice keeps its first ID, and the method still returns
          // true.
          if (IsRegister(_component) == -1)
            m_List.Add(FactoryPrivate.Instance.CreateMonitorableListElem(Interlocked.Increment(ref s_MaxID), _component));
          res = true;
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      return res;
    }
    public bool RemoveComponent(IInfraMonitorable _component)
    {
      int  elemNumber  = -1;
      bool res         = false;
      try
      {
        lock (m_ThisLock)
        {
          elemNumber = IsRegister(_component);
          // Removing an unknown component returns false and changes nothing. After a removal,
          // later elements move down one index but keep their IDs.
          if (elemNumber != -1)
          {
            m_List.RemoveAt(elemNumber);
            res = true;
          }
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      return res;
    }
    public int IsRegister(IInfraMonitorable _component)
    {
      int res = -1;
      int i;
      try
      {
        lock (m_ThisLock)
        {
          for (i = 0; i < m_List.Count; i++)
          {
            // == on interface types compares references, so an equal but distinct object is not
            // found.
            if (m_List[i].Component == _component)
            {
              res = i;
              break;
            }
          }
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      return res;
    }
    /// <summary>
    /// Index lookup and read run under the same lock, so a removal cannot move the index between
    /// them.
    /// </summary>
    public int GetID(IInfraMonitorable _component)
    {
      int i;
      int res = -1;
      try
      {
        lock (m_ThisLock)
        {
          i = IsRegister(_component);
          if (i > -1)
            res = m_List[i].ID;
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      return res;
    }
    public IInfraMonitorableComponent[] GetMonitorableComponent()
    {
      List<IInfraMonitorableComponent> monitorableComponent = new List<IInfraMonitorableComponent>();

      try
      {
        lock (m_ThisLock)
        {
          foreach (IInfraMonitorableListElem ele in m_List)
          {
            try
            {
              // Each element has its own try, so a component whose GetName throws is skipped and
              // the rest are still returned.
              monitorableComponent.Add(FactoryPrivate.Instance.CreateMonitorableComponent(ele.ID, ele.Component.GetName()));
            }
            catch (Exception ex)
            {
              InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
          }
        }
      }
      catch(Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      // Never null; the array is empty when nothing is registered.
      return monitorableComponent.ToArray();
    }
    public IInfraMonitorable Find(int _id)
    {
      IInfraMonitorable res = null;
      int               i;
      try
      {
        lock (m_ThisLock)
        {
          for (i = 0; i < m_List.Count; i++)
          {
            // Each ID is drawn once from the counter, so the first match is the only one.
            if (m_List[i].ID == _id)
            {
              res = m_List[i].Component;
              break;
            }
          }
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      return res;
    }
    public void Clear()
    {
      try
      {
        lock (m_ThisLock)
        {
          // The counter is not reset, so components registered after Clear receive new, higher
          // IDs.
          m_List.Clear();
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
    }
    #endregion
  }
}
